/*
 * Static helpers that insert separator characters at fixed positions of identifier strings. None
 * of them checks that the characters are digits.
 */
namespace CALLAREL.Library.Potpourri
{
    /// <summary>
    /// Format helper for Swiss Security number format 
    /// </summary>
    public static class FormatingHelper
    {
        /// <summary>
        /// params: string AHV number
        /// with Format XXX.XX.XXX.XXX
        /// </summary>
        public static string FormatAHVNumber(string AHVnumber)
        {
            string Ret = "";
            int i = 0;

            foreach (char C in AHVnumber)
            {
                Ret += C.ToString();
                i++;
                if (i == 3 || i == 5 || i == 8)
                {
                    Ret += ".";
                }
            }
            return Ret;
        }
        /// <summary>
        /// params: string AHV number
        /// with Format XXX.XXXX.XXXX.XX
        /// </summary>
        public static string FormatSVNumber(string AHVnumber)
        {
            string Ret = "";
            int i = 0;

            foreach (char C in AHVnumber)
            {
                Ret += C.ToString();
                i++;
                // Dots follow the 3rd, 7th and 11th characters, so 13 characters come out in
                // groups of 3, 4, 4 and 2.
                if (i == 3 || i == 7 || i == 11)
                {
                    Ret += ".";
                }
            }
            return Ret;
        }

        /// <summary>
        /// params: string UID number
        /// inserts the separators into the UID number
        /// </summary>
        public static string FormatUIDNumber(string UIDnumber)
        {
            if (UIDnumber.Length < 12)
            {
                return string.Empty;
            }
            try
            {
                // The inserts run from the highest index down, so each index still counts from the
                // original string; the length check above keeps the first insert at 12 in range.
                return UIDnumber.Insert(12, "-").Insert(9, ".").Insert(6, ".").Insert(5, ".").Insert(2, "-");
            }
            catch
            {
                return string.Empty;
            }

        }
    }
}
