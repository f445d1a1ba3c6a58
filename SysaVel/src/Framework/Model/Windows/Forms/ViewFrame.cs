/*
 * Frames a view with rulers, scroll bars and a zoom-change event. The view occupies ViewRectangle,
 * the client area left after the rulers and any visible scroll bars. Each time the base class
 * updates the view, the frame moves its ZoomChanged subscription to the current View and resizes
 * the bars. When the user scrolls, pixels are converted back to view units and set as the view's
 * scroll position. Rulers are painted after the base paint. Their spacing is computed from the
 * view's screen-to-document DPI ratio, the zoom and the chosen unit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model.Design;
using SysaVel.Framework.Model.Viewing;

namespace SysaVel.Framework.Model.Windows.Forms
{
	/// <summary>
	/// A view frame with rulers along the top and left edges (in <see cref="MeasureUnit"/>),
	/// scroll bars that follow the view's content, and the zoom as a percentage.
	/// </summary>
	[ToolboxItem(false)]
	public class ViewFrame : SimpleViewFrame
	{
		/// <summary>
		/// The thickness in pixels of both rulers. Both ViewRectangle and the ruler drawing inset
		/// by it.
		/// </summary>
		private const int RulerSize = 20;
		private readonly HScrollBar hScrollBar = new HScrollBar();
		private readonly VScrollBar vScrollBar = new VScrollBar();
		private bool rulersVisible = true;
		private Unit measureUnit = Unit.Centimeter;
		private Viewing.View hookedView;
		/// <summary>
		/// Stops UpdateScrollBars from running again while it is still setting the bars.
		/// </summary>
		private bool updating;

		public ViewFrame()
		{
			hScrollBar.Dock = DockStyle.Bottom;
			vScrollBar.Dock = DockStyle.Right;
			hScrollBar.Scroll += new ScrollEventHandler(HScrollBar_Scroll);
			vScrollBar.Scroll += new ScrollEventHandler(VScrollBar_Scroll);
			// Both bars start hidden. SetScrollBar shows a bar only when the content overflows in
			// that direction.
			hScrollBar.Visible = vScrollBar.Visible = false;
			Controls.Add(hScrollBar);
			Controls.Add(vScrollBar);
			BackColor = SystemColors.AppWorkspace;
			// Starts with an EmptyView, so the frame has a view with zero sizes before a real one
			// is set.
			Manager.View = new EmptyView(Manager);
		}

		/// <summary>Raised when the view's zoom changes, by a tool or by <see cref="ZoomFactor"/>.</summary>
		public event EventHandler ZoomChanged;

		[DefaultValue(true)]
		public bool RulersVisible
		{
			get { return rulersVisible; }
			set
			{
				rulersVisible = value;
				UpdateView();
				Invalidate();
			}
		}

		/// <summary>The unit the rulers count in.</summary>
		public Unit MeasureUnit
		{
			get { return measureUnit; }
			set
			{
				// A null unit falls back to centimetres, so PaintRulers can read measureUnit.K
				// without a check.
				measureUnit = value ?? Unit.Centimeter;
				Invalidate();
			}
		}

		/// <summary>Whether the frame offers a splitter between horizontal panes.</summary>
		[DefaultValue(false)]
		public bool HorizontalPanelSplitter { get; set; }

		/// <summary>Whether the frame offers a splitter between vertical panes.</summary>
		[DefaultValue(false)]
		public bool VerticalPanelSplitter { get; set; }

		/// <summary>The zoom in percent (100 is actual size).</summary>
		[Browsable(false)]
		public int ZoomFactor
		{
			// Rounded to a whole percent: a scale of 1.234 reads as 123.
			get { return View == null ? 100 : (int)Math.Round(View.Zoom.Scale * 100); }
			set
			{
				// Zero or negative percentages are ignored; 150 sets the scale to 1.5.
				if (View != null && value > 0)
					View.Zoom = new Zoom(ZoomMode.Scale, value / 100.0);
			}
		}

		protected override Rectangle ViewRectangle
		{
			get
			{
				// The rulers inset the top-left, and visible bars take width and height off the
				// right and bottom. Sizes are clamped at zero. A 500×400 display with rulers and a
				// 17-pixel vertical bar gives (20,20) with size 463×380.
				Rectangle r = DisplayRectangle;
				int offset = rulersVisible ? RulerSize : 0;
				int width = r.Width - offset - (vScrollBar.Visible ? vScrollBar.Width : 0);
				int height = r.Height - offset - (hScrollBar.Visible ? hScrollBar.Height : 0);
				return new Rectangle(r.X + offset, r.Y + offset, Math.Max(0, width), Math.Max(0, height));
			}
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// If a DesignerHost service is found, the frame registers itself as its Surface once
			// the window handle exists.
			DesignerHost host = GetService(typeof(DesignerHost)) as DesignerHost;
			if (host != null)
				host.Surface = this;
		}

		protected override void UpdateView()
		{
			base.UpdateView();
			// Moves the subscription to the new view so the old view no longer raises this frame's
			// event. Removing with a new delegate works because delegates compare by target and
			// method.
			if (View != hookedView)
			{
				if (hookedView != null)
					hookedView.ZoomChanged -= new PropertyEventHandler(View_ZoomChanged);
				hookedView = View;
				if (hookedView != null)
					hookedView.ZoomChanged += new PropertyEventHandler(View_ZoomChanged);
			}
			UpdateScrollBars();
		}

		private void View_ZoomChanged(object sender, PropertyEventArgs args)
		{
			// The handler is copied before the null check, so it cannot become null between the
			// check and the call.
			EventHandler handler = ZoomChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		private double PixelsPerViewUnit
		{
			// The ratio of screen pixels to view units. With no view it assumes a 96 dpi screen
			// and a 300 dpi document.
			get { return View == null ? 96.0 / 300.0 : View.ScreenDPI / View.DocumentDPI; }
		}

		/// <summary>Sizes the scroll bars to the part of the content outside the frame (in pixels).</summary>
		private void UpdateScrollBars()
		{
			if (View == null || updating)
				return;
			updating = true;
			try
			{
				double k = PixelsPerViewUnit;
				// The view reports maximum and position in its own units, and k turns them into
				// pixels. The page size is already in pixels.
				SetScrollBar(hScrollBar, View.HScrollBarMaximum * k, View.HScrollBarPosition * k, ViewRectangle.Width);
				SetScrollBar(vScrollBar, View.VScrollBarMaximum * k, View.VScrollBarPosition * k, ViewRectangle.Height);
			}
			finally
			{
				updating = false;
			}
		}

		private static void SetScrollBar(ScrollBar bar, double maximum, double position, int page)
		{
			// Ceiling keeps a fraction of a pixel of overflow, so the bar still shows.
			int max = (int)Math.Ceiling(maximum);
			bar.Visible = max > 0;
			if (max <= 0)
				return;
			int large = Math.Max(1, page);
			bar.Minimum = 0;
			bar.LargeChange = large;
			// The small step is a twentieth of the page, but at least one pixel.
			bar.SmallChange = Math.Max(1, large / 20);
			// A scroll bar's Value only reaches Maximum - LargeChange + 1, so one page is added.
			// With max 300 and page 400, Maximum is 699 and Value can reach 300.
			bar.Maximum = max + large - 1;
			// The position is rounded and clamped to 0..max, so a position past the end is shown
			// at the end.
			bar.Value = Math.Max(0, Math.Min(max, (int)Math.Round(position)));
		}

		private void HScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			if (View != null)
				View.HScrollBarPosition = e.NewValue / PixelsPerViewUnit;
		}

		private void VScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			if (View != null)
				View.VScrollBarPosition = e.NewValue / PixelsPerViewUnit;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (rulersVisible)
				PaintRulers(e.Graphics);
		}

		/// <summary>
		/// Draws the rulers: a tick for each tenth of the unit where there is room, longer ones at
		/// halves and whole units, numbered at whole units from the content's origin.
		/// </summary>
		private void PaintRulers(Graphics g)
		{
			Rectangle view = ViewRectangle;
			Rectangle top = new Rectangle(view.X, 0, view.Width, RulerSize);
			Rectangle left = new Rectangle(0, view.Y, RulerSize, view.Height);
			g.FillRectangle(SystemBrushes.Control, 0, 0, RulerSize, RulerSize);
			g.FillRectangle(SystemBrushes.Window, top);
			g.FillRectangle(SystemBrushes.Window, left);
			g.DrawLine(SystemPens.ControlDark, top.Left, top.Bottom - 1, top.Right, top.Bottom - 1);
			g.DrawLine(SystemPens.ControlDark, left.Right - 1, left.Top, left.Right - 1, left.Bottom);
			if (View == null)
				return;
			double k = PixelsPerViewUnit;
			// Pixels per measure unit are the unit's K times the zoom times pixels per view unit.
			// A non-positive result stops drawing before PaintRuler would loop on it.
			double unitPixels = measureUnit.K * View.Zoom.Scale * k;
			if (unitPixels <= 0)
				return;
			using (Font font = new Font(SystemFonts.DefaultFont.FontFamily, 7f))
			{
				// The origin passed in is where the content's zero falls on screen: the view
				// rectangle's edge plus the view's ruler location in pixels.
				PaintRuler(g, font, true, view.X + View.HRulerViewLocation * k, view.Left, view.Right, unitPixels);
				PaintRuler(g, font, false, view.Y + View.VRulerViewLocation * k, view.Top, view.Bottom, unitPixels);
			}
		}

		private static void PaintRuler(Graphics g, Font font, bool horizontal, double origin, int from, int to, double unitPixels)
		{
			int labelStep = 1;
			// labelStep doubles until labels are at least 30 pixels apart. At 12 pixels per unit
			// it goes 1, 2, 4, giving labels every 48 pixels.
			while (unitPixels * labelStep < 30)
				labelStep *= 2;
			// Ticks per unit depend on room: tenths at 50 pixels or more, halves at 16 or more,
			// otherwise whole units only.
			int divisions = unitPixels >= 50 ? 10 : unitPixels >= 16 ? 2 : 1;
			double step = unitPixels / divisions;
			// Tick indexes count from the content's origin, so ticks stay aligned while scrolling.
			// Floor and ceiling cover partial steps at both ends, and ticks outside from..to are
			// skipped.
			long first = (long)Math.Floor((from - origin) / step);
			long last = (long)Math.Ceiling((to - origin) / step);
			for (long i = first; i <= last; i++)
			{
				float p = (float)(origin + i * step);
				if (p < from || p > to)
					continue;
				bool whole = i % divisions == 0;
				// Whole-unit ticks are 8 pixels long. With tenths, half-unit ticks (i multiple of
				// 5) are 5 pixels; all others are 3.
				int length = whole ? 8 : divisions == 10 && i % 5 == 0 ? 5 : 3;
				if (horizontal)
					g.DrawLine(SystemPens.ControlText, p, RulerSize - 1 - length, p, RulerSize - 1);
				else
					g.DrawLine(SystemPens.ControlText, RulerSize - 1 - length, p, RulerSize - 1, p);
				// Only whole ticks are labelled, so this division is exact, and negative numbers
				// appear left of or above the origin.
				long unit = i / divisions;
				if (whole && unit % labelStep == 0)
				{
					string text = unit.ToString();
					if (horizontal)
						g.DrawString(text, font, SystemBrushes.ControlText, p + 1, 0);
					else
						g.DrawString(text, font, SystemBrushes.ControlText, 0, p + 1);
				}
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// A new size changes ViewRectangle, so the bars' page sizes must follow.
			UpdateScrollBars();
		}
	}
}
