using System.Drawing;
using System.Windows.Forms;

namespace CALLAREL.Library.Controls
{
    /// <summary>
    /// Flat button in the program's style; the translator and the tool tips recognise it by type.
    /// </summary>
    public class CALLARELButton : Button
    {
        public CALLARELButton()
        {
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderColor = Color.DimGray;
            this.Font = new Font("Tahoma", 8.25F);
            this.ForeColor = Color.DimGray;
            this.UseVisualStyleBackColor = true;
        }
    }
}
