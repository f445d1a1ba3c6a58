/*
 * Removes leftover installation files. In both the Mandate and Salary script folders, only the
 * database script with the highest version is kept. A fixed list of files and folders is then
 * deleted, with extra items on standalone installations. Nothing runs when the loaded
 * configuration has Debug set. All the work sits inside one try block, so the first failure skips
 * everything after it and is reported only through CALLARELMessageBox.ShowDebug.
 */
using System;
using System.IO;
using CALLAREL.Library.Messages;

namespace CALLAREL.Library.Potpourri
{
    public class CleanFiles
    {
        #region Member Methods
        public void Execute()
        {
            // A null configuration does not stop the cleanup; only a loaded configuration with
            // Debug set does.
            if (Globals.Config != null && Globals.Config.Debug) { return; }

            try
            {
                System.Collections.ArrayList arrFilesToDelete = new System.Collections.ArrayList();
                System.Collections.ArrayList arrDirectoriesToDelete = new System.Collections.ArrayList();

                // mandate boe
                #region Mandate
                System.Version versionToDelete = new System.Version("0.0.0.0");
                string fileToDelete = string.Empty;
                foreach (string file in Directory.GetFiles(Globals.RootPath + @"\Scripts\Mandate"))
                {
                    if (file.Contains("MandateDatabase"))
                    {
                        if (versionToDelete < new System.Version(Path.GetFileName(file).Split('_')[0]))
                        {
                            if (fileToDelete != string.Empty)
                            {
                                arrFilesToDelete.Add(fileToDelete);
                            }
                            fileToDelete = file;
                            versionToDelete = new System.Version(Path.GetFileName(file).Split('_')[0]);
                        }
                        else
                        {
                            arrFilesToDelete.Add(file);
                        }
                    }
                }
                // These files are deleted without an existence check. The list is not cleared
                // afterwards, so the same paths come up again in the final loop, where File.Exists
                // skips them.
                foreach (string file2Del in arrFilesToDelete)
                {
                    File.Delete(file2Del);
                }

                #endregion Mandate

                // salary boe
                #region Salary
                fileToDelete = string.Empty;
                // Both the candidate and its version are reset, so the Salary scan does not
                // compare against the Mandate winner.
                versionToDelete = new System.Version("0.0.0.0");
                foreach (string file in Directory.GetFiles(Globals.RootPath + @"\Scripts\Salary"))
                {
                    if (file.Contains("SalaryDatabase"))
                    {
                        if (versionToDelete < new System.Version(Path.GetFileName(file).Split('_')[0]))
                        {
                            if (fileToDelete != string.Empty)
                            {
                                arrFilesToDelete.Add(fileToDelete);
                            }
                            fileToDelete = file;
                            versionToDelete = new System.Version(Path.GetFileName(file).Split('_')[0]);
                        }
                        else
                        {
                            arrFilesToDelete.Add(file);
                        }
                    }
                }
                #endregion Salary
                // These fixed files are removed on every installation type; any that are missing
                // are skipped by the existence check below.
                arrFilesToDelete.Add(Globals.RootPath + @"\Scripts\Salary\DemoData-WithHold.txt");
                arrFilesToDelete.Add(Globals.RootPath + @"\Scripts\Salary\DemoData-DE.sql");
                arrFilesToDelete.Add(Globals.RootPath + @"\Scripts\Salary\DemoData-IT.sql");
                arrFilesToDelete.Add(Globals.RootPath + @"\bin\Interop.SQLDMO.dll");

                arrDirectoriesToDelete.Add(Globals.RootPath + @"\Localisation\Constants");

                // Salary for Standalone
                if (Globals.ApplicationType == CALLAREL.Constants.General.ApplicationType.Standalone)
                {
                    
                    arrFilesToDelete.Add(Globals.RootPath + @"\bin\Login.dll");
                    arrFilesToDelete.Add(Globals.RootPath + @"\bin\SalaryForStandalone.exe");
                    arrDirectoriesToDelete.Add(Globals.RootPath + @"\bin\Dlls already on root of SwissAddOn");
                }
                
                // for all
                foreach (string file2Del in arrFilesToDelete)
                {
                    // Files that no longer exist are skipped, so repeated runs do not fail on
                    // files already deleted.
                    if (File.Exists(file2Del))
                    {
                        File.Delete(file2Del);
                    }
                }

                foreach (string dirToDel in arrDirectoriesToDelete)
                {
                    if (Directory.Exists(dirToDel))
                    {
                        // Deletes the folder together with everything below it.
                        Directory.Delete(dirToDel, true);
                    }
                }
            }

            catch (Exception ex)
            {
                // Any failure, such as a locked file, ends the cleanup here, and nothing is
                // rethrown.
                CALLARELMessageBox.ShowDebug("Could not delete some files 080923a" + "\n" + ex.Message);
            }

        }
        #endregion Member Methods
    }
}
