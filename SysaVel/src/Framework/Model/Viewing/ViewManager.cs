using System;
using SysaVel.Framework.Drawing;

namespace SysaVel.Framework.Model.Viewing
{
	/// <summary>
	/// Joins a view frame (the control), the view shown in it and the tool that takes the mouse
	/// and keys. Invalidations between BeginUpdate and EndUpdate are gathered into one.
	/// </summary>
	public class ViewManager
	{
		private readonly IViewFrame frame;
		private View view;
		private Tool tool;
		private int updateCount;
		private bool invalidated;

		public ViewManager(IViewFrame frame)
		{
			this.frame = frame;
			tool = new Tool(this);
		}

		public IViewFrame Frame
		{
			get { return frame; }
		}

		public View View
		{
			get { return view; }
			set
			{
				view = value;
				Invalidate();
				UpdateView();
			}
		}

		/// <summary>The active tool; the old one is disabled and the new one enabled.</summary>
		public Tool Tool
		{
			get { return tool; }
			set
			{
				if (ReferenceEquals(tool, value))
					return;
				if (tool != null)
					tool.Disable();
				tool = value ?? new Tool(this);
				tool.Enable();
				UpdateView();
			}
		}

		/// <summary>The size of the frame's client area in document units.</summary>
		public Vector ClientSize
		{
			get { return frame.ClientSize; }
		}

		public object GetService(Type serviceType)
		{
			return frame.GetService(serviceType);
		}

		public void BeginUpdate()
		{
			updateCount++;
		}

		public void EndUpdate()
		{
			if (updateCount > 0 && --updateCount == 0 && invalidated)
			{
				invalidated = false;
				frame.Invalidate();
			}
		}

		public void Invalidate()
		{
			if (updateCount > 0)
				invalidated = true;
			else
				frame.Invalidate();
		}

		/// <summary>Repaints the rectangle given in view units.</summary>
		public void Invalidate(VectorRectangle rectangle)
		{
			if (updateCount > 0)
				invalidated = true;
			else
				frame.Invalidate(rectangle);
		}

		public void UpdateView()
		{
			frame.UpdateView();
		}
	}
}
