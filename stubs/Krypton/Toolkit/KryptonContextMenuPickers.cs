// Stands in for the Krypton toolkit's colour columns and image select menu entries
// (ComponentFactory.Krypton.Toolkit): a grid of colour swatches or of images from an ImageList,
// hosted in the context menu strip. Hovering raises the tracking event (Color.Empty or index -1
// when the pointer leaves), a click selects the cell, raises the selection event and closes the
// menu as an item click does.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
	public enum ColorScheme { None, Mono2, OfficeStandard, OfficeThemes }

	public class ColorEventArgs : EventArgs
	{
		public ColorEventArgs(Color color) { Color = color; }
		public Color Color { get; private set; }
	}

	public class ImageSelectEventArgs : EventArgs
	{
		public ImageSelectEventArgs(ImageList imageList, int imageIndex)
		{
			ImageList = imageList;
			ImageIndex = imageIndex;
		}

		public ImageList ImageList { get; private set; }
		public int ImageIndex { get; private set; }
	}

	/// <summary>A grid of cells with a hovered and a selected cell, painted by its owner.</summary>
	internal class CellGrid : Control
	{
		private readonly Size _cell;
		private readonly int _columns, _count, _gap;
		private readonly Action<Graphics, int, Rectangle> _paintCell;
		private int _hover = -1;

		public CellGrid(int count, int columns, Size cell, int gap, Action<Graphics, int, Rectangle> paintCell)
		{
			_count = count;
			_columns = Math.Max(1, columns);
			_cell = cell;
			_gap = gap;
			_paintCell = paintCell;
			SelectedCell = -1;
			BackColor = SystemColors.Menu;
			int rows = (count + _columns - 1) / _columns;
			Size = new Size(_columns * (cell.Width + gap) + gap, Math.Max(1, rows) * (cell.Height + gap) + gap);
		}

		public int SelectedCell { get; set; }

		public event Action<int> Hover;
		public event Action<int> Pick;

		private Rectangle CellBounds(int i)
		{
			return new Rectangle(_gap + i % _columns * (_cell.Width + _gap), _gap + i / _columns * (_cell.Height + _gap), _cell.Width, _cell.Height);
		}

		private int CellAt(Point p)
		{
			for (int i = 0; i < _count; i++)
				if (CellBounds(i).Contains(p))
					return i;
			return -1;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			for (int i = 0; i < _count; i++)
			{
				Rectangle r = CellBounds(i);
				_paintCell(e.Graphics, i, r);
				if (i == SelectedCell || i == _hover)
				{
					r.Inflate(1, 1);
					e.Graphics.DrawRectangle(i == SelectedCell ? Pens.DarkOrange : Pens.Orange, r.X, r.Y, r.Width - 1, r.Height - 1);
				}
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			SetHover(CellAt(e.Location));
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			SetHover(-1);
		}

		private void SetHover(int i)
		{
			if (i == _hover) return;
			_hover = i;
			Invalidate();
			if (Hover != null) Hover(i);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			int i = CellAt(e.Location);
			if (i >= 0 && e.Button == MouseButtons.Left && Pick != null)
				Pick(i);
		}
	}

	/// <summary>Colour swatches in columns, from a scheme or from colours set by the caller.</summary>
	public class KryptonContextMenuColorColumns : KryptonContextMenuItemBase
	{
		private ColorScheme _scheme;
		private Color[][] _columns = new Color[0][];
		private Color _selected = Color.Empty;

		public KryptonContextMenuColorColumns() : this(ColorScheme.OfficeThemes) { }

		public KryptonContextMenuColorColumns(ColorScheme scheme) { ColorScheme = scheme; }

		public event EventHandler<ColorEventArgs> SelectedColorChanged;
		public event EventHandler<ColorEventArgs> TrackingColor;

		public ColorScheme ColorScheme
		{
			get { return _scheme; }
			set { _scheme = value; _columns = SchemeColumns(value); }
		}

		public Color SelectedColor
		{
			get { return _selected; }
			set
			{
				if (_selected == value) return;
				_selected = value;
				EventHandler<ColorEventArgs> h = SelectedColorChanged;
				if (h != null) h(this, new ColorEventArgs(value));
			}
		}

		/// <summary>Replaces the swatches with the given columns (null: none).</summary>
		public void SetCustomColors(Color[][] columns)
		{
			_columns = columns ?? new Color[0][];
		}

		public bool ContainsColor(Color color)
		{
			foreach (Color[] column in _columns)
				foreach (Color c in column)
					if (c.ToArgb() == color.ToArgb())
						return true;
			return false;
		}

		internal override void AddTo(ToolStripItemCollection target, KryptonContextMenu menu)
		{
			int rows = 0;
			foreach (Color[] column in _columns)
				rows = Math.Max(rows, column.Length);
			if (rows == 0) return;
			// Cells are numbered row by row; a column shorter than the others leaves its cells blank.
			int cols = _columns.Length;
			Color[] cells = new Color[rows * cols];
			int selected = -1;
			for (int c = 0; c < cols; c++)
				for (int r = 0; r < rows; r++)
				{
					Color color = r < _columns[c].Length ? _columns[c][r] : Color.Empty;
					cells[r * cols + c] = color;
					if (selected < 0 && !color.IsEmpty && !_selected.IsEmpty && color.ToArgb() == _selected.ToArgb())
						selected = r * cols + c;
				}
			// The grid always has the system menu background and orange frames around the hovered
			// and selected cells, whatever the global palette mode, while Krypton draws these
			// picker cells in the palette's colours.
			CellGrid grid = new CellGrid(cells.Length, cols, new Size(13, 13), 3, (g, i, r) =>
			{
				if (cells[i].IsEmpty) return;
				using (SolidBrush b = new SolidBrush(cells[i]))
					g.FillRectangle(b, r);
				g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width - 1, r.Height - 1);
			});
			grid.SelectedCell = selected;
			grid.Hover += i =>
			{
				EventHandler<ColorEventArgs> h = TrackingColor;
				if (h != null) h(this, new ColorEventArgs(i < 0 ? Color.Empty : cells[i]));
			};
			grid.Pick += i =>
			{
				if (cells[i].IsEmpty) return;
				SelectedColor = cells[i];
				menu.CloseAfterPick();
			};
			target.Add(new ToolStripControlHost(grid) { AutoSize = false, Size = grid.Size, Margin = new Padding(2) });
		}

		private static Color[][] SchemeColumns(ColorScheme scheme)
		{
			switch (scheme)
			{
				case ColorScheme.Mono2:
					return new[] { new[] { Color.Black }, new[] { Color.White } };
				case ColorScheme.OfficeStandard:
					return Single(0xC00000, 0xFF0000, 0xFFC000, 0xFFFF00, 0x92D050, 0x00B050, 0x00B0F0, 0x0070C0, 0x002060, 0x7030A0);
				case ColorScheme.OfficeThemes:
					// Each theme colour heads a column of lighter and darker tones of it.
					Color[][] basis = Single(0xFFFFFF, 0x000000, 0xEEECE1, 0x1F497D, 0x4F81BD, 0xC0504D, 0x9BBB59, 0x8064A2, 0x4BACC6, 0xF79646);
					float[] tones = { 0.8f, 0.6f, 0.4f, -0.25f, -0.5f };
					Color[][] result = new Color[basis.Length][];
					for (int c = 0; c < basis.Length; c++)
					{
						Color b = basis[c][0];
						List<Color> column = new List<Color> { b };
						foreach (float t in tones)
							column.Add(Tone(b, t));
						result[c] = column.ToArray();
					}
					return result;
				default:
					return new Color[0][];
			}
		}

		private static Color[][] Single(params int[] rgb)
		{
			Color[][] columns = new Color[rgb.Length][];
			for (int i = 0; i < rgb.Length; i++)
				columns[i] = new[] { Color.FromArgb(255, (rgb[i] >> 16) & 255, (rgb[i] >> 8) & 255, rgb[i] & 255) };
			return columns;
		}

		/// <summary>Towards white for a positive amount, towards black for a negative one.</summary>
		private static Color Tone(Color c, float amount)
		{
			Func<int, int> f = v => amount >= 0 ? (int)(v + (255 - v) * amount) : (int)(v * (1 + amount));
			return Color.FromArgb(255, f(c.R), f(c.G), f(c.B));
		}
	}

	/// <summary>The images ImageIndexStart..ImageIndexEnd of an ImageList, LineItems to a row.</summary>
	public class KryptonContextMenuImageSelect : KryptonContextMenuItemBase
	{
		private int _selectedIndex = -1;

		public KryptonContextMenuImageSelect()
		{
			LineItems = 5;
			ImageIndexEnd = -1;
			Padding = new Padding(2);
		}

		public ImageList ImageList { get; set; }
		public int ImageIndexStart { get; set; }
		public int ImageIndexEnd { get; set; }
		public int LineItems { get; set; }
		public Padding Padding { get; set; }
		/// <summary>
		/// ButtonStyle is only stored here and nothing reads it, while Krypton uses it to draw the
		/// image buttons.
		/// </summary>
		public ButtonStyle ButtonStyle { get; set; }

		public event EventHandler SelectedIndexChanged;
		public event EventHandler<ImageSelectEventArgs> TrackingImage;

		public int SelectedIndex
		{
			get { return _selectedIndex; }
			set
			{
				if (_selectedIndex == value) return;
				_selectedIndex = value;
				EventHandler h = SelectedIndexChanged;
				if (h != null) h(this, EventArgs.Empty);
			}
		}

		internal override void AddTo(ToolStripItemCollection target, KryptonContextMenu menu)
		{
			CellGrid grid = CreateGrid(ImageList, ImageIndexStart, ImageIndexEnd, LineItems, _selectedIndex,
				i => { EventHandler<ImageSelectEventArgs> h = TrackingImage; if (h != null) h(this, new ImageSelectEventArgs(ImageList, i)); },
				i => { SelectedIndex = i; menu.CloseAfterPick(); });
			if (grid != null)
				target.Add(new ToolStripControlHost(grid) { AutoSize = false, Size = grid.Size, Margin = Padding });
		}

		/// <summary>A grid of the images start..end (clamped to the list) reporting image indexes.</summary>
		internal static CellGrid CreateGrid(ImageList list, int start, int end, int lineItems, int selected, Action<int> hover, Action<int> pick)
		{
			if (list == null || list.Images.Count == 0) return null;
			start = Math.Max(0, start);
			end = end < 0 ? list.Images.Count - 1 : Math.Min(end, list.Images.Count - 1);
			if (end < start) return null;
			CellGrid grid = new CellGrid(end - start + 1, lineItems, list.ImageSize, 3, (g, i, r) => g.DrawImage(list.Images[start + i], r));
			grid.SelectedCell = selected - start;
			grid.Hover += i => hover(i < 0 ? -1 : start + i);
			grid.Pick += i => pick(start + i);
			return grid;
		}
	}
}
