/*
 * Static helpers for five-cent rounding, checking the SQL Server date range, formatting
 * social-security and postal account numbers, and validating and building IBANs. Most methods
 * stand alone. The exceptions are chains: CheckPostAccount relies on SetPostAccountForDigital;
 * CheckIBAN and CreateIBANfromBanc both rely on SetIBANforValidation; and CreateIBANfromPost
 * checks with CheckPostAccount before calling CreateIBANfromBanc. Parsing errors are mostly caught
 * and turned into false or an empty string, but CheckSVNumber and SetIBANforValidation can throw,
 * and CreateIBANfromPost throws on purpose.
 */
using System;
using CALLAREL.Data;


namespace CALLAREL.Library.Potpourri
{
    public static class CalculationHelper
    {
        //----------------------------------------------------------------
        public static decimal RoundToSwissCents(decimal Value)
        {
            // Works on the absolute value and puts the sign back at the end, so -12.38 rounds to
            // -12.40 just as 12.38 rounds to 12.40.
            bool ValueIsNegativ = false;
            if (Value < 0)
            {
                Value = -Value;
                ValueIsNegativ = true;
            }
           // First rounds to whole cents. The (int) casts below split the value into whole units,
           // tenths and the remaining cents, and they throw OverflowException when the whole part
           // is outside the int range.
           decimal DecimalPart = Math.Round(Value, 2, MidpointRounding.AwayFromZero);
           decimal FullCent = (decimal)(int)((DecimalPart - (decimal)(int)DecimalPart) * 10);
           FullCent = FullCent / 10;
           decimal MultiplyRest = DecimalPart - (decimal)(int)DecimalPart - FullCent;
           // The remaining cents, 0.00 to 0.09, go to the nearest five: above 0.07 becomes 0.10,
           // below 0.03 becomes 0, and 0.03 to 0.07 becomes 0.05. Example: 12.38 gives whole 12,
           // tenths 0.3 and rest 0.08, so the result is 12.40; 12.32 has rest 0.02, so it gives
           // 12.30.
           if (MultiplyRest > new decimal(7, 0, 0, false, 2))
           {
               MultiplyRest = new decimal(10, 0, 0, false, 2);
           }
           else if (MultiplyRest < new decimal(3, 0, 0, false, 2))
           {
               MultiplyRest = decimal.Zero;
           }
           else
           {
               MultiplyRest = new decimal(5, 0, 0, false, 2);
           }
           if (ValueIsNegativ)
           {
               return -((decimal)(int)DecimalPart + FullCent + MultiplyRest);
           }
           else
           {
               return (decimal)(int)DecimalPart + FullCent + MultiplyRest;
           }
        }

        //----------------------------------------------------------------
        public static bool CheckIfDatesSameMonth(DateTime pToCheck, DateTime pDateA)
        {
            // true == same month
            return (pToCheck.Year == pDateA.Year && pToCheck.Month == pDateA.Month);
        }


        public static bool DateTimeValidating(DateTime pToCheck)
        { // only for SQL-Server ; this isn't expired, hard coded!
            // Each bound is compared at midnight, so any time after midnight on the last allowed
            // day returns false.
            if (pToCheck < new DateTime(1753, 1, 1)) return false;
            if (pToCheck > new DateTime(9999, 12, 31)) return false;
            return true;
        }

        //----------------------------------------------------------------
        public static string SetSVforPaper(string pSVnumber)
        {
            // Any input that already contains a dot is taken as formatted and returned unchanged.
            if (pSVnumber.Contains(".")) return pSVnumber;
            string strSV = "";
            int j = 0;
            foreach (char i in pSVnumber)
            {
                strSV += i.ToString();
                j++;
                // Dots go after the 3rd, 7th and 11th characters: 7561234567897 becomes
                // 756.1234.5678.97.
                if (j == 3 || j == 7 || j == 11)
                {
                    if (i != '.') strSV += '.';
                }
            }
            return strSV;
        }

        //----------------------------------------------------------------
        public static string SetAHVforPaper(string pAHVnumber)
        {
            if (pAHVnumber.Contains(".")) return pAHVnumber;
            string strSV = "";
            int j = 0;
            foreach (char i in pAHVnumber)
            {
                strSV += i.ToString();
                j++;
                // Dots go after the 3rd, 5th and 8th characters: 12345678901 becomes
                // 123.45.678.901.
                if (j == 3 || j == 5 || j == 8)
                {
                    if (i != '.') strSV += '.';
                }
            }
            return strSV;
        }

        //------------------------------------------------------------------
        public static bool CheckSVNumber(string pSVnumber)
        {

            pSVnumber = pSVnumber.Replace(".", string.Empty);
            // Fewer than 13 digits is invalid; longer input is still checked, with every digit
            // except the last one weighted.
            if (pSVnumber.Length < 13) return false;

            int[] arrMultiplicators = new int[] { 1, 3 };
            
            int checkdigit=0;
            for (int i = 0; i < pSVnumber.Length -1 ; i++)
            {
                // Weights alternate 1, 3, 1, 3 from the left over every digit except the last; a
                // non-digit makes int.Parse throw, and that is not caught here.
                checkdigit += int.Parse(pSVnumber[i].ToString()) * arrMultiplicators[i % 2];
            }
            checkdigit = checkdigit % 10;
            if (checkdigit != 0)
            {
                // The check digit is the distance up to the next multiple of ten. For
                // 7561234567897 the weighted sum of the first twelve digits is 123, and 123 % 10 =
                // 3, so the check digit is 10 - 3 = 7. That equals the last digit, so the number
                // is valid.
                checkdigit = 10 - checkdigit;
            }
            return checkdigit == int.Parse(pSVnumber[pSVnumber.Length - 1].ToString());
        }

        //------------------------------------------------------------------
        public static string SetPostAccountForDigital(string pAccount)
        {
             // fill up with 0 for digital (file)
            try
            {
                // The first two characters are kept as typed. The rest, with spaces removed, is
                // parsed and zero-padded to seven digits, so 011239 becomes 010001239. Dashes,
                // letters, or input of fewer than three characters make it fail and return an
                // empty string.
                string PreString = pAccount.Substring(0, 2);
                int NoString = int.Parse(pAccount.Replace(" ", "").Substring(2));
                return PreString + NoString.ToString("0000000");
            }
            catch
            {
                return string.Empty;
            }
        }

        //------------------------------------------------------------------
        public static bool CheckPostAccount(string pAccount)
        {
            //hard coded, Post-Algorithm
            string[] strCheckTable = new string[10];
            strCheckTable[0] = "09468271350";
            strCheckTable[1] = "94682713509";
            strCheckTable[2] = "46827135098";
            strCheckTable[3] = "68271350947";
            strCheckTable[4] = "82713509466";
            strCheckTable[5] = "27135094685";
            strCheckTable[6] = "71350946824";
            strCheckTable[7] = "13509468273";
            strCheckTable[8] = "35094682712";
            strCheckTable[9] = "50946827131";

            try
            {
                // Works only on the padded digital form; if that is empty, the Substring below
                // throws and the method returns false.
                string FileString = SetPostAccountForDigital(pAccount);
             
                // check only for digital format
                string Account = FileString.Substring(0, FileString.Length - 1).Trim();
                int checkSum = int.Parse(FileString.Substring(FileString.Length - 1, 1));

                char CheckChar;
                 int startCheckNumber = 0;

                // Each digit picks a column in the table row chosen by the previous step, and that
                // cell names the next row; the walk starts in row 0.
                for (int i = 0; i < Account.Length ; i++)
                {
                    CheckChar = strCheckTable[startCheckNumber][int.Parse(Account[i].ToString())];
                    startCheckNumber = int.Parse(CheckChar.ToString());
                }
                
                // The last character of the final row is the expected check digit, and it is
                // compared with the account's own last digit.
                CheckChar = strCheckTable[startCheckNumber][strCheckTable[startCheckNumber].Length - 1];

                return checkSum == int.Parse(CheckChar.ToString());
            }
            catch (Exception)
            { return false; }
        }

        //------------------------------------------------------------------
        public static string SetPostAccountForPaper(string pAccount)
        {
            //  make 01-123-9 to 01 - 123 - 9
            try
            {
                string Paper = pAccount.Replace(" ", string.Empty);
                Paper = Paper.Replace("-", string.Empty);
                if (Paper != string.Empty)
                {
                    // Spaces and dashes are removed first. Then ' - ' is inserted after the first
                    // two characters and before the last one, so 011239 becomes 01 - 123 - 9. A
                    // one-character input makes Insert throw and yields an empty string.
                    Paper = Paper.Insert(2, " - ");
                    return Paper.Insert(Paper.Length - 1, " - ");
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        //------------------------------------------------------------------
        public static string SetIBANforValidation(string pIban)
        {
            //turning Letters to digits 
            string firstPart = pIban.ToUpper().Substring(0, 4);
            // The first four characters move to the end before the mod-97 reduction.
            string changePart = pIban.ToUpper().Substring(4) + firstPart;
            string Result = "";
            int SubstringLength = 7;
            int A2Num = 55; // substract 'A'=65 then +10

            foreach (char i in changePart)
            {
                // A space, dash or any other non-alphanumeric character inside the IBAN throws
                // here, so only compact IBANs pass.
                if (!char.IsLetterOrDigit(i))
                {
                    throw new InvalidCastException();
                }

                // A letter becomes a two-digit number by subtracting 55 from its character code,
                // so A gives 10 and Z gives 35.
                if (char.IsLetter(i)) Result += (i - A2Num).ToString();
                else Result += i.ToString();
            }

            //dividing into blocs, for the division iteration
            for (int i = SubstringLength; i < Result.Length; i += SubstringLength)
            {
                // Each inserted space shifts the rest of the string, so the first block holds 7
                // digits and later blocks hold 6. The blocks stay small enough that a remainder
                // below 97 placed in front of a block still fits in an int.
                Result = Result.Insert(i, " ");
            }
            return Result;
        }
        //------------------------------------------------------------------
        public static bool CheckIBAN(string pIban)
        {
            try
            {
                //iteration the digits
                int TestNumber = 0;
                string DigitBlocs = SetIBANforValidation(pIban.Trim());

                if (DigitBlocs == string.Empty) return false;
                
                string[] TestArr = DigitBlocs.Split(' ');
               
                foreach (string i in TestArr)
                {
                    // Piecewise mod 97: the previous remainder is placed in front of the next
                    // block, which gives the same result as reducing the whole number mod 97.
                    TestNumber = int.Parse(TestNumber.ToString() + i) % 97;
                }
                //ISO-7064 Test: good result if the result=1
                return TestNumber % 97 == 1;
            }
            catch (Exception)
            {
                // Short, null or malformed input ends here as false, through the exceptions thrown
                // by the helpers.
                return false;
            }

        }
        //---------------------------------------------------------------------------
        public static string CreateIBANfromPost(string pPostAccount)
        {
           
            // test check sum digit
            if (!CheckPostAccount(pPostAccount)) 
            {
                // The account must be in compact form without dashes, because CheckPostAccount
                // reads it through SetPostAccountForDigital.
                throw new ArgumentException("The given Post Account is invalid");
            }

            // little trick, post account generee to chars up to 16, so IBAN from BancAccount
            // IT WOULD BE DIFFERENT, if ESR would be different for every company (code) or subdomain
            string ClearingNO = "09000";
            // Pads the part after the first two characters to seven digits, so 011239 gives
            // 010001239; CreateIBANfromBanc then pads this to twelve, giving 000010001239.
            string Account = pPostAccount.Substring(0, 2) + pPostAccount.Substring(2).PadLeft(7, '0');
            return CalculationHelper.CreateIBANfromBanc("CH", Account, ClearingNO);
        }

        //-------------------------------------------------------------------------
        // NOT for post - their algoritm
        public static string CreateIBANfromBanc(string pNation, string pBancAccount, string pBancClearing)
        {
                string BanClear = pBancClearing.PadLeft(5, '0');
                string Account = string.Empty; // to mix the Clearing with Account (u know that!)

                // remove all strange chars
               
                foreach (char i in pBancAccount)
                {
                    if (char.IsLetterOrDigit(i))
                    {
                        Account += i.ToString();
                    }
                }
                // Only letters and digits are kept, and the result is padded, not truncated, to
                // twelve characters; the clearing number is padded to five.
                Account = Account.PadLeft(12, '0');

                // The check digits are always computed with the CH prefix and 00 placeholders,
                // whatever pNation is; pNation appears only in the returned text.
                string Format = SetIBANforValidation("CH00" + BanClear + Account);

                string[] TestArr = Format.Split(' ');
                int TestNr = 0;
                foreach (string i in TestArr)
                {
                    TestNr = int.Parse(TestNr.ToString() + i) % 97;
                }
               
                //ISO-7064 Calculation            
                TestNr = 98 - TestNr;
                // The check digits are 98 minus the remainder, printed as two digits, so a
                // remainder of 95 gives 03.
                return pNation + TestNr.ToString("00") + BanClear + Account;
        }

        //-------------------------------------------------------------------------
        public static string SetIBANforPaper(string pIban)
        {
            string Result = "";
            int SubstringLength = 4;
            int j = 0;
            foreach (char i in pIban)
            {
                Result += i.ToString();
                j++;
                // A space follows every fourth character, including the last group when the length
                // is a multiple of four, so ABCDEFGH becomes 'ABCD EFGH ' with a trailing space.
                if (j % SubstringLength == 0)
                {
                    j = 0;
                    Result += " ";
                }
            }                        
            return Result;
        }
    }
}
