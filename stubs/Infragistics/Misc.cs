// Stands in for the Infragistics WinForms controls: UltraProgressBar (a WinForms ProgressBar) and
// the tab control's shared controls page (a Panel).
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
    public class UltraProgressBar : ProgressBar, ISupportInitialize
    {
        public DefaultableBoolean UseOsThemes { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinTabControl
{
    /// <summary>The page whose controls every tab of a tab control shows.</summary>
    public class UltraTabSharedControlsPage : Panel
    {
    }
}

// The project's files import these namespaces without using a type of them.
namespace Infragistics.Shared { internal static class NamespaceMarker { } }
namespace Infragistics.Win.Misc { internal static class NamespaceMarker { } }
namespace Infragistics.Win.UltraWinDataSource { internal static class NamespaceMarker { } }
