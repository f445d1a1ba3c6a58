using System.Drawing;
using System.Windows.Forms;

namespace CALLAREL.Library.Controls
{
    /// <summary>
    /// Tab control; the translator translates its pages by their names under the container's namespace.
    /// </summary>
    public class CALLARELTabContainer : TabControl
    {
        public CALLARELTabContainer()
        {
            this.Font = new Font("Tahoma", 8.25F);
        }
    }

    /// <summary>
    /// Page of a CALLARELTabContainer.
    /// </summary>
    public class CALLARELTabPage : TabPage
    {
    }
}
