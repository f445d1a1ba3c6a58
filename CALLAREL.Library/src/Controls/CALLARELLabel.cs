/*
 * Draws a label with an image from the shared resources, a 120 by 14 size, Tahoma 8.25, dim gray
 * text and middle-left alignment, all set in the constructor.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace CALLAREL.Library.Controls
{
    public class CALLARELLabel : Label
    {
        private System.ComponentModel.IContainer components = null;

        public CALLARELLabel():base()
        {            
            this.SuspendLayout();
            base.Image = CALLAREL.Images.Properties.Resources.Label1;
            this.Size = new System.Drawing.Size(120, 14);                        
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ForeColor = Color.DimGray;
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.ResumeLayout(false);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {            
            // AutoSize is switched off on every paint, so the label keeps its set size whatever
            // its text.
            this.AutoSize = false;
            base.OnPaint(pe);            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
