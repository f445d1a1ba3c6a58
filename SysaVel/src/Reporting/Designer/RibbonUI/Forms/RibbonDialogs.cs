/*
 * Two small dialogs built on ValueDialog, each adding labelled fields at fixed positions.
 * CreateStyleForm renames the given style only when the dialog closes with OK and a non-blank
 * name. CustomPaperSizeForm shows a width and height in a chosen unit and converts them to and
 * from the internal unit through CustomSize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Drawing.Design;
using SysaVel.Framework.Localization;
using SysaVel.Reporting.DOM;

namespace SysaVel.Reporting.Designer.RibbonUI.Forms
{
    /// <summary>Names a new style made from the selection (Save Selection as a New Style); the style's name is set on OK.</summary>
    public class CreateStyleForm : ValueDialog
    {
        private const string Section = "Reporting.Designer.RibbonUI.Forms.CreateStyleForm";
        /// <summary>
        /// The style passed in is changed in place on OK; the form keeps no other copy of its name.
        /// </summary>
        private readonly Style style;
        private readonly System.Windows.Forms.TextBox name = new System.Windows.Forms.TextBox();

        public CreateStyleForm(Style style)
            : base(Language.CurrentLanguage.GetString(Section, "Caption", "Create New Style"), 40)
        {
            this.style = style;
            AddLabel(this, Language.CurrentLanguage.GetString(Section, "Name", "Name"), 10);
            name.SetBounds(130, 10, 160, 20);
            name.Text = style.Name;
            Controls.Add(name);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                // A blank or spaces-only name cancels the close, so OK cannot succeed without a
                // rename. Any other result closes without touching the style.
                if (name.Text.Trim().Length == 0)
                    e.Cancel = true;
                else
                    style.Name = name.Text.Trim();
            }
            // The base handler runs in every case, after Cancel may have been set, so FormClosing
            // subscribers see the final choice.
            base.OnFormClosing(e);
        }
    }

    /// <summary>Edits the size of a page of the custom paper kind, in a unit (the document's); the size is kept in document units.</summary>
    public class CustomPaperSizeForm : ValueDialog
    {
        private const string Section = "Reporting.Designer.RibbonUI.Forms.CustomPaperSizeForm";
        private readonly NumericUpDown width = new NumericUpDown();
        private readonly NumericUpDown height = new NumericUpDown();
        /// <summary>
        /// Millimetres until Unit is set; a null unit falls back to millimetres.
        /// </summary>
        private Unit unit = Unit.Millimeter;

        public CustomPaperSizeForm()
            : base(Language.CurrentLanguage.GetString(Section, "Caption", "Custom Paper Size"), 70)
        {
            AddLabel(this, Language.CurrentLanguage.GetString(Section, "Width", "Width"), 10);
            AddLabel(this, Language.CurrentLanguage.GetString(Section, "Height", "Height"), 38);
            foreach (NumericUpDown box in new NumericUpDown[] { width, height })
            {
                box.DecimalPlaces = 2;
                // Both boxes hold 0 to 100000 with two decimals. CustomSize clamps to the same
                // range because NumericUpDown throws outside Minimum..Maximum.
                box.Maximum = 100000;
                Controls.Add(box);
            }
            width.SetBounds(130, 10, 100, 20);
            height.SetBounds(130, 38, 100, 20);
        }

        /// <summary>The unit the size is shown in.</summary>
        public Unit Unit
        {
            get { return unit; }
            set
            {
                // Reads the size in the old unit and writes it back in the new one, so the
                // physical size stays the same and only the shown numbers change. Switching to a
                // unit ten times larger turns 210 into 21.
                Vector size = CustomSize;
                unit = value ?? Unit.Millimeter;
                CustomSize = size;
            }
        }

        /// <summary>The size in document units.</summary>
        public Vector CustomSize
        {
            get
            {
                // Reads the boxes when called, so it includes edits made since the size was last
                // set.
                return new Vector(Unit.Convert((double)width.Value, unit, Unit.InternalUnit), Unit.Convert((double)height.Value, unit, Unit.InternalUnit));
            }
            set
            {
                // Converts to the shown unit and then clamps to 0..100000, so an oversized page is
                // silently cut to the maximum.
                width.Value = (decimal)Math.Max(0, Math.Min(100000, Unit.Convert(value.Width, Unit.InternalUnit, unit)));
                height.Value = (decimal)Math.Max(0, Math.Min(100000, Unit.Convert(value.Height, Unit.InternalUnit, unit)));
            }
        }
    }
}
