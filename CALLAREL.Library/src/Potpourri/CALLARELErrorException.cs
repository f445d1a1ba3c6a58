using System;

namespace CALLAREL.Library.Potpourri
{
    /// <summary>
    /// An error whose message is already translated for the user; the screens show it as an error.
    /// </summary>
    public class CALLARELErrorException : Exception
    {
        public CALLARELErrorException(string pErrorMessage) : base(pErrorMessage) { }
        public CALLARELErrorException(string pErrorMessage, Exception pException) : base(pErrorMessage, pException) { }
    }
}
