/*
 * Appends diagnostic records to two text files in a Log subfolder under the roaming application
 * data folder, named after Globals.AppDataOwner: errlog.txt for exceptions and Log.txt for
 * free-form messages. WriteToErrorLog reads context from Globals, reads the last line of
 * errlog.txt to continue a running count, then appends one block that ends with that count. Every
 * fourth block, it shows a dialog offering to send the log. WriteToLog appends one timestamped
 * line, and the two Get methods only build FileInfo objects for the same paths.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace CALLAREL.Library.Messages
{
    public static class CALLARELErrorLogging
    {
        /// <summary>
        /// Continuously write errors to a file...
        /// </summary>
        /// <param name="pEx">The exception/error that was thrown</param>
        public static void WriteToErrorLog(Exception pEx)
        {
            Exception tmpException = pEx;
            string sMandateNr = string.Empty;
            string sUserName = string.Empty;
            string sMandateConnectionString = string.Empty;
            string sSalaryConnectionString = string.Empty;
            string sLang = "EN";
            FileStream LogFileStream;
            string strLine;
            int iQuantity = 0;

            #region Fetching and preparing for logging
            // The configured language is used only when it is non-blank; otherwise "EN" stays, and
            // a loaded mandate below overrides either.
            if (Globals.Config != null && Globals.Config.LastUsedLanguage.Trim() != string.Empty)
                sLang = Globals.Config.LastUsedLanguage;

            // Any failure while reading the mandate, such as a missing user, is swallowed so
            // logging still goes on; fields read before the failure keep their values and the rest
            // stay empty.
            try
            {
                if (Globals.Mandate != null)
                {
                    sMandateNr = Globals.Mandate.MandateID;
                    sUserName = Globals.Mandate.User.FullName;
                    sMandateConnectionString = Globals.Mandate.MandateConnectionString;
                    sSalaryConnectionString = Globals.Mandate.SalaryConnectionString;
                    sLang = Globals.Mandate.Language;
                }
            }
            catch
            {
                //Do nada
            }
            #endregion

            #region Create directory structure
            // CreateDirectory also creates any missing parent folder, so the Log folder exists
            // before either stream opens a file in it.
            if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Globals.AppDataOwner.ToString() + "\\Log\\"))
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Globals.AppDataOwner.ToString() + "\\Log\\");
            #endregion

            #region Getting to the end of the file to read last entry and determine the quantity of reported errors.
            // OpenOrCreate creates errlog.txt if it is absent, so on a first run the read below
            // sees an empty file instead of failing.
            LogFileStream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Globals.AppDataOwner.ToString() + "\\Log\\errlog.txt", FileMode.OpenOrCreate, FileAccess.ReadWrite);
            StreamReader tmpErrReader = new StreamReader(LogFileStream);
            // After the loop, strLine holds the file's final line, which is the counter line from
            // the previous call, or null when the file is empty.
            do
            {
                strLine = tmpErrReader.ReadLine();
            } while (strLine != null && !tmpErrReader.EndOfStream);
            tmpErrReader.Close();
            LogFileStream.Close();
            #endregion

            #region Writing the log and appending the iQuantity.
            LogFileStream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Globals.AppDataOwner.ToString() + "\\Log\\errlog.txt", FileMode.Append, FileAccess.Write);
            StreamWriter tmpErrSave = new StreamWriter(LogFileStream);
            tmpErrSave.WriteLine("Title: " + tmpException.GetType().ToString());
            tmpErrSave.WriteLine("Date/Time: " + DateTime.Now.ToString());
            tmpErrSave.WriteLine("Mandate: " + sMandateNr);
            tmpErrSave.WriteLine("User: " + sUserName);
            tmpErrSave.WriteLine("Windows User: " + System.Windows.Forms.SystemInformation.UserName.ToString());
            tmpErrSave.WriteLine("Windows Domain: " + System.Windows.Forms.SystemInformation.UserDomainName.ToString());
            tmpErrSave.WriteLine("Windows Computername: " + System.Windows.Forms.SystemInformation.ComputerName.ToString());
            if (Globals.Version != null)
                tmpErrSave.WriteLine("Globals Version: " + Globals.Version.ToString());
            tmpErrSave.WriteLine("Program Version: " + Globals.VersionExecutable.ToString());

            // Walks the inner exception chain from outermost to innermost, writing one message and
            // stack trace per level, each followed by a row of asterisks.
            while (tmpException != null)
            {
                tmpErrSave.WriteLine("Message: " + tmpException.Message);
                tmpErrSave.WriteLine("StackTrace: " + tmpException.StackTrace);
                tmpException = tmpException.InnerException;
                tmpErrSave.WriteLine("******************************");
            }
            tmpErrSave.WriteLine("===========================================================================================");

            if (strLine == null)
                iQuantity = 1;
            else
            {
                // The prefix "Reported errors:" is 16 characters, so Substring(16) keeps just the
                // number: a last line of "Reported errors:7" gives 8. A last line without that
                // number restarts the count at 1.
                try { iQuantity = int.Parse(strLine.Substring(16)) + 1; }
                catch { iQuantity = 1; }
            }

            tmpErrSave.WriteLine("Reported errors:" + iQuantity.ToString());
            tmpErrSave.Close();
            LogFileStream.Close();
            #endregion

            #region Offer to send the log if this is the 4th time the log has been reported
            try
            {
                 // Fires on counts 4, 8, 12 and so on; a failure in translation or in the dialog
                 // is swallowed because the entry is already written.
                 if (iQuantity % 4 == 0)
                     new MessageBoxAndSend(Globals.Translator.TranslateMessage("CALLAREL.General", "ErrorSending", sLang)).ShowDialog();
            }
            catch
            {
                // Do nada
            }
            #endregion
        }

        /// <summary>
        /// Write a custom string to the log
        /// </summary>
        /// <param name="pString"></param>
        public static void WriteToLog(string pString)
        {
            string logPath = string.Empty;

            try
            {
                logPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Globals.AppDataOwner.ToString() + "\\Log\\";

                if (!Directory.Exists(logPath))
                    Directory.CreateDirectory(logPath);
            }
            catch
            {
                // If building the path itself throws, logPath stays empty and Log.txt below is
                // opened by its bare name, relative to the working directory.
                CALLARELMessageBox.ShowDebug("20121026a - Catch CreateDirectory: " + logPath);
            }

            // Opening with OpenOrCreate and closing at once creates Log.txt if it is missing; the
            // append stream is opened separately below.
            FileStream LogFileStream = new FileStream(logPath + "Log.txt", FileMode.OpenOrCreate, FileAccess.ReadWrite);
            LogFileStream.Close();

            LogFileStream = new FileStream(logPath + "Log.txt", FileMode.Append, FileAccess.Write);
            StreamWriter tmpErrSave = new StreamWriter(LogFileStream);
            tmpErrSave.WriteLine("Date/Time: " + DateTime.Now.ToString() + " Msg: " + pString);
            tmpErrSave.Close();
            LogFileStream.Close();
        }
        /// <summary>
        /// Gets the information abnout the general log file
        /// </summary>
        /// <returns>FileInfo of general log path</returns>
        public static FileInfo GetLogInfo()
        {
            // FileInfo does not need the file to exist; its Exists property stays false until
            // WriteToLog has run.
            return new FileInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Globals.AppDataOwner.ToString() + "\\Log\\Log.txt");
        }

        /// <summary>
        /// Gets the information abnout the errorlog
        /// </summary>
        /// <returns>FileInfo of errorlog path</returns>
        public static FileInfo GetErrlogInfo()
        {
             // Same path that WriteToErrorLog appends to; nothing is read or created here.
             return new FileInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Globals.AppDataOwner.ToString() + "\\Log\\errlog.txt");
        }
    }
}
