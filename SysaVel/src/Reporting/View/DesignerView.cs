using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Reporting.DOM;

namespace SysaVel.Reporting.View
{
	/// <summary>The surface the report designer paints its page on; it takes the arrow keys.</summary>
	[ToolboxItem(false)]
	public class PaintBox : Control
	{
		public PaintBox()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
					return true;
			}
			return base.IsInputKey(keyData);
		}
	}

	/// <summary>
	/// Maps a page of the designed document to the designer's paint box: the scale (the zoom times
	/// the screen pixels per document unit), the scroll position and the page's place on screen.
	/// </summary>
	public abstract class ViewController
	{
		/// <summary>The room around the page, in pixels.</summary>
		protected const int PageMargin = 20;
		private Size clientSize = new Size(1, 1);
		private Zoom zoom = new Zoom(1);
		private int pageNumber;
		private double hPosition, vPosition;
		private double scaleFactor = 96.0 / 300.0;

		/// <summary>Raised when the view must be painted again.</summary>
		public event EventHandler Invalidated;

		public Size ClientSize
		{
			get { return clientSize; }
			set { clientSize = value; ClampScroll(); }
		}

		public Zoom Zoom
		{
			get { return zoom; }
			set { zoom = value ?? new Zoom(1); ClampScroll(); Invalidate(); }
		}

		/// <summary>The index of the page shown.</summary>
		public int PageNumber
		{
			get { return pageNumber; }
			set { pageNumber = value; ClampScroll(); Invalidate(); }
		}

		/// <summary>Screen pixels per document unit at zoom 1.</summary>
		public double ScaleFactor
		{
			get { return scaleFactor; }
		}

		/// <summary>The size of the page shown, in document units (empty when none).</summary>
		protected abstract Vector PageSize { get; }

		/// <summary>Screen pixels per document unit at the current zoom.</summary>
		public double Scale
		{
			get
			{
				Vector page = PageSize;
				if (page.Width <= 0 || page.Height <= 0 || zoom.Mode == ZoomMode.Scale)
					return scaleFactor * zoom.Scale;
				double w = Math.Max(1, clientSize.Width - 2 * PageMargin) / page.Width;
				double h = Math.Max(1, clientSize.Height - 2 * PageMargin) / page.Height;
				return zoom.Mode == ZoomMode.PageWidth ? w : Math.Min(w, h);
			}
		}

		private double ContentWidth
		{
			get { return PageSize.Width * Scale + 2 * PageMargin; }
		}

		private double ContentHeight
		{
			get { return PageSize.Height * Scale + 2 * PageMargin; }
		}

		public bool HScrollBarActive { get { return ContentWidth > clientSize.Width; } }
		public double HScrollBarMaximum { get { return Math.Max(0, ContentWidth - clientSize.Width); } }
		public double HScrollBarLarge { get { return Math.Max(1, clientSize.Width); } }
		public double HScrollBarSmall { get { return 20; } }

		public double HScrollBarPosition
		{
			get { return hPosition; }
			set { hPosition = value; ClampScroll(); Invalidate(); }
		}

		public bool VScrollBarActive { get { return ContentHeight > clientSize.Height; } }
		public double VScrollBarMaximum { get { return Math.Max(0, ContentHeight - clientSize.Height); } }
		public double VScrollBarLarge { get { return Math.Max(1, clientSize.Height); } }
		public double VScrollBarSmall { get { return 20; } }

		public double VScrollBarPosition
		{
			get { return vPosition; }
			set { vPosition = value; ClampScroll(); Invalidate(); }
		}

		private void ClampScroll()
		{
			hPosition = Math.Max(0, Math.Min(hPosition, HScrollBarMaximum));
			vPosition = Math.Max(0, Math.Min(vPosition, VScrollBarMaximum));
		}

		/// <summary>Where the page's top left corner is on screen.</summary>
		protected PointF Origin
		{
			get
			{
				double x = ContentWidth < clientSize.Width ? (clientSize.Width - PageSize.Width * Scale) / 2 : PageMargin - hPosition;
				return new PointF((float)x, (float)(PageMargin - vPosition));
			}
		}

		/// <summary>The page point (document units from the page's corner) under the screen point.</summary>
		public Vector ScreenToPage(Point point)
		{
			PointF o = Origin;
			return new Vector((point.X - o.X) / Scale, (point.Y - o.Y) / Scale);
		}

		/// <summary>The screen point of the page point.</summary>
		public Vector PointToScreen(Vector point)
		{
			PointF o = Origin;
			return new Vector(o.X + point.X * Scale, o.Y + point.Y * Scale);
		}

		/// <summary>The screen rectangle of a control of the page shown.</summary>
		public VectorRectangle ObjectBounds2Screen(ReportControl control)
		{
			Vector location = control is Page ? Vector.Empty : control.PageLocation;
			return new VectorRectangle(PointToScreen(location), control.Size * Scale);
		}

		/// <summary>The deepest control under the screen point, or null.</summary>
		public abstract ReportControl GetObjectAt(Point point);

		public abstract void Paint(Graphics graphics);

		/// <summary>Asks for the view to be painted again.</summary>
		public void Invalidate()
		{
			if (Invalidated != null)
				Invalidated(this, EventArgs.Empty);
		}

		/// <summary>Sets the graphics so that document units of the page map to the screen.</summary>
		protected void SetPageTransform(Graphics graphics)
		{
			scaleFactor = graphics.DpiX / 300.0;
			PointF o = Origin;
			double zoomScale = Scale / scaleFactor;
			graphics.TranslateTransform((float)(o.X / scaleFactor), (float)(o.Y / scaleFactor));
			graphics.ScaleTransform((float)zoomScale, (float)zoomScale);
		}
	}

	/// <summary>The view of the designer without a document: nothing.</summary>
	public class NullViewController : ViewController
	{
		protected override Vector PageSize
		{
			get { return Vector.Empty; }
		}

		public override ReportControl GetObjectAt(Point point)
		{
			return null;
		}

		public override void Paint(Graphics graphics)
		{
		}
	}

	/// <summary>The designer's view of one page of a template: the page, its grid and the control outlines.</summary>
	public class DesignerViewController : ViewController
	{
		private readonly Document document;
		private bool showObjectBounds;

		public DesignerViewController(Document document)
		{
			this.document = document;
			showObjectBounds = document.ShowObjectBounds;
		}

		public Document Document
		{
			get { return document; }
		}

		/// <summary>Whether a dotted outline is drawn round every control.</summary>
		public bool ShowObjectBounds
		{
			get { return showObjectBounds; }
			set { showObjectBounds = value; }
		}

		private Page Page
		{
			get { return PageNumber >= 0 && PageNumber < document.Pages.Count ? document.Pages[PageNumber] : null; }
		}

		protected override Vector PageSize
		{
			get { return Page == null ? Vector.Empty : Page.Size; }
		}

		public override ReportControl GetObjectAt(Point point)
		{
			Page page = Page;
			if (page == null)
				return null;
			Vector p = ScreenToPage(point);
			if (!new VectorRectangle(Vector.Empty, page.Size).Contains(p))
				return null;
			return page.ControlAt(new PointF((float)p.X, (float)p.Y)) ?? page;
		}

		public override void Paint(Graphics graphics)
		{
			Page page = Page;
			if (page == null)
				return;
			VectorRectangle screen = ObjectBounds2Screen(page);
			RectangleF pageRect = (RectangleF)screen;
			graphics.FillRectangle(Brushes.DimGray, pageRect.X + 3, pageRect.Y + 3, pageRect.Width, pageRect.Height);
			graphics.FillRectangle(Brushes.White, pageRect);
			if (document.ShowGrid && document.GridStep > 0)
				PaintGrid(graphics, page);
			PaintMargins(graphics, page);
			GraphicsState state = graphics.Save();
			try
			{
				graphics.SetClip(pageRect);
				SetPageTransform(graphics);
				GDIPlusStream stream = new GDIPlusStream(graphics);
				page.Paint(new PaintArguments(stream, new VectorRectangle(Vector.Empty, page.Size), graphics));
			}
			finally
			{
				graphics.Restore(state);
			}
			graphics.DrawRectangle(Pens.Black, pageRect.X, pageRect.Y, pageRect.Width, pageRect.Height);
			if (showObjectBounds)
				using (Pen pen = new Pen(Color.Gray))
				{
					pen.DashStyle = DashStyle.Dot;
					PaintBounds(graphics, pen, page);
				}
		}

		private void PaintGrid(Graphics graphics, Page page)
		{
			double step = document.GridStep * Scale;
			if (step < 4)
				return;
			for (double y = 0; y <= page.Size.Height; y += document.GridStep)
				for (double x = 0; x <= page.Size.Width; x += document.GridStep)
				{
					Vector s = PointToScreen(new Vector(x, y));
					graphics.FillRectangle(Brushes.Silver, (float)s.X, (float)s.Y, 1, 1);
				}
		}

		private void PaintMargins(Graphics graphics, Page page)
		{
			Margins m = page.Margins;
			if (m == null)
				return;
			Vector a = PointToScreen(new Vector(m.Left, m.Top));
			Vector b = PointToScreen(new Vector(page.Size.Width - m.Right, page.Size.Height - m.Bottom));
			using (Pen pen = new Pen(Color.LightSteelBlue))
			{
				pen.DashStyle = DashStyle.Dash;
				graphics.DrawRectangle(pen, (float)a.X, (float)a.Y, (float)(b.X - a.X), (float)(b.Y - a.Y));
			}
		}

		private void PaintBounds(Graphics graphics, Pen pen, DOM.IContainerControl container)
		{
			foreach (ReportControl c in container.Controls)
			{
				RectangleF r = (RectangleF)ObjectBounds2Screen(c);
				graphics.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
				if (c is DOM.IContainerControl)
					PaintBounds(graphics, pen, (DOM.IContainerControl)c);
			}
		}
	}
}
