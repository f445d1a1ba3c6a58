/*
 * Design-time support for a Legend: it accepts only a ChartArea as parent.
 */
using SysaVel.Charts;
using SysaVel.Charts.Design;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Instrumentation.Model.Design;
using SysaVel.Framework;
using SysaVel.Framework.Serialization;
using SysaVel.Instrumentation.Model;

namespace SysaVel.Charts.Design
{
	[SysaVel.Framework.ExcludeDocumentation]
	public class LegendDesigner : SysaVel.Instrumentation.Model.Design.InstrumentationElementDesigner
	{
		public Legend Legend
		{
			get { return (Legend) Element; }
		}

		public override bool IsValidParent(ICompositeElement parent)
		{
			if(parent is ChartArea)
				return true;
			else
				return false;
		}

		public override void DragNew(Vector startPoint, Vector endPoint)
		{
			// Only the drag's end point is used; the legend is centred where the drag ends.
			Legend.Center = endPoint;
		}
	}
}
