// Stands in for the Krypton toolkit's basic controls (ComponentFactory.Krypton.Toolkit) that part
// 008's ribbon designer and its dialogs use: each is the matching WinForms control, painted in the
// colours of the global palette mode, with the Krypton-style members the callers set
// (Values.Text/Image, LabelStyle, StateCommon, the drop button's context menu).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
	/// <summary>A form whose background follows the global palette mode.</summary>
	public class KryptonForm : Form
	{
		public KryptonForm()
		{
			// Only the background follows the palette here, and the window keeps the standard
			// Windows frame, unlike Krypton, whose form draws its own palette-coloured caption and
			// border.
			BackColor = KryptonManager.CurrentGlobalPalette.Background;
			KryptonManager.GlobalPaletteChanged += OnGlobalPaletteChanged;
		}

		private void OnGlobalPaletteChanged(object sender, EventArgs e)
		{
			BackColor = KryptonManager.CurrentGlobalPalette.Background;
			Invalidate(true);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				KryptonManager.GlobalPaletteChanged -= OnGlobalPaletteChanged;
			base.Dispose(disposing);
		}
	}

	/// <summary>A panel whose background follows the global palette mode.</summary>
	public class KryptonPanel : Panel, ISupportInitialize
	{
		public KryptonPanel()
		{
			BackColor = KryptonManager.CurrentGlobalPalette.Background;
			KryptonManager.GlobalPaletteChanged += OnGlobalPaletteChanged;
		}

		private void OnGlobalPaletteChanged(object sender, EventArgs e)
		{
			BackColor = KryptonManager.CurrentGlobalPalette.Background;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				KryptonManager.GlobalPaletteChanged -= OnGlobalPaletteChanged;
			base.Dispose(disposing);
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	/// <summary>The text and image shown by a Krypton button or label, kept on the control itself.</summary>
	public class ContentValues
	{
		private readonly Control _owner;
		private readonly Func<Image> _getImage;
		private readonly Action<Image> _setImage;

		internal ContentValues(Control owner, Func<Image> getImage, Action<Image> setImage)
		{
			_owner = owner;
			_getImage = getImage;
			_setImage = setImage;
		}

		public string Text
		{
			get { return _owner.Text; }
			set { _owner.Text = value; }
		}

		public Image Image
		{
			get { return _getImage(); }
			set { _setImage(value); }
		}
	}

	/// <summary>
	/// This button is painted by WinForms in system colours, not from the global palette as
	/// Krypton's button is, and only its Image and Text are reached through Values.
	/// </summary>
	public class KryptonButton : Button
	{
		public KryptonButton()
		{
			Values = new ContentValues(this, () => Image, v => Image = v);
			TextImageRelation = TextImageRelation.ImageBeforeText;
		}

		public ContentValues Values { get; private set; }
	}

	/// <summary>The image alignment of a drop button's content.</summary>
	public class PaletteContentImage
	{
		private readonly KryptonDropButton _owner;
		private PaletteRelativeAlign _imageH = PaletteRelativeAlign.Center;

		internal PaletteContentImage(KryptonDropButton owner) { _owner = owner; }

		public PaletteRelativeAlign ImageH
		{
			get { return _imageH; }
			set
			{
				_imageH = value;
				_owner.ImageAlign = value == PaletteRelativeAlign.Near ? ContentAlignment.MiddleLeft
					: value == PaletteRelativeAlign.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
			}
		}
	}

	public class PaletteContent
	{
		internal PaletteContent(KryptonDropButton owner) { Image = new PaletteContentImage(owner); }
		public PaletteContentImage Image { get; private set; }
	}

	public class PaletteTriple
	{
		internal PaletteTriple(KryptonDropButton owner) { Content = new PaletteContent(owner); }
		public PaletteContent Content { get; private set; }
	}

	/// <summary>
	/// A button that shows its Krypton context menu below itself when pressed; with Splitter set
	/// only the arrow part on the right opens the menu and the rest raises Click.
	/// </summary>
	public class KryptonDropButton : Button
	{
		private const int ArrowWidth = 14;

		public KryptonDropButton()
		{
			Values = new ContentValues(this, () => Image, v => Image = v);
			StateCommon = new PaletteTriple(this);
			Splitter = true;
			TextImageRelation = TextImageRelation.ImageBeforeText;
			Padding = new Padding(0, 0, ArrowWidth, 0);
		}

		public ContentValues Values { get; private set; }

		public PaletteTriple StateCommon { get; private set; }

		[DefaultValue(true)]
		public bool Splitter { get; set; }

		public KryptonContextMenu KryptonContextMenu { get; set; }

		protected override void OnClick(EventArgs e)
		{
			Point p = PointToClient(Cursor.Position);
			if (KryptonContextMenu != null && (!Splitter || p.X >= Width - ArrowWidth))
				KryptonContextMenu.Show(this, PointToScreen(new Point(0, Height)));
			else
				base.OnClick(e);
		}

		protected override void OnPaint(PaintEventArgs pevent)
		{
			base.OnPaint(pevent);
			int x = Width - ArrowWidth / 2 - 3, y = Height / 2 - 1;
			pevent.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText,
				new[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) });
			if (Splitter)
				pevent.Graphics.DrawLine(SystemPens.ControlDark, Width - ArrowWidth, 4, Width - ArrowWidth, Height - 5);
		}
	}

	public class KryptonLabel : Label
	{
		public KryptonLabel()
		{
			Values = new ContentValues(this, () => Image, v => Image = v);
			AutoSize = true;
		}

		public ContentValues Values { get; private set; }

		/// <summary>A panel label is drawn without a background of its own.</summary>
		public LabelStyle LabelStyle
		{
			get { return BackColor == Color.Transparent ? LabelStyle.NormalPanel : LabelStyle.NormalControl; }
			// Only two looks exist here: any style other than NormalPanel gives the Control
			// background and reads back as NormalControl, while Krypton keeps whatever style was
			// set.
			set { BackColor = value == LabelStyle.NormalPanel ? Color.Transparent : SystemColors.Control; }
		}
	}

	public class KryptonRadioButton : RadioButton
	{
		public KryptonRadioButton()
		{
			Values = new ContentValues(this, () => Image, v => Image = v);
		}

		public ContentValues Values { get; private set; }

		public LabelStyle LabelStyle
		{
			get { return BackColor == Color.Transparent ? LabelStyle.NormalPanel : LabelStyle.NormalControl; }
			set { BackColor = value == LabelStyle.NormalPanel ? Color.Transparent : SystemColors.Control; }
		}
	}

	/// <summary>
	/// These two are the plain WinForms controls with no palette colouring or Krypton members,
	/// unlike Krypton's versions, which wrap an inner control and draw their own border from the
	/// palette.
	/// </summary>
	public class KryptonTextBox : TextBox
	{
	}

	public class KryptonNumericUpDown : NumericUpDown
	{
	}

	/// <summary>Border settings of a split container's separator, drawn across the splitter.</summary>
	public class PaletteBorder
	{
		private readonly KryptonSplitContainer _owner;
		private InheritBool _draw = InheritBool.Inherit;
		private PaletteDrawBorders _drawBorders = PaletteDrawBorders.None;
		private int _width = 1;

		internal PaletteBorder(KryptonSplitContainer owner) { _owner = owner; }

		public InheritBool Draw { get { return _draw; } set { _draw = value; _owner.Invalidate(); } }
		public PaletteDrawBorders DrawBorders { get { return _drawBorders; } set { _drawBorders = value; _owner.Invalidate(); } }
		public int Width { get { return _width; } set { _width = value; _owner.Invalidate(); } }
	}

	public class PaletteSeparator
	{
		internal PaletteSeparator(KryptonSplitContainer owner) { Border = new PaletteBorder(owner); }
		public PaletteBorder Border { get; private set; }
	}

	public class PaletteSplitContainer
	{
		internal PaletteSplitContainer(KryptonSplitContainer owner) { Separator = new PaletteSeparator(owner); }
		public PaletteSeparator Separator { get; private set; }
	}

	/// <summary>A split container whose separator draws the borders its StateCommon names.</summary>
	public class KryptonSplitContainer : SplitContainer
	{
		public KryptonSplitContainer()
		{
			StateCommon = new PaletteSplitContainer(this);
		}

		public PaletteSplitContainer StateCommon { get; private set; }

		/// <summary>
		/// SeparatorStyle is only stored and never read when painting, while Krypton styles the
		/// separator with it.
		/// </summary>
		public SeparatorStyle SeparatorStyle { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			PaletteBorder b = StateCommon.Separator.Border;
			// Inherit counts as no border here, while Krypton takes the inherited value from the
			// palette, so only an explicit True draws the lines.
			if (b.Draw != InheritBool.True || b.DrawBorders == PaletteDrawBorders.None)
				return;
			Rectangle r = SplitterRectangle;
			using (Pen pen = new Pen(KryptonManager.CurrentGlobalPalette.GetRibbonGroupSeparatorLight(PaletteState.Normal), b.Width))
			{
				bool horizontal = Orientation == Orientation.Horizontal;
				if (b.DrawBorders == PaletteDrawBorders.Top || b.DrawBorders == PaletteDrawBorders.TopBottom || b.DrawBorders == PaletteDrawBorders.All)
				{
					if (horizontal) e.Graphics.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
					else e.Graphics.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom);
				}
				if (b.DrawBorders == PaletteDrawBorders.Bottom || b.DrawBorders == PaletteDrawBorders.TopBottom || b.DrawBorders == PaletteDrawBorders.All)
				{
					if (horizontal) e.Graphics.DrawLine(pen, r.Left, r.Bottom - 1, r.Right, r.Bottom - 1);
					else e.Graphics.DrawLine(pen, r.Right - 1, r.Top, r.Right - 1, r.Bottom);
				}
			}
		}
	}
}
