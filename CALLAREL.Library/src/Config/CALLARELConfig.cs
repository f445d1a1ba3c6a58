/*
 * Holds the application's user settings, stores them as XML in a subfolder named by
 * Globals.AppDataOwner under the roaming application-data folder, and shares them through
 * Globals.Config. Load reads that file into Globals.Config only for the management application. It
 * first creates a default file when none exists, and it fills in a language when the stored one is
 * empty. SaveConfigFile writes Globals.Config back, not the instance it is called on. The Password
 * and EncryptedPassword setters keep the two password fields in step, so only the encrypted text
 * goes through the serializer.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing.Design;
using CALLAREL.Constants;
using CALLAREL.Library.Potpourri;
using CALLAREL.Library.Messages;

namespace CALLAREL.Library.Config
{
	/// <summary>
	/// Stored with XmlSerializer: each public read/write property becomes an element of
	/// CALLARELConfig.xml, except those marked XmlIgnore. Password is ignored, so only its
	/// encrypted form reaches the file.
	/// </summary>
	[Serializable]
	public class CALLARELConfig
	{
		#region Attributes
		private bool lDebug;
		private bool lForceCopyToAppData;
		string cAutomatedPassword = string.Empty;
		string cAutomatedUser = string.Empty;
		string cEncryptedPassword = string.Empty;
		/// <summary>
		/// Default language for new instances; Load only replaces a stored value that is empty, not
		/// this default.
		/// </summary>
		string cLastUsedLanguage = "EN";
		string cLastUser = "000";
		private string cMandateDatabase = string.Empty;
		string cPassword = string.Empty;
		private string cSerialNumber = string.Empty;
		string cSQLServer = string.Empty;
		string cTestVersion = string.Empty;
		private string cUserName = string.Empty;
		/// <summary>
		/// Firm folder path that exists only at run time: it is excluded here and, through
		/// XmlIgnore on SCSVOFirmPath, from the XML file.
		/// </summary>
		[NonSerialized]
		private string diCALLARELFirmPath = string.Empty;
		/// <summary>
		/// Defaults to Windows authentication until the stored settings say otherwise.
		/// </summary>
		private bool lIntegratedSecurity = true;
		private bool lShowWorkBrowser = true;
		string cCertificatesUpdateVersion = string.Empty;
		#endregion

		#region Properties
		/// <summary>
		/// Hidden from property grids, yet still written to XML, because XmlSerializer does not
		/// look at Browsable or DesignerSerializationVisibility.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string AutomatedPassword
		{
			get
			{
				return this.cAutomatedPassword;
			}
			set
			{
				this.cAutomatedPassword = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string AutomatedUser
		{
			get
			{
				return this.cAutomatedUser;
			}
			set
			{
				this.cAutomatedUser = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Debug
		{
			get
			{
				return this.lDebug;
			}
			set
			{
				this.lDebug = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ForceCopyToAppData
		{
			get
			{
				return this.lForceCopyToAppData;
			}
			set
			{
				this.lForceCopyToAppData = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string EncryptedPassword
		{
			get
			{
				return this.cEncryptedPassword;
			}
			set
			{
				this.cEncryptedPassword = value;
				// Decrypts on every assignment, so deserializing the stored EncryptedPassword
				// element also restores the plain Password, which is not itself in the file.
				this.cPassword = new CALLARELCryptoService().DecryptString(value);
			}
		}

		[Category("Data access")]
		[Description("Determines if use Integrated security (Windows user) or specify a user to login to the SQL server.")]
		public bool IntegratedSecurity
		{
			get
			{
				return this.lIntegratedSecurity;
			}
			set
			{
				this.lIntegratedSecurity = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string LastUsedLanguage
		{
			get
			{
				return this.cLastUsedLanguage;
			}
			set
			{
				this.cLastUsedLanguage = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string LastUser
		{
			get
			{
				return this.cLastUser;
			}
			set
			{
				this.cLastUser = value;
			}
		}

		[Category("Data access")]
		[Description("The name of the mandate database.")]
		public string MandateDatabase
		{
			get
			{
				return this.cMandateDatabase;
			}
			set
			{
				this.cMandateDatabase = value;
			}
		}

		/// <summary>
		/// Left out of the XML so the plain text is not saved; the setter stores the encrypted copy
		/// that is saved.
		/// </summary>
		[XmlIgnore()]
		[Category("Data access")]
		[Description("Password for the login to the SQL server.")]
		[PasswordPropertyText(true)]
		public string Password
		{
			get
			{
				return this.cPassword;
			}
			set
			{
				this.cPassword = value;
				// Keeps EncryptedPassword in step, so the next save writes the newly entered
				// password.
				this.cEncryptedPassword = new CALLAREL.Library.Potpourri.CALLARELCryptoService().EncryptString(value);
			}
		}

		[XmlIgnoreAttribute()]
		public string SCSVOFirmPath
		{
			get
			{
				return this.diCALLARELFirmPath;
			}
			set
			{
				this.diCALLARELFirmPath = value;
			}
		}

		[Category("Application Configuration")]
		[Description("The serial number to identify the licence.")]
		public string SerialNumber
		{
			get
			{
				return this.cSerialNumber;
			}
			set
			{
				this.cSerialNumber = value;
			}
		}

		[Category("Application Configuration")]
		[Description("This property sets if the application starts with the work browser or not.")]
		public bool ShowWorkBrowser
		{
			get
			{
				return this.lShowWorkBrowser;
			}
			set
			{
				this.lShowWorkBrowser = value;
			}
		}

		[Category("Application Configuration")]
		[Description("This property indicates the internal update of Brirelio Certification.")]
		public string CertificatesUpdateVersion
		{
			get
			{
				return this.cCertificatesUpdateVersion;
			}
			set
			{
				this.cCertificatesUpdateVersion = value;
			}
		}

		[Category("Data access")]
		[Description("SQL server name or IP address.")]
		public string SQLServer
		{
			get
			{
				return this.cSQLServer;
			}
			set
			{
				this.cSQLServer = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string TestVersion
		{
			get
			{
				return this.cTestVersion;
			}
			set
			{
				this.cTestVersion = value;
			}
		}

		[Category("Data access")]
		[Description("Username to login to the SQL server.")]
		public string UserName
		{
			get
			{
				return this.cUserName;
			}
			set
			{
				this.cUserName = value;
			}
		}
		#endregion

		/// <summary>
		/// Loads the configuration from the XMLFile to the Globals class.
		/// </summary>
		public void Load()
		{
			// Other application types skip loading entirely and leave Globals.Config unchanged.
			if (Globals.ApplicationType == CALLAREL.Constants.General.ApplicationType.ManagementApplication)
			{
				string cConfigPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
				// The file is <AppData>\<AppDataOwner>\CALLARELConfig.xml; this code does not
				// create the subfolder.
				if (!File.Exists(cConfigPath + "\\" + Globals.AppDataOwner.ToString() + "\\CALLARELConfig.xml"))
				{
					// Writes a default configuration so that the open below finds a file.
					this.CreateConfigFile();
				}

				FileStream fs = new FileStream(cConfigPath + "\\" + Globals.AppDataOwner.ToString() + "\\CALLARELConfig.xml", FileMode.Open);
				XmlSerializer serializer = new XmlSerializer(typeof(CALLARELConfig));
				// Replaces Globals.Config with a new instance; the instance Load was called on
				// keeps its own values.
				Globals.Config = (CALLARELConfig)serializer.Deserialize(fs);
				fs.Close();

				if (Globals.Config.LastUsedLanguage == string.Empty)
				{
					// The parent culture gives the neutral language, e.g. de-CH becomes "de" and
					// then "DE"; fr-CH gives "FR", which is not in the list and falls back to
					// "EN".
					string cSystemLanguages = System.Globalization.CultureInfo.CurrentCulture.Parent.ToString().ToUpper();

					if (cSystemLanguages == "DE" || cSystemLanguages == "IT" || cSystemLanguages == "EN")
					{
						Globals.Config.LastUsedLanguage = cSystemLanguages;
					}
					else
					{
						Globals.Config.LastUsedLanguage = "EN";
					}
				}
			}
		}

		/// <summary>
		/// Funtion to save config file
		/// </summary>
		public void SaveConfigFile()
		{
			string cConfigPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			// FileMode.Create truncates any existing file, so the XML is rewritten in full from
			// Globals.Config.
			FileStream fs = new FileStream(cConfigPath + "\\" + Globals.AppDataOwner.ToString() + "\\CALLARELConfig.xml", FileMode.Create);
			XmlSerializer serializer = new XmlSerializer(typeof(CALLARELConfig));
			serializer.Serialize(fs, Globals.Config);
			fs.Close();
		}

		/// <summary>
		/// Function to be used when config file doesn't exist
		/// </summary>
		private void CreateConfigFile()
		{
			// Sets Globals.Config to defaults; Load then reads the same values back from the file
			// written here.
			Globals.Config = new CALLARELConfig();
			string cConfigPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			FileStream fs = new FileStream(cConfigPath + "\\" + Globals.AppDataOwner.ToString() + "\\CALLARELConfig.xml", FileMode.Create);
			XmlSerializer serializer = new XmlSerializer(typeof(CALLARELConfig));
			serializer.Serialize(fs, Globals.Config);
			fs.Close();
		}

		/// <summary>
		/// Detect if the Firm has been moved to a diferrent share 
		/// </summary>
		public bool IsVOPathValid()
		{
			// An empty or missing path fails this check and leads to the error message below.
			if (System.IO.Directory.Exists(this.diCALLARELFirmPath))
				return true;

			string cMessage;
			// The mandate's language is used when a mandate is loaded; otherwise the last used UI
			// language is.
			if (Globals.Mandate != null)
				cMessage = Globals.Translator.TranslateMessage("General", "CouldNotReadFirm", Globals.Mandate.Language);
			else
				cMessage = Globals.Translator.TranslateMessage("General", "CouldNotReadFirm", this.LastUsedLanguage);
				
			// Appends the path on its own line so the user sees which folder could not be found.
			cMessage = cMessage + "\n" + this.diCALLARELFirmPath;

			CALLARELMessageBox.Show(cMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
			return false;
		}
	}
}
