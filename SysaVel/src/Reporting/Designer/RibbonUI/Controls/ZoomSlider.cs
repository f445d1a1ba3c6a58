/*
 * Links a track bar to the designer's zoom in both directions. Moving the slider sets the zoom to
 * Value divided by 100 and refreshes the view and the tools. UpdateTool, called because the slider
 * registers itself as a designer tool, copies the view's scale back into Value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SysaVel.Reporting.View;

namespace SysaVel.Reporting.Designer.RibbonUI.Controls
{
    /// <summary>
    /// The zoom of the designer's page as a slider of the status bar (10% to 500%): it follows the
    /// designer's zoom and sets it when moved.
    /// </summary>
    public class ZoomSlider : TrackBar, IDesignerTool
    {
        private readonly ReportDesigner designer;
        /// <summary>
        /// Set while UpdateTool writes Value, so the OnValueChanged that follows does not write the
        /// zoom back.
        /// </summary>
        private bool updating;

        public ZoomSlider(ReportDesigner designer)
        {
            this.designer = designer;
            Minimum = 10;
            Maximum = 500;
            TickStyle = TickStyle.None;
            AutoSize = false;
            Size = new Size(150, 20);
            Value = 100;
            designer.Tools.Add(this);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (updating || designer.Document == null)
                return;
            // For example, a Value of 150 gives a zoom of 1.5.
            designer.Zoom = new Zoom((double)Value / 100);
            designer.UpdateView();
            designer.UpdateTools();
        }

        public void UpdateTool(DesignerToolArgs arg)
        {
            // Disabled when there is no document; OnValueChanged also ignores moves in that case.
            Enabled = designer.Document != null;
            // A zero ScaleFactor is skipped, because the percent is computed by dividing by it.
            if (designer.ViewController == null || designer.ViewController.ScaleFactor == 0)
                return;
            // Scale over ScaleFactor as a percent: 2.4 / 1.6 = 1.5 gives 150. The result is
            // clamped to 10..500 because TrackBar throws when Value falls outside
            // Minimum..Maximum.
            int percent = (int)Math.Round(designer.ViewController.Scale / designer.ViewController.ScaleFactor * 100);
            updating = true;
            Value = Math.Max(Minimum, Math.Min(Maximum, percent));
            updating = false;
        }

        public void SetStatusText(string text)
        {
        }
    }
}
