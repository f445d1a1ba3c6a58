using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SysaVel.Reporting.Windows.Forms
{
	/// <summary>
	/// The ruler beside the designer's page: the page from StartPage over PageLenght pixels, its
	/// margins shaded, a tick every UnitSize pixels and a number every Step units.
	/// </summary>
	[ToolboxItem(false)]
	public abstract class Ruler : Control
	{
		private Color backgroundColor = SystemColors.Control;
		private Color marginColor = SystemColors.ControlLight;
		private Color marginBorderColor = SystemColors.ControlDark;
		private Color pageContentBorderColor = SystemColors.ControlLight;
		private Color textColor = Color.Black;
		private double startPage, pageLenght, nearMargin, farMargin, unitSize, step, selectionStart, selectionEnd;
		private int divisions;
		private int updating;

		protected Ruler()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
		}

		public Color BackgroundColor { get { return backgroundColor; } set { backgroundColor = value; Changed(); } }
		public Color MarginColor { get { return marginColor; } set { marginColor = value; Changed(); } }
		public Color MarginBorderColor { get { return marginBorderColor; } set { marginBorderColor = value; Changed(); } }
		public Color PageContentBorderColor { get { return pageContentBorderColor; } set { pageContentBorderColor = value; Changed(); } }
		public Color TextColor { get { return textColor; } set { textColor = value; Changed(); } }
		/// <summary>Where the page starts, in pixels from the ruler's start.</summary>
		public double StartPage { get { return startPage; } set { startPage = value; Changed(); } }
		/// <summary>The length of the page in pixels.</summary>
		public double PageLenght { get { return pageLenght; } set { pageLenght = value; Changed(); } }
		/// <summary>The near margin in pixels from the page's start.</summary>
		public double NearMargin { get { return nearMargin; } set { nearMargin = value; Changed(); } }
		/// <summary>The far margin in pixels from the page's start.</summary>
		public double FarMargin { get { return farMargin; } set { farMargin = value; Changed(); } }
		/// <summary>Pixels per unit.</summary>
		public double UnitSize { get { return unitSize; } set { unitSize = value; Changed(); } }
		/// <summary>Units between two numbers.</summary>
		public double Step { get { return step; } set { step = value; Changed(); } }
		/// <summary>Ticks between two numbers.</summary>
		public int Divisions { get { return divisions; } set { divisions = value; Changed(); } }
		public double SelectionStart { get { return selectionStart; } set { selectionStart = value; Changed(); } }
		public double SelectionEnd { get { return selectionEnd; } set { selectionEnd = value; Changed(); } }

		public void BeginUpdate()
		{
			updating++;
		}

		public void EndUpdate()
		{
			if (--updating <= 0)
			{
				updating = 0;
				Invalidate();
			}
		}

		private void Changed()
		{
			if (updating == 0)
				Invalidate();
		}

		/// <summary>The length across the ruler (height of a horizontal ruler).</summary>
		protected abstract int Thickness { get; }

		/// <summary>Where the ruler's axis starts, in pixels of the control.</summary>
		protected virtual int Offset
		{
			get { return 0; }
		}

		/// <summary>Maps a point along the axis and across it to the control's coordinates.</summary>
		protected abstract PointF Map(float along, float across);

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			int t = Thickness;
			using (Brush back = new SolidBrush(backgroundColor))
				g.FillRectangle(back, ClientRectangle);
			float start = (float)startPage + Offset;
			if (pageLenght <= 0)
				return;
			using (Brush margin = new SolidBrush(marginColor))
			using (Brush content = new SolidBrush(Color.White))
			using (Pen border = new Pen(marginBorderColor))
			{
				FillSpan(g, margin, start, (float)pageLenght, t);
				FillSpan(g, content, start + (float)nearMargin, (float)(farMargin - nearMargin), t);
				DrawSpan(g, border, start, (float)pageLenght, t);
			}
			if (unitSize <= 0 || step <= 0)
				return;
			double stepPixels = unitSize * step;
			int ticks = Math.Max(divisions, 1);
			using (Pen pen = new Pen(textColor))
			using (Brush text = new SolidBrush(textColor))
			{
				for (int i = 0; i * stepPixels <= pageLenght; i++)
				{
					float at = start + (float)(i * stepPixels);
					g.DrawLine(pen, Map(at, t - 6), Map(at, t - 1));
					PointF label = Map(at + 1, 2);
					g.DrawString((i * step).ToString(), Font, text, label);
					for (int k = 1; k < ticks; k++)
					{
						float sub = at + (float)(stepPixels * k / ticks);
						if (sub - start <= pageLenght)
							g.DrawLine(pen, Map(sub, t - 3), Map(sub, t - 1));
					}
				}
			}
		}

		private void FillSpan(Graphics g, Brush brush, float from, float length, int t)
		{
			PointF a = Map(from, 3), b = Map(from + length, t - 1);
			g.FillRectangle(brush, RectangleF.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y)));
		}

		private void DrawSpan(Graphics g, Pen pen, float from, float length, int t)
		{
			PointF a = Map(from, 3), b = Map(from + length, t - 1);
			g.DrawRectangle(pen, Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Abs(b.X - a.X), Math.Abs(b.Y - a.Y));
		}
	}

	/// <summary>The ruler over the page.</summary>
	public class HRuler : Ruler
	{
		private int freeSpace;

		/// <summary>The room left free at the ruler's start (over the vertical ruler).</summary>
		public int FreeSpace
		{
			get { return freeSpace; }
			set { freeSpace = value; Invalidate(); }
		}

		protected override int Thickness
		{
			get { return Height; }
		}

		protected override int Offset
		{
			get { return freeSpace; }
		}

		protected override PointF Map(float along, float across)
		{
			return new PointF(along, across);
		}
	}

	/// <summary>The ruler beside the page.</summary>
	public class VRuler : Ruler
	{
		protected override int Thickness
		{
			get { return Width; }
		}

		protected override PointF Map(float along, float across)
		{
			return new PointF(across, along);
		}
	}
}
