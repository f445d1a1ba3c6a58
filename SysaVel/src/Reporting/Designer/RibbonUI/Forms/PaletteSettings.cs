/*
 * Lets the user pick a Krypton palette mode for the report designer from a group of radio buttons.
 * The caller assigns DesignerPaletteMode before showing the form. On Load the stored mode is
 * mirrored into the matching radio button, and from then on each button's CheckedChanged handler
 * writes its own mode back into the same field. The caller reads DesignerPaletteMode again once
 * the form has closed to learn the choice.
 */
#region Using directives
using System;

#endregion

namespace SysaVel.Reporting.Designer.RibbonUI.Forms {
    /// <summary>
    /// PaletteSettingsForm
    /// </summary>
    public partial class PaletteSettings : ComponentFactory.Krypton.Toolkit.KryptonForm {
        /// <summary>
        /// Shared state read by the Load sync and written by all eight CheckedChanged handlers.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.PaletteModeManager _paletteMode;

        public PaletteSettings() {
            InitializeComponent();
        }

        /// <summary>
        /// Set this before the form loads, because the radio buttons are synced from it only in the
        /// Load handler; later assignments from outside do not move the selection.
        /// </summary>
        public ComponentFactory.Krypton.Toolkit.PaletteModeManager DesignerPaletteMode {
            get {
                return _paletteMode;
            }
            set {
                _paletteMode = value;
            }
        }

        /// <summary>
        /// The sync runs once, so the form shows whatever mode the caller assigned before showing
        /// it.
        /// </summary>
        private void PaletteSettings_Load(object sender, EventArgs e) {
            UpdateRadioButtons();
        }

        /// <summary>
        /// Acts only when this button becomes checked, so the event raised for the previously
        /// selected button being unchecked cannot overwrite the new mode; the other seven handlers
        /// follow the same rule.
        /// </summary>
        private void radio2010Blue_CheckedChanged(object sender, EventArgs e) {
            if (radio2010Blue.Checked)
                DesignerPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2010Blue;
        }

        private void radio2010Silver_CheckedChanged(object sender, EventArgs e) {
            if (radio2010Silver.Checked)
                DesignerPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2010Silver;
        }

        private void radio2010Black_CheckedChanged(object sender, EventArgs e) {
            if (radio2010Black.Checked)
                DesignerPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2010Black;
        }

        private void radio2007Blue_CheckedChanged(object sender, EventArgs e) {
            if (radio2007Blue.Checked)
                DesignerPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2007Blue;
        }

        private void radio2007Silver_CheckedChanged(object sender, EventArgs e) {
            if (radio2007Silver.Checked)
                DesignerPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2007Silver;
        }

        private void radio2007Black_CheckedChanged(object sender, EventArgs e) {
            if (radio2007Black.Checked)
                DesignerPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2007Black;
        }

        private void radioOffice2003_CheckedChanged(object sender, EventArgs e) {
            if (radioOffice2003.Checked)
                DesignerPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.ProfessionalOffice2003;
        }

        private void radioSystem_CheckedChanged(object sender, EventArgs e) {
            if (radioSystem.Checked)
                DesignerPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.ProfessionalSystem;
        }

        /// <summary>
        /// Setting Checked here raises that button's CheckedChanged when its state changes, and the
        /// handler writes the same mode back, keeping the field and the selection in step.
        /// </summary>
        private void UpdateRadioButtons() {
            switch (DesignerPaletteMode) {
            case ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2010Blue:
                radio2010Blue.Checked = true;
                break;
            case ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2010Silver:
                radio2010Silver.Checked = true;
                break;
            case ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2010Black:
                radio2010Black.Checked = true;
                break;
            case ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2007Blue:
                radio2007Blue.Checked = true;
                break;
            case ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2007Silver:
                radio2007Silver.Checked = true;
                break;
            case ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2007Black:
                radio2007Black.Checked = true;
                break;
            case ComponentFactory.Krypton.Toolkit.PaletteModeManager.ProfessionalOffice2003:
                radioOffice2003.Checked = true;
                break;
            case ComponentFactory.Krypton.Toolkit.PaletteModeManager.ProfessionalSystem:
                radioSystem.Checked = true;
                break;
            // Any mode not listed falls back to the 2007 blue button, whose handler then rewrites
            // DesignerPaletteMode to Office2007Blue, so the caller reads Office2007Blue after
            // closing even if the user changed nothing.
            default:
                radio2007Blue.Checked = true;
                break;
            }
        }

        /// <summary>
        /// The handlers have already stored the chosen mode, so closing needs no extra step; Escape
        /// reaches the same button because it is the form's CancelButton.
        /// </summary>
        private void _closeButton_Click(object sender, EventArgs e) {
            Close();
        }
    }
}
