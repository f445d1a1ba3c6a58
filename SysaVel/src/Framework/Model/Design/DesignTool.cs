using System;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model.Viewing;

namespace SysaVel.Framework.Model.Design
{
	/// <summary>A tool of a designer: finds the element under the pointer through the view.</summary>
	public class DesignTool : Tool
	{
		public DesignTool(ViewManager manager)
			: base(manager)
		{
		}

		/// <summary>The element under the point in view units, or null.</summary>
		protected IElement GetElementAt(Vector point)
		{
			return Manager.View == null ? null : Manager.View.GetElementAt(point);
		}
	}

	/// <summary>An editor that edits an element in place, over the view.</summary>
	public abstract class InplaceEditor
	{
	}

	/// <summary>The arguments of a new-element tool's events.</summary>
	public class NewElementToolEventArgs : EventArgs
	{
	}
}
