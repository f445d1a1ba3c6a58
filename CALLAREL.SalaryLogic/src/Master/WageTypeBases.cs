/*
 * Loads the wage type chosen for each base from the period's code list once, when the object is
 * built. The properties then only change values in memory. Update compares each value with what is
 * stored now and touches only rows that differ. Nothing reaches the database until the caller
 * saves the shared code list table.
 */
using System;
using CALLAREL.Data.Salary;
using CALLAREL.Library;

namespace CALLAREL.SalaryLogic.Master
{
    /// <summary>
    /// The wage types that serve as the bases of the insurances (AHV, UVG, UVGZ, KTG, BVG), the 13th wage, the
    /// withholding tax and the gross wage, for one period. Each is a code list row of type "WTB..." whose
    /// description holds the wage type's id; 0 means none chosen. Update writes the values set into the code list
    /// (the caller saves the code list with the dataset).
    /// </summary>
    public class WageTypeBases
    {
        /// <summary>
        /// Each code type is compared with the stored CodeType after trimming, so padded stored
        /// values still match.
        /// </summary>
        private const string AHV = "WTBAHV";
        private const string BVG = "WTBBVG";
        private const string KTG = "WTBKTG";
        private const string UVG = "WTBUVG";
        private const string UVGZ = "WTBUVGZ";
        private const string Wage13 = "WTB13";
        private const string WithHold = "WTBWITHHOLD";
        private const string GrossWage = "WTBGROSS";

        /// <summary>
        /// This is the caller's table, not a copy, so rows added or changed by Update show up in it
        /// directly.
        /// </summary>
        private SalaryDataset.CodeListDataTable dtCodeList;
        private string strPeriod;

        private int nAHVBase;
        private int nBVGBase;
        private int nKTGBase;
        private int nUVGBase;
        private int nUVGZBase;
        private int nWage13Base;
        private int nWithHoldBase;
        private int nGrossWagBase;

        public WageTypeBases(SalaryDataset.CodeListDataTable pCodeList, string pPeriod)
        {
            dtCodeList = pCodeList;
            strPeriod = pPeriod;

            // Each value is read only here, so later changes to the code list do not reach these
            // properties.
            nAHVBase = Read(AHV);
            nBVGBase = Read(BVG);
            nKTGBase = Read(KTG);
            nUVGBase = Read(UVG);
            nUVGZBase = Read(UVGZ);
            nWage13Base = Read(Wage13);
            nWithHoldBase = Read(WithHold);
            nGrossWagBase = Read(GrossWage);
        }

        public int AHVBase { get { return nAHVBase; } set { nAHVBase = value; } }
        public int BVGBase { get { return nBVGBase; } set { nBVGBase = value; } }
        public int KTGBase { get { return nKTGBase; } set { nKTGBase = value; } }
        public int UVGBase { get { return nUVGBase; } set { nUVGBase = value; } }
        public int UVGZBase { get { return nUVGZBase; } set { nUVGZBase = value; } }
        public int Wage13Base { get { return nWage13Base; } set { nWage13Base = value; } }
        public int WithHoldBase { get { return nWithHoldBase; } set { nWithHoldBase = value; } }
        public int GrossWagBase { get { return nGrossWagBase; } set { nGrossWagBase = value; } }

        /// <summary>Writes the values into the period's code list rows, adding the rows that are missing.</summary>
        public void Update()
        {
            Write(AHV, nAHVBase);
            Write(BVG, nBVGBase);
            Write(KTG, nKTGBase);
            Write(UVG, nUVGBase);
            Write(UVGZ, nUVGZBase);
            Write(Wage13, nWage13Base);
            Write(WithHold, nWithHoldBase);
            Write(GrossWage, nGrossWagBase);
        }

        /// <summary>
        /// Returns the first matching row, so if two rows share a code type and period, only the
        /// first is read or written. Deleted rows are skipped because reading their current values
        /// would throw.
        /// </summary>
        private SalaryDataset.CodeListRow Find(string pCodeType)
        {
            foreach (SalaryDataset.CodeListRow row in dtCodeList)
            {
                if (row.RowState != System.Data.DataRowState.Deleted && !row.IsCodeTypeNull() && row.CodeType.Trim() == pCodeType
                    && row.Period == strPeriod)
                {
                    return row;
                }
            }
            return null;
        }

        private int Read(string pCodeType)
        {
            SalaryDataset.CodeListRow row = Find(pCodeType);
            int iWageTypeID;
            // A missing row, a null description or text that is not a number all give 0. For
            // example, " 42 " reads as 42 and "abc" reads as 0.
            if (row == null || row.IsDescriptionNull() || !int.TryParse(row.Description.Trim(), out iWageTypeID))
            {
                return 0;
            }
            return iWageTypeID;
        }

        private void Write(string pCodeType, int pWageTypeID)
        {
            // An unchanged value stamps no date or user and adds no row. For example, writing 0
            // when no row exists does nothing, because Read already gives 0.
            if (Read(pCodeType) == pWageTypeID)
            {
                return;
            }
            SalaryDataset.CodeListRow row = Find(pCodeType);
            if (row == null)
            {
                row = dtCodeList.NewCodeListRow();
                row.Period = strPeriod;
                row.CodeType = pCodeType;
                // 0 is stored as an empty description, which Read turns back into 0.
                row.Description = pWageTypeID == 0 ? String.Empty : pWageTypeID.ToString();
                row.MutationDate = DateTime.Today;
                row.UserID = Globals.Mandate.User.UserID;
                dtCodeList.AddCodeListRow(row);
            }
            else
            {
                row.Description = pWageTypeID == 0 ? String.Empty : pWageTypeID.ToString();
                row.MutationDate = DateTime.Today;
                row.UserID = Globals.Mandate.User.UserID;
            }
        }
    }
}
