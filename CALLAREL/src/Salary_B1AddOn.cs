/*
 * Hosts a payroll add-on inside the B1 client as a module for the loader's IModule contract. The
 * constructor hooks assembly resolution and picks the module name. PreInstall loads the XML
 * settings into Globals.Config, reads the company version and colour, and checks the SQL server
 * and serial in a retry loop that can open the config editor. Install prepares the database and
 * mandate, runs a first-setup wizard when needed, and subscribes to item events; Run then creates
 * the SalaryAddonBinding that every menu click uses. The lContinueStartup flag is shared by all
 * stages: once it is false, Install and CreateMenu return at once and Run and Terminate remove the
 * add-on's top-level menus.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Security.Principal;
using System.Xml.Serialization;
using System.Data.SqlClient;

using coresuiteFramework.Loader.Module;

using CALLAREL.SalaryGUI.B1;
using SwissAddonFramework.UI.EventHandling.ItemEvents;
using SwissAddonFramework.UI.EventHandling.MenuEvents;
using CALLAREL.Library.Translation;
using CALLAREL.Library;
using CALLAREL.Library.Config;
using CALLAREL.Library.Potpourri;
using CALLAREL.SalaryGUIB1;
using CALLAREL.Library.Controls;
using System.Drawing.Imaging;
using CALLAREL.Library.Wizard;
using CALLAREL.SalaryGUI;
using CALLAREL.SalaryGUI.Master;
using CALLAREL.SalaryLogicB1;
using SAPbobsCOM;
using SwissAddonFramework.Messaging;
using SwissAddonFramework.UI.Dialogs;
using SwissAddonFramework.UI;
using SwissAddonFramework.UI.Components;
using CALLAREL.Constants;
using CALLAREL.Library.Messages;
using ComboBox = SwissAddonFramework.UI.Components.ComboBox;
using Form = SwissAddonFramework.UI.Components.Form;
using MenuItem = SwissAddonFramework.UI.Components.MenuItem;
using MessageBox = SwissAddonFramework.UI.Dialogs.MessageBox;
using StatusBar = SwissAddonFramework.Messaging.StatusBar;


namespace CALLAREL
{
    /// <summary>
    /// Holds the module's state between the lifecycle calls in its fields. Later stages rely on
    /// objects that earlier stages create: boStartupLogic in PreInstall, the mandate in Install and
    /// AddonBinding in Run.
    /// </summary>
    public class Salary_B1AddOn : IModule
    {
        /// <summary>
        /// Field initializers run before this body, so dllPath is already set when the marker-file
        /// check uses it. The AssemblyResolve hook is attached first so that every later load that
        /// fails to bind is routed through currentDomain_AssemblyResolve.
        /// </summary>
        public Salary_B1AddOn()
        {
            //Register event handler to find ressources dll
            System.AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(currentDomain_AssemblyResolve);

            //Define ModuleName. if XXXRalveria exists --> ModuleName remains "Swisspaie", else "So.simple"
            if (File.Exists(dllPath + @"\XXXRalveria.sip"))
            {
                // The name chosen here is returned by ModuleName and starts each startup error
                // message in PreInstall.
                strModuleName = "Ralveria swisspaie";
            }
            else
            {
                strModuleName = "so.simple";
            }

            //Default value
            SkinStyle = String.Empty;
            // The B1 flag and version fields keep these defaults until PreInstall reads the
            // company.
            B1Version88 = false;

            SystemNumber = String.Empty;
            // 999 stays in place only if PreInstall never reaches the company read.
            B1Version = 999;
        }

        #region Add on OLD

        /// <summary>
        /// Fixed value returned by the ModuleGuid property.
        /// </summary>
        private const string _ModuleGuid = "DalviRix.simple";
        /// <summary>
        /// Assigned only in the constructor, so the module name cannot change while the add-on
        /// runs.
        /// </summary>
        private string strModuleName;
        private string SkinStyle;

        /// <summary>
        /// True when the company version exceeds 800000. It selects between the two colour sets in
        /// PreInstall's CompanyColor switch.
        /// </summary>
        private bool B1Version88;
        /// <summary>
        /// Holds the raw company version number after PreInstall reads it.
        /// </summary>
        private int B1Version;

        /// <summary>
        /// Filled in PreInstall from the connector's SystemId.
        /// </summary>
        private string SystemNumber;

        /// <summary>
        /// Single gate for the lifecycle. PreInstall sets it false when the client is unreachable
        /// or startup fails, and Install sets it false on a cancelled wizard or any exception.
        /// Install, Run and CreateMenu all check it first.
        /// </summary>
        private bool lContinueStartup = true;
        /// <summary>
        /// Built inside PreInstall's main try block, so it is still null if that block never
        /// started or failed before the construction. The outer catch there checks for this.
        /// </summary>
        private CALLAREL.SalaryLogicB1.B1StartupLogic boStartupLogic;
        /// <summary>
        /// Created in Run. Every menu click handler dereferences it, and Terminate checks it for
        /// null.
        /// </summary>
        private SalaryAddonBinding AddonBinding;

        private string dllPath = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);

        #endregion

        /// <summary>
        /// This function cach the assembly resolve event and redirect the search of ressource dll to add on folder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns>the assembly of the .dll</returns>
        private System.Reflection.Assembly currentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            //ingnore xml serializer and .resources
            if (args.Name.StartsWith("CALLAREL ") || args.Name.StartsWith("Salary") || args.Name.StartsWith("Brirelio"))
            {
                // For names with the tested prefixes, serializer and resource lookups return null
                // right away. The runtime then treats them as not found and does not probe the bin
                // folder for them.
                if (args.Name.Contains(".XmlSerializers") || args.Name.Contains(".resources") ||
                    args.Name.Contains("GarteTo.Reporting.XmlSerializers"))
                {
                    return null;
                }
            }

            // The result stays null unless a file is actually loaded below.
            Assembly result = null;
            String pathDLL = String.Empty;

            // Probe order: first the add-on's own DalviRix.simple\bin folder, where the file must
            // already exist, then the loop below. Anything not found there yields null, so the
            // runtime carries on with its normal failure.
            pathDLL = dllPath + @"\CALLAREL_so.simple\bin\"; //found the base dll path
            //couple the base dll path vs .dll name
            pathDLL = pathDLL + args.Name.Substring(0, args.Name.IndexOf(",")) + ".dll";

            if (!File.Exists(pathDLL))   // if the file doesn't exists, reset the path
            {
                // The path is cleared here but can be set again by the reference loop below.
                pathDLL = String.Empty;
            }

            // When the requested simple name matches one of this assembly's references, the loop
            // rebuilds the same bin path built above. In either case the final File.Exists check
            // decides whether anything loads.
            AssemblyName[] assemblyNames = Assembly.GetExecutingAssembly().GetReferencedAssemblies();
            foreach (AssemblyName name in assemblyNames)   // Loop through all refereced assembly for this assembly
            {
                // Only the text before the first comma is compared, with case-sensitive string
                // equality, so version, culture and key token are ignored.
                if (name.FullName.Substring(0, name.FullName.IndexOf(",")) == args.Name.Substring(0, args.Name.IndexOf(",")))
                {
                    pathDLL = dllPath + @"\CALLAREL_so.simple\bin\";
                    pathDLL = pathDLL + args.Name.Substring(0, args.Name.IndexOf(",")) + ".dll";
                    // Stops at the first match, because further matches would give the same path.
                    break;
                }
            }
            // load the right dll file for assembly
            if (!String.IsNullOrEmpty(pathDLL) && File.Exists(pathDLL))   // finally, check if the dll exists, then load it and return it
            {
                // LoadFrom loads the file by path, and the runtime uses the returned assembly to
                // satisfy the pending reference.
                result = Assembly.LoadFrom(pathDLL);
            }
            // Returning null lets the runtime continue its normal resolution and raise its usual
            // load failure if nothing else supplies the assembly.
            return result;
        }

        #region IModule Members


        /// <summary>
        /// This function is a B1 init function from callarel module loader, the function write the sql script in the _callarel_initdata table
        /// </summary>
        /// <returns>false</returns>
        public bool PreInstall()
        {
            // Set before the try block so that the catch can report the path even when the folder
            // path itself fails to build.
            string strAppDir = "";

            // The AppData folder must exist before SetConfigFile, because SetConfigFile both
            // creates and moves CALLARELConfig.xml into it.
            try
            {
                // The path is built as ApplicationData\{AppDataOwner}\, with a trailing backslash.
                strAppDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\"
                    + CALLAREL.Library.Globals.AppDataOwner + @"\";

                // The folder is created only when missing, so repeated starts leave existing
                // content in place.
                if (!Directory.Exists(strAppDir)) Directory.CreateDirectory(strAppDir);
            }
            catch
            {
                // A failure is only reported as a debug message. SetConfigFile then runs anyway,
                // and its final file open throws out of PreInstall if the folder is missing.
                CALLARELMessageBox.ShowDebug(@"20121026b - Catch CreateDirectory: " + strAppDir);
            }

            // Runs outside any try block, so an unreadable or missing AppData config escapes
            // PreInstall as an exception. On success it populates Globals.Config, which everything
            // below reads.
            SetConfigFile();


            // Only under a debugger, a status bar write is used to probe whether the client UI is
            // reachable. A failure stops the rest of the startup.
            if (Debugger.IsAttached)
            {
                try
                {
                    StatusBar.WriteWarning("so.simple is loading, please wait.");
                }
                catch
                {
                    CALLARELMessageBox.Show("Business One is not started!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    lContinueStartup = false;
                }
            }


            // These version reads run even when lContinueStartup is already false.
            SAPbobsCOM.Company oCompany = SwissAddonFramework.B1Connector.GetB1Connector().Company;
            // Strict comparison. For example, a version of 810000 sets B1Version88 only, 900100
            // also sets IsB1Version9, and exactly 800000 sets neither.
            if (oCompany.Version > 800000)
            {
                //new UI for version 8.8
                B1Version88 = true;
            }
            else
            {
                B1Version88 = false;
            }

            // Stored for later use. It replaces the 999 set in the constructor.
            B1Version = oCompany.Version;

            SystemNumber = SwissAddonFramework.B1Connector.GetB1Connector().SystemId;


            // The result is written to a global constant holder, so code elsewhere can branch on
            // it without access to the company object.
            if (oCompany.Version > 900000)
            {
                CALLAREL.Constants.General.IsB1Version9 = true;
            }
            else
            {
                CALLAREL.Constants.General.IsB1Version9 = false;
            }



            // Every failure inside this block reaches the outer catch, which logs it and clears
            // lContinueStartup. The only exception is the COM case, which returns directly.
            if (lContinueStartup)
            {
                try
                {
                    // Install switches this to Setup while its wizard is open and then restores
                    // B1AddOn.
                    CALLAREL.Library.Globals.ApplicationType = CALLAREL.Constants.General.ApplicationType.B1AddOn;

                    // Copies a version value from the GUI helper into the globals before the
                    // startup logic is created.
                    CALLAREL.Library.Globals.CurrentB1CoresuiteVersion = CALLAREL.SalaryGUIB1.B1GUIHelper.CoresuiteVersion;

                    // Captures the config loaded by SetConfigFile before the B1StartupLogic
                    // constructor runs, so it can be written back below.
                    CALLAREL.Library.Config.CALLARELConfig configFile = CALLAREL.Library.Globals.Config;
                    // The startup logic is given the add-on's own subfolder of dllPath.
                    boStartupLogic = new CALLAREL.SalaryLogicB1.B1StartupLogic(dllPath + @"\CALLAREL_so.simple");
                    // The startup logic begins with a blank configuration: the settings file read above stays in
                    // force (serial, server, test version), in the B1 user's language.
                    configFile.LastUsedLanguage = CALLAREL.Library.Globals.Config.LastUsedLanguage;
                    CALLAREL.Library.Globals.Config = configFile;

                    // Reads the company's colour setting so that forms can use a matching
                    // background.
                    SAPbobsCOM.AdminInfo adminInfo = SwissAddonFramework.B1Connector.GetB1Connector().Company.GetCompanyService().GetAdminInfo();

                    // Each case stores a packed ARGB int, with alpha 255, from one of two RGB
                    // triples chosen by B1Version88. For example, DimGrey on a version at or below
                    // 800000 gives FromArgb(219, 219, 219).ToArgb(). Standard, DuskyGrey and any
                    // unlisted value share the same pair.
                    switch (adminInfo.CompanyColor)
                    {
                        case SAPbobsCOM.BoFormBackColors.bfbcStandard:
                            CALLAREL.Library.Globals.DefaultFormBackGroundColor = B1Version88 ? Color.FromArgb(234, 241, 246).ToArgb() : Color.FromArgb(222, 223, 206).ToArgb();
                            break;
                        case SAPbobsCOM.BoFormBackColors.bfbcDuskyGrey:
                            CALLAREL.Library.Globals.DefaultFormBackGroundColor = B1Version88 ? Color.FromArgb(234, 241, 246).ToArgb() : Color.FromArgb(222, 223, 206).ToArgb();
                            break;
                        case SAPbobsCOM.BoFormBackColors.bfbcDimGrey:
                            CALLAREL.Library.Globals.DefaultFormBackGroundColor = B1Version88 ? Color.FromArgb(241, 234, 234).ToArgb() : Color.FromArgb(219, 219, 219).ToArgb();
                            break;
                        case SAPbobsCOM.BoFormBackColors.bfbcBluishPurple:
                            CALLAREL.Library.Globals.DefaultFormBackGroundColor = B1Version88 ? Color.FromArgb(241, 238, 250).ToArgb() : Color.FromArgb(217, 213, 240).ToArgb();
                            break;
                        case SAPbobsCOM.BoFormBackColors.bfbcBluishGreen:
                            CALLAREL.Library.Globals.DefaultFormBackGroundColor = B1Version88 ? Color.FromArgb(240, 255, 249).ToArgb() : Color.FromArgb(204, 217, 241).ToArgb();
                            break;
                        case SAPbobsCOM.BoFormBackColors.bfbcGreenishGrey:
                            CALLAREL.Library.Globals.DefaultFormBackGroundColor = B1Version88 ? Color.FromArgb(240, 249, 228).ToArgb() : Color.FromArgb(197, 233, 201).ToArgb();
                            break;
                        case SAPbobsCOM.BoFormBackColors.bfbcOliveGreen:
                            CALLAREL.Library.Globals.DefaultFormBackGroundColor = B1Version88 ? Color.FromArgb(255, 254, 238).ToArgb() : Color.FromArgb(221, 227, 172).ToArgb();
                            break;
                        case SAPbobsCOM.BoFormBackColors.bfbcBurlyWood:
                            CALLAREL.Library.Globals.DefaultFormBackGroundColor = B1Version88 ? Color.FromArgb(255, 248, 219).ToArgb() : Color.FromArgb(241, 221, 175).ToArgb();
                            break;
                        case SAPbobsCOM.BoFormBackColors.bfbcAuburn:
                            CALLAREL.Library.Globals.DefaultFormBackGroundColor = B1Version88 ? Color.FromArgb(248, 232, 241).ToArgb() : Color.FromArgb(244, 214, 214).ToArgb();
                            break;
                        case SAPbobsCOM.BoFormBackColors.bfbcTan:
                            CALLAREL.Library.Globals.DefaultFormBackGroundColor = B1Version88 ? Color.FromArgb(241, 234, 255).ToArgb() : Color.FromArgb(229, 215, 189).ToArgb();
                            break;
                        default:
                            CALLAREL.Library.Globals.DefaultFormBackGroundColor = B1Version88 ? Color.FromArgb(234, 241, 246).ToArgb() : Color.FromArgb(222, 223, 206).ToArgb();
                            break;
                    }




                    // The assembly version is always recorded, even when a test version overrides
                    // the reported one below.
                    CALLAREL.Library.Globals.VersionExecutable = Assembly.GetExecutingAssembly().GetName().Version;
                    // A non-empty TestVersion replaces Version and VersionConfig. new Version
                    // throws on text it cannot parse, such as "abc" (it needs at least
                    // major.minor, e.g. "3.2"), and that exception reaches the outer catch and
                    // stops startup.
                    if (CALLAREL.Library.Globals.Config.TestVersion != String.Empty)
                    {
                        CALLAREL.Library.Globals.VersionConfig = new Version(CALLAREL.Library.Globals.Config.TestVersion);
                        CALLAREL.Library.Globals.Version = CALLAREL.Library.Globals.VersionConfig;
                    }
                    else
                    {
                        CALLAREL.Library.Globals.Version = CALLAREL.Library.Globals.VersionExecutable;
                        CALLAREL.Library.Globals.VersionConfig = CALLAREL.Library.Globals.VersionExecutable;
                    }

                    // The translator and crypto service are created together and only once, so a
                    // repeated PreInstall keeps the existing instances.
                    if (CALLAREL.Library.Globals.Translator == null)
                    {
                        CALLAREL.Library.Globals.Translator = CALLAREL.Library.Translation.Translator.Instance;
                        CALLAREL.Library.Globals.Translator.Initialize("Salary");
                        CALLAREL.Library.Globals.CryptoService = new CALLAREL.Library.Potpourri.CALLARELCryptoService();
                    }

                    Assembly executingAssembly = Assembly.GetAssembly(typeof(CALLAREL.Library.Config.CALLARELConfig));



                    // Retry loop. A CALLARELErrorException or SqlException opens the config editor
                    // and tries again after OK. Cancel rethrows to the outer catch and aborts
                    // startup. A collation mismatch or InvalidOperationException shows a message
                    // and leaves the loop with startup still allowed. A COM ExternalException
                    // stops startup at once.
                    while (true)
                    {
                        try
                        {
                            // A false result is turned into CALLARELErrorException, so it takes
                            // the same path as a bad serial: a message, then the config editor,
                            // then a retry.
                            if (!boStartupLogic.CheckSQLServerVersion2005())
                            {
                                throw new CALLAREL.Library.Potpourri.CALLARELErrorException(ModuleName + "\n" + CALLAREL.Library.Globals.Translator.TranslateMessage("General", "NoServerVersion", CALLAREL.Library.Globals.Config.LastUsedLanguage), null);
                            }

                            // The serial is checked at every start: an empty serial is refused as a wrong one.
                            KeyDecrypt keyDecrypt = new KeyDecrypt();

                            // The loop body runs at most once. Either Decrypt sets allowSalary and
                            // the loop exits, or a CALLARELErrorException leaves it. An exception
                            // thrown inside the try, including the one raised for a false flag, is
                            // replaced by a new WrongSerial error in the catch.
                            while (keyDecrypt.allowSalary != true)
                            {
                                try
                                {
                                    keyDecrypt.Decrypt(CALLAREL.Library.Globals.Config.SerialNumber);
                                    if (!keyDecrypt.allowSalary)
                                    {
                                        throw new CALLAREL.Library.Potpourri.CALLARELErrorException(ModuleName + "\n" + CALLAREL.Library.Globals.Translator.TranslateMessage("Salary", "WrongSerial", CALLAREL.Library.Globals.Config.LastUsedLanguage), null);
                                    }
                                }
                                catch
                                {
                                    throw new CALLAREL.Library.Potpourri.CALLARELErrorException(ModuleName + "\n" + CALLAREL.Library.Globals.Translator.TranslateMessage("Salary", "WrongSerial", CALLAREL.Library.Globals.Config.LastUsedLanguage), null);
                                }
                            }

                            // The startup logic's own PreInstall runs only after both the server
                            // check and the serial check pass. The break then ends the retry loop.
                            boStartupLogic.PreInstall();
                            break;
                        }
                        catch (CALLAREL.Library.Potpourri.CALLARELErrorException ex)
                        {
                            // After the message, the config editor opens. OK restarts the loop
                            // from the server check, and Cancel rethrows to the outer catch.
                            MessageBox.Show(ex.Message, "");

                            CALLAREL.Library.Config.ConfigEditor_New configEditor = new CALLAREL.Library.Config.ConfigEditor_New();
                            configEditor.BringToFront();
                            configEditor.TopLevel = true;

                            // The dialog result is the only way out of this handler other than a
                            // retry.
                            if (configEditor.ShowDialog() == DialogResult.Cancel)
                            {
                                throw ex;
                            }
                        }
                        catch (System.InvalidOperationException ex)
                        {
                            // Logged and reported with a translated text plus the exception
                            // message. The break leaves the retry loop with lContinueStartup still
                            // true, so Install and Run still go ahead.
                            CALLARELErrorLogging.WriteToErrorLog(ex);
                            MessageBox.Show(CALLAREL.Library.Globals.Translator.TranslateMessage(GetType().FullName, "Installation/DatabaseCreationFailed", boStartupLogic.Language) +
                                "\n" + ex.Message, "");

                            break;
                        }
                        catch (System.Data.SqlClient.SqlException ex)
                        {
                            // SQL errors are treated as incomplete settings: the user is asked to
                            // complete the config, and OK retries the whole loop.
                            MessageBox.Show(CALLAREL.Library.Globals.Translator.TranslateMessage(GetType().FullName, "CompleteConfig", boStartupLogic.Language), "");

                            CALLAREL.Library.Config.ConfigEditor_New configEditor = new CALLAREL.Library.Config.ConfigEditor_New();
                            configEditor.BringToFront();
                            configEditor.TopLevel = true;

                            if (DialogResult.Cancel == configEditor.ShowDialog())
                            {
                                // Logged here before rethrow; the outer catch logs the same
                                // exception a second time.
                                CALLARELErrorLogging.WriteToErrorLog(ex);
                                throw ex;
                            }
                        }
                        catch (System.Runtime.InteropServices.ExternalException ex)
                        {
                            // SqlException derives from ExternalException through DbException, so
                            // its handler must stay above this one. Any other COM or interop error
                            // stops startup at once and returns without passing through the outer
                            // catch.
                            MessageBox.Show(ex.Message, "");
                            lContinueStartup = false;
                            return false;
                        }
                        catch (Exception ex)
                        {
                            // The collation case is recognised only by an exact match on the
                            // message text. It shows the translated text, the trimmed mandate
                            // database name and the inner exception's message, then leaves the
                            // loop with startup still allowed.
                            if (ex.Message == "NotCompatibleCollation")
                            {
                                string message = String.Empty;

                                message += CALLAREL.Library.Globals.Translator.TranslateMessage("General", "NotCompatibleCollation", CALLAREL.Library.Globals.Config.LastUsedLanguage) + CALLAREL.Library.Globals.Config.MandateDatabase.Trim() + "\n" + ex.InnerException.Message;
                                MessageBox.Show(message, "");
                                break;
                            }

                            // Any other exception is passed to the outer catch, which logs it and
                            // stops startup.
                            throw ex;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Each failure that reaches here is written to the error log before the user
                    // sees any message.
                    CALLARELErrorLogging.WriteToErrorLog(ex);
                    // boStartupLogic or the translator is still null if the failure happened
                    // before they were constructed; the plain error text is shown then.
                    if (CALLAREL.Library.Globals.Translator != null && boStartupLogic != null)
                        MessageBox.Show(CALLAREL.Library.Globals.Translator.TranslateMessage(GetType().FullName, "StartFailed", boStartupLogic.Language), "");
                    else
                        MessageBox.Show(ex.Message, "");
                    // Clearing the flag makes Install and CreateMenu skip their work and makes Run
                    // remove the menus.
                    lContinueStartup = false;
                }
            }
            // Every return from PreInstall yields false. The outcome of startup is carried by
            // lContinueStartup instead.
            return false;
        }

        public void Install()
        {
            // Does nothing when PreInstall stopped startup, so boStartupLogic is never used while
            // unset.
            if (!lContinueStartup)
            {
                return;
            }

            try
            {
                //enable ob1 require for best salary
                MenuItem.GetFromUID("3590").Enabled = true;

                // CopyTemplate, read after the startup logic's Install, decides between the
                // first-setup wizard and a plain SetMandate.
                boStartupLogic.Install();
                if (boStartupLogic.CopyTemplate)
                {
                    // The wizard's pages take their data as in the setup (the accounting table from the B1 company).
                    CALLAREL.Library.Globals.ApplicationType = CALLAREL.Constants.General.ApplicationType.Setup;
                    // The wizard pages run in the order they are added: a welcome text, the
                    // first-setup page (which gets the startup logic and the wizard), the
                    // accounting table, and a completion text.
                    CALLARELWizard Wizard = new CALLARELWizard();
                    Wizard.Name = "WizardFirstSetupMandate";

                    CALLAREL.Library.Controls.CALLARELTextPanelControl TextPageStart =
                        new CALLAREL.Library.Controls.CALLARELTextPanelControl("Welcome to the first setup wizard", "This wizard will help you to setup the first mandate in so.simple.");

                    TextPageStart.Name = "Welcome";
                    // Translation keys join the wizard and page names, for example
                    // "WizardFirstSetupMandate.Welcome".
                    TextPageStart.TranslationName = Wizard.Name + "." + TextPageStart.Name;

                    Wizard.Pages.Add(TextPageStart);

                    CheckComponents comps = new CheckComponents();

                    FirstSetupControl first = new FirstSetupControl(boStartupLogic, Wizard);
                    Wizard.Pages.Add(first);

                    AccountingTableControl actCtrl = new AccountingTableControl();

                    Wizard.Pages.Add(actCtrl);

                    CALLARELTextPanelControl TextPageFinish = new CALLARELTextPanelControl("Wizard completed", "The wizard is completed and by pressing Finish So.simple will start.");


                    TextPageFinish.Name = "Completed";
                    TextPageFinish.TranslationName = Wizard.Name + "." + TextPageFinish.Name;


                    Wizard.Pages.Add(TextPageFinish);

                    // The wizard starts on page index 0, the welcome text.
                    Wizard.SetActivePage(0);

                    DialogResult result = Wizard.ShowDialog();
                    // The application type goes back to B1AddOn before the result is checked, so
                    // both outcomes below run in add-on mode.
                    CALLAREL.Library.Globals.ApplicationType = CALLAREL.Constants.General.ApplicationType.B1AddOn;
                    if (result == DialogResult.OK)
                    {
                        // CheckUser runs only after the wizard ends with OK.
                        boStartupLogic.CheckUser();
                    }
                    else
                    {
                        // Any result other than OK stops startup and calls the startup logic's
                        // DeleteEntierDatabase. The return then skips the event subscriptions
                        // below.
                        lContinueStartup = false;
                        boStartupLogic.DeleteEntierDatabase();
                        return;
                    }
                }
                else
                {
                    // No wizard is needed, so the startup logic only sets up the mandate.
                    boStartupLogic.SetMandate();
                }

                // Events are subscribed only after the mandate path succeeds. Each += adds one
                // more subscription.
                SwissAddonFramework.Global.ItemEvent += new SwissAddonFramework.Global.ItemEventHandler(Application_ItemEvent);
                SwissAddonFramework.Global.MenuEvent += new SwissAddonFramework.Global.MenuEventHandler(Application_MenuEvent);
            }
            catch (Exception ex)
            {
                // Any failure during install is shown with the exception text. Abort exits the
                // whole WinForms application; any other answer only stops the add-on.
                string message = "so.simple could not be started correctly. The reason is: " + ex.Message;

                var errorDialog = new ErrorMessageBox(ex, message);

                if (errorDialog.ShowDialog() == DialogResult.Abort)
                    Application.Exit();

                lContinueStartup = false;
            }
        }

        public void Run()
        {
            // When startup failed, any top-level menus that already exist are removed instead of
            // leaving dead entries behind.
            if (!lContinueStartup)
            {
                RemoveMenus();
                return;
            }
            try
{
                // Every menu click handler calls this binding, so it must exist before the menus
                // are used.
                AddonBinding = new SalaryAddonBinding();

                CALLAREL.Library.Globals.ShellWindow.HideSplashScreen();

                // The success note appears only when the Debug flag is set in the loaded config.
                if (CALLAREL.Library.Globals.Config.Debug)
                {
                    StatusBar.WriteSucess("so.simple loaded!");
                }
            }
            catch (Exception ex)
            {
                CALLAREL.Library.Messages.CALLARELErrorLogging.WriteToErrorLog(ex);
                // Uses boStartupLogic's language for the message. The menus are removed afterwards
                // because AddonBinding may not have been created.
                MessageBox.Show(CALLAREL.Library.Globals.Translator.TranslateMessage(GetType().FullName, "StartFailed", boStartupLogic.Language) + " " + ex.Message, "");
                RemoveMenus();
            }
        }

        public void CompanyChanged()
        {
        }

        /// <summary>
        /// The given menu item is ignored, and the fixed menu tree is built instead.
        /// </summary>
        public void CreateMenu(MenuItem menuItemConfiguration)
        {
            CreateMenu();
        }

        public void CreateMenu()
        {
            // No menus are built when any earlier stage stopped startup.
            if (!lContinueStartup)
            {
                return;
            }
            // Shared counter for child positions. Processing takes position 0 and the counter then
            // advances, so its children are numbered 1 to 6. The other popups use fixed positions
            // 1 to 4 and reset the counter to 0 for their children.
            int position = 0;
            // All popups hang under this client menu, which RemoveMenus also uses to take them
            // down.
            MenuItem mnuModules = MenuItem.GetFromUID("43544");

            //Processing
            MenuItem mnuProcessing = MenuItem.CreateNew("CALLAREL_Processing");
            // Each label comes from the translator, using the section
            // "ShellWindowSalary.mmSalaryMainMenu", the item's key and the mandate language.
            // Globals.Mandate must therefore be set before this runs.
            mnuProcessing.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "miProcessing", CALLAREL.Library.Globals.Mandate.Language);
            mnuProcessing.Position = position;
            mnuProcessing.AddHandler_Click(new MenuEventHandler(CALLAREL_Processing_Click));
            // Marking the item as a popup lets it carry the submenu items added below.
            mnuProcessing.Type = MenuItem.MenuType.mt_POPUP;
            mnuModules.SubMenus.AddMenuItem(mnuProcessing);
            position++;

            // These IDs are the ones RemoveMenus checks. Only the five top-level IDs are removed
            // there.
            MenuItem mnuProcessingActivatePeriod = MenuItem.CreateNew("CALLAREL_Processing_ActivatePeriod");
            mnuProcessingActivatePeriod.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "FileActivatePeriodB1", CALLAREL.Library.Globals.Mandate.Language);
            mnuProcessingActivatePeriod.Position = position;
            mnuProcessing.SubMenus.AddMenuItem(mnuProcessingActivatePeriod);
            mnuProcessingActivatePeriod.AddHandler_Click(new MenuEventHandler(CALLAREL_Processing_ActivatePeriod_Click));
            position++;

            MenuItem mnuProcessingVariableData = MenuItem.CreateNew("CALLAREL_Processing_VariableData");
            mnuProcessingVariableData.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "tspmiProcessingVariableData", CALLAREL.Library.Globals.Mandate.Language);
            mnuProcessingVariableData.Position = position;
            mnuProcessing.SubMenus.AddMenuItem(mnuProcessingVariableData);
            mnuProcessingVariableData.AddHandler_Click(new MenuEventHandler(CALLAREL_Processing_VariableData_Click));
            position++;

            MenuItem mnuProcessingPrintPaySlip = MenuItem.CreateNew("CALLAREL_Processing_PrintPaySlip");
            mnuProcessingPrintPaySlip.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "tspmiProcessingPrintPay", CALLAREL.Library.Globals.Mandate.Language);
            mnuProcessingPrintPaySlip.Position = position;
            mnuProcessing.SubMenus.AddMenuItem(mnuProcessingPrintPaySlip);
            mnuProcessingPrintPaySlip.AddHandler_Click(new MenuEventHandler(CALLAREL_Processing_PrintPaySlip_Click));
            position++;

            MenuItem mnuProcessingPaymentOrder = MenuItem.CreateNew("CALLAREL_Processing_PaymentOrder");
            mnuProcessingPaymentOrder.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "tspmiProcessingPaymentOrder", CALLAREL.Library.Globals.Mandate.Language);
            mnuProcessingPaymentOrder.Position = position;
            mnuProcessing.SubMenus.AddMenuItem(mnuProcessingPaymentOrder);
            mnuProcessingPaymentOrder.AddHandler_Click(new MenuEventHandler(CALLAREL_Processing_PaymentOrder_Click));
            position++;

            // Although its ID starts with CALLAREL_Tools_, this item is added to the Processing
            // popup.
            MenuItem mnuToolsBackupData = MenuItem.CreateNew("CALLAREL_Tools_BackupData");
            mnuToolsBackupData.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "tspmiProcessingBackupData", CALLAREL.Library.Globals.Mandate.Language);
            mnuToolsBackupData.Position = position;
            mnuProcessing.SubMenus.AddMenuItem(mnuToolsBackupData);
            mnuToolsBackupData.AddHandler_Click(new MenuEventHandler(CALLAREL_Tools_BackupData_Click));
            position++;

            MenuItem mnuProcessingPostPaySlip = MenuItem.CreateNew("CALLAREL_Processing_PostPaySlip");
            mnuProcessingPostPaySlip.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "tspmiProcessingPostPaySlip", CALLAREL.Library.Globals.Mandate.Language);
            mnuProcessingPostPaySlip.Position = position;
            mnuProcessing.SubMenus.AddMenuItem(mnuProcessingPostPaySlip);
            mnuProcessingPostPaySlip.AddHandler_Click(new MenuEventHandler(CALLAREL_Processing_PostPaySlip_Click));
            position++;

            //Reporting
            MenuItem mnuReporting = MenuItem.CreateNew("CALLAREL_Reporting");
            mnuReporting.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "miReporting", CALLAREL.Library.Globals.Mandate.Language);
            // Fixed positions place the five popups in order: Processing, Reporting, Master, Tools
            // and Help.
            mnuReporting.Position = 1;
            mnuReporting.Type = MenuItem.MenuType.mt_POPUP;
            mnuModules.SubMenus.AddMenuItem(mnuReporting);
            mnuReporting.AddHandler_Click(new MenuEventHandler(CALLAREL_Reporting_Click));
            position = 0;

            MenuItem mnuReportingPostedPaySlips = MenuItem.CreateNew("CALLAREL_Reporting_PostedPaySlips");
            mnuReportingPostedPaySlips.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "tspmiReportingPayslips", CALLAREL.Library.Globals.Mandate.Language);
            mnuReportingPostedPaySlips.Position = position;
            mnuReportingPostedPaySlips.AddHandler_Click(new MenuEventHandler(CALLAREL_Reporting_PostedPaySlips_Click));
            mnuReporting.SubMenus.AddMenuItem(mnuReportingPostedPaySlips);
            position++;

            MenuItem mnuReportingYearlyReporting = MenuItem.CreateNew("CALLAREL_Reporting_YearlyReporting");
            mnuReportingYearlyReporting.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "tspmiReportingYearlyReporting", CALLAREL.Library.Globals.Mandate.Language);
            mnuReportingYearlyReporting.Position = position;
            mnuReportingYearlyReporting.AddHandler_Click(new MenuEventHandler(CALLAREL_Reporting_YearlyReporing_Click));
            mnuReporting.SubMenus.AddMenuItem(mnuReportingYearlyReporting);
            position++;

            MenuItem mnuReportingStatsticis = MenuItem.CreateNew("CALLAREL_Reporting_Statistics");
            mnuReportingStatsticis.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "tspmiReportingStatistics", CALLAREL.Library.Globals.Mandate.Language);
            mnuReportingStatsticis.Position = position;
            mnuReportingStatsticis.AddHandler_Click(new MenuEventHandler(CALLAREL_Reporting_Statistics_Click));
            mnuReporting.SubMenus.AddMenuItem(mnuReportingStatsticis);
            position++;

            //Master
            MenuItem mnuMaster = MenuItem.CreateNew("CALLAREL_Master");
            mnuMaster.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "miMaster", CALLAREL.Library.Globals.Mandate.Language);
            mnuMaster.Position = 2;
            mnuMaster.Type = MenuItem.MenuType.mt_POPUP;
            mnuModules.SubMenus.AddMenuItem(mnuMaster);
            mnuMaster.AddHandler_Click(new MenuEventHandler(CALLAREL_Master_Click));
            position = 0;

            MenuItem mnuMasterWageType = MenuItem.CreateNew("CALLAREL_Master_WageTypes");
            mnuMasterWageType.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "tspmiMasterWageTypes", CALLAREL.Library.Globals.Mandate.Language);
            mnuMasterWageType.Position = position;
            mnuMasterWageType.AddHandler_Click(new MenuEventHandler(CALLAREL_Master_WageTypes_Click));
            mnuMaster.SubMenus.AddMenuItem(mnuMasterWageType);
            position++;

            MenuItem mnuMasterEmployees = MenuItem.CreateNew("CALLAREL_Master_Employees");
            mnuMasterEmployees.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "tspmiMasterEmployees", CALLAREL.Library.Globals.Mandate.Language);
            mnuMasterEmployees.Position = position;
            mnuMasterEmployees.AddHandler_Click(new MenuEventHandler(CALLAREL_Master_Employees_Click));
            mnuMaster.SubMenus.AddMenuItem(mnuMasterEmployees);
            position++;

            MenuItem mnuMasterContributions = MenuItem.CreateNew("CALLAREL_Master_Contributions");
            mnuMasterContributions.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "tspmiMasterContributions", CALLAREL.Library.Globals.Mandate.Language);
            mnuMasterContributions.Position = position;
            mnuMasterContributions.AddHandler_Click(new MenuEventHandler(CALLAREL_Master_Contributions_Click));
            mnuMaster.SubMenus.AddMenuItem(mnuMasterContributions);
            position++;

            MenuItem mnuMasterWithHoldTax = MenuItem.CreateNew("CALLAREL_Master_WithHoltTax");
            mnuMasterWithHoldTax.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "tspmiMasterWithholdTax", CALLAREL.Library.Globals.Mandate.Language);
            mnuMasterWithHoldTax.Position = position;
            mnuMasterWithHoldTax.AddHandler_Click(new MenuEventHandler(CALLAREL_Master_WithHoldTax_Click));
            mnuMaster.SubMenus.AddMenuItem(mnuMasterWithHoldTax);
            position++;

            MenuItem mnuMasterAccTable = MenuItem.CreateNew("CALLAREL_Master_AccTable");
            mnuMasterAccTable.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "tspmiAaccountingTable", CALLAREL.Library.Globals.Mandate.Language);
            mnuMasterAccTable.Position = position;
            mnuMasterAccTable.AddHandler_Click(new MenuEventHandler(CALLAREL_Master_AccTable_Click));
            mnuMaster.SubMenus.AddMenuItem(mnuMasterAccTable);
            position++;

            //Tools
            MenuItem mnuTools = MenuItem.CreateNew("CALLAREL_Tools");
            mnuTools.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "miTools", CALLAREL.Library.Globals.Mandate.Language);
            mnuTools.Position = 3;
            // Unlike the other popups, Tools gets no click handler, so opening it does not call
            // AddonBinding.Show.
            mnuTools.Type = MenuItem.MenuType.mt_POPUP;
            mnuModules.SubMenus.AddMenuItem(mnuTools);
            position = 0;

            MenuItem mnuToolsChargeOff = MenuItem.CreateNew("CALLAREL_Tools_ChargeOff");
            mnuToolsChargeOff.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "tspmiToolsChargeoff", CALLAREL.Library.Globals.Mandate.Language);
            mnuToolsChargeOff.Position = position;
            // This Tools entry is wired to the handler named CALLAREL_Master_ChargeOff_Click.
            mnuToolsChargeOff.AddHandler_Click(new MenuEventHandler(CALLAREL_Master_ChargeOff_Click));
            mnuTools.SubMenus.AddMenuItem(mnuToolsChargeOff);
            position++;

            MenuItem mnuToolsYearlyClosing = MenuItem.CreateNew("CALLAREL_Tools_YearlyClosing");
            mnuToolsYearlyClosing.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "tspmiToolsYearlyClosing", CALLAREL.Library.Globals.Mandate.Language);
            mnuToolsYearlyClosing.Position = position;
            mnuToolsYearlyClosing.AddHandler_Click(new MenuEventHandler(CALLAREL_Tools_YearlyClosing_Click));
            mnuTools.SubMenus.AddMenuItem(mnuToolsYearlyClosing);
            position++;

            MenuItem mnuToolsBrirelio = MenuItem.CreateNew("CALLAREL_Tools_Brirelio");
            mnuToolsBrirelio.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "tspmiToolsBrirelio", CALLAREL.Library.Globals.Mandate.Language);
            mnuToolsBrirelio.Position = position;
            mnuToolsBrirelio.AddHandler_Click(new MenuEventHandler(CALLAREL_Tools_Brirelio_Click));
            mnuTools.SubMenus.AddMenuItem(mnuToolsBrirelio);
            position++;

            MenuItem mnuToolsSettings = MenuItem.CreateNew("CALLAREL_Tools_Settings");
            mnuToolsSettings.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "tspmiSettings", CALLAREL.Library.Globals.Mandate.Language);
            mnuToolsSettings.Position = position;
            mnuToolsSettings.AddHandler_Click(new MenuEventHandler(CALLAREL_Tools_Settings_Click));
            mnuTools.SubMenus.AddMenuItem(mnuToolsSettings);
            position++;

            MenuItem mnuToolsAdministration = MenuItem.CreateNew("CALLAREL_Tools_Administration");
            mnuToolsAdministration.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "tspmiToolAdministration", CALLAREL.Library.Globals.Mandate.Language);
            mnuToolsAdministration.Position = position;
            mnuToolsAdministration.AddHandler_Click(new MenuEventHandler(CALLAREL_Tools_Administration_Click));
            mnuTools.SubMenus.AddMenuItem(mnuToolsAdministration);
            position++;

            MenuItem mnuToolsRestoreData = MenuItem.CreateNew("CALLAREL_Tools_RestoreData");
            mnuToolsRestoreData.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "tspmiToolsRestoreData", CALLAREL.Library.Globals.Mandate.Language);
            mnuToolsRestoreData.Position = position;
            mnuToolsRestoreData.AddHandler_Click(new MenuEventHandler(CALLAREL_Tools_RestoreData_Click));
            mnuTools.SubMenus.AddMenuItem(mnuToolsRestoreData);
            position++;

            MenuItem mnuToolsRestoreDemoData = MenuItem.CreateNew("CALLAREL_Tools_RestoreDemoData");
            mnuToolsRestoreDemoData.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "tspmiRestoreDemoData", CALLAREL.Library.Globals.Mandate.Language);
            mnuToolsRestoreDemoData.Position = position;
            mnuToolsRestoreDemoData.AddHandler_Click(new MenuEventHandler(CALLAREL_Tools_RestoreDemoData_Click));
            mnuTools.SubMenus.AddMenuItem(mnuToolsRestoreDemoData);
            position++;

            MenuItem mnuTools2014TaxJava = MenuItem.CreateNew("CALLAREL_Tools_CheckWithhold2014TISalaryAddon");
            mnuTools2014TaxJava.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "tspmiToolsCheckWithhold2014TI", CALLAREL.Library.Globals.Mandate.Language);
            mnuTools2014TaxJava.Position = position;
            mnuTools2014TaxJava.AddHandler_Click(new MenuEventHandler(CALLAREL_Tools_CheckWithhold2014TISalaryAddon_Click));
            // The item is created and wired for every language, but added only when the mandate
            // language is exactly "IT". The position still advances either way.
            if (CALLAREL.Library.Globals.Mandate.Language == "IT") mnuTools.SubMenus.AddMenuItem(mnuTools2014TaxJava);
            position++;

            //Help
            MenuItem mnuHelp = MenuItem.CreateNew("CALLAREL_Help");
            mnuHelp.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "miHelp", CALLAREL.Library.Globals.Mandate.Language);
            // Help is the last popup, at position 4.
            mnuHelp.Position = 4;
            mnuHelp.Type = MenuItem.MenuType.mt_POPUP;
            mnuModules.SubMenus.AddMenuItem(mnuHelp);
            position = 0;

            MenuItem mnuHelpCaseStudy = MenuItem.CreateNew("CALLAREL_Help_CaseStudy");
            mnuHelpCaseStudy.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "tspmiHelpCaseStudy", CALLAREL.Library.Globals.Mandate.Language);
            mnuHelpCaseStudy.Position = position;
            mnuHelpCaseStudy.AddHandler_Click(new MenuEventHandler(CALLAREL_Help_CaseStudy_Click));
            mnuHelp.SubMenus.AddMenuItem(mnuHelpCaseStudy);
            position++;

            MenuItem mnuHelpManual = MenuItem.CreateNew("CALLAREL_Help_Manual");
            mnuHelpManual.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "tspmiHelpManual", CALLAREL.Library.Globals.Mandate.Language);
            mnuHelpManual.Position = position;
            mnuHelpManual.AddHandler_Click(new MenuEventHandler(CALLAREL_Help_Manual_Click));
            mnuHelp.SubMenus.AddMenuItem(mnuHelpManual);
            position++;

            MenuItem mnuHelpAbout = MenuItem.CreateNew("CALLAREL_Help_About");
            mnuHelpAbout.Value = CALLAREL.Library.Globals.Translator.searchTranslation(
                "ShellWindowSalary.mmSalaryMainMenu", "tspmiHelpAbout", CALLAREL.Library.Globals.Mandate.Language);
            mnuHelpAbout.Position = position;
            mnuHelpAbout.AddHandler_Click(new MenuEventHandler(CALLAREL_Help_About_Click));
            mnuHelp.SubMenus.AddMenuItem(mnuHelpAbout);
            position++;

            // Load is called once, after the whole tree has been added under the parent menu.
            mnuModules.Load();
        }

        public void LanguageChanged()
        {
        }

        public string ModuleGuid
        {
            get { return _ModuleGuid; }
        }

        public string ModuleInfoLink
        {
            get { return "http://www.payroll-vendor.example"; }
        }

        public string ModuleName
        {
            get { return strModuleName; }
        }

        public string ModuleVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        public void Terminate()
        {
            // AddonBinding is null when Run never ran or failed before creating it.
            if (AddonBinding != null)
                AddonBinding.Terminate();
            // Menus are removed even when the binding was never created.
            RemoveMenus();
        }

        private void RemoveMenus()
        {
            // Each popup is removed only if it exists, so calling this when the menus were never
            // built does nothing.
            MenuItem mnuModules = MenuItem.GetFromUID("43544");

            if (mnuModules.SubMenus.Exists("CALLAREL_Processing"))
                mnuModules.SubMenus.Remove("CALLAREL_Processing");

            if (mnuModules.SubMenus.Exists("CALLAREL_Master"))
                mnuModules.SubMenus.Remove("CALLAREL_Master");

            if (mnuModules.SubMenus.Exists("CALLAREL_Tools"))
                mnuModules.SubMenus.Remove("CALLAREL_Tools");


            if (mnuModules.SubMenus.Exists("CALLAREL_Reporting"))
                mnuModules.SubMenus.Remove("CALLAREL_Reporting");


            if (mnuModules.SubMenus.Exists("CALLAREL_Help"))
                mnuModules.SubMenus.Remove("CALLAREL_Help");

        }
        #endregion

        #region Application events

        private void Application_MenuEvent(ref SAPbouiCOM.MenuEvent pVal, ref bool BubbleEvent)
        {
        }

        private void Application_ItemEvent(string FormUID, ref SAPbouiCOM.ItemEvent pVal, ref bool BubbleEvent)
        {
            // Only events of form type 60100 are handled, and only before the client's own action;
            // unload events are excluded.
            if (pVal.FormType == 60100 && pVal.Before_Action && pVal.EventType != SAPbouiCOM.BoEventTypes.et_FORM_UNLOAD)
            {
                try
                {
                    // The form is looked up for every matching event, not only for loads.
                    Form oForm = Form.GetFormFromUID(pVal.FormUID);
                    if (pVal.EventType == SAPbouiCOM.BoEventTypes.et_FORM_LOAD && pVal.Before_Action)
                    {
                        // Handlers are attached once per form, when it loads. They cover every
                        // form mode and every form data type.
                        oForm.AddHandler_Unload(ModeComponent.FormModes.All, new FormUnloadEventHandler(B1_Employees_Unload));
                        oForm.AddHandler_FormData(Form.FormDataType.All, new FormDataEventHandler(B1_Employees_BeforeFormData), new FormDataEventHandler(B1_Employees_AfterFormData));
                    }
                }
                catch { }
            }
        }

        #endregion

        #region Event handler

        private void B1_Employees_Unload(SwissAddonFramework.UI.EventHandling.ItemEvents.FormUnload ev)
        {
        }

        private void B1_Employees_AfterFormData(SwissAddonFramework.UI.EventHandling.ItemEvents.FormData ev)
        {
            switch (ev.FormDataEventType)
            {
                case Form.FormDataType.FormDataAdd:
                    break;
                case Form.FormDataType.FormDataUpdate:
                    break;
                case Form.FormDataType.FormDataDelete:
                    break;
                case Form.FormDataType.FormDataLoad:
                    break;
            }
        }

        private void B1_Employees_BeforeFormData(SwissAddonFramework.UI.EventHandling.ItemEvents.FormData ev)
        {
            switch (ev.FormDataEventType)
            {
                case Form.FormDataType.FormDataAdd:
                    break;
                case Form.FormDataType.FormDataUpdate:
                    break;
                case Form.FormDataType.FormDataDelete:
                    break;
                case Form.FormDataType.FormDataLoad:
                    break;
            }
        }

        #region Add-On Menue

        private void CALLAREL_Processing_Click(MenuClick ev)
        {
            // The Processing, Master and Reporting popups all call the same Show method.
            AddonBinding.Show();
        }

        private void CALLAREL_Processing_ActivatePeriod_Click(MenuClick ev)
        {
            AddonBinding.ActivatePeriod();
        }

        private void CALLAREL_Master_Click(MenuClick ev)
        {
            AddonBinding.Show();
        }

        private void CALLAREL_Processing_VariableData_Click(MenuClick ev)
        {
            // Variable data, printing, payment orders and posting all require the mandate to be in
            // its actual period. Otherwise the user is told the period and sent to activate one.
            if (CALLAREL.Library.Globals.Mandate.ActualPeriod)
            {
                AddonBinding.VariableData();
            }
            else
            {
                ShowNotInActualPeriod();
            }
        }

        private void CALLAREL_Processing_PrintPaySlip_Click(MenuClick ev)
        {
            if (CALLAREL.Library.Globals.Mandate.ActualPeriod)
            {
                AddonBinding.PrintPaySlips();
            }
            else
            {
                ShowNotInActualPeriod();
            }
        }

        private void CALLAREL_Tools_BackupData_Click(MenuClick ev)
        {
            AddonBinding.ToolsBackupData();
        }

        private void CALLAREL_Processing_PaymentOrder_Click(MenuClick ev)
        {
            if (CALLAREL.Library.Globals.Mandate.ActualPeriod)
            {
                AddonBinding.PaymentOrder();
            }
            else
            {
                ShowNotInActualPeriod();
            }
        }

        private void CALLAREL_Processing_PostPaySlip_Click(MenuClick ev)
        {
            if (CALLAREL.Library.Globals.Mandate.ActualPeriod)
            {
                AddonBinding.PostPaySlip();
            }
            else
            {
                ShowNotInActualPeriod();
            }
        }

        private void CALLAREL_Master_Employees_Click(MenuClick ev)
        {
            AddonBinding.MasterEmployees();
        }

        private void CALLAREL_Master_WageTypes_Click(MenuClick ev)
        {
            AddonBinding.MasterWageTypes();
        }

        private void CALLAREL_Master_Contributions_Click(MenuClick ev)
        {
            AddonBinding.MasterContributions();
        }

        private void CALLAREL_Master_WithHoldTax_Click(MenuClick ev)
        {
            AddonBinding.WithHoldTax();
        }

        private void CALLAREL_Master_AccTable_Click(MenuClick ev)
        {
            AddonBinding.MasterAccountingTable();
        }

        private void CALLAREL_Master_ChargeOff_Click(MenuClick ev)
        {
            AddonBinding.ToolsChargeOff();
        }

        private void CALLAREL_Tools_YearlyClosing_Click(MenuClick ev)
        {
            AddonBinding.ToolsYearlyClosing();
        }

        private void CALLAREL_Tools_Brirelio_Click(MenuClick ev)
        {
            AddonBinding.ToolsBrirelio();
        }

        private void CALLAREL_Tools_Settings_Click(MenuClick ev)
        {
            AddonBinding.ToolsSettings();
        }

        private void CALLAREL_Reporting_Click(MenuClick ev)
        {
            AddonBinding.Show();
        }

        private void CALLAREL_Reporting_PostedPaySlips_Click(MenuClick ev)
        {
            AddonBinding.ReportingPostedPaySlips();
        }

        private void CALLAREL_Reporting_YearlyReporing_Click(MenuClick ev)
        {
            AddonBinding.ReportingYearlyReports();
        }

        private void CALLAREL_Reporting_Statistics_Click(MenuClick ev)
        {
            AddonBinding.ReportingStatistics();
        }

        private void CALLAREL_Tools_Administration_Click(MenuClick ev)
        {
            AddonBinding.ToolsAdministration();
        }

        private void CALLAREL_Tools_RestoreData_Click(MenuClick ev)
        {
            AddonBinding.ToolsRestoreData();
        }

        private void CALLAREL_Tools_RestoreDemoData_Click(MenuClick ev)
        {
            AddonBinding.ToolsRestoreDemoData();
        }

        private void CALLAREL_Tools_CheckWithhold2014TISalaryAddon_Click(MenuClick ev)
        {
            // This check runs only when the mandate's start date falls in 2014. Other years get a
            // message and the period activation dialog.
            if (CALLAREL.Library.Globals.Mandate.StartDate.Year == 2014)
                AddonBinding.ToolsCheckWithhold2014TI();
            else ShowNotInPeriod2014();
        }

        private void CALLAREL_Help_CaseStudy_Click(MenuClick ev)
        {
            AddonBinding.HelpCaseStudy();
        }

        private void CALLAREL_Help_Manual_Click(MenuClick ev)
        {
            AddonBinding.HelpManual();
        }

        private void CALLAREL_Help_About_Click(MenuClick ev)
        {
            AddonBinding.HelpAbout();
        }

        private void ShowNotInActualPeriod()
        {
            // The message is the translated text followed by the mandate's start and end dates in
            // short date format, then the period activation dialog opens.
            string strMessage = CALLAREL.Library.Globals.Translator.TranslateMessage(GetType().FullName, "NotInActualPeriod", CALLAREL.Library.Globals.Mandate.Language);
            strMessage = strMessage + " " + CALLAREL.Library.Globals.Mandate.StartDate.ToShortDateString() + " - " + CALLAREL.Library.Globals.Mandate.EndDate.ToShortDateString();
            MessageBox.Show(strMessage, "");
            AddonBinding.ActivatePeriod();
        }

        private void ShowNotInPeriod2014()
        {
            // Built the same way as the actual-period message but with its own translation key. It
            // also ends by opening period activation.
            string strMessage = CALLAREL.Library.Globals.Translator.TranslateMessage(GetType().FullName, "NotInPeriod2014", CALLAREL.Library.Globals.Mandate.Language);
            strMessage = strMessage + " " + CALLAREL.Library.Globals.Mandate.StartDate.ToShortDateString() + " - " + CALLAREL.Library.Globals.Mandate.EndDate.ToShortDateString();
            MessageBox.Show(strMessage, "");
            AddonBinding.ActivatePeriod();
        }

        #endregion

        #region xml config
        /// <summary>
        /// Keeps the AppData copy of CALLARELConfig.xml current, then always loads from AppData.
        /// With no AppData file, the one beside the DLL is moved there, or a default is created. A
        /// file beside the DLL that is newer overwrites the AppData copy. An older one still
        /// replaces it when its ForceCopyToAppData is set.
        /// </summary>
        private void SetConfigFile()
        {
            // Step one: when AppData has no config file, the file beside the DLL is moved there.
            // If that file is also missing, a default one is written.
            if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\"
                + CALLAREL.Library.Globals.AppDataOwner.ToString() + @"\CALLARELConfig.xml"))
            {
                if (!File.Exists(dllPath + @"\CALLARELConfig.xml"))
                {
                    CreateConfigFile();
                }
                else
                {
                    // Moving the file removes it from beside the DLL, so the comparison step below
                    // is skipped on this start.
                    try { File.Move(dllPath + @"\CALLARELConfig.xml", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\"
                + CALLAREL.Library.Globals.AppDataOwner.ToString() + @"\CALLARELConfig.xml"); }
                    catch
                    {
                        // A failed move is only reported as a debug message. The final open below
                        // then fails if AppData still has no file.
                        CALLARELMessageBox.ShowDebug("20121215c - Catch Move XML: " + dllPath + @"\CALLARELConfig.xml / " + Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\"
                + CALLAREL.Library.Globals.AppDataOwner.ToString() + @"\CALLARELConfig.xml");
                    }
                }
            }

            // Step two runs only when a file remains beside the DLL, for example one that was
            // placed there again after an earlier move.
            if (File.Exists(dllPath + @"\CALLARELConfig.xml"))
            {
                try
                {
                    DateTime oldDate = File.GetLastWriteTime(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\"
                + CALLAREL.Library.Globals.AppDataOwner.ToString() + @"\CALLARELConfig.xml");

                    // Write times decide the winner. If the DLL-side file was written at 10:05 and
                    // the AppData copy at 09:00, the DLL-side file replaces it; if it was written
                    // at 08:00, it is only read for its force flag.
                    if (File.GetLastWriteTime(dllPath + @"\CALLARELConfig.xml") > oldDate)
                    {
                        // The delete comes first because File.Copy without the overwrite flag
                        // throws when the target already exists.
                        File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\"
                + CALLAREL.Library.Globals.AppDataOwner.ToString() + @"\CALLARELConfig.xml");
                        File.Copy(dllPath + @"\CALLARELConfig.xml", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\"
                + CALLAREL.Library.Globals.AppDataOwner.ToString() + @"\CALLARELConfig.xml");
                    }
                    else
                    {
                        // The older DLL-side file is deserialized only to read ForceCopyToAppData.
                        // The Globals.Config set here is replaced by the final load from AppData.
                        FileStream fileStreamOld = new FileStream(dllPath + @"\CALLARELConfig.xml", FileMode.Open);

                        XmlSerializer xmlSerializerOld = new XmlSerializer(typeof(CALLAREL.Library.Config.CALLARELConfig));

                        CALLAREL.Library.Globals.Config = (CALLAREL.Library.Config.CALLARELConfig)xmlSerializerOld.Deserialize(fileStreamOld);

                        // The stream is closed before the copy, which releases this file handle on
                        // the source file.
                        fileStreamOld.Close();

                        if (CALLAREL.Library.Globals.Config.ForceCopyToAppData)
                        {
                            try
                            {
                                File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\"
                + CALLAREL.Library.Globals.AppDataOwner.ToString() + @"\CALLARELConfig.xml");
                                File.Copy(dllPath + @"\CALLARELConfig.xml", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\"
                + CALLAREL.Library.Globals.AppDataOwner.ToString() + @"\CALLARELConfig.xml");
                            }
                            catch
                            {
                                CALLARELMessageBox.ShowDebug("20121216a - Catch Copy XML: " + dllPath + @"\CALLARELConfig.xml / " + Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\"
                + CALLAREL.Library.Globals.AppDataOwner.ToString() + @"\CALLARELConfig.xml");
                            }
                        }
                    }
                }
                catch
                {
                    // Any failure in the comparison or copy is only reported as a debug message,
                    // and the existing AppData file is still loaded below.
                    CALLARELMessageBox.ShowDebug(@"20121215d - Catch Copy newer XML: " + dllPath + @"\CALLARELConfig.xml / " + Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\"
                + CALLAREL.Library.Globals.AppDataOwner.ToString() + @"\CALLARELConfig.xml");
                }

            }

            // The config is always loaded from AppData last. A missing or malformed file throws
            // out of SetConfigFile and therefore out of PreInstall.
            FileStream fileStream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\"
                + CALLAREL.Library.Globals.AppDataOwner.ToString() + @"\CALLARELConfig.xml",
                FileMode.Open);

            XmlSerializer xmlSerializer = new XmlSerializer(typeof(CALLAREL.Library.Config.CALLARELConfig));

            CALLAREL.Library.Globals.Config = (CALLAREL.Library.Config.CALLARELConfig)xmlSerializer.Deserialize(fileStream);

            fileStream.Close();
        }

        /// <summary>
        /// Writes a default CALLARELConfig to AppData and sets it as Globals.Config. SetConfigFile
        /// then reads the same file back.
        /// </summary>
        private void CreateConfigFile()
        {
            // A new CALLARELConfig holds only the defaults its constructor sets.
            CALLAREL.Library.Globals.Config = new CALLAREL.Library.Config.CALLARELConfig();

            // FileMode.Create replaces any existing file. The AppData folder must already exist;
            // PreInstall creates it before calling SetConfigFile.
            FileStream fileStream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\"
                + CALLAREL.Library.Globals.AppDataOwner.ToString() + @"\CALLARELConfig.xml",
                FileMode.Create);

            XmlSerializer xmlSerializer = new XmlSerializer(typeof(CALLAREL.Library.Config.CALLARELConfig));

            xmlSerializer.Serialize(fileStream, CALLAREL.Library.Globals.Config);

            fileStream.Close();
        }
        #endregion
        #endregion
    }
}
