using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Xml;

using CALLAREL.Constants;

namespace CALLAREL.Constants
{
	/// <summary>
	/// Contains the constants used throughout the application
	/// </summary>
	public class General
	{
	
		/// <summary>
		/// Stays null until loaded elsewhere. While it is null, every translated getter in this
		/// library returns its built-in fallback list instead.
		/// </summary>
		public static XmlDocument TranslationDocument =  null;

        static internal class Useful
        {
            [DllImport("shell32.dll", EntryPoint = "IsUserAnAdmin")]
            public static extern bool IsUserAnAdministrator();
        }
		
		// SQL constants
		public const string DBCollation = "Latin1_General_CI_AS";
		
		// Login constants
        public static string LastUsedFunction = "LastUsedFunction";
        public static string ActivateMandate = "ActivateMandate";

		// Database constants
		#region DB constants

		public enum DownloadablePrograms
		{
			sqlsrv,
			sqlx64srv,
			sqlx86srv,
			SalaryCaseStudy,
			// The help menu's case study (004 tspmiHelpCaseStudy) asks for the same per-language file.
			SalariesCase = SalaryCaseStudy
		}

		/// <summary>
		/// Builds a download link. The case study goes to a static file per language, so "DE"
		/// yields SalaryCaseStudyDE.pdf. Any other program goes through the redirect script using
		/// the enum name, which means renaming an enum member changes the URL.
		/// </summary>
		public static string DownloadFromCALLARELSite(DownloadablePrograms pProgramId, string pLanguage)
		{	
			if( pProgramId == DownloadablePrograms.SalaryCaseStudy )
				return @"http://www.vendor-site.example/download/SalaryCaseStudy" + pLanguage + ".pdf";

			string tempUrlToDownload = @"http://www.vendor-site.example/customer/download/InstallerRedirect.php?ProgramId=";
			tempUrlToDownload += pProgramId.ToString();
			// An empty language leaves the Language parameter off entirely. A null language is not
			// equal to string.Empty, so it adds "&Language=" with no value.
			if( pLanguage != string.Empty)
				tempUrlToDownload += ("&Language=" + pLanguage);
			
			return tempUrlToDownload;
		}

		#endregion

		#region Executable constants

		public const string ProgramNameSCSlowercase = "sosimple.exe";
		public const string ProgramNameRalveriaLowercase = "ralveriaswisspaie.exe";

		#endregion

		#region XML constants

		/// <summary>
		/// Root element name used in every XPath lookup against TranslationDocument, here and in
		/// Months and Languages. Changing it breaks all of those lookups at once.
		/// </summary>
		internal const string _TranslationDocumentElement = "Constants";
		public const string XMLConfigFileName = "CALLARELConfig.xml";

		#endregion
	 
		#region Folders constants

		public const string SalaryFolder = "Salary";
		public const string ReportFolder = "Reports";
		public const string LocalisationFolder = "Localisation";
		public const string GeneralFolder = "General";
		public const string ScriptsFolder = "Scripts";
		public const string GraphicsFolder = "Graphics";
		public const string DocumentsFolder = "Documents";
		public const string UpdateFolder = "Update";
		public const string MandateFolder = "Mandate";

		public const string DebugRootPath = "P:/VersionCSharp/WorkingVersion";
		public const string ConstantsFolder = "Constants";
		public const string BrirelioFolder = "Brirelio";
		public const string BinFolder = "bin";
		public const string ToolsFolder = "Tools";
		public const string ViewgenFolder = "Viewgen";
		#endregion

		#region Passwords and Logins constants

		public const string InstallSQLDefaultPassword = "<INSTALL_SQL_DEFAULT_PASSWORD>";

		public const string DBWriterUser = "CALLARELSoftwareWR";
		public const string DBWriterPassword = "<DB_WRITER_PASSWORD>";

		public const string DBReaderUser = "CALLARELSoftwareRD";
		public const string DBReaderPassword = "<DB_READER_PASSWORD>";
		
		public const string DemoMandateID = "0999";
		public const string AdminUserID = "000";

		#endregion
		
		#region Language constants

		public const string De = "DE";
		public const string En = "EN";
		public const string It = "IT";
		public const string Fr = "FR";

		public const string MandateLanguage = "MM";
		
		#endregion

		//Database names

		public const string DatabaseNameCALLAREL = "CALLARELSoftware";
		public const string DatabaseNameB1CALLAREL = "CALLARELSoftwareB1";

		public const string DatabaseNameQUANERO = "QUANERO_Payroll";
		public const string DatabaseNameB1QUANERO = "QUANERO_PayrollB1";

		public const string DatabaseNameRalveria = "Ralveria_swisspaie";
		public const string DatabaseNameB1Ralveria = "Ralveria_swisspaieB1";
		
		#region Format constants
		public const string FormatStringPercentage = "0.0000";
		public const string FormatStringThousands = "#,##0.00";
		#endregion
		
		#region Infragistic restricted input masks
		
		// Infragistic masks for restricting inputs
		public const string InfragisticMaskIban = ">AA## aaaa aaaa aaaa aaaa aaaa aaaa aaaa aa";
		public const string InfragisticMaskBic = ">aaaaaaaaaaa";
		public const string InfragisticMaskPostalAccount = "##-999999-#";
		// Here start with "inputMask = " in order to parse correctly
		public const string InputMaskPostalAccount = "00-999999-0"; 
		public const string InfragisticMaskSV = ">aaa.aaaa.aaaa.aa";
		public const string InfragisticMaskUID = ">AA-###.#.###.###-#";
		public const string InfragisticMaskSuvaID = ">####-#####.#";
	
		#endregion
		
		#region Window sizes constants
		// Global window heights
		public const int WindowHeightB1Normal = 486;
		public const int WindowHeightB1XP = 482;
		
		public const int WindowHeightNormal = 495;
		public const int WindowHeightXP = 497;
		#endregion
		
		#region Global events

		public delegate void OperationDoneEventHandler (object sender, EventArgs e);

		public static event EventHandler OperationDone;

		public static void OnOperationDone(object sender, System.EventArgs e)
		{
			// Checking for null avoids a NullReferenceException when nothing is subscribed. The
			// field is read twice, though, so a subscriber leaving between the check and the call
			// can still cause one.
			if (OperationDone!=null)OperationDone (sender, e);
		}

		#endregion
		
        #region Error messages

        // Warning: modifying these constants may break existing functionalities
        // which use the corresponding string to index Error and Info arrays.
        // Especially, these constants need to be part of the corresponding array,
        // otherwise a bad index exception will be thrown!
        public const string ExitApplication = "ExitApplicatin";
        public const string MessageNoBackupRights = "NoBackupRights";
        public const string MessageNotDropped = "NotDropped";
        public const string MessageRestoreFatalError = "RestoreFatalError";
        public const string MixedModeAuthenticationRequired = "MixedModeAuthenticationRequired";
        public const string MessageNoBackupOnUserTempCreated = "NoBackupOnUserTempCreated";
        #endregion

        #region OS constants
        public static bool IsOSVersionXP
        {
            get
            {
                return ((Environment.OSVersion.Version > new Version("5.1.0.0")) &&
                    (Environment.OSVersion.Version < new Version("5.2.0.0")));
            }
        }
        #endregion

        #region Distributor

        public enum Distributor
		{
			CALLAREL,
			Ralveria,
			CALLAREL_Software,
			Ralveria_swisspaie
		}

		public static string LicenseOwner = "Unknown";

		#endregion

        public static bool IsRunningAsAdmin
		{
			get
			{
                // Calls the shell32 export on every read; the result is not cached.
                return Useful.IsUserAnAdministrator();
            }
		}

		public static bool IsB1Version9 = false;

		public enum ApplicationType
		{
			Standalone,
			B1,
			// The add-on shell (004 ShellWindowSalary) is built with SalaryApplicationAddOn and sets
			// itself up in its B1 case; the posting to B1 (005 PostPaySlipLogic) tests B1AddOn,
			// the value 009 sets at start-up: all three name the add-on.
			SalaryApplicationAddOn = B1,
			B1AddOn = B1,
			// The add-on's B1 work is read under these names too: the charge-off's reversal in B1 (005 ChargeOffLogic,
			// SAP), the company's accounts (004 EmployeesControl, SAP_B1), the employees synchronised with and deleted
			// in B1 (004 EmployeesControl, PAYROLL and B1UI; PrintPaySlipControl, OfflineB1) and the mandate kept with
			// its company and write rights "in B1" (007 Mandate, SCSVOInterface).
			SAP = B1,
			SAP_B1 = B1,
			PAYROLL = B1,
			B1UI = B1,
			OfflineB1 = B1,
			SCSVOInterface = B1,
			None,
			Setup,
			Client,
			Wizard,
			ManagementApplication,
			SalaryB1,
			KOB,
			MANDANTENCENTER,
			PersonalEdition,
			// A mandate without finance link is opened as CALLAREL (007 Mandate), the window's month switch falls back to
			// PersonalEdition (004 ShellWindowSalary): both name the Personal Edition without its finance firm.
			CALLAREL = PersonalEdition,
			PersonalEdition2,
			// The Personal Edition with a finance firm (004 ShellWindowSalary sets PersonalEdition2 once the month's
			// finance path is found) is read as SCSVO by the posting (005 PostPaySlipLogic) and as
			// CALLARELLohnELLELIA by the charge-off (005 ChargeOffLogic): all three name it.
			SCSVO = PersonalEdition2,
			CALLARELLohnELLELIA = PersonalEdition2,
			Financial,
			ExtendedPrintRequests,
			CALLAREL_SMART,
			CALLAREL_CH,
			BrireLio,
			Swiss_Salary_System_Transfer,
			Swiss_Salary_System_PAYMIS,
			StandardNHibernate,
			Layouter,
			CALLARELSoftware,
			ASP_IFRAME,
			Salary,
			Remarks,
			OutlookClient,
			MDI,
			Leonardo,
			Leo3,
			ESSModule,
			CallarelAdmin,
			CFControl,
		}

		public enum ContributionType
		{
			BVG,
			KTG,
			UVG,
			UVGZ1,
			UVGZ2,
			QST
		}

		// Tools
		public static TranslatedItem ComboFirstChoiceChoose
		{
			get
			{
				// With no translation document loaded, a fixed TranslatedItem with an empty key is
				// returned. A loaded document that lacks the node passes a null node to
				// TranslatedItem.
				if( TranslationDocument != null )
				{
					XmlNode tempNode = TranslationDocument.SelectSingleNode(_TranslationDocumentElement + "/ComboFirstChoiceChoose");
					return new TranslatedItem(tempNode);
				}
				else
					return new TranslatedItem(string.Empty, "<Choose an item>","<Auswahl>", "<Selezionare>", "");
			}
		}
		public static TranslatedItem ComboFirstChoiceNone
		{
			get
			{
				if( TranslationDocument != null )
				{
					XmlNode tempNode = TranslationDocument.SelectSingleNode(_TranslationDocumentElement + "/ComboFirstChoiceNone");
					return new TranslatedItem(tempNode);
				}
				else
					return new TranslatedItem(string.Empty, "<None>","<Keine>", "<Nessuno>", "");
			}
		}
		public static TranslatedItem Unknown
		{
			get
			{
				if( TranslationDocument != null )
				{
					XmlNode tempNode =  TranslationDocument.SelectSingleNode(_TranslationDocumentElement + "/ComboUnknown");
					return new TranslatedItem(tempNode);
				}
				else
					return new TranslatedItem(string.Empty, "Unknown","Unbekannt", "Sconosciuto", "Enconnu");
			}
		}

		// Months

		public static Months Months
		{
			get
			{
				// A new instance on each access; Months has no state, so this only gives access to
				// the 1-based indexer.
				return new Months();
			}
		}

		#region Colors

		/// <summary>
		/// Each getter builds its Color on every call; the values are fixed, so comparing the
		/// results with == is stable.
		/// </summary>
		public static Color TextBoxDisabledColor
		{
			get
			{
				return Color.FromArgb(238, 234, 230);
			}
		}

		public static Color TextBoxNormalColor
		{
			get
			{
				return Color.White;
			}
		}

		public static Color TextBoxErrorColor
		{
			get
			{
				return Color.Yellow;
			}
		}

		public static Color TextBoxEditColor
		{
			get
			{
				return Color.Salmon;
			}
		}

		#endregion

	} // General

}// Constants
