/*
 * Holds the mouse tools that act on the ViewManager's current View, plus a do-nothing tool and an
 * empty view. Panning shifts Origin by each mouse step. Region zoom sets Zoom and Origin together
 * inside BeginUpdate/EndUpdate, and while dragging it draws a dotted rectangle in Paint. The
 * disabled tool and the empty view stand in when there is nothing to edit; they do nothing, return
 * no element and report zero sizes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SysaVel.Framework.Drawing;

namespace SysaVel.Framework.Model.Viewing
{
	/// <summary>Zooms in around the point clicked, the counterpart of <see cref="ZoomOutTool"/>.</summary>
	[ExcludeDocumentation]
	public class ZoomInTool : ZoomChangeTool
	{
		public ZoomInTool(ViewManager manager) : base(manager)
		{
		}

		protected override double GetZoomFactor()
		{
			return ZoomScaleFactor;
		}

		public override Cursor GetCursor()
		{
			return Cursors.Cross;
		}
	}

	/// <summary>Moves the view's content with the mouse while the button is held.</summary>
	[ExcludeDocumentation]
	public class PanTool : Tool
	{
		/// <summary>
		/// dragging makes moves without a pressed button do nothing. last is the previous mouse
		/// point, in screen pixels.
		/// </summary>
		private bool dragging;
		private Vector last;

		public PanTool(ViewManager manager) : base(manager)
		{
		}

		public override void MouseDown(MouseArguments args)
		{
			dragging = true;
			last = new Vector(args.X, args.Y);
		}

		public override void MouseMove(MouseArguments args)
		{
			if (!dragging)
				return;
			Vector point = new Vector(args.X, args.Y);
			// Only the step since the previous move is added, then the point is stored, so the
			// total shift equals the whole drag. Moving from (100,100) to (130,90) adds (30,-10)
			// to Origin.
			Manager.View.Origin = Manager.View.Origin + (point - last);
			last = point;
		}

		public override void MouseUp(MouseArguments args)
		{
			dragging = false;
		}

		public override Cursor GetCursor()
		{
			return Cursors.Hand;
		}
	}

	/// <summary>Zooms so that the rectangle dragged with the mouse fills the view.</summary>
	[ExcludeDocumentation]
	public class RegionZoomTool : Tool
	{
		private bool dragging;
		private Vector start;
		private Vector end;

		public RegionZoomTool(ViewManager manager) : base(manager)
		{
		}

		public override void MouseDown(MouseArguments args)
		{
			dragging = true;
			start = end = new Vector(args.X, args.Y);
		}

		public override void MouseMove(MouseArguments args)
		{
			if (!dragging)
				return;
			end = new Vector(args.X, args.Y);
			// Repaints so that Paint redraws the dotted rectangle at its new size.
			Manager.Invalidate();
		}

		public override void MouseUp(MouseArguments args)
		{
			if (!dragging)
				return;
			dragging = false;
			end = new Vector(args.X, args.Y);
			// The drag can run in any direction, so end - start may have negative parts.
			// GetPositiveRectangle is applied both here and in Paint.
			VectorRectangle region = new VectorRectangle(start, end - start).GetPositiveRectangle();
			View view = Manager.View;
			// A drag under one pixel either way counts as a click. It zooms in around the start
			// point by ZoomScaleFactor instead, and so never divides by a zero width or height
			// below.
			if (region.Width < 1 || region.Height < 1)
			{
				view.ChangeZoom(start, view.Zoom.Scale * (1 + ZoomChangeTool.ZoomScaleFactor));
				return;
			}
			Vector client = Manager.ClientSize;
			// The smaller ratio makes the whole region fit: a 200×100 region in an 800×600 client
			// gives min(4, 6) = 4.
			double factor = Math.Min(client.Width / region.Width, client.Height / region.Height);
			// The region's corner in document units. It must use the old scale, so it is computed
			// before Zoom changes.
			Vector document = (region.Location - view.Origin) / view.Zoom.Scale;
			// The two changes are grouped. The finally makes EndUpdate run even if setting Zoom or
			// Origin throws.
			Manager.BeginUpdate();
			try
			{
				view.Zoom = new Zoom(ZoomMode.Scale, view.Zoom.Scale * factor);
				// Puts the region's corner at the view's top-left at the new scale. A corner at
				// document (50,30) with a new scale of 2 gives an Origin of (-100,-60).
				view.Origin = -document * view.Zoom.Scale;
			}
			finally
			{
				Manager.EndUpdate();
			}
		}

		public override void Paint(PaintArguments args)
		{
			if (dragging)
				args.Stream.DrawRectangle(new SimpleStroke(LineStyle.Dot, Color.Black, 1), new VectorRectangle(start, end - start).GetPositiveRectangle());
		}

		public override Cursor GetCursor()
		{
			return Cursors.Cross;
		}
	}

	/// <summary>A tool that does nothing, set while a view has nothing to edit.</summary>
	[ExcludeDocumentation]
	public class DisabledTool : Tool
	{
		public DisabledTool() : base(null)
		{
		}

		public override void MouseWheel(MouseArguments args)
		{
		}

		public override void KeyDown(KeyboardArguments args)
		{
		}
	}

	/// <summary>A view that shows nothing, for a designer with no model.</summary>
	[ExcludeDocumentation]
	public class EmptyView : View
	{
		public EmptyView(ViewManager manager) : base(manager)
		{
		}

		protected override Vector LocationToScreen
		{
			get { return Vector.Empty; }
		}

		protected override Vector VisibleAreaSizeToScreen
		{
			get { return Vector.Empty; }
		}

		public override void Paint(PaintArguments args)
		{
		}

		public override IElement GetElementAt(Vector point)
		{
			return null;
		}

		public override double HRulerViewLocation
		{
			get { return 0; }
		}

		public override double HRulerViewSize
		{
			get { return 0; }
		}

		public override double VRulerViewLocation
		{
			get { return 0; }
		}

		public override double VRulerViewSize
		{
			get { return 0; }
		}
	}
}
