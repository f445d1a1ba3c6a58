// Stand-in for SAP Business One's DI API (SAPbobsCOM): the company a user is logged in to, its company service and
// the enumerations the add-on uses. The company's data lives in its database on the SQL Server stand-in (OADM:
// company, OUSR: users, OFPR: posting periods ...).
using System;
using System.Data;

namespace SAPbobsCOM
{
    public enum BoObjectTypes
    {
        BoRecordset,
        oChartOfAccounts,
        oEmployeesInfo,
        oJournalEntries,
        oUsers
    }

    public enum BoYesNoEnum
    {
        tNO,
        tYES
    }

    public enum BoGenderTypes
    {
        gt_Female,
        gt_Male,
        gt_Undefined
    }

    public enum BoSuppLangs
    {
        ln_English,
        ln_German,
        ln_Italian,
        ln_French
    }

    public enum BoFormBackColors
    {
        bfbcStandard,
        bfbcDuskyGrey,
        bfbcDimGrey,
        bfbcBluishPurple,
        bfbcBluishGreen,
        bfbcGreenishGrey,
        bfbcOliveGreen,
        bfbcBurlyWood,
        bfbcAuburn,
        bfbcTan
    }

    public enum CompanyServiceDataInterfaces
    {
        fiFinancePeriodParams
    }

    public class Company
    {
        internal readonly CompanyDatabase Database;
        private readonly int iUserId;
        private int iLastErrorCode;
        private string strLastErrorMessage = String.Empty;
        private string strNewObjectCode = String.Empty;

        /// <summary>The company in the database pCompanyDB on the server, with user pUserId (OUSR) logged in.</summary>
        public Company(string pServer, string pCompanyDB, bool pUseTrusted, string pDbUserName, string pDbPassword, int pUserId)
        {
            // Unlike this stub, the DI API's Company is made with no arguments. Its server,
            // database and login are set as properties, and Connect then logs in and answers 0
            // when done. This stub connects here instead, and it takes a user key rather than a
            // user name and password.
            this.Database = new CompanyDatabase(pServer, pCompanyDB, pUseTrusted, pDbUserName, pDbPassword);
            this.iUserId = pUserId;
        }

        public string CompanyDB
        {
            get { return this.Database.Name; }
        }

        public int Version
        {
            get { return Convert.ToInt32(this.Database.Scalar("SELECT Version FROM OADM")); }
        }

        /// <summary>The language of the logged-in user's client.</summary>
        public BoSuppLangs language
        {
            get
            {
                object oLanguage = this.Database.Scalar("SELECT Language FROM OUSR WHERE USERID = @id", "@id", this.iUserId);
                return oLanguage == null || oLanguage == DBNull.Value ? BoSuppLangs.ln_English : (BoSuppLangs)Enum.Parse(typeof(BoSuppLangs), (string)oLanguage);
            }
        }

        public object GetBusinessObject(BoObjectTypes pType)
        {
            switch (pType)
            {
                case BoObjectTypes.BoRecordset:
                    return new Recordset(this);
                case BoObjectTypes.oChartOfAccounts:
                    return new ChartOfAccounts(this);
                case BoObjectTypes.oEmployeesInfo:
                    return new EmployeesInfo(this);
                case BoObjectTypes.oJournalEntries:
                    return new JournalEntries(this);
                default:
                    return new Users(this);
            }
        }

        public CompanyService GetCompanyService()
        {
            return new CompanyService(this);
        }

        /// <summary>The error of the last Add, Update or Remove that failed (0 and an empty text when none did).</summary>
        public void GetLastError(out int errCode, out string errMsg)
        {
            errCode = this.iLastErrorCode;
            errMsg = this.strLastErrorMessage;
        }

        /// <summary>The key of the object the last successful Add created.</summary>
        public void GetNewObjectCode(out string pCode)
        {
            pCode = this.strNewObjectCode;
        }

        internal int Fail(int pCode, string pMessage)
        {
            this.iLastErrorCode = pCode;
            this.strLastErrorMessage = pMessage;
            return pCode;
        }

        internal int Added(int pKey)
        {
            this.strNewObjectCode = pKey.ToString();
            return 0;
        }
    }

    public class CompanyService
    {
        private readonly Company company;

        internal CompanyService(Company pCompany)
        {
            this.company = pCompany;
        }

        public AdminInfo GetAdminInfo()
        {
            DataRow row = this.company.Database.Query("SELECT CompnyName, Country, MainCurncy, Color FROM OADM").Rows[0];
            AdminInfo info = new AdminInfo();
            info.CompanyName = (string)row["CompnyName"];
            info.Country = (string)row["Country"];
            info.LocalCurrency = (string)row["MainCurncy"];
            info.CompanyColor = (BoFormBackColors)Convert.ToInt32(row["Color"]);
            return info;
        }

        public CompanyInfo GetCompanyInfo()
        {
            CompanyInfo info = new CompanyInfo();
            info.Version = this.company.Version;
            return info;
        }

        public object GetDataInterface(CompanyServiceDataInterfaces pInterface)
        {
            // The argument is ignored and a FinancePeriodParams always comes back. The DI API
            // instead returns the object of the interface it is asked for, which is the same while
            // fiFinancePeriodParams is the only value.
            return new FinancePeriodParams();
        }

        /// <summary>The posting period (OFPR) with the params' absolute entry.</summary>
        public FinancePeriod GetFinancePeriod(FinancePeriodParams pParams)
        {
            DataTable table = this.company.Database.Query("SELECT F_RefDate, T_RefDate FROM OFPR WHERE AbsEntry = @entry", "@entry", pParams.AbsoluteEntry);
            if (table.Rows.Count == 0)
            {
                throw new InvalidOperationException("No posting period with the absolute entry " + pParams.AbsoluteEntry);
            }
            FinancePeriod period = new FinancePeriod();
            period.PostingDateFrom = (DateTime)table.Rows[0]["F_RefDate"];
            period.PostingDateTo = (DateTime)table.Rows[0]["T_RefDate"];
            return period;
        }
    }

    public class AdminInfo
    {
        public string CompanyName { get; set; }

        public string Country { get; set; }

        public string LocalCurrency { get; set; }

        public BoFormBackColors CompanyColor { get; set; }
    }

    public class CompanyInfo
    {
        public int Version { get; set; }
    }

    public class FinancePeriodParams
    {
        public int AbsoluteEntry { get; set; }
    }

    public class FinancePeriod
    {
        public DateTime PostingDateFrom { get; set; }

        public DateTime PostingDateTo { get; set; }
    }
}
