/*
 * PDF417 barcode enumerations: escape characters, text compaction submodes as bit flags, and the
 * public text, byte or numeric mode.
 */
using System;

namespace SysaVel.Framework.Drawing.PDF417BarCode
{
    internal enum EscapeChars
    {
        ALMixedChar = 0,
        ALPunctChar = 1,
        LLChar = 2,
        MLChar = 3,
        PLChar = 4,
        PSChar = 5,
        ASChar = 6,
        NULLChar = 7
    }

    [Flags]
    internal enum TextCompactionMode
    {
        Alpha = 1,
        Lower = 2,
        Mixed = 8,
        Punctuation = 16,
        /// <summary>
        /// Combined members are ORs of the single bits, e.g. 11 = Alpha 1 | Lower 2 | Mixed 8.
        /// </summary>
        AlphaOrLowerOrMixed = 11,
        AlphaOrMixed = 9,
        AlphaOrLower = 3,
        MixedOrPunctuation = 24
    }

    public enum TypeBarCode
    {
        TextMode = 0,
        ByteMode = 1,
        NumericMode = 2
    }
}
