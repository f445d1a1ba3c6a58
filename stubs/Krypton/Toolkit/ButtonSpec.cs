// Stands in for the Krypton toolkit's button specs (ComponentFactory.Krypton.Toolkit): small
// buttons that a ribbon or text box shows at its edge. Each spec is shown as a ToolStripButton by
// its host; its text, image, enabled, checked and visible state follow the spec, and a press
// raises the spec's Click.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
	public enum ButtonEnabled { Container, True, False }

	public enum ButtonCheckState { NotCheckButton, Unchecked, Checked }

	public abstract class ButtonSpec : Component
	{
		private readonly List<ToolStripButton> _views = new List<ToolStripButton>();
		private string _text = "";
		private Image _image;
		private ButtonEnabled _enabled = ButtonEnabled.Container;
		private ButtonCheckState _checked = ButtonCheckState.NotCheckButton;
		private bool _visible = true;
		private string _toolTipBody = "";

		public event EventHandler Click;

		public string Text { get { return _text; } set { _text = value ?? ""; Sync(); } }
		public Image Image { get { return _image; } set { _image = value; Sync(); } }
		public ButtonEnabled Enabled { get { return _enabled; } set { _enabled = value; Sync(); } }
		public ButtonCheckState Checked { get { return _checked; } set { _checked = value; Sync(); } }
		public bool Visible { get { return _visible; } set { _visible = value; Sync(); } }
		public string ToolTipBody { get { return _toolTipBody; } set { _toolTipBody = value ?? ""; Sync(); } }
		public PaletteButtonSpecStyle Type { get; set; }
		public string UniqueName { get; set; }
		public object Tag { get; set; }

		/// <summary>Raises Click as a press of the button does.</summary>
		public void PerformClick()
		{
			EventHandler h = Click;
			if (h != null) h(this, EventArgs.Empty);
		}

		/// <summary>A new button showing this spec, kept in step with it.</summary>
		internal ToolStripButton CreateView()
		{
			ToolStripButton b = new ToolStripButton();
			b.Click += delegate { PerformClick(); };
			_views.Add(b);
			Sync(b);
			return b;
		}

		private void Sync()
		{
			foreach (ToolStripButton b in _views)
				Sync(b);
		}

		private void Sync(ToolStripButton b)
		{
			Image shown = _image ?? DefaultImage();
			b.Image = shown;
			b.Text = _text;
			b.DisplayStyle = shown == null ? ToolStripItemDisplayStyle.Text
				: string.IsNullOrEmpty(_text) ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
			b.Enabled = _enabled != ButtonEnabled.False;
			b.Checked = _checked == ButtonCheckState.Checked;
			b.Visible = _visible;
			b.ToolTipText = _toolTipBody.Length > 0 ? _toolTipBody : _text;
		}

		/// <summary>The glyph of the spec's type when no image is given.</summary>
		private Image DefaultImage()
		{
			if (Type == PaletteButtonSpecStyle.Generic)
				return null;
			Bitmap bmp = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				if (Type == PaletteButtonSpecStyle.Close)
				{
					g.DrawLine(Pens.Black, 4, 4, 11, 11);
					g.DrawLine(Pens.Black, 11, 4, 4, 11);
				}
				else
					g.FillPolygon(Brushes.Black, new[] { new Point(4, 6), new Point(12, 6), new Point(8, 10) });
			}
			return bmp;
		}
	}

	public class ButtonSpecAny : ButtonSpec
	{
	}

	/// <summary>The button specs of a host; adding or removing one shows or drops its button.</summary>
	public class ButtonSpecCollection<T> : Collection<T> where T : ButtonSpec
	{
		internal event EventHandler Changed;

		public void AddRange(T[] specs)
		{
			foreach (T s in specs)
				Add(s);
		}

		protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
		protected override void ClearItems() { base.ClearItems(); OnChanged(); }

		private void OnChanged()
		{
			EventHandler h = Changed;
			if (h != null) h(this, EventArgs.Empty);
		}
	}
}
