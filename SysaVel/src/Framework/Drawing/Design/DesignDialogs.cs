/*
 * Small value editors for the designer, built in code on the ValueDialog base. ValueDialog adds OK
 * and Cancel below a content area of a given height and offers colour picking and label placement.
 * Each form moves its value through one property: the setter loads the controls, and the getter
 * builds a fresh value from them. Callers set the value, show the dialog and read it back on OK.
 * Also here are axis and toolbar-size enums, an axis indexer on Vector, and TextFormat, which
 * wraps a format string and converts from text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Windows.Forms;

namespace SysaVel.Framework.Drawing
{
	/// <summary>An axis of the plane.</summary>
	public enum Direction
	{
		X = 0,
		Y = 1
	}

	/// <summary>The size of the images of tool bar buttons.</summary>
	public enum ToolButtonsDisplayMode
	{
		Small = 0,
		Medium = 1,
		Large = 2
	}

	public partial struct Vector
	{
		/// <summary>The coordinate along the axis.</summary>
		public double this[Direction direction]
		{
			// Any value other than X reads and writes Y.
			get { return direction == Direction.X ? X : Y; }
			set
			{
				if (direction == Direction.X)
					X = value;
				else
					Y = value;
			}
		}
	}
}

namespace SysaVel.Framework.Drawing.Design
{
	/// <summary>A dialog editing one value, with OK and Cancel.</summary>
	public abstract class ValueDialog : Form, IFormBase
	{
		protected ValueDialog(string caption, int height)
		{
			Text = caption;
			StartPosition = FormStartPosition.CenterParent;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			// height is the content area. The buttons sit 8 below it, and the client area adds 40
			// to make room for them.
			ClientSize = new Size(300, height + 40);
			Button ok = new Button();
			ok.Text = Language.CurrentLanguage.GetString("Common", "OK", "OK");
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(130, height + 8, 75, 25);
			Button cancel = new Button();
			cancel.Text = Language.CurrentLanguage.GetString("Common", "Cancel", "Cancel");
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(215, height + 8, 75, 25);
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		/// <summary>Lets the user choose the button's colour (its back colour); true when one was chosen.</summary>
		protected bool ChooseColor(Button button)
		{
			using (ColorDialog dialog = new ColorDialog())
			{
				dialog.Color = button.BackColor;
				// On cancel the button keeps its colour and false is returned.
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return false;
				button.BackColor = dialog.Color;
				return true;
			}
		}

		protected static Label AddLabel(Control parent, string text, int y)
		{
			Label label = new Label();
			label.Text = text;
			// Labels start 3 below y so their text lines up with an input control placed at y.
			label.SetBounds(10, y + 3, 110, 20);
			parent.Controls.Add(label);
			return label;
		}
	}

	/// <summary>Edits margins in a unit (the document's).</summary>
	public class MarginsEditorForm : ValueDialog
	{
		/// <summary>
		/// Holds the top, bottom, left and right values, in that order, shown in unit.
		/// </summary>
		private readonly NumericUpDown[] boxes = new NumericUpDown[4];
		private Unit unit = Unit.Millimeter;

		public MarginsEditorForm()
			: base(Language.CurrentLanguage.GetString("Framework.Drawing.Design.MarginsEditorForm", "Caption", "Margins"), 130)
		{
			string[] names = { "Top", "Bottom", "Left", "Right" };
			for (int i = 0; i < 4; i++)
			{
				AddLabel(this, Language.CurrentLanguage.GetString("Framework.Drawing.Design.MarginsEditorForm", names[i], names[i]), 10 + i * 28);
				boxes[i] = new NumericUpDown();
				boxes[i].DecimalPlaces = 2;
				boxes[i].Maximum = 100000;
				boxes[i].SetBounds(130, 10 + i * 28, 100, 20);
				Controls.Add(boxes[i]);
			}
		}

		/// <summary>The unit the margins are shown in.</summary>
		public Unit Unit
		{
			get { return unit; }
			set
			{
				// Reads the margins in the old unit before switching and writes them back
				// afterwards, so the boxes show the same margins converted to the new unit. Null
				// falls back to millimetres.
				Margins m = Margins;
				unit = value ?? Unit.Millimeter;
				Margins = m;
			}
		}

		/// <summary>The margins in document units.</summary>
		public Margins Margins
		{
			get
			{
				// Each box is converted from the shown unit to the internal unit, and boxes 0 to 3
				// are passed in the order top, bottom, left, right.
				return new Margins(ToInternal(0), ToInternal(1), ToInternal(2), ToInternal(3));
			}
			set
			{
				// Null margins show as Margins.Empty.
				Margins m = value ?? Margins.Empty;
				double[] values = { m.Top, m.Bottom, m.Left, m.Right };
				for (int i = 0; i < 4; i++)
					boxes[i].Value = (decimal)Math.Max(0, Math.Min(100000, Unit.Convert(values[i], Unit.InternalUnit, unit)));
			}
		}

		private double ToInternal(int i)
		{
			return Unit.Convert((double)boxes[i].Value, unit, Unit.InternalUnit);
		}
	}

	/// <summary>Edits a border: one line (style, colour, width) for the sides chosen.</summary>
	public class BorderForm : ValueDialog
	{
		private readonly ComboBox style = new ComboBox();
		private readonly Button color = new Button();
		private readonly NumericUpDown width = new NumericUpDown();
		private readonly CheckBox[] sides = new CheckBox[4];

		public BorderForm()
			: base(Language.CurrentLanguage.GetString("Framework.Drawing.Design.BorderForm", "Caption", "Border"), 170)
		{
			AddLabel(this, Language.CurrentLanguage.GetString("Framework.Drawing.Design.BorderForm", "Style", "Style"), 10);
			style.DropDownStyle = ComboBoxStyle.DropDownList;
			style.Items.AddRange(new object[] { LineStyle.None, LineStyle.Solid, LineStyle.Dash, LineStyle.Dot, LineStyle.DashDot, LineStyle.DashDotDot });
			style.SelectedItem = LineStyle.Solid;
			style.SetBounds(130, 10, 150, 20);
			AddLabel(this, Language.CurrentLanguage.GetString("Framework.Drawing.Design.BorderForm", "Color", "Colour"), 38);
			color.BackColor = Color.Black;
			color.SetBounds(130, 38, 60, 22);
			color.Click += delegate { ChooseColor(color); };
			AddLabel(this, Language.CurrentLanguage.GetString("Framework.Drawing.Design.BorderForm", "Width", "Width"), 66);
			width.DecimalPlaces = 1;
			// The width defaults to 3 and is edited with one decimal place.
			width.Value = 3;
			width.SetBounds(130, 66, 80, 20);
			Controls.AddRange(new Control[] { style, color, width });
			string[] names = { "Top", "Bottom", "Left", "Right" };
			for (int i = 0; i < 4; i++)
			{
				sides[i] = new CheckBox();
				sides[i].Text = Language.CurrentLanguage.GetString("Framework.Drawing.Design.BorderForm", names[i], names[i]);
				// Every side starts checked.
				sides[i].Checked = true;
				sides[i].SetBounds(10 + i * 70, 100, 68, 24);
				Controls.Add(sides[i]);
			}
		}

		/// <summary>The border edited (null: no border).</summary>
		public Border Border
		{
			get
			{
				// Style None gives no border at all, whichever sides are checked. Otherwise each
				// checked side gets its own line with the same style, colour and width, and each
				// unchecked side stays null.
				LineStyle s = (LineStyle)style.SelectedItem;
				if (s == LineStyle.None)
					return null;
				BorderLine[] lines = new BorderLine[4];
				for (int i = 0; i < 4; i++)
					lines[i] = sides[i].Checked ? new BorderLine(s, color.BackColor, (double)width.Value) : null;
				return new Border(lines[0], lines[1], lines[2], lines[3]);
			}
			set
			{
				// A null border reads as four empty sides.
				BorderLine[] lines = value == null ? new BorderLine[4] : new BorderLine[] { value.TopLine, value.BottomLine, value.LeftLine, value.RightLine };
				BorderLine line = null;
				for (int i = 0; i < 4; i++)
				{
					// A null border checks every side; otherwise a side is checked when it has a
					// line.
					sides[i].Checked = value == null || lines[i] != null;
					// The first side with a line, in the order top, bottom, left, right, supplies
					// the style, colour and width. For example, a border with only left and right
					// lines leaves top and bottom unchecked and takes its look from the left line.
					if (line == null)
						line = lines[i];
				}
				style.SelectedItem = line == null ? LineStyle.None : line.Style;
				if (line != null)
				{
					color.BackColor = line.Color;
					// The width is clamped to 0 to 100, the default NumericUpDown range, which
					// this box keeps.
					width.Value = (decimal)Math.Max(0, Math.Min(100, line.Width));
				}
			}
		}
	}

	/// <summary>Edits a fill: none, or a solid colour.</summary>
	public class FillEditorForm : ValueDialog
	{
		private readonly CheckBox none = new CheckBox();
		private readonly Button color = new Button();

		public FillEditorForm()
			: base(Language.CurrentLanguage.GetString("Framework.Drawing.Design.FillEditorForm", "Caption", "Fill"), 70)
		{
			none.Text = Language.CurrentLanguage.GetString("Framework.Drawing.Design.FillEditorForm", "None", "None");
			none.SetBounds(10, 10, 120, 24);
			AddLabel(this, Language.CurrentLanguage.GetString("Framework.Drawing.Design.FillEditorForm", "Color", "Colour"), 38);
			color.BackColor = Color.White;
			color.SetBounds(130, 38, 60, 22);
			color.Click += delegate
			{
				// Picking a colour clears None, so the chosen colour is what the getter returns.
				if (ChooseColor(color))
					none.Checked = false;
			};
			Controls.Add(none);
			Controls.Add(color);
		}

		public Fill Fill
		{
			// None gives null; otherwise the getter returns a new solid fill in the button's
			// colour.
			get { return none.Checked ? null : new SolidFill(color.BackColor); }
			set
			{
				// Null or empty fills tick None. Only a solid fill sets the colour; any other kind
				// of fill leaves the button's colour as it was.
				none.Checked = Fill.IsNullOrEmpty(value);
				SolidFill solid = value as SolidFill;
				if (solid != null)
					color.BackColor = solid.Color;
			}
		}
	}

	/// <summary>Nine buttons choosing a content alignment.</summary>
	[ToolboxItem(false)]
	public class AlignmentControl : UserControl
	{
		/// <summary>
		/// Listed row by row from top to bottom. Index i sits at column i % 3 and row i / 3, and
		/// the button bounds below follow this layout.
		/// </summary>
		private static readonly ContentAlignment[] alignments = {
			ContentAlignment.TopLeft, ContentAlignment.TopCenter, ContentAlignment.TopRight,
			ContentAlignment.MiddleLeft, ContentAlignment.MiddleCenter, ContentAlignment.MiddleRight,
			ContentAlignment.BottomLeft, ContentAlignment.BottomCenter, ContentAlignment.BottomRight };
		private readonly RadioButton[] buttons = new RadioButton[9];
		/// <summary>
		/// True while ContentAlignment is being set, so changes made in code raise no
		/// AlignmentChanged.
		/// </summary>
		private bool setting;

		public event EventHandler AlignmentChanged;

		public AlignmentControl()
		{
			Size = new Size(66, 66);
			for (int i = 0; i < 9; i++)
			{
				RadioButton button = new RadioButton();
				button.Appearance = Appearance.Button;
				button.SetBounds(2 + (i % 3) * 21, 2 + (i / 3) * 21, 20, 20);
				button.Tag = alignments[i];
				button.CheckedChanged += button_CheckedChanged;
				buttons[i] = button;
				Controls.Add(button);
			}
			// The starting value is set through the property, so the flag keeps it from raising
			// the event.
			ContentAlignment = ContentAlignment.TopLeft;
		}

		public ContentAlignment ContentAlignment
		{
			get
			{
				foreach (RadioButton button in buttons)
					if (button.Checked)
						return (ContentAlignment)button.Tag;
				// When no button is checked, as after setting a value missing from the table,
				// TopLeft is returned.
				return ContentAlignment.TopLeft;
			}
			set
			{
				setting = true;
				foreach (RadioButton button in buttons)
					button.Checked = (ContentAlignment)button.Tag == value;
				setting = false;
			}
		}

		private void button_CheckedChanged(object sender, EventArgs e)
		{
			// Checking one button unchecks another, so CheckedChanged fires twice. Only the newly
			// checked button raises the event, so a user's pick raises it once.
			if (!setting && ((RadioButton)sender).Checked && AlignmentChanged != null)
				AlignmentChanged(this, EventArgs.Empty);
		}
	}

	/// <summary>Chooses a content alignment.</summary>
	public class AlignmentForm : ValueDialog
	{
		private readonly AlignmentControl control = new AlignmentControl();

		public AlignmentForm()
			: base(Language.CurrentLanguage.GetString("Framework.Drawing.Design.AlignmentForm", "Caption", "Alignment"), 80)
		{
			control.Location = new Point(115, 8);
			Controls.Add(control);
		}

		public ContentAlignment ContentAlignment
		{
			get { return control.ContentAlignment; }
			set { control.ContentAlignment = value; }
		}
	}
}

namespace SysaVel.Framework.Text
{
	/// <summary>How a value is written: a .NET format string ("{0:N2}", "dd.MM.yyyy"); it converts to and from that string.</summary>
	[TypeConverter(typeof(TextFormatConverter))]
	public class TextFormat
	{
		private readonly string formatString;

		public TextFormat(string formatString)
		{
			// Null becomes empty, so ToString and GetHashCode never see null.
			this.formatString = formatString ?? string.Empty;
		}

		public string FormatString
		{
			get { return formatString; }
		}

		public override string ToString()
		{
			return formatString;
		}

		public override bool Equals(object obj)
		{
			// Equality is an exact, case-sensitive comparison of the format strings.
			return obj is TextFormat && ((TextFormat)obj).formatString == formatString;
		}

		public override int GetHashCode()
		{
			return formatString.GetHashCode();
		}
	}

	public class TextFormatConverter : SysaVel.Framework.Drawing.TextConverter<TextFormat>
	{
		/// <summary>
		/// Any text becomes a format as it stands; no check is made here.
		/// </summary>
		protected override TextFormat Parse(string text)
		{
			return new TextFormat(text);
		}
	}
}

namespace SysaVel.Framework.Text.Design
{
	/// <summary>Edits a text format: the format string, with a sample of a number and a date.</summary>
	public class FormatEditorForm : SysaVel.Framework.Drawing.Design.ValueDialog
	{
		private readonly ComboBox format = new ComboBox();
		private readonly Label sample = new Label();

		public FormatEditorForm()
			: base(Language.CurrentLanguage.GetString("Framework.Text.Design.FormatEditorForm", "Caption", "Format"), 80)
		{
			AddLabel(this, Language.CurrentLanguage.GetString("Framework.Text.Design.FormatEditorForm", "Format", "Format"), 10);
			format.Items.AddRange(new object[] { "{0}", "{0:N2}", "{0:N0}", "{0:C}", "{0:P}", "{0:dd.MM.yyyy}", "{0:HH:mm}" });
			format.SetBounds(130, 10, 150, 20);
			format.TextChanged += delegate { UpdateSample(); };
			sample.SetBounds(10, 40, 280, 20);
			Controls.Add(format);
			Controls.Add(sample);
		}

		private void UpdateSample()
		{
			try
			{
				// A plain format such as N2 is wrapped as {0:N2}. Text containing a brace is used
				// whole as a composite format.
				string f = format.Text.Contains("{") ? format.Text : "{0:" + format.Text + "}";
				// Samples the number 1234.5 and today's date in the current culture.
				sample.Text = string.Format(f, 1234.5) + "   " + string.Format(f, DateTime.Today);
			}
			catch (FormatException)
			{
				// A format that string.Format rejects leaves the sample blank rather than
				// throwing.
				sample.Text = string.Empty;
			}
		}

		public TextFormat TextFormat
		{
			// The text is kept as typed, without wrapping: N2 stays N2 even though the sample
			// shows it through {0:N2}.
			get { return new TextFormat(format.Text); }
			// Setting the text fires TextChanged, which refreshes the sample.
			set { format.Text = value == null ? string.Empty : value.FormatString; }
		}
	}
}
