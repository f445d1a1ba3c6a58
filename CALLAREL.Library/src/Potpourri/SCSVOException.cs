/*
 * Exception type raised with a message, optionally wrapping the exception that caused it.
 */
using System;

namespace CALLAREL.Library.Potpourri
{
    public class SCSVOException : Exception
    {
        public SCSVOException(string pErrorMessage) : base(pErrorMessage) { }
        /// <summary>
        /// The wrapped exception stays reachable through InnerException.
        /// </summary>
        public SCSVOException(string pErrorMessage, Exception pException) : base(pErrorMessage, pException) { }
    }
}
