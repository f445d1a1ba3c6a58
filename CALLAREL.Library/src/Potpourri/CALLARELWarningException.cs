using System;

namespace CALLAREL.Library.Potpourri
{
    /// <summary>
    /// A problem whose message is already translated for the user; the screens show it as a warning.
    /// </summary>
    public class CALLARELWarningException : Exception
    {
        public CALLARELWarningException(string pWarningMessage) : base(pWarningMessage) { }
        public CALLARELWarningException(string pWarningMessage, Exception pException) : base(pWarningMessage, pException) { }
    }
}
