/*
 * Restores the demo mandate's data and records program versions for it. RestoreDemoData runs the
 * scripts through a SalaryDatabase object and stores the executable version. It turns failures
 * into translated messages wrapped in a new exception. CheckDemoLastUsedProgram fills an empty
 * version field on the fixed demo mandate row.
 */
using System;
using System.IO;
using CALLAREL.Data;
using CALLAREL.Data.Mandate;
using CALLAREL.Data.Mandate.MandatesDataSetTableAdapters;
using CALLAREL.Data.Salary;
using CALLAREL.Data.Salary.SalaryDatasetTableAdapters;
using CALLAREL.Library;
using CALLAREL.Library.Messages;
using CALLAREL.Library.Potpourri;
using System.Windows.Forms;

namespace CALLAREL.SalaryLogic.Tools
{
	/// <summary>
	/// This class is used to restore the demo data
	/// </summary>
	public class Restore
	{
        #region Methods
        public void CheckDemoLastUsedProgram()
        {
            MandatesDataSet dsMandates = new MandatesDataSet(Globals.Mandate.MandateConnectionString, Globals.Mandate.User.UserID);
            // FillMandates sits outside the try, so its failures still reach the caller.
            dsMandates.FillMandates();
            try
            {
                // Any exception in this block, including one caused by a missing row or a failed
                // update, is absorbed by the empty catch.
                MandatesDataSet.MandatesRow row = dsMandates.Mandates.FindByMandateID("0999");
                // Only a version that is blank after trimming is replaced; a row that already has
                // a version keeps it.
                if (row.LastProgramVersion.Trim() == string.Empty)
                {
                    row.LastProgramVersion = Globals.VersionExecutable.ToString();
                    dsMandates.taMandate.Update(row);
                }
            }
            catch
            {
                ;
            }
        }
		/// <summary>
		/// This method restores the demo data
		/// </summary>
		public void RestoreDemoData()
		{
            // The wait cursor is reset on both the success path and the catch path.
            Application.UseWaitCursor = true;
			SalaryDatabase boDatabase = new SalaryDatabase(Globals.Mandate.DatabaseConnectionString);
            try
            {
                boDatabase.UpdateDemoData_zi1(Globals.RootPath + "/Scripts/Salary", Globals.Config.MandateDatabase, Globals.Config.LastUsedLanguage);
                boDatabase.SetDemoDataLastProgramVersion(Globals.Config.MandateDatabase, Globals.VersionExecutable.ToString());
                Application.UseWaitCursor = false;
            }
            catch(Exception e)
            {
                Application.UseWaitCursor = false;
                string message = String.Empty;
                // A message of exactly "NotDropped" gets the translated SQL error text and is
                // rethrown without logging and without inner-message details.
                if (e.Message == "NotDropped")
                {
                    message = Globals.Translator.TranslateMessage(this.GetType().ToString(),"SQLException",Globals.Mandate.Language);
                    throw new Exception(message,e);
                }
                else
                {
                    Exception inner = e.InnerException;
                    string innerStr = string.Empty;
                    // Walks the inner-exception chain; for inner messages "a" then "b", innerStr
                    // becomes "\na\nb".
                    while (inner != null)
                    {
                        innerStr = innerStr + "\n" + inner.Message;
                        inner = inner.InnerException;
                    }
                    // The type checks compare exact runtime types, so a subclass such as
                    // DirectoryNotFoundException matches none of them and falls through to the
                    // general message. Only the SQL text and the general text get innerStr
                    // appended.
                    if (e.GetType() == typeof(System.Data.SqlClient.SqlException))
                    {
                        message = Globals.Translator.TranslateMessage(this.GetType().ToString(), "SQLException", Globals.Mandate.Language);
                        message = message + "\n" + innerStr;
                    }
                    if (e.GetType() == typeof(System.IO.FileNotFoundException))
                    {
                        message = Globals.Translator.TranslateMessage(this.GetType().ToString(), "FileNotFoundException", Globals.Mandate.Language);
                    }
                    if (e.GetType() == typeof(System.IO.IOException))
                    {
                        message = Globals.Translator.TranslateMessage(this.GetType().ToString(), "IOException", Globals.Mandate.Language);
                    }
                    // Fallback used when no earlier check set a message.
                    if (message == string.Empty)
                    {
                        message = Globals.Translator.TranslateMessage(this.GetType().ToString(), "Exception", Globals.Mandate.Language);
                        message = message + "\n" + innerStr;
                    }
                    CALLARELErrorLogging.WriteToErrorLog(e);
                    // The original exception is kept as the InnerException of the new one, so
                    // callers see the translated text as Message.
                    throw new Exception(message, e);
                }
            }
		}
        #endregion
    }
}
