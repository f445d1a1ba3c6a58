using System.Windows.Forms;

namespace CALLAREL.Library.Controls
{
    /// <summary>
    /// Tool strip whose items the translator translates under the strip's name.
    /// </summary>
    public class CALLARELToolStrip : ToolStrip
    {
    }
}
