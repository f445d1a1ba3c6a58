using System.Drawing;
using System.Windows.Forms;

namespace CALLAREL.Library.Controls
{
    /// <summary>
    /// Plain text label (no background image, unlike CALLARELLabel).
    /// </summary>
    public class CALLARELLabelNormal : Label
    {
        public CALLARELLabelNormal()
        {
            this.Font = new Font("Tahoma", 8.25F);
            this.ForeColor = Color.DimGray;
            this.TextAlign = ContentAlignment.TopLeft;
        }
    }

    /// <summary>
    /// Title label: bold and larger.
    /// </summary>
    public class CALLARELLabelTitle : Label
    {
        public CALLARELLabelTitle()
        {
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            this.ForeColor = Color.DimGray;
            this.TextAlign = ContentAlignment.MiddleLeft;
        }
    }

    /// <summary>
    /// Link label.
    /// </summary>
    public class CALLARELLabelLink : LinkLabel
    {
        public CALLARELLabelLink()
        {
            this.Font = new Font("Tahoma", 8.25F);
        }
    }
}
