/*
 * Turns mouse events on the designer's page into edits and view changes. The designer forwards
 * each event, wrapped in MouseModeArgs, to its current DesignerMouseMode. The mode keeps its drag
 * state in fields between press, move and release, and its Paint draws feedback over the page. The
 * static properties build a new mode on each read, and Designer must be set before any event
 * reaches it. Pointer positions arrive in screen pixels and are divided by the view scale to
 * become page units. The zoom modes read the zoom as Scale / ScaleFactor and keep it between 0.05
 * and 16, except the window zoom, which fits a dragged rectangle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model.CommandsModel;
using SysaVel.Reporting.DOM;
using IContainerControl = SysaVel.Reporting.DOM.IContainerControl;
using SysaVel.Reporting.View;

namespace SysaVel.Reporting.Designer
{
	/// <summary>A mouse event on the designer's page with the modifier keys held.</summary>
	public class MouseModeArgs
	{
		private readonly MouseEventArgs e;
		private readonly Keys modifiers;

		/// <summary>
		/// The modifiers are passed separately because MouseEventArgs carries no keyboard state;
		/// the designer passes ModifierKeys as read when it handles the event.
		/// </summary>
		public MouseModeArgs(MouseEventArgs e, Keys modifiers)
		{
			this.e = e;
			this.modifiers = modifiers;
		}

		public MouseButtons Button { get { return e.Button; } }
		public int X { get { return e.X; } }
		public int Y { get { return e.Y; } }
		public int Delta { get { return e.Delta; } }
		public Keys Modifiers { get { return modifiers; } }
		/// <summary>
		/// Only the Shift bit is tested, so Shift held with Ctrl or Alt also counts; Control works
		/// the same way.
		/// </summary>
		public bool Shift { get { return (modifiers & Keys.Shift) != 0; } }
		public bool Control { get { return (modifiers & Keys.Control) != 0; } }
	}

	/// <summary>The cursors of the designer's mouse modes.</summary>
	internal static class ReportCursors
	{
		public static Cursor Pen { get { return Cursors.Cross; } }
		public static Cursor Pan { get { return Cursors.Hand; } }
		/// <summary>
		/// ZoomIn and ZoomOut share one cursor, so the pointer alone does not tell these two modes
		/// apart.
		/// </summary>
		public static Cursor ZoomIn { get { return Cursors.SizeAll; } }
		public static Cursor ZoomOut { get { return Cursors.SizeAll; } }
	}

	/// <summary>What a mouse press, drag and release on the designer's page do (select, pan, zoom, insert).</summary>
	public abstract class DesignerMouseMode
	{
		protected Cursor cursor = Cursors.Default;
		/// <summary>
		/// Null until Designer is set; ViewController and Selection read through it, so a mode must
		/// be attached before it gets any mouse event or Paint.
		/// </summary>
		private ReportDesigner designer;

		public static DesignerMouseMode Select { get { return new SelectMouseMode(); } }
		public static DesignerMouseMode Pan { get { return new PanMouseMode(); } }
		public static DesignerMouseMode ZoomIn { get { return new ZoomInMouseMode(); } }
		public static DesignerMouseMode ZoomOut { get { return new ZoomOutMouseMode(); } }
		public static DesignerMouseMode WindowZoom { get { return new WindowZoomMouseMode(); } }
		public static DesignerMouseMode DynamicZoom { get { return new DynamicZoomMouseMode(); } }

		public ReportDesigner Designer
		{
			get { return designer; }
			set { designer = value; }
		}

		protected ViewController ViewController
		{
			get { return designer.ViewController; }
		}

		protected DesignerSelection Selection
		{
			get { return designer.Selection; }
		}

		public virtual Cursor Cursor
		{
			get { return cursor; }
		}

		public virtual void MouseDown(MouseModeArgs e)
		{
		}

		public virtual void MouseMove(MouseModeArgs e)
		{
		}

		public virtual void MouseUp(MouseModeArgs e)
		{
		}

		/// <summary>Paints over the page (selection marks, the rectangle dragged).</summary>
		public virtual void Paint(PaintEventArgs e)
		{
		}

		/// <summary>
		/// MemberwiseClone copies field by field: the copy keeps the designer reference and any
		/// drag state the original held at that moment.
		/// </summary>
		public virtual DesignerMouseMode Clone()
		{
			return (DesignerMouseMode)MemberwiseClone();
		}

		/// <summary>
		/// Orders the corners so the size is never negative, whichever way the pointer went; (50,
		/// 40) to (10, 90) gives left 10, top 40, width 40, height 50.
		/// </summary>
		protected static Rectangle Normalize(int x1, int y1, int x2, int y2)
		{
			return Rectangle.FromLTRB(Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2));
		}
	}

	/// <summary>
	/// Selects controls (a click; Shift or Ctrl adds; a rectangle dragged over empty page selects
	/// what it covers), moves them and resizes the selected one by its handles; each move or
	/// resize is one undo step.
	/// </summary>
	internal class SelectMouseMode : DesignerMouseMode
	{
		/// <summary>
		/// Side of a painted handle in pixels; HitHandle accepts the pointer within HandleSize / 2
		/// + 1 = 4 pixels of a handle's centre on each axis.
		/// </summary>
		private const int HandleSize = 6;
		protected bool drag;
		/// <summary>
		/// Move, Rectangle or one of the eight resize modes; MouseUp acts on it and then sets it
		/// back to None.
		/// </summary>
		internal DragMode dragMode;
		/// <summary>
		/// The control's Bounds at the press, in page units; the preview and the final resize both
		/// add the whole drag delta to it rather than adding up steps.
		/// </summary>
		protected VectorRectangle resizeRect;
		protected int dragStartX, dragStartY;
		private int dragX, dragY;

		public override void MouseDown(MouseModeArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// The context menu is built for the selection: a right click selects the control under
				// the pointer unless it is selected already.
				ReportControl target = ViewController.GetObjectAt(new Point(e.X, e.Y));
				if (target != null && !(target is Page) && !Selection.Contains(target))
				{
					Selection.Select(target);
					Designer.UpdateView();
				}
			}
			if (e.Button != MouseButtons.Left)
				return;
			// Start and current point begin equal, so a Paint before any move draws its previews
			// with no offset.
			dragStartX = dragX = e.X;
			dragStartY = dragY = e.Y;
			ReportControl single = Selection.Single;
			// Handles are tested only for a single non-page selection, and before the hit test, so
			// a handle lying over another control still starts a resize.
			if (single != null && !(single is Page))
			{
				DragMode handle = HitHandle(single, e.X, e.Y);
				if (handle != DragMode.None)
				{
					drag = true;
					dragMode = handle;
					resizeRect = single.Bounds;
					return;
				}
			}
			ReportControl hit = ViewController.GetObjectAt(new Point(e.X, e.Y));
			// A press on empty page starts a rubber band; without Shift or Ctrl the old selection
			// is dropped first, while with them the covered controls are added to it.
			if (hit == null || hit is Page)
			{
				if (!e.Shift && !e.Control)
					Selection.Clear();
				drag = true;
				dragMode = DragMode.Rectangle;
				Designer.UpdateView();
				return;
			}
			if (e.Shift || e.Control)
			{
				if (Selection.Contains(hit))
					Selection.Remove(hit);
				else
					Selection.Add(hit);
			}
			else if (!Selection.Contains(hit))
				Selection.Select(hit);
			// A control just toggled out with Shift or Ctrl is not dragged.
			drag = Selection.Contains(hit);
			dragMode = DragMode.Move;
			Designer.UpdateView();
		}

		public override void MouseMove(MouseModeArgs e)
		{
			if (!drag)
			{
				ReportControl single = Selection.Single;
				DragMode handle = single == null || single is Page ? DragMode.None : HitHandle(single, e.X, e.Y);
				cursor = HandleCursor(handle);
				return;
			}
			// Dragging only records the pointer and repaints; controls change on release.
			dragX = e.X;
			dragY = e.Y;
			Designer.InvalidateView();
		}

		public override void MouseUp(MouseModeArgs e)
		{
			if (!drag)
				return;
			drag = false;
			dragX = e.X;
			dragY = e.Y;
			double scale = ViewController.Scale;
			// At scale 2, a drag from x 100 to x 130 moves the controls by 15 page units.
			Vector delta = new Vector((dragX - dragStartX) / scale, (dragY - dragStartY) / scale);
			if (dragMode == DragMode.Rectangle)
				SelectRectangle();
			else if (dragMode == DragMode.Move)
			{
				// A release at the press point adds no undo command.
				if (delta.X != 0 || delta.Y != 0)
					MoveSelection(delta);
			}
			else if (Selection.Main != null)
				ResizeControl(Selection.Main, Resize(resizeRect, dragMode, delta));
			dragMode = DragMode.None;
			Designer.UpdateView();
		}

		private void SelectRectangle()
		{
			Rectangle r = Normalize(dragStartX, dragStartY, dragX, dragY);
			// Under 2 pixels in both directions counts as a click; a band 1 pixel wide but long
			// still selects.
			if (r.Width < 2 && r.Height < 2)
				return;
			Page page = Designer.CurrentPage;
			if (page == null)
				return;
			foreach (ReportControl c in page.Controls)
				SelectIn(c, r);
		}

		private void SelectIn(ReportControl c, Rectangle r)
		{
			// A control is added only if its whole screen rectangle lies inside the band. A
			// container that is only partly covered has its children tested one by one, while a
			// container that is added does not also add its children.
			RectangleF b = (RectangleF)ViewController.ObjectBounds2Screen(c);
			if (r.Contains(Rectangle.Round(b)))
				Selection.Add(c);
			else if (c is IContainerControl)
				foreach (ReportControl child in ((IContainerControl)c).Controls)
					SelectIn(child, r);
		}

		private void MoveSelection(Vector delta)
		{
			// The bracket groups every Location change of this drag into one undo step; finally
			// closes it even when a setter or the layout throws.
			Designer.BeginCommand();
			try
			{
				foreach (ReportControl c in Selection.MainSelection)
				{
					if (c is Page)
						continue;
					// The absolute location is snapped, not the delta, so controls that started
					// off the grid land on grid points and may move by different amounts.
					Vector location = c.Location + delta;
					if (Designer.GridEnabled)
						location = location.Quant(Designer.GridStep, Designer.GridStep);
					// The command is built while c.Location still holds the old value it records.
					Designer.AddCommand(new ChangePropertyCommand(c, "Location", location, c.Location));
					c.Location = location;
				}
				Designer.LayoutBands();
			}
			finally
			{
				Designer.EndCommand();
			}
		}

		private void ResizeControl(ReportControl c, VectorRectangle bounds)
		{
			// Resize gives a negative width or height when a side passes the opposite one; the
			// result is normalized before snapping and comparing, as Paint does.
			bounds = bounds.GetPositiveRectangle();
			Vector location = bounds.Location, size = bounds.Size;
			if (Designer.GridEnabled)
			{
				location = location.Quant(Designer.GridStep, Designer.GridStep);
				size = size.Quant(Designer.GridStep, Designer.GridStep);
			}
			Designer.BeginCommand();
			try
			{
				// Only changed properties get a command; a resize that snaps back to the old
				// bounds still opens and closes an empty bracket.
				if (location != c.Location)
				{
					Designer.AddCommand(new ChangePropertyCommand(c, "Location", location, c.Location));
					c.Location = location;
				}
				if (size != c.Size)
				{
					Designer.AddCommand(new ChangePropertyCommand(c, "Size", size, c.Size));
					c.Size = size;
				}
				Designer.LayoutBands();
			}
			finally
			{
				Designer.EndCommand();
			}
		}

		/// <summary>The rectangle after its sides named by the mode moved by delta.</summary>
		private static VectorRectangle Resize(VectorRectangle r, DragMode mode, Vector delta)
		{
			// Corner modes match in both switches; side modes change one side only. For bounds
			// (10, 20, 30, 40) with ReSizeTL and delta (5, -3): left 15, top 17, right 40, bottom
			// 60, giving (15, 17, 25, 43).
			double left = r.Left, top = r.Top, right = r.Right, bottom = r.Bottom;
			switch (mode)
			{
				case DragMode.ReSizeL: case DragMode.ReSizeTL: case DragMode.ReSizeBL: left += delta.X; break;
				case DragMode.ReSizeR: case DragMode.ReSizeTR: case DragMode.ReSizeBR: right += delta.X; break;
			}
			switch (mode)
			{
				case DragMode.ReSizeT: case DragMode.ReSizeTL: case DragMode.ReSizeTR: top += delta.Y; break;
				case DragMode.ReSizeB: case DragMode.ReSizeBL: case DragMode.ReSizeBR: bottom += delta.Y; break;
			}
			return new VectorRectangle(left, top, right - left, bottom - top);
		}

		/// <summary>
		/// Corners and side midpoints, clockwise from the top-left, truncated to whole pixels.
		/// </summary>
		private Point[] Handles(ReportControl c)
		{
			RectangleF r = (RectangleF)ViewController.ObjectBounds2Screen(c);
			int l = (int)r.Left, t = (int)r.Top, rr = (int)r.Right, b = (int)r.Bottom, cx = (l + rr) / 2, cy = (t + b) / 2;
			return new Point[] { new Point(l, t), new Point(cx, t), new Point(rr, t), new Point(rr, cy),
				new Point(rr, b), new Point(cx, b), new Point(l, b), new Point(l, cy) };
		}

		/// <summary>
		/// Entry i is the mode of point i from Handles, so the two orders must stay in step.
		/// </summary>
		private static readonly DragMode[] handleModes = { DragMode.ReSizeTL, DragMode.ReSizeT, DragMode.ReSizeTR, DragMode.ReSizeR,
			DragMode.ReSizeBR, DragMode.ReSizeB, DragMode.ReSizeBL, DragMode.ReSizeL };

		/// <summary>
		/// The first match in Handles order wins, so on a control too small for its handles to be
		/// apart, top-left is found first.
		/// </summary>
		private DragMode HitHandle(ReportControl c, int x, int y)
		{
			Point[] handles = Handles(c);
			for (int i = 0; i < handles.Length; i++)
				if (Math.Abs(handles[i].X - x) <= HandleSize / 2 + 1 && Math.Abs(handles[i].Y - y) <= HandleSize / 2 + 1)
					return handleModes[i];
			return DragMode.None;
		}

		private static Cursor HandleCursor(DragMode mode)
		{
			switch (mode)
			{
				case DragMode.ReSizeTL: case DragMode.ReSizeBR: return Cursors.SizeNWSE;
				case DragMode.ReSizeTR: case DragMode.ReSizeBL: return Cursors.SizeNESW;
				case DragMode.ReSizeT: case DragMode.ReSizeB: return Cursors.SizeNS;
				case DragMode.ReSizeL: case DragMode.ReSizeR: return Cursors.SizeWE;
				default: return Cursors.Default;
			}
		}

		public override void Paint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			double scale = ViewController.Scale;
			// Same delta as MouseUp, so the resize preview shows exactly what the release applies.
			Vector delta = new Vector((dragX - dragStartX) / scale, (dragY - dragStartY) / scale);
			foreach (ReportControl c in Selection.Selection)
			{
				if (c is Page)
					continue;
				RectangleF r = (RectangleF)ViewController.ObjectBounds2Screen(c);
				using (Pen pen = new Pen(c == Selection.Main ? Color.Blue : Color.CornflowerBlue))
					g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
				// Handles are painted only for a single selection, where MouseDown also tests
				// them.
				if (c == Selection.Single)
					foreach (Point p in Handles(c))
					{
						Rectangle h = new Rectangle(p.X - HandleSize / 2, p.Y - HandleSize / 2, HandleSize, HandleSize);
						g.FillRectangle(Brushes.White, h);
						g.DrawRectangle(Pens.Blue, h);
					}
			}
			if (!drag)
				return;
			using (Pen pen = new Pen(Color.Black))
			{
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
				if (dragMode == DragMode.Rectangle)
				{
					Rectangle r = Normalize(dragStartX, dragStartY, dragX, dragY);
					g.DrawRectangle(pen, r);
				}
				else if (dragMode == DragMode.Move)
				{
					foreach (ReportControl c in Selection.MainSelection)
					{
						RectangleF r = (RectangleF)ViewController.ObjectBounds2Screen(c);
						// The preview shifts outlines by the raw pixel drag, so with the grid on,
						// the controls may land slightly off the dashed outlines.
						g.DrawRectangle(pen, r.X + (dragX - dragStartX), r.Y + (dragY - dragStartY), r.Width, r.Height);
					}
				}
				else if (Selection.Main != null && Selection.Main.Parent != null)
				{
					VectorRectangle b = Resize(resizeRect, dragMode, delta).GetPositiveRectangle();
					// Resized bounds are relative to the parent, so its page location is added
					// (nothing for the page itself) before converting; the size is scaled by hand.
					Vector origin = Selection.Main.Parent is Page ? Vector.Empty : Selection.Main.Parent.PageLocation;
					Vector p = ViewController.PointToScreen(origin + b.Location);
					g.DrawRectangle(pen, (float)p.X, (float)p.Y, (float)(b.Width * scale), (float)(b.Height * scale));
				}
			}
		}
	}

	/// <summary>Drags the page in the view.</summary>
	internal class PanMouseMode : DesignerMouseMode
	{
		private bool drag;
		private int x, y;

		public PanMouseMode()
		{
			cursor = ReportCursors.Pan;
		}

		public override void MouseDown(MouseModeArgs e)
		{
			// Only the left button pans, but the point is recorded for any button.
			drag = e.Button == MouseButtons.Left;
			x = e.X;
			y = e.Y;
		}

		public override void MouseMove(MouseModeArgs e)
		{
			if (!drag)
				return;
			// Subtracting the movement makes the page follow the pointer: 10 pixels right lowers
			// the horizontal position by 10.
			ViewController.HScrollBarPosition -= e.X - x;
			ViewController.VScrollBarPosition -= e.Y - y;
			// The reference moves with each event, so each move scrolls only by its own step.
			x = e.X;
			y = e.Y;
		}

		public override void MouseUp(MouseModeArgs e)
		{
			drag = false;
		}
	}

	/// <summary>A click makes the page larger.</summary>
	internal class ZoomInMouseMode : DesignerMouseMode
	{
		public ZoomInMouseMode()
		{
			cursor = ReportCursors.ZoomIn;
		}

		public override void MouseUp(MouseModeArgs e)
		{
			if (e.Button == MouseButtons.Left)
				Designer.Zoom = new Zoom(Math.Min(ViewController.Scale / ViewController.ScaleFactor * 1.25, 16));
		}
	}

	/// <summary>A click makes the page smaller.</summary>
	internal class ZoomOutMouseMode : DesignerMouseMode
	{
		public ZoomOutMouseMode()
		{
			cursor = ReportCursors.ZoomOut;
		}

		public override void MouseUp(MouseModeArgs e)
		{
			if (e.Button == MouseButtons.Left)
				Designer.Zoom = new Zoom(Math.Max(ViewController.Scale / ViewController.ScaleFactor / 1.25, 0.05));
		}
	}

	/// <summary>The rectangle dragged fills the view.</summary>
	internal class WindowZoomMouseMode : DesignerMouseMode
	{
		private bool drag;
		private int x1, y1, x2, y2;

		public WindowZoomMouseMode()
		{
			cursor = Cursors.Cross;
		}

		public override void MouseDown(MouseModeArgs e)
		{
			drag = e.Button == MouseButtons.Left;
			x1 = x2 = e.X;
			y1 = y2 = e.Y;
		}

		public override void MouseMove(MouseModeArgs e)
		{
			if (!drag)
				return;
			x2 = e.X;
			y2 = e.Y;
			Designer.InvalidateView();
		}

		public override void MouseUp(MouseModeArgs e)
		{
			if (!drag)
				return;
			drag = false;
			Rectangle r = Normalize(x1, y1, x2, y2);
			// A band under 4 pixels in either direction is taken for a click and changes nothing.
			if (r.Width < 4 || r.Height < 4)
				return;
			ViewController view = ViewController;
			// Taken in page coordinates before zooming, since afterwards the same screen point
			// shows another place.
			Vector corner = view.ScreenToPage(r.Location);
			// The smaller ratio makes the whole band fit: 200 by 100 in an 800 by 600 view gives
			// min(4, 6) = 4, so 100 % becomes 400 %.
			double zoom = view.Scale / view.ScaleFactor * Math.Min((double)view.ClientSize.Width / r.Width, (double)view.ClientSize.Height / r.Height);
			Designer.Zoom = new Zoom(zoom);
			// The corner's new screen position is added to the scroll positions, shifting the view
			// so that corner comes to its top-left.
			Vector at = view.PointToScreen(corner);
			view.HScrollBarPosition += at.X;
			view.VScrollBarPosition += at.Y;
			Designer.UpdateView();
		}

		public override void Paint(PaintEventArgs e)
		{
			if (drag)
				using (Pen pen = new Pen(Color.Black))
				{
					pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
					e.Graphics.DrawRectangle(pen, Normalize(x1, y1, x2, y2));
				}
		}
	}

	/// <summary>Dragging up makes the page larger, dragging down smaller.</summary>
	internal class DynamicZoomMouseMode : DesignerMouseMode
	{
		private bool drag;
		/// <summary>
		/// Values at the press; every move works from these, not from the previous move.
		/// </summary>
		private int y;
		private double zoom;

		public DynamicZoomMouseMode()
		{
			cursor = Cursors.SizeNS;
		}

		public override void MouseDown(MouseModeArgs e)
		{
			drag = e.Button == MouseButtons.Left;
			y = e.Y;
			zoom = ViewController.Scale / ViewController.ScaleFactor;
		}

		public override void MouseMove(MouseModeArgs e)
		{
			if (!drag)
				return;
			// Each pixel upward multiplies the starting zoom by 1.01: 70 pixels up gives about
			// 2.0, 70 down about 0.5.
			double k = Math.Pow(1.01, y - e.Y);
			Designer.Zoom = new Zoom(Math.Max(0.05, Math.Min(16, zoom * k)));
		}

		public override void MouseUp(MouseModeArgs e)
		{
			drag = false;
		}
	}
}
