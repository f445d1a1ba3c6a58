/*
 * Declares one static integer-to-integer lookup table for this partial class.
 */
using System.Collections.Generic;

namespace SysaVel.Framework.Drawing.QRBarCode
{
    internal partial class ShiftJISToUnicode
    {
        /// <summary>
        /// Shared by all instances and null until something assigns it.
        /// </summary>
        private static Dictionary<int, int> JIStoUnicode;
    }
}
