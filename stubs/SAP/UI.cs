// Stand-in for the few SAP Business One UI API (SAPbouiCOM) types the add-on names: the client application with
// its company, whose current posting period is the one (OFPR) holding today's date, and the events of the
// client's menus and forms.
using System;

namespace SAPbouiCOM
{
    public enum BoEventTypes
    {
        et_FORM_LOAD,
        et_FORM_UNLOAD
    }

    public class Application
    {
        public Application(SAPbobsCOM.Company pCompany)
        {
            this.Company = new Company(pCompany);
        }

        public Company Company { get; private set; }
    }

    public class Company
    {
        private readonly SAPbobsCOM.Company company;

        internal Company(SAPbobsCOM.Company pCompany)
        {
            this.company = pCompany;
        }

        /// <summary>The absolute entry of the posting period holding today's date (0 when there is none).</summary>
        public int CurrentPeriod
        {
            get
            {
                object oEntry = this.company.Database.Scalar("SELECT AbsEntry FROM OFPR WHERE CURDATE() BETWEEN F_RefDate AND T_RefDate");
                return oEntry == null ? 0 : Convert.ToInt32(oEntry);
            }
        }
    }

    /// <summary>A click on a menu entry of the client.</summary>
    public class MenuEvent
    {
        public MenuEvent(string pMenuUID)
        {
            this.MenuUID = pMenuUID;
        }

        public string MenuUID { get; private set; }
    }

    /// <summary>An event of a form of the client.</summary>
    public class ItemEvent
    {
        public int FormType { get; set; }

        public string FormUID { get; set; }

        public bool Before_Action { get; set; }

        public BoEventTypes EventType { get; set; }
    }
}
