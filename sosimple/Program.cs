// The salary program's own start, the Personal Edition: the salary window as a program of its own, with its main
// menu, its users and its first-setup wizard. It follows the add-on's start (009 Salary_B1AddOn.PreInstall, 006
// B1StartupLogic) without the B1 parts: the settings, the translator and crypto service, the SQL Server and licence
// serial checks (the settings editor on failure), then, behind the checks, the mandates database made when missing,
// the temporary files cleaned and the window run.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using CALLAREL.Constants;
using CALLAREL.Data;
using CALLAREL.Data.Mandate;
using CALLAREL.Library;
using CALLAREL.Library.Config;
using CALLAREL.Library.Messages;
using CALLAREL.Library.Potpourri;
using CALLAREL.Library.Translation;
using CALLAREL.SalaryGUI;

namespace sosimple
{
    public static class Program
    {
        /// <summary>The program's folder: its settings beside it, its root folder CALLAREL_so.simple in it.</summary>
        private static readonly string strProgramPath = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            PreInstall();
            // Retry loop of the add-on's start: a failed check shows its message and opens the settings editor, and the
            // checks run again after OK; Cancel ends the start.
            try
            {
                while (true)
                {
                    try
                    {
                        if (!CheckSQLServer())
                        {
                            throw new CALLARELErrorException(Globals.Translator.TranslateMessage("General", "NoServerVersion", Globals.Config.LastUsedLanguage), null);
                        }

                        // The licence serial check of the add-on's start, which an empty serial does not pass either.
                        KeyDecrypt keyDecrypt = new KeyDecrypt();
                        try
                        {
                            keyDecrypt.Decrypt(Globals.Config.SerialNumber);
                        }
                        catch
                        {
                        }
                        if (!keyDecrypt.allowSalary)
                        {
                            throw new CALLARELErrorException(Globals.Translator.TranslateMessage("Salary", "WrongSerial", Globals.Config.LastUsedLanguage), null);
                        }
                        break;
                    }
                    catch (CALLARELErrorException ex)
                    {
                        CALLARELMessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (new ConfigEditor_New().ShowDialog() == DialogResult.Cancel)
                        {
                            throw;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CALLARELErrorLogging.WriteToErrorLog(ex);
                CALLARELMessageBox.Show(Globals.Translator.TranslateMessage(typeof(Program).FullName, "StartFailed", Globals.Config.LastUsedLanguage), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Run();
        }

        /// <summary>
        /// The start before its checks: the settings (moved into the user's application data), the program's root
        /// folder and version, the translator and the crypto service.
        /// </summary>
        public static void PreInstall()
        {
            string strConfigFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Globals.AppDataOwner.ToString(), "CALLARELConfig.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(strConfigFile));
            if (!File.Exists(strConfigFile))
            {
                if (File.Exists(Path.Combine(strProgramPath, "CALLARELConfig.xml")))
                {
                    File.Move(Path.Combine(strProgramPath, "CALLARELConfig.xml"), strConfigFile);
                }
                else
                {
                    Globals.Config = new CALLARELConfig();
                    Globals.Config.SaveConfigFile();
                }
            }
            using (FileStream fileStream = new FileStream(strConfigFile, FileMode.Open))
            {
                Globals.Config = (CALLARELConfig)new XmlSerializer(typeof(CALLARELConfig)).Deserialize(fileStream);
            }

            Globals.RootPath = Path.Combine(strProgramPath, "CALLAREL_so.simple");
            Globals.VersionExecutable = Assembly.GetExecutingAssembly().GetName().Version;
            if (Globals.Config.TestVersion != String.Empty)
            {
                Globals.VersionConfig = new Version(Globals.Config.TestVersion);
                Globals.Version = Globals.VersionConfig;
            }
            else
            {
                Globals.Version = Globals.VersionExecutable;
                Globals.VersionConfig = Globals.VersionExecutable;
            }

            Globals.Translator = Translator.Instance;
            Globals.Translator.Initialize("Salary");
            Globals.CryptoService = new CALLARELCryptoService();
        }

        /// <summary>The program's login on the settings' server, as the add-on's start uses it once the logins are set.</summary>
        private static string ServerConnectionString()
        {
            return "Server=" + Globals.Config.SQLServer + ";Integrated Security=" + false.ToString() + ";uid=" + General.DBWriterUser + ";pwd=" + General.DBWriterPassword;
        }

        /// <summary>True when the settings' server is reached.</summary>
        private static bool CheckSQLServer()
        {
            try
            {
                SqlServerConnection.Open(ServerConnectionString()).Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The start behind its checks: the mandates database of the settings made when missing, with the demo mandate
        /// 0999 (as the add-on's first start makes them), the temporary files cleaned, and the salary window run in
        /// the Personal Edition until it is closed. The settings keep no mandate: the window opens the standard one.
        /// </summary>
        public static void Run()
        {
            if (Globals.Config.MandateDatabase == String.Empty)
            {
                Globals.Config.MandateDatabase = General.DatabaseNameCALLAREL;
                Globals.Config.SaveConfigFile();
            }
            if (!new CALLARELDataReader(ServerConnectionString()).CheckDatabaseExists(Globals.Config.MandateDatabase))
            {
                Globals.Config.MandateDatabase = new MandateDatabase(ServerConnectionString()).Create(Globals.RootPath + "/Scripts/Mandate", Globals.Config.MandateDatabase, Globals.Config.LastUsedLanguage, String.Empty);
                new SalaryDatabase(ServerConnectionString(), Globals.Config.MandateDatabase, "0999").UpdateDemoData_zi1(Globals.RootPath + "/Scripts/Salary", Globals.Config.MandateDatabase, Globals.Config.LastUsedLanguage);
            }

            new CleanFiles().Execute();

            ShellWindowSalary window = new ShellWindowSalary(String.Empty, General.ApplicationType.PersonalEdition);
            window.HideSplashScreen();
            Application.Run(window);
        }
    }
}
