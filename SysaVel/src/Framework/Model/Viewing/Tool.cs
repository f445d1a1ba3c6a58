/*
 * Turns mouse and keyboard input into scrolling and zooming of the view owned by the ViewManager
 * passed to each tool's constructor. Tool holds that manager and gives default behavior: the wheel
 * and navigation keys move the view's scroll bars, and the other hooks do nothing until a subclass
 * overrides them. ZoomChangeTool rescales the view on mouse release by a factor its subclasses
 * supply, and ZoomOutTool supplies a shrinking factor and a zoom-out cursor.
 */
using System;
using System.Windows.Forms;
using SysaVel.Framework.Model.Viewing;



namespace SysaVel.Framework.Model.Viewing
{
	#region Tool
	
	/// <summary>
	/// Provides base logic for View tools
	/// </summary>
	[ExcludeDocumentation]
	public class Tool
	{
		#region constructor
		public Tool(ViewManager manager)
		{
			this.manager = manager;
		}
		#endregion

		#region private properties
		private ViewManager manager;
		#endregion

		#region public properties
		public ViewManager Manager
		{
			get
			{
				return manager;
			}
		}
		#endregion

		#region public methods
		public virtual void MouseWheel(MouseArguments args)
		{
			// Each unit of Delta moves the position by one VScrollBarSmall step, and the
			// subtraction makes a positive Delta scroll upward.
			Manager.View.VScrollBarPosition -= Manager.View.VScrollBarSmall*args.Delta;
		}

		public virtual void MouseDown(MouseArguments args)
		{
		}
		public virtual void MouseUp(MouseArguments args)
		{
		}
		public virtual void MouseMove(MouseArguments args)
		{
		}
		public virtual void MouseLeave(EventArgs args)
		{
		}
		public virtual void MouseEnter(EventArgs args)
		{
		}
		public virtual Cursor GetCursor()
		{
			return System.Windows.Forms.Cursors.Default;
		}

		public virtual void Paint(PaintArguments args)
		{
		}

		public virtual void Enable()
		{
		}

		public virtual void Disable()
		{
		}
		public virtual void KeyDown(KeyboardArguments args)
		{
			// Only plain keys and Ctrl alone are handled, so any Alt or Shift combination is
			// ignored.
			if (!args.Ctrl && !args.Alt && !args.Shift)
			{
				switch(args.Key)
				{
					case Keys.PageUp:
						Manager.View.PageUp();
						break;
					case Keys.PageDown:
						Manager.View.PageDown();
						break;
					case Keys.Home:
						// Without Ctrl, Home and End jump to the ends of the horizontal scroll
						// bar; with Ctrl they act on the vertical one.
						Manager.View.HScrollBarPosition = 0;
						break;
					case Keys.End:
						Manager.View.HScrollBarPosition = Manager.View.HScrollBarMaximum;
						break;
					case Keys.Up:
						Manager.View.VScrollBarPosition -= Manager.View.VScrollBarSmall;
						break;
					case Keys.Down:
						Manager.View.VScrollBarPosition += Manager.View.VScrollBarSmall;
						break;
					case Keys.Left:
						Manager.View.HScrollBarPosition -= Manager.View.HScrollBarSmall;
						break;
					case Keys.Right:
						Manager.View.HScrollBarPosition += Manager.View.HScrollBarSmall;
						break;
				}
			}
			else if (args.Ctrl && !args.Alt && !args.Shift)
			{
				switch (args.Key)
				{
					case Keys.Home:
						Manager.View.VScrollBarPosition = 0;
						break;
					case Keys.End:
						Manager.View.VScrollBarPosition = Manager.View.VScrollBarMaximum;
						break;
				}
			}
		}
		public virtual void KeyUp(KeyboardArguments args)
		{
		}
		#endregion
		
	}

	#endregion

		#region ZoomChangeTool
	[ExcludeDocumentation]
	public abstract class ZoomChangeTool: Tool
	{
		#region protected constructor
		protected ZoomChangeTool(ViewManager manager):base(manager)
		{
		}
		#endregion

		#region public constants
		public const double ZoomScaleFactor = 0.1;
		#endregion

		#region protected method
		protected abstract double GetZoomFactor();
		#endregion

		#region mouse event handler
		public override void MouseUp(MouseArguments args)
		{
			// Zoom is centered on the release point, and the new scale is the current one times (1
			// + factor); for example, at scale 2.0 with ZoomOutTool it becomes 2.0 × 0.9 = 1.8.
			Manager.View.ChangeZoom(new SysaVel.Framework.Drawing.Vector(args.X,args.Y), Manager.View.Zoom.Scale*(1+GetZoomFactor()));
		}
		#endregion
	}
	#endregion
	
	#region ZoomOutTool
	[ExcludeDocumentation]
	public class ZoomOutTool: ZoomChangeTool
	{
		#region constructor
		public ZoomOutTool(ViewManager manager):base(manager)
		{		
		}
		#endregion
		
		#region protected procedures
		protected override double GetZoomFactor()
		{
			// Negative, so each release multiplies the scale by 0.9, shrinking it by 10% without
			// ever reaching zero.
			return -ZoomScaleFactor;
		}
		#endregion
		
		#region public procedures
		public override Cursor GetCursor()
		{
			return ViewCursors.ZoomOut;
		}
		#endregion
	}
	#endregion
}
