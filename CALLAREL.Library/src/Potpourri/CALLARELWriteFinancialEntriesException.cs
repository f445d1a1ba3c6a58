/*
 * Exception raised when writing financial entries fails; it carries only the message given to its
 * constructor.
 */
using System;
using System.Collections.Concurrent;
using CALLAREL.Constants;
using WriteToFinanceLib;

namespace CALLAREL.Library.Potpourri
{
    /// <summary>
    /// Exception to be thrown when writing the financial entries fails
    /// </summary>
    public class CALLARELWriteFinancialEntriesException : Exception
    {
        public CALLARELWriteFinancialEntriesException(string pErrorMessage)
            : base(pErrorMessage) { }
    }
}
