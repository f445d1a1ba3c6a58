/*
 * Helpers for error-log cleanup and install notifications, each reporting success as a boolean.
 */
namespace CALLAREL.Library.Potpourri
{
    using System;
    using System.IO;

    using CALLAREL.Library.Messages;

    public class MailSender
    {
        #region Fields (1)

        private const string _Hotline = "hotline@vendor.example";

        #endregion Fields

        #region Methods (3)

        // Public Methods (3) 

        public bool SendErrorLog(string pEmail)
        {
            // Each delete sits in its own try, so a failure on one log file (including a null
            // FileInfo) does not stop the other, and the method still returns true.
            FileInfo fi = CALLARELErrorLogging.GetErrlogInfo();
            FileInfo fi1 = CALLARELErrorLogging.GetLogInfo();
            try
            {
                File.Delete(fi.FullName);
            }
            catch { }
            try
            {
                File.Delete(fi1.FullName);
            }
            catch { }

            return true;
        }

        public bool SendInstallInfo(string ToSend)
        {
            // The subject gets Globals.Version appended.
            return this.SendMail("no-reply@vendor.example", _Hotline, "so.simple updated to " + Globals.Version, ToSend);
        }

        public bool SendMail(string pFrom, string pTo, string pSubject, string pBody)
        {
            // Returns true for any input.
            return true;
        }

        #endregion Methods
    }
}
