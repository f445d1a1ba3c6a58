using System;
using System.Drawing;
using System.Drawing.Printing;
using CALLAREL.Constants;

namespace CALLAREL.Library
{
    /// <summary>
    /// The context the whole salary program shares: the open mandate, the configuration, the
    /// translator, the shell window, the program's root folder and the kind of application that
    /// runs. The start-up (009 Salary_B1AddOn, 006 B1StartupLogic) fills it in.
    /// </summary>
    public static class Globals
    {
        /// <summary>The open mandate; Mandate's constructors set it.</summary>
        public static Mandate.Mandate Mandate;

        public static Config.CALLARELConfig Config;

        public static Translation.Translator Translator;

        /// <summary>The main window; CALLARELShellForm's constructor sets it.</summary>
        public static Controls.CALLARELShellForm ShellWindow;

        /// <summary>The program's root folder (Localisation, Scripts, Reports ... below it).</summary>
        public static string RootPath;

        public static General.ApplicationType ApplicationType = General.ApplicationType.Standalone;

        /// <summary>Back colour of forms and panels, as an ARGB value.</summary>
        public static int DefaultFormBackGroundColor = SystemColors.Control.ToArgb();

        /// <summary>Name of the program's folder under the user's application data.</summary>
        public static General.Distributor AppDataOwner = General.Distributor.CALLAREL_Software;

        public static General.Distributor SoftwareDistributor = General.Distributor.CALLAREL;

        /// <summary>Version of the running program.</summary>
        public static Version VersionExecutable = typeof(Globals).Assembly.GetName().Version;

        /// <summary>Version the program reports: the executable's, or the configured test version.</summary>
        public static Version Version = VersionExecutable;

        public static Version VersionConfig = VersionExecutable;

        public static PrinterSettings PrinterSettings;

        /// <summary>The finance package's posting component, created on the first posting.</summary>
        public static WriteToFinanceLib.WriteToFinanceClass SCSVOAutomation;

        public static Potpourri.CALLARELCryptoService CryptoService;

        public static string CurrentB1CoresuiteVersion = string.Empty;

        public static string CurrentB1Mandate = string.Empty;

        public static bool StartupCompleted;
    }
}
