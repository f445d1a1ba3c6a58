using System.ComponentModel.Design;
using SysaVel.Framework;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Drawing;
using SysaVel.Instrumentation.Model;
using SysaVel.Instrumentation.Model.Design;
using SysaVel.Framework.Model.Design;
using SysaVel.Framework.Model;

namespace SysaVel.Charts.Design
{
	/// <summary>
	/// Represents a designer class.
	/// </summary>
	[ExcludeDocumentation]
	public class AxisDesigner: CompositeDesigner
	{
		/// <summary>
		/// Returns designer's element.
		/// </summary>
		public Axis Axis
		{
			get{return Element as Axis;}
		}

		/// <summary>
		/// See <see cref="ElementDesigner.InitNew"/> for details.
		/// </summary>
		public override void InitNew() 
		{
			// This only runs the base initialisation. The local variable is not used.
			base.InitNew();
			Axis axis = Axis;
		}

		/// <summary>
		/// Indicates whether the chart area can be a parent element for the <see cref="Axis"/>.
		/// </summary>
		public override bool IsValidParent(ICompositeElement parent) 
		{
			// An axis may be placed only directly inside a ChartArea.
			if(parent is ChartArea)
				return true;
			return false;
		}
	}
}
