// Stand-in for the add-on framework's module contract and its WinForms windows (namespace coresuiteFramework): the
// loader calls a module's IModule members; SAPDotNetForm is a window of an add-on, shown by the forms manager.
using System;

namespace coresuiteFramework.Loader.Module
{
    using SwissAddonFramework.UI.Components;

    /// <summary>An add-on module. The loader calls PreInstall, Install, CreateMenu and Run at the start, Terminate at the end.</summary>
    public interface IModule
    {
        string ModuleGuid { get; }

        string ModuleInfoLink { get; }

        string ModuleName { get; }

        string ModuleVersion { get; }

        bool PreInstall();

        void Install();

        void CreateMenu(MenuItem menuItemConfiguration);

        void Run();

        void CompanyChanged();

        void LanguageChanged();

        void Terminate();
    }
}

namespace coresuiteFramework.UI.Components.Windows
{
    public class SAPDotNetForm : System.Windows.Forms.Form
    {
        /// <param name="pFormID">The type of the window in the client.</param>
        public SAPDotNetForm(string pFormID)
        {
        }

        /// <summary>Closed when the client closes all its windows.</summary>
        public bool AffectedByCloseForms { get; set; }

        /// <summary>Arranged when the client cascades its windows.</summary>
        public bool AffectedByFormCascade { get; set; }
    }

    public class SAPDotNetFormsManager
    {
        private static readonly SAPDotNetFormsManager manager = new SAPDotNetFormsManager();

        public static SAPDotNetFormsManager GetManager()
        {
            return manager;
        }

        /// <summary>Shows the window beside the client; pActivate brings it to the front.</summary>
        public void ShowForm(SAPDotNetForm pForm, bool pActivate)
        {
            pForm.Show();
            if (pActivate)
            {
                pForm.Activate();
            }
        }
    }
}
