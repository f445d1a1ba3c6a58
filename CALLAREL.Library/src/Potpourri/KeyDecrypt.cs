/*
 * Parses a digit serial into a licence level, module unlock flags and a global licence owner name.
 * Decrypt resets all state, then compares the serial with SerialWithCheckSum of all but its last
 * character. On a mismatch it still goes on when the check fields of the first one or two groups
 * are zero. It then walks 12-character groups, each made of a module code, a level digit, a
 * five-digit value and a five-digit check field derived from that value as a date.
 * ValidSerialNumber afterwards reports whether any module flag was set.
 */
using System;
using CALLAREL.Constants;

namespace CALLAREL.Library.Potpourri
{
    /// <summary>
    /// Validate and Decrypt the license
    /// </summary>
    public class KeyDecrypt
    {
        CALLARELCryptoService oCrypto;

        const int _MAXNUMBEROFLICENCE = 3;
        int iLicence;
        bool lFaktura;
        bool lFinanz;
        bool lSalary;
        bool lSecurities;
        bool l498;
        string strUserId;

        /// <summary>
        /// Licence number
        /// </summary>
        public int Licence { get { return iLicence; } }

        /// <summary>
        /// Has the program licence to unlock the fakturierung 
        /// </summary>
        public bool allowFaktura { get { return lFaktura; } }

        /// <summary>
        /// Has the program licence to unlock the finanz
        /// </summary>
        public bool allowFinanz { get { return lFinanz; } }

        /// <summary>
        /// Has the program licence to unlock the salary
        /// </summary>
        public bool allowSalary { get { return lSalary; } }

        /// <summary>
        /// Has the program licence to unlock the securities
        /// </summary>
        public bool allowSecurities { get { return lSecurities; } }

        /// <summary>
        /// Has the program licence to unlock the Annex498
        /// </summary>
        public bool allow498 { get { return l498; } }

        /// <summary>
        /// User id of the licence
        /// </summary>
        public string UserId { get { return strUserId; } }

        /// <summary>
        /// Constructor
        /// </summary>
        public KeyDecrypt()
        {
            oCrypto = new CALLARELCryptoService();

            // The default state means no licence: level 0 and every module locked.
            iLicence = 0;
            lFaktura = false;
            lFinanz = false;
            lSalary = false;
            lSecurities = false;
            l498 = false;
            strUserId = string.Empty;
        }

        /// <summary>
        /// Look if any of the licenes is given, and they are valid
        /// </summary>
        /// <returns></returns>
        public bool ValidSerialNumber()
        {
            // True when Decrypt unlocked at least one module, even if it stopped early at a later
            // group.
            return (l498 || lFaktura || lFinanz || lSalary || lSecurities);
        }

        /// <summary>
        /// Decrypt the serialnumber
        /// </summary>
        /// <param name="pSerial">the serialnumber to decrypt</param>
        /// <exception cref="FormatException">if the serial cannot be decrypted</exception>
        public void Decrypt(string pSerial)
        {
            // Trim throws on null. All state is reset before parsing, so nothing from an earlier
            // call survives.
            string sSerial = pSerial.Trim();

            iLicence = 0;
            lFaktura = false;
            lFinanz = false;
            lSalary = false;
            lSecurities = false;
            l498 = false;
            strUserId = string.Empty;

            //check if the checksum is still the same
            if (sSerial.Length == 0 || SerialWithCheckSum(sSerial.Substring(0, sSerial.Length - 1)) != sSerial)
            {
                // On a checksum mismatch, the serial is rejected only when the check field of the
                // first group (characters 8 to 12) or of the second (20 to 24) is nonzero. An
                // empty serial passes through, and the loop below then does nothing. A non-digit
                // in these fields makes Int32.Parse throw.
                if (sSerial.Length > 12)
                {
                    if (Int32.Parse(sSerial.Substring(8, 5)) != 0)
                    {
                        return;
                    }
                }
                if (sSerial.Length > 24)
                {
                    if (Int32.Parse(sSerial.Substring(20, 5)) != 0)
                    {
                        return;
                    }
                }
            }

            //variables
            Int32 NumberBuffer = 0;

            Int32 NumberVal = 0;
            DateTime DateTo5Digits = DateTime.Today;
            string datebuff = string.Empty;

            // i marks the start of a group: i holds the module code, i+1 the level digit, i+2 to
            // i+6 the value and i+7 to i+11 the check field.
            int i = 0;

            //while possibile digit
            while (i < sSerial.Length - 1)
            {
                // A level digit other than 2, 5 or 8 ends parsing quietly and keeps the modules
                // already unlocked. A group cut short makes the Substring calls below throw.
                if (sSerial[i + 1] == '2' || sSerial[i + 1] == '5' || sSerial[i + 1] == '8')
                {
                    // Each group overwrites iLicence, so the last group parsed decides the level.
                    switch (sSerial[i + 1])
                    {
                        case '2':
                            iLicence = 1;
                            break;
                        case '5':
                            iLicence = 2;
                            break;
                        case '8':
                            iLicence = 3;
                            break;
                        default:
                            return;
                    }
                }
                else
                {
                    break;
                }

                //get the first 5 position
                NumberVal = Int32.Parse(sSerial.Substring(i + 2, 5));
                //get the second 5 positions
                NumberBuffer = Int32.Parse(sSerial.Substring(i + 7, 5));

                //it was a Demo version
                if (NumberVal < 10000)
                {
                    // For values under 10000, the supplied check field is ignored, and 11111 is
                    // checked against the date derived from 11111.
                    NumberVal = 11111;
                    NumberBuffer = 11111;
                }


                // A zero check field sets level 4 and skips the date comparison in every module
                // case below.
                if (NumberBuffer == 0)
                {
                    iLicence = 4;
                }

                switch (sSerial[i]) // licence 
                {
                    case '1': // finance
                        // The value is a day count added to the base date. The date is printed as
                        // MM/dd/yy and rebuilt as the last year digit, then the day, then the
                        // month: month 03, day 15 and a year ending in 7 give 71503, which a
                        // nonzero check field must equal.
                        DateTo5Digits = new DateTime(1900, 1, 1).AddDays(NumberVal);
                        datebuff = DateTo5Digits.ToString("MM/dd/yy");
                        datebuff = datebuff.Substring(7, 1) + datebuff.Substring(3, 2) + datebuff.Substring(0, 2);
                        if (NumberBuffer != 0 && NumberBuffer != Int32.Parse(datebuff))
                        {
                            // A mismatch stops parsing but keeps the flags set by earlier groups.
                            return;
                        }
                        lFinanz = true;
                        break;

                    case '4': // Faktura
                        DateTo5Digits = new DateTime(1900, 1, 1).AddDays(NumberVal);
                        // Same scheme as finance, but a fixed offset shifts the day count first,
                        // so the same value gives a different check field for each module.
                        DateTo5Digits = DateTo5Digits.AddDays(9000);
                        datebuff = DateTo5Digits.ToString("MM/dd/yy");
                        datebuff = datebuff.Substring(7, 1) + datebuff.Substring(3, 2) + datebuff.Substring(0, 2);
                        if (NumberBuffer != 0 && NumberBuffer != Int32.Parse(datebuff))
                        {
                            return;
                        }
                        lFaktura = true;
                        break;

                    case '5': // Salary
                        DateTo5Digits = new DateTime(1900, 1, 1).AddDays(NumberVal);
                        DateTo5Digits = DateTo5Digits.AddDays(12000);
                        datebuff = DateTo5Digits.ToString("MM/dd/yy");
                        datebuff = datebuff.Substring(7, 1) + datebuff.Substring(3, 2) + datebuff.Substring(0, 2);
                        if (NumberBuffer != 0 && NumberBuffer != Int32.Parse(datebuff))
                        {
                            return;
                        }
                        lSalary = true;
                        // Besides unlocking salary, the value picks the owner name written to the
                        // shared General.LicenseOwner, and values not listed set "Unknown".
                        // Decrypt never resets this name, so a serial with no salary group leaves
                        // it unchanged.
                        switch (NumberVal)
                        {
                            case 20093:
                                General.LicenseOwner = "CALLAREL";
                                break;
                            case 19926:
                                General.LicenseOwner = "CALLAREL";
                                break;
                            case 20125:
                                General.LicenseOwner = "Contoso Ltd";
                                break;
                            case 20159:
                                General.LicenseOwner = "Fabrikam Transport Ltd";
                                break;
                            case 20066:
                                General.LicenseOwner = "Tailwind Traders";
                                break;
                            default:
                                General.LicenseOwner = "Unknown";
                                break;
                        }



                        break;

                    case '6': // securities 
                        DateTo5Digits = new DateTime(1900, 1, 1).AddDays(NumberVal);
                        // Uses its own day offset, as the Faktura and Salary cases do.
                        DateTo5Digits = DateTo5Digits.AddDays(1500);
                        datebuff = DateTo5Digits.ToString("MM/dd/yy");
                        datebuff = datebuff.Substring(7, 1) + datebuff.Substring(3, 2) + datebuff.Substring(0, 2);
                        if (NumberBuffer != 0 && NumberBuffer != Int32.Parse(datebuff))
                        {
                            return;
                        }
                        lSecurities = true;
                        break;
                    // Codes 2 and 3 and any unknown code stop parsing and keep the flags from
                    // earlier groups.
                    case '2':
                    case '3':
                        return;
                    default:
                        return;
                }

                // Moves on to the next 12-character group; the trailing checksum character falls
                // outside the loop bound.
                i = i + 12;
            }


        }

        /// <summary>
        /// calculate the checksum to verify that the serial is correclty entered
        /// </summary>
        /// <param name="ToCalculate">String to calculate for check sum</param>
        /// <returns>String number withcehcksum at the end</returns>
        public string SerialWithCheckSum(string ToCalculate)
        {
            // Pos starts at row 0. Each input digit selects a column of the current row, and the
            // digit found there becomes the next row. After the last digit, the final character of
            // the current row is appended. For input "1", row 0 column 1 gives '9', and the last
            // character of row 9 gives "11". Empty input returns row 0's last character, and a
            // non-digit makes Int32.Parse throw.
            string[] Equalizer = new string[10];
            Equalizer[0] = "09468271350";
            Equalizer[1] = "94682713509";
            Equalizer[2] = "46827135098";
            Equalizer[3] = "68271350947";
            Equalizer[4] = "82713509466";
            Equalizer[5] = "27135094685";
            Equalizer[6] = "71350946824";
            Equalizer[7] = "13509468273";
            Equalizer[8] = "35094682712";
            Equalizer[9] = "50946827131";
            char c;
            int Pos = 0;
            for (int i = 0; i < ToCalculate.Length; i++)
            {
                c = Equalizer[Pos][Int32.Parse(ToCalculate[i].ToString())];
                Pos = Int32.Parse(c.ToString());
            }
            c = Equalizer[Pos][Equalizer[Pos].Length - 1];
            return ToCalculate + c.ToString();
        }
    }
}
