// Stand-in for the finance package's COM component WriteToFinance (no COM here): it takes the
// entries handed to it and writes each one as a text file into the folder "WriteToFinance" under
// the firm path given to Setup.
#if !FINANCE_COM
namespace WriteToFinanceLib
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Text;

    public class WriteToFinanceClass : _WriteToFinance, WriteToFinance, _WriteToFinance_Event
    {
        public const string EntriesFolder = "WriteToFinance";

        private string entriesPath;
        private string user;
        private string firm;
        private string voucher;
        private DateTime bookingDate;
        private StringBuilder lines;

        private _WriteToFinance_SetupEventHandler setupEvent;
        private _WriteToFinance_WriteEntryEventHandler writeEntryEvent;
        private _WriteToFinance_SetNewEntryEventHandler setNewEntryEvent;
        private _WriteToFinance_AddEntryLineEventHandler addEntryLineEvent;
        private _WriteToFinance_FinallyEventHandler finallyEvent;

        /// <summary>1 when the firm folder exists, 0 otherwise.</summary>
        public virtual int Setup(string cfirmpath, string cpgmpath, string cuser)
        {
            if (string.IsNullOrEmpty(cfirmpath) || !Directory.Exists(cfirmpath))
                return 0;
            entriesPath = Path.Combine(cfirmpath, EntriesFolder);
            Directory.CreateDirectory(entriesPath);
            user = cuser;
            return 1;
        }

        /// <summary>Opens an entry for firm cfkz and returns its voucher number (one more than the firm's last).</summary>
        public virtual string SetNewEntry(string cfkz, DateTime dbookingdate)
        {
            if (entriesPath == null)
                return string.Empty;
            firm = cfkz.Trim();
            int last = 0;
            foreach (string file in Directory.GetFiles(entriesPath, firm + "-*.txt"))
            {
                int number;
                if (int.TryParse(Path.GetFileNameWithoutExtension(file).Substring(firm.Length + 1), out number) && number > last)
                    last = number;
            }
            voucher = (last + 1).ToString(CultureInfo.InvariantCulture);
            bookingDate = dbookingdate;
            lines = new StringBuilder();
            return voucher;
        }

        /// <summary>Adds one line to the open entry; 1 on success.</summary>
        public virtual int AddEntryLine(string ccto, string cctocred, string cdesc1, string cdesc2, double namount, double namounte, double nrate, string cctocost, string cctoindu, int ncostdeb)
        {
            if (lines == null)
                return 0;
            lines.AppendLine(string.Join("\t", ccto, cctocred, cdesc1, cdesc2,
                namount.ToString("0.00", CultureInfo.InvariantCulture), namounte.ToString(CultureInfo.InvariantCulture),
                nrate.ToString(CultureInfo.InvariantCulture), cctocost, cctoindu, ncostdeb.ToString(CultureInfo.InvariantCulture)));
            return 1;
        }

        /// <summary>Writes the open entry to its file.</summary>
        public virtual bool WriteEntry()
        {
            if (lines == null)
                return false;
            File.WriteAllText(Path.Combine(entriesPath, firm + "-" + voucher + ".txt"),
                "Voucher\t" + voucher + "\tDate\t" + bookingDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "\tUser\t" + user + Environment.NewLine + lines);
            lines = null;
            return true;
        }

        public virtual object Finally()
        {
            lines = null;
            entriesPath = null;
            return null;
        }

        public void add_Setup(_WriteToFinance_SetupEventHandler SetupEvent) { setupEvent += SetupEvent; }
        public void remove_Setup(_WriteToFinance_SetupEventHandler SetupEvent) { setupEvent -= SetupEvent; }
        public void add_WriteEntry(_WriteToFinance_WriteEntryEventHandler WriteEntryEvent) { writeEntryEvent += WriteEntryEvent; }
        public void remove_WriteEntry(_WriteToFinance_WriteEntryEventHandler WriteEntryEvent) { writeEntryEvent -= WriteEntryEvent; }
        public void add_SetNewEntry(_WriteToFinance_SetNewEntryEventHandler SetNewEntryEvent) { setNewEntryEvent += SetNewEntryEvent; }
        public void remove_SetNewEntry(_WriteToFinance_SetNewEntryEventHandler SetNewEntryEvent) { setNewEntryEvent -= SetNewEntryEvent; }
        public void add_AddEntryLine(_WriteToFinance_AddEntryLineEventHandler AddEntryLineEvent) { addEntryLineEvent += AddEntryLineEvent; }
        public void remove_AddEntryLine(_WriteToFinance_AddEntryLineEventHandler AddEntryLineEvent) { addEntryLineEvent -= AddEntryLineEvent; }
        public void add_Finally(_WriteToFinance_FinallyEventHandler FinallyEvent) { finallyEvent += FinallyEvent; }
        public void remove_Finally(_WriteToFinance_FinallyEventHandler FinallyEvent) { finallyEvent -= FinallyEvent; }
    }
}
#endif
