/*
 * Maintains the salary wage types of the current mandate and period, and the cumulation links from
 * each wage type to the higher-numbered wage types it adds into. The constructor loads one
 * SalaryDataset. GetAllRecords builds the sorted view whose positions every binding-position
 * method indexes into. LoadRecord or AddNew then sets the current wage type ID. The cumulation,
 * number-check and change-detection methods read that ID. UpdateRecord and DeleteRecord write
 * through the dataset's table adapters and roll back or reload on failure. PrintDifferences
 * separately compares this mandate's wage types with those of another mandate's database.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using CALLAREL.Constants;
using CALLAREL.Library;
using CALLAREL.Library.Messages;
using CALLAREL.Library.Potpourri;
using CALLAREL.Data.Mandate;
using CALLAREL.SalaryLogic.Processing;

using CALLAREL.Data.Salary;

namespace CALLAREL.SalaryLogic.Master
{
  /// <summary>
  /// Business object behind the wage type master screen. All state lives in dsSalary plus the
  /// current wage type ID, so one instance serves one editing session.
  /// </summary>
  public class WageTypeLogic : ISCSBusinessObject
  {
    /// <summary>
    /// Holds the wage types, their cumulations, the code list, report translations and the working
    /// table, together with the table adapters used to save them.
    /// </summary>
    private SalaryDataset        dsSalary;
    private DataView             dvAllRecords;           // works in combination with the dataset
    /// <summary>
    /// Sorted by wage type number. Its row filter is rewritten by LoadRecord, CheckNumberChange and
    /// AddNew, so it offers only the numbers above the current wage type as cumulation candidates.
    /// </summary>
    private DataView             dvWageTypesForAddBrowser;
    /// <summary>
    /// Resolves the IDs of the fixed base wage types (AHVBase, UVGBase and the others) from the
    /// code list for the period.
    /// </summary>
    private WageTypeBases        oWTCumulBases;
    /// <summary>
    /// WageTypeID of the record last loaded or added. The cumulation, number-check, entry-count and
    /// change-detection methods all act on this ID rather than on a binding position.
    /// </summary>
    private int                  nCurrentWageType;
    /// <summary>
    /// Number given to the last copy made by CopyRecord. It is empty until a copy succeeds.
    /// </summary>
    private string               strLastCopiedNumber;
    private ProcessingHelper     phProcessing;

    #region Constructor
    public WageTypeLogic ()
    {
      // The dataset is bound to the mandate's connection, period, language and user at
      // construction. Later changes to Globals.Mandate are not picked up by this instance.
      dsSalary = new SalaryDataset( Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, Globals.Mandate.Language, Globals.Mandate.User.UserID );
      dsSalary.SetAndFillWageTypeTable ( true );
      // The code list must be filled before WageTypeBases is built, because that object reads its
      // base IDs from dsSalary.CodeList.
      dsSalary.FillCodeList           ();
      oWTCumulBases               = new WageTypeBases( dsSalary.CodeList, Globals.Mandate.Period );
      dvWageTypesForAddBrowser    = new DataView( dsSalary.WageTypes );
      dvWageTypesForAddBrowser.Sort = dsSalary.WageTypes.WageTypeNumberColumn.ColumnName;
      strLastCopiedNumber         = string.Empty;
      phProcessing = new ProcessingHelper( );
    }
    #endregion Constructor

    #region Properties
    /// <summary>
    /// These accessors return the live column names of the typed tables, so the UI can bind by name
    /// without hard-coded strings.
    /// </summary>
    public string AuxiliayWTColumn
    {
      get { return dsSalary.WageTypes.AuxiliaryWTColumn.ColumnName; }
    }

    public string BaseColumn
    {
      get { return dsSalary.WageTypes.BaseWageTypeColumn.ColumnName; }
    }

    public string ClassificationColumn
    {
      get { return dsSalary.WageTypes.ClassificationColumn.ColumnName; }
    }

    public string CodeDescriptionColumn
    {
      get { return dsSalary.CodeList.DescriptionColumn.ColumnName; }
    }

    public string CodeIDColumn
    {
      get { return dsSalary.CodeList.CodeIdColumn.ColumnName; }
    }

    public string CostCenterColumn
    {
      get { return dsSalary.WageTypes.CostCenterColumn.ColumnName; }
    }

    public string CostDebitColumn
    {
      get { return dsSalary.WageTypes.CostDebitColumn.ColumnName; }
    }

    public string CreditColumn
    {
      get { return dsSalary.WageTypes.CreditColumn.ColumnName; }
    }

    public string CumulativeColumns
    {
      get { return dsSalary.WageTypeCumulations.CumulativeColumn.ColumnName; }
    }

    public DataSet DataSet
    {
      get { return  dsSalary; }
    }

    public string DebitColumn
    {
      get { return  dsSalary.WageTypes.DebitColumn.ColumnName; }
    }

    public string DescriptionColumn
    {
      get { return dsSalary.WageTypes.DescriptionColumn.ColumnName; }
    }

    public string EmptyLinesColumn
    {
      get { return dsSalary.WageTypes.EmptyLinesColumn.ColumnName; }
    }

    public string ExplanationNoteColumn
    {
      get { return dsSalary.WageTypes.ExplanationNoteColumn.ColumnName; }
    }

    public string InsuranceCategoryColumn
    {
      get { return dsSalary.WageTypes.InsuranceCategoryColumn.ColumnName; }
    }

    public string MaxColumn
    {
      get { return dsSalary.WageTypes.MaxColumn.ColumnName; }
    }

    public string MinColumn
    {
      get { return dsSalary.WageTypes.MinColumn.ColumnName; }
    }

    public string MutationDateColumn
    {
      get { return dsSalary.WageTypes.MutationDateColumn.ColumnName; }
    }

    public string OperatorColumn
    {
      get { return dsSalary.WageTypes.OperatorColumn.ColumnName; }
    }

    public string PrintBaseColumn
    {
      get { return dsSalary.WageTypes.PrintBaseColumn.ColumnName; }
    }

    public string PrintDescriptionColumn
    {
      get { return dsSalary.WageTypes.PrintDescriptionColumn.ColumnName; }
    }

    public string PrintNumberColumn
    {
      get { return dsSalary.WageTypes.PrintNumberColumn.ColumnName; }
    }

    public string PrintOnReportsColumn
    {
      get { return dsSalary.WageTypes.PrintOnReportsColumn.ColumnName; }
    }

    public string PrintOperatorColumn
    {
      get { return dsSalary.WageTypes.PrintOperatorColumn.ColumnName; }
    }

    public string PrintResultColumn
    {
      get { return dsSalary.WageTypes.PrintResultColumn.ColumnName; }
    }

    public string PrintSignBaseColumn
    {
      get { return dsSalary.WageTypes.PrintSignBaseColumn.ColumnName; }
    }

    public string PrintSignNumberColumn
    {
      get { return dsSalary.WageTypes.PrintSignNumberColumn.ColumnName; }
    }

    public string PrintWTColumn
    {
      get { return dsSalary.WageTypes.PrintWTColumn.ColumnName; }
    }

    public string ProRataColumn
    {
      get { return dsSalary.WageTypes.ProRataColumn.ColumnName; }
    }

    public string ResetWTColumn
    {
      get { return dsSalary.WageTypes.ResetWTColumn.ColumnName; }
    }

    public string RoundColumn
    {
      get { return dsSalary.WageTypes.RoundColumn.ColumnName; }
    }

    public string SignBaseColumn
    {
      get { return dsSalary.WageTypes.SignBaseColumn.ColumnName; }
    }

    public string SignNumberColumn
    {
      get { return dsSalary.WageTypes.SignNumberColumn.ColumnName; }
    }

    public string StatisticCategoryColumn
    {
      get { return dsSalary.WageTypes.StatisticCategoryColumn.ColumnName; }
    }

    public string UserIDColumn
    {
      get { return dsSalary.WageTypes.UserIDColumn.ColumnName; }
    }

    public string WageCertificateColumn
    {
      get { return dsSalary.WageTypes.WageCertificateColumn.ColumnName; }
    }

    /// <summary>
    /// Returns the dataset's own table, so edits made through this source are the ones UpdateRecord
    /// later saves.
    /// </summary>
    public DataTable WageTypeCumulationsDataSource
    {
      get { return dsSalary.WageTypeCumulations; }
    }

    /// <summary>
    /// A new, empty table is built on every call. Nothing is loaded into it.
    /// </summary>
    public DataTable WageTypeDependenciesDataSource
    {
      get { return new DataTable(); }
    }

    public string WageTypeIDColumn
    {
      get { return dsSalary.WageTypes.WageTypeIDColumn.ColumnName; }
    }

    public string WageTypeNumberColumn
    {
      get { return dsSalary.WageTypes.WageTypeNumberColumn.ColumnName; }
    }
    #endregion Properties

    #region Methods
    public EmployeesDatabrowserLogic GetEmployeesDataBrowserLogic()
    {
      return new EmployeesDatabrowserLogic(dsSalary);
    }

    /// <summary>
    /// Fixed cumulative 
    /// </summary>
    public bool AddCumulative(int pBindingPosition, SalaryDuties pSalayDuties)
    {
      //AHV Base or UVG Base or WH Base or 13. Lohn Base or BVGBase or UVGZ
      int nCumul = getFixCumulative(pSalayDuties);

      if (nCumul != 0)
      {
        SalaryDataset.WageTypesRow drt = dsSalary.WageTypes.FindByWageTypeIDPeriod(nCumul, Globals.Mandate.Period);
        if (drt != null)
        {
          // Needs nCurrentWageType to point at a row already in WageTypes, so LoadRecord or AddNew
          // must run first.
          SalaryDataset.WageTypesRow dr = dsSalary.WageTypes.FindByWageTypeIDPeriod(nCurrentWageType, Globals.Mandate.Period);
          //* Set cumulative AHV or UVG if lohnart nr is under current.
          if (drt.WageTypeNumber.CompareTo(dr.WageTypeNumber) == 1)
          {
            AddCumulative(pBindingPosition, nCumul, drt.WageTypeNumber, drt[DescriptionColumn].ToString());
          }
          else return false;
        }
      }
      return true;
    }
    public string CopyGetLastCopiedNumber
    {
      get { return strLastCopiedNumber; }
    }
    /// <summary>
    /// Duplicates the wage type at the binding position and its cumulations, and writes both to the
    /// database at once. The copy gets a free number derived from the original.
    /// </summary>
    public void CopyRecord(int pBindingPosition)
    {
      SalaryDataset.WageTypesRow       drtCopy     = dsSalary.WageTypes.NewWageTypesRow();
      SalaryDataset.WageTypesRow       dr          = (SalaryDataset.WageTypesRow)dvAllRecords[pBindingPosition].Row;

      // Every column except the ID is copied, so the new row keeps its own table-assigned
      // WageTypeID.
      foreach (DataColumn dc in dsSalary.WageTypes.Columns)
      { 
        // no wagetypesid
        if (dc != dsSalary.WageTypes.WageTypeIDColumn)
          drtCopy[dc] = dr[dc];
      }
      // wagetype number can not be fixed now; wait for copy action 
      string strNumber = dr.WageTypeNumber.PadRight(dsSalary.WageTypes.WageTypeNumberColumn.MaxLength);
      DataTable dtSWT   = dsSalary.TAWageTypes.GetDataByWageTypeNumber(strNumber, Globals.Mandate.Period);
      // While the candidate number already exists for the period, the character at position i is
      // dropped and "*" is appended, working from the right. With a maximum length of 5 and the
      // original "100": "100  " exists, so the next candidate is "100 *", then "100**", then
      // "10***". The loop stops as soon as no row is found or every position has been replaced.
      for (int i = dsSalary.WageTypes.WageTypeNumberColumn.MaxLength -1; dtSWT.Rows.Count != 0 && i >= 0; i--)
      {
        strNumber  = strNumber.Remove(i, 1) + "*";
        dtSWT = dsSalary.TAWageTypes.GetDataByWageTypeNumber(strNumber, Globals.Mandate.Period);
      }
      // Five asterisks means every replacement was tried without finding a free number.
      if (strNumber == "*****") throw new Exception ("CopyFailed");
      strLastCopiedNumber = strNumber;
      drtCopy.WageTypeNumber = strNumber;
      // add temp lohnart record
      dsSalary.WageTypes.AddWageTypesRow(drtCopy);
      // The wage type row is written before its cumulations, and the copies below take drtCopy's
      // WageTypeID as it stands after this update.
      dsSalary.TAWageTypes.Update(drtCopy);
      // for this new record add cumulative records after refreshing of dataset
      foreach (SalaryDataset.WageTypeCumulationsRow drcn in dr.GetWageTypeCumulationsRows())
      {
        SalaryDataset.WageTypeCumulationsRow drcsv   = dsSalary.WageTypeCumulations.NewWageTypeCumulationsRow();
        // ItemArray copies every field of the original cumulation. Only the owning WageTypeID is
        // then switched to the copy.
        drcsv.ItemArray = drcn.ItemArray;
        drcsv.WageTypeID = drtCopy.WageTypeID;
        dsSalary.WageTypeCumulations.AddWageTypeCumulationsRow(drcsv);
      }
      // Saves the whole cumulations table, not just the rows added here, so any other pending
      // cumulation edits are written too.
      dsSalary.TAWageTypesCumulations.Update(dsSalary.WageTypeCumulations);
    }

    /// <summary>
    /// Open WageTypeCumulations here Entry because changes are first accepted after saving of whole record.
    /// </summary>
    public void AddCumulative(int pBindingPosition, int pCumulative, string pWageTypNumber, string pWageTypDescription)
    {
      if (nCurrentWageType != pCumulative)
      {
        if (dsSalary.WageTypeCumulations.FindByWageTypeIDPeriodCumulative(nCurrentWageType, dsSalary.Period, pCumulative) == null)
        {
          SalaryDataset.WageTypeCumulationsRow newWTRow = dsSalary.WageTypeCumulations.NewWageTypeCumulationsRow();

          newWTRow.WageTypeID = nCurrentWageType;
          newWTRow.Period     = Globals.Mandate.Period;
          newWTRow.Cumulative = pCumulative;

          // insert new rows first otherwise there will be 2 or more modified rows for WageTypeCumulations and the
          // filling of the dataview will cause an overwrite of the first value
          dsSalary.WageTypeCumulations.AddWageTypeCumulationsRow(newWTRow);

          // AddWageTypeCumulationsRow appends, so the new row is the last one. Its display columns
          // are filled after adding, matching the order the comment above requires.
          int newWTRowPosition = dsSalary.WageTypeCumulations.Rows.Count -1;
          // The cumulations table carries number and description columns with the same names as
          // WageTypes. They are set here so the grid can show the target wage type.
          dsSalary.WageTypeCumulations[newWTRowPosition][WageTypeNumberColumn]  = pWageTypNumber;
          dsSalary.WageTypeCumulations[newWTRowPosition][DescriptionColumn]     = pWageTypDescription;
        }
      }
    }

    public DataView GetWageTypesForAddBrowser()
    {
      return dvWageTypesForAddBrowser;
    }

    /// <summary>
    /// Bases that depend on this wage type.
    /// </summary>
    public DataRow[] GetBases(int pWageTypeID)
    {
      return dsSalary.WageTypes.Select( dsSalary.WageTypes.BaseWageTypeColumn.ColumnName + "='" + pWageTypeID.ToString() + "'");
    }

    /// <summary>
    /// Returns the cost centre codes sorted by description, preceded by a "none" row, in a detached
    /// table. Edits to the result do not reach dsSalary.
    /// </summary>
    public DataView GetCostCentres()
    {
      // Add a nullrecord to the codelist with a description None.
      SalaryDataset.CodeListDataTable  dtCodeList  = new CALLAREL.Data.Salary.SalaryDataset.CodeListDataTable  ( );
      dtCodeList.BeginLoadData ( );

      // Cost centres are the code list entries whose code type starts with "CC". The view's sort
      // fixes the order in which they are imported.
      DataView dvCodeList = new DataView(dsSalary.CodeList, dsSalary.CodeList.CodeTypeColumn.ColumnName + " LIKE 'CC%'", dsSalary.CodeList.DescriptionColumn.ColumnName, DataViewRowState.CurrentRows);

      foreach (DataRowView dr in dvCodeList)
      {
        dtCodeList.ImportRow(dr.Row);
      }

      // Add first blank line
      SalaryDataset.CodeListRow drl = dtCodeList.NewCodeListRow();
      drl[dtCodeList.CodeIdColumn]   = DBNull.Value;
      drl[dtCodeList.CodeTypeColumn] = DBNull.Value;
      drl.Description  = General.ComboFirstChoiceNone[Globals.Mandate.Language];
      drl.Period       = Globals.Mandate.Period;
      // The "none" entry has null ID and code type and is inserted at index 0 so it is the combo's
      // first choice. AcceptChanges marks it unchanged, so it is not treated as a pending insert.
      dtCodeList.Rows.InsertAt(drl, 0);
      drl.AcceptChanges();
      return dtCodeList.DefaultView;
    }

    /// <summary>
    /// Cumulative refreshes the Cumulations for the given WageType the number of cumulations can increase 
    /// or decrease
    /// </summary>
    public List<DataRow> GetCumulationsByID(int pWageTypeID)
    {
      return new List<DataRow>(dsSalary.GetChildRowsForWTCumulsByID ( pWageTypeID ));
    }

    /// <summary>
    /// Dependend wagetypes used as cumulatives
    /// </summary>
    public List<DataRow> GetDependenciesByID(int pWageTypeID)
    {
      List<DataRow> dr = new List<DataRow>();
      foreach (DataRow cumul in dsSalary.WageTypeCumulations.Select(dsSalary.WageTypeCumulations.CumulativeColumn.ColumnName + "='" + pWageTypeID.ToString() + "'"))
        dr.Add(dsSalary.FindByWageTypeID((int)cumul[dsSalary.WageTypeCumulations.WageTypeIDColumn.ColumnName]));
      return dr;
    }

    /// <summary>
    /// Reads the ID from the sorted view, so pPosition is a position in dvAllRecords order, not in
    /// table order.
    /// </summary>
    public int GetWageTypeID(int pPosition)
    {
      return (int)dvAllRecords[pPosition][dsSalary.WageTypes.WageTypeIDColumn.ColumnName];
    }

    /// <summary>
    /// Loads a separate copy of the period's wage types straight from the database, with a "none"
    /// row appended for combo boxes. It does not share rows with dsSalary.
    /// </summary>
    public DataTable GetWageTypesWithDesc()
    {
      // Fill with data for this period
      DataTable dtWageTypes = new CALLAREL.Data.Salary.SalaryDatasetTableAdapters.WageTypesTableAdapter(Globals.Mandate.SalaryConnectionString).GetDataByPeriod(Globals.Mandate.Period);
      // A freshly filled table does not carry the typed dataset's computed expression, so the
      // DisplayValue expression is copied onto it here.
      dtWageTypes.Columns[dsSalary.WageTypes.DisplayValueColumn.ColumnName].Expression = dsSalary.WageTypes.DisplayValueColumn.Expression;

      try
      {
        // Every column is made nullable so the "none" row, with a null ID, can be added without a
        // constraint error.
        foreach (DataColumn dc in dtWageTypes.Columns)
        {
          dc.AllowDBNull   = true;
        }
        DataRow dr  = dtWageTypes.NewRow();
        dr[dsSalary.WageTypes.WageTypeIDColumn.ColumnName]     = DBNull.Value;
        dr[dsSalary.WageTypes.WageTypeNumberColumn.ColumnName] = string.Empty;
        dr[dsSalary.WageTypes.DescriptionColumn.ColumnName]    = General.ComboFirstChoiceNone[Globals.Mandate.Language];
        dtWageTypes.Rows.Add(dr);

      }
      catch
      {}
      // If adding the "none" row throws, the exception is swallowed and the table is returned
      // without that row.
      return dtWageTypes;
    }


    /// <summary>
    /// Fixed cumulative 
    /// </summary>
    public void RemoveCumulative(int pBindingPosition, SalaryDuties pSalaryDuties)
    {
      //AHV Base or UVG Base or WH Base or 13. Lohn Base or BVGBase or UVGZ
      int nCumul = getFixCumulative(pSalaryDuties);

      if (nCumul != -1)
      {
        RemoveCumulative(pBindingPosition, nCumul);
      }

    }
    public void RemoveCumulative(int pBindingPosition, int pCumulative)
    {
      try
      {
        // The wage type is taken from the binding position rather than nCurrentWageType. If no
        // matching cumulation exists, Delete is called on null, and that exception, like any
        // other, is swallowed.
        DataRow drtWTCumulation = dsSalary.WageTypeCumulations.FindByWageTypeIDPeriodCumulative((int)dvAllRecords[pBindingPosition][dsSalary.WageTypes.WageTypeIDColumn.ColumnName]
                                                                                               , Globals.Mandate.Period
                                                                                               , pCumulative);
        // Marks the row deleted in memory only. It is removed from the database on the next
        // UpdateRecord.
        drtWTCumulation.Delete();
      }
      catch
      {}
    }

    /// <summary>
    /// Loads the labels for either the full wage type report or the contribution-only report into
    /// ReportTranslations and returns a view on them.
    /// </summary>
    public DataView SetReportTranslations(bool pClassicView)
    {
      if (pClassicView)
      {
        Globals.Translator.GetReportTranslations(dsSalary.ReportTranslations, "CALLAREL.Reports.ReportWageTypes");
      }
      else
      {
        Globals.Translator.GetReportTranslations(dsSalary.ReportTranslations, "CALLAREL.Reports.ReportWageTypesContributionOnly");
      }
      // Accepting the translations keeps them from counting as dataset changes, which would
      // otherwise make HasChanges and MustDeleteCreatedWages report unsaved edits.
      dsSalary.ReportTranslations.AcceptChanges();
      return new DataView(dsSalary.ReportTranslations);
    }
    public WageTypeBases WageTypeBases
    {
      get { return oWTCumulBases; }
    }

    /// <summary>
    /// Maps a salary duty to the ID of its fixed base wage type. Any duty without a case here
    /// yields -1.
    /// </summary>
    private int getFixCumulative(SalaryDuties pSalaryDuties)
    {
      int nCumul = -1;
      switch (pSalaryDuties)
      {
        case SalaryDuties.AHV:      nCumul = oWTCumulBases.AHVBase;      break;      
        case SalaryDuties.UVG:      nCumul = oWTCumulBases.UVGBase;      break;
        case SalaryDuties.BVG:      nCumul = oWTCumulBases.BVGBase;      break;
        case SalaryDuties.Thirteenth:  nCumul = oWTCumulBases.Wage13Base;   break;
        case SalaryDuties.WithholdTaxes: nCumul = oWTCumulBases.WithHoldBase; break;
        case SalaryDuties.GrossWage:    nCumul = oWTCumulBases.GrossWagBase; break;
        case SalaryDuties.UVGZ:     nCumul = oWTCumulBases.UVGZBase;     break;
        case SalaryDuties.KTG:      nCumul = oWTCumulBases.KTGBase;      break;
      }

      return nCumul;
    }
    #region NavigationPanel
    /// <summary>
    /// Check change of wagetype number if lower then on or higher then the last of cumulative lohnart
    /// </summary>
    /// <param name="pNewNumber"></param>
    public bool CheckNumberChange(string pNewNumber)
    {
      bool bNumberResult = true;
      // no change return to user
      if (pNewNumber.Trim() == string.Empty)
      {
        // A blank entry is accepted as no change, and the browser shows every number greater than
        // "*".
        dvWageTypesForAddBrowser.RowFilter = dsSalary.WageTypes.WageTypeNumberColumn.ColumnName + " > '*'";
        return bNumberResult;
      }
      DataView dv           = new DataView(dsSalary.WageTypes);
      // LIKE is used, so wildcard characters in pNewNumber match more than one number. A match on
      // any other wage type ID rejects the number.
      dv.RowFilter          = dsSalary.WageTypes.WageTypeNumberColumn.ColumnName + " LIKE '" + pNewNumber + "' AND "
                              + dsSalary.WageTypes.WageTypeIDColumn.ColumnName + " <> " + nCurrentWageType.ToString();
      if (dv.Count > 0)
      {
        return false;
      }

      SalaryDataset.WageTypesRow dr = dsSalary.WageTypes.FindByWageTypeIDPeriod(nCurrentWageType, Globals.Mandate.Period);
      // dr null when new wagetype unsaved
      if (dr == null)
      {
        // An unsaved new wage type has no row to check against yet, so its number is accepted and
        // the browser filter is left as it was.
        return true;
      }
      else
      {
        if (pNewNumber != dr.WageTypeNumber)
        {
          foreach ( DataRow drcs in dsSalary.GetChildRowsForWTCumulsByID ( dr.WageTypeID ) )
          {
            // A cumulative must keep a higher number than its source. For example, with cumulative
            // "500", the new number "600" compares greater and is rejected, while "400" is
            // accepted.
            if (pNewNumber.CompareTo(drcs[dsSalary.WageTypes.WageTypeNumberColumn.ColumnName]) > 0)
            {
              return false;
            }
          }
          DataRow[] ardrcs = dsSalary.WageTypeCumulations.Select ( dsSalary.WageTypeCumulations.CumulativeColumn.ColumnName 
                                                                                + " = " + dr.WageTypeID.ToString ( ) );

          foreach (DataRow drcs in ardrcs)
          {
            //*is current wagetype being used as a cumulative
            dr = dsSalary.WageTypes.FindByWageTypeIDPeriod((int)drcs[dsSalary.WageTypeCumulations.WageTypeIDColumn.ColumnName], Globals.Mandate.Period);
            if (dr != null)
            {
              // The new number may not drop below a wage type that adds into this one. For
              // example, if "300" cumulates into this wage type, "250" is rejected.
              if (pNewNumber.CompareTo(dr.WageTypeNumber) < 0)
              {
                return false;
              }
            }
          }
        }
        dvWageTypesForAddBrowser.RowFilter = dsSalary.WageTypes.WageTypeNumberColumn.ColumnName + " > '" + pNewNumber + "'";
      }
      return bNumberResult;
    }

    /// <summary>
    /// Compares this mandate's wage types and cumulations with those of mandate "0999" for the
    /// period. It returns the difference rows, each marked with a Modification code, linked to
    /// their cumulation rows through a relation in a new DataSet.
    /// </summary>
    public DataTable PrintDifferences()
    {
      MandatesDataSet  dsMandates   = new MandatesDataSet(Globals.Mandate.MandateConnectionString, Globals.Mandate.User.UserID);
      dsMandates.FillMandates();
      MandatesDataSet.MandatesRow dr   = dsMandates.Mandates.FindByMandateID("0999");
      if (dr == null) 
      {
        // Without the reference mandate there is no database to compare against, so the method
        // stops with an exception.
        throw new NullReferenceException ();
      }

      CheckDifferences cd = new CheckDifferences (Globals.Mandate.DatabaseConnectionString, Globals.Mandate.DBName.Trim(), dr.DBName.Trim(), Globals.Mandate.Period);
      DataTable dtDifferences = cd.GetWageTypes();
      dtDifferences.Columns.Add ("Modification", typeof (int));

      DataView dvSorted = new DataView(dtDifferences);
      // The sort groups all rows of one wage type number together, ordered by TableName. Find
      // below and the marking loop both depend on this order.
      dvSorted.Sort = "WageTypeNumber, TableName";

      // Allow null values to prevent constraint error
      foreach (DataColumn dc in dtDifferences.Columns)
      {
        dc.AllowDBNull = true;
      }
      // A difference row is added for every (WageTypeNumber, TableName) pair that appears only in
      // the cumulation differences. This gives every cumulation row a parent, which the foreign
      // key constraint added further down checks against the rows already present.
      DataTable dtToBeAddedCumulations = cd.GetWageTypeCumulations();
      for (int i = 0; i < dtToBeAddedCumulations.Rows.Count; i++)
      {
        string tstR = dtToBeAddedCumulations.Rows[i]["WageTypeNumber"].ToString() + "," + dtToBeAddedCumulations.Rows[i]["TableName"].ToString();
        // The two-part key is rebuilt by joining with a comma and splitting again, so it matches
        // the view's two sort columns.
        if (dvSorted.Find(tstR.Split (','))  < 0)
        {
          DataRow drT = dtDifferences.NewRow();
          drT["WageTypeNumber"] = dtToBeAddedCumulations.Rows[i]["WageTypeNumber"];
          drT["TableName"]      = dtToBeAddedCumulations.Rows[i]["TableName"];
          dtDifferences.Rows.Add(drT);
        }
      }

      // Get markup of rows
      for (int i = 0; i < dvSorted.Count; i++)
      {
        if (dvSorted[i]["TableName"].ToString() == "0")
        {
          if (i + 1 >= dvSorted.Count || !dvSorted[i + 1]["WageTypeNumber"].Equals(dvSorted[i]["WageTypeNumber"])) 
          {
            dvSorted[i]["Modification"] = 3;
          }
        }
        else
        {
          if (i - 1 >= 0 && dvSorted[i - 1]["WageTypeNumber"].Equals(dvSorted[i]["WageTypeNumber"])) 
          {
            dvSorted[i]["Modification"] = 2;
          }
          else
          {
            dvSorted[i]["Modification"] = 1;
          }
        }
      }

      // Both tables are placed in one DataSet so the relation below can be created. Callers reach
      // it through the returned table's DataSet.
      DataSet  dsDifferences  = new DataSet ("WTDifferences");
      dsDifferences.Tables.Add(dtToBeAddedCumulations);
      dsDifferences.Tables.Add(dtDifferences);

      dtDifferences.TableName = "WageTypesDifferences";
      dtToBeAddedCumulations.TableName = "WageTypesCumulations";

      // The pair (TableName, WageTypeNumber) becomes the primary key of the differences table.
      // Duplicate pairs there would make this call throw.
      UniqueConstraint unq    = new UniqueConstraint("Key1", new DataColumn[]{dtDifferences.Columns["TableName"], dtDifferences.Columns["WageTypeNumber"]}, true);
      dtDifferences.Constraints.Add(unq);
      ForeignKeyConstraint fkc = new ForeignKeyConstraint(new DataColumn[] { dtDifferences.Columns["TableName"], dtDifferences.Columns["WageTypeNumber"] },
                                                          new DataColumn[] { dtToBeAddedCumulations.Columns["TableName"], dtToBeAddedCumulations.Columns["WageTypeNumber"] });
      dtToBeAddedCumulations.Constraints.Add(fkc);
      // Sort not detectable from external usage.
      dtToBeAddedCumulations.DefaultView.Sort = "WageTypeNumber, Cumul";

      DataRelation drel = new DataRelation("FK_Cumulations", 
                                         new DataColumn[] { dtDifferences.Columns["TableName"], dtDifferences.Columns["WageTypeNumber"] },
                                         new DataColumn[] { dtToBeAddedCumulations.Columns["TableName"], dtToBeAddedCumulations.Columns["WageTypeNumber"] } );
      dsDifferences.Relations.Add(drel);
      return dtDifferences;
    }
    /// <summary>
    /// When changes to a wagetype by one of the following: WageTypeNumber, Base, Classification, 
    /// Description, InsuranceCategory, Max, Min, Operator, Round, SignBase, SignNumber or when the WageTypeCumulations table
    /// has changes than all CreatedWages must be deleted!
    /// </summary>
    public bool MustDeleteCreatedWages()
    {
      bool bMustDelete = false;
      if(HasChanges())
      {
        SalaryDataset.WageTypesRow drWT = dsSalary.WageTypes.FindByWageTypeIDPeriod(nCurrentWageType, dsSalary.Period);
        if (drWT != null)
        {
          // A newly added row has no original version, so only the cumulation changes below can
          // decide for it.
          if ( drWT.HasVersion(DataRowVersion.Original))
          {
            // Equals also compares DBNull correctly, so a value cleared to null counts as a
            // change.
            bMustDelete = bMustDelete || !drWT[BaseColumn,                  DataRowVersion.Current].Equals(drWT[BaseColumn,                  DataRowVersion.Original]);
            bMustDelete = bMustDelete || !drWT[ClassificationColumn,        DataRowVersion.Current].Equals(drWT[ClassificationColumn,        DataRowVersion.Original]);
            bMustDelete = bMustDelete || !drWT[DescriptionColumn,           DataRowVersion.Current].Equals(drWT[DescriptionColumn,           DataRowVersion.Original]);
            bMustDelete = bMustDelete || !drWT[InsuranceCategoryColumn,     DataRowVersion.Current].Equals(drWT[InsuranceCategoryColumn,     DataRowVersion.Original]);
            bMustDelete = bMustDelete || !drWT[MaxColumn,                   DataRowVersion.Current].Equals(drWT[MaxColumn,                   DataRowVersion.Original]);
            bMustDelete = bMustDelete || !drWT[MinColumn,                   DataRowVersion.Current].Equals(drWT[MinColumn,                   DataRowVersion.Original]);
            bMustDelete = bMustDelete || !drWT[OperatorColumn,              DataRowVersion.Current].Equals(drWT[OperatorColumn,              DataRowVersion.Original]);
            bMustDelete = bMustDelete || !drWT[RoundColumn,                 DataRowVersion.Current].Equals(drWT[RoundColumn,                 DataRowVersion.Original]);
            bMustDelete = bMustDelete || !drWT[SignBaseColumn,              DataRowVersion.Current].Equals(drWT[SignBaseColumn,              DataRowVersion.Original]);
            bMustDelete = bMustDelete || !drWT[SignNumberColumn,            DataRowVersion.Current].Equals(drWT[SignNumberColumn,            DataRowVersion.Original]);
            bMustDelete = bMustDelete || !drWT[WageTypeNumberColumn,        DataRowVersion.Current].Equals(drWT[WageTypeNumberColumn,        DataRowVersion.Original]);
          }
        }
        bMustDelete = bMustDelete || dsSalary.WageTypeCumulations.GetChanges() != null;
      }
      return bMustDelete;
    }

    public bool CheckCreatedWages()
    {
      return phProcessing.HasCreatedWages();
    }
    public void EmptyCreatedWages()
    {
      // Passes an empty employee list together with this dataset to the processing helper.
      phProcessing.SaveEmployeesWithCreatedWages(new ArrayList(), dsSalary);
    }

    public string[] ColumnsToShow
    {
      get { return dsSalary.WageTypesColumnsToShow; }
    }

    /// <summary>
    /// Creates a new in-memory wage type with default values and makes it the current one. Nothing
    /// is written until UpdateRecord.
    /// </summary>
    public void AddNew()
    {
      SalaryDataset.WageTypesRow newWageTypesRow              = dsSalary.WageTypes.NewWageTypesRow();
      newWageTypesRow.WageTypeNumber                          = "";
      newWageTypesRow.Description                             = "";
      newWageTypesRow.Period                                  = Globals.Mandate.Period;
      newWageTypesRow.MutationDate                            = DateTime.Today;
      newWageTypesRow.UserID                                  = Globals.Mandate.User.UserID;
      newWageTypesRow.PrintBase                               = false;
      newWageTypesRow.PrintDescription                        = false;
      newWageTypesRow.PrintNumber                             = false;
      newWageTypesRow.PrintOperator                           = false;
      newWageTypesRow.PrintResult                             = false;
      newWageTypesRow.PrintSignBase                           = false;
      newWageTypesRow.PrintSignNumber                         = false;
      newWageTypesRow.PrintOnReports                          = false;
      newWageTypesRow.PrintWT                                 = false;
      newWageTypesRow.AuxiliaryWT                             = false;
      newWageTypesRow.EmptyLines                              = 0;
      newWageTypesRow.ExplanationNote                         = "";
      newWageTypesRow.Max                                     = 0;
      newWageTypesRow.Min                                     = 0;
      // The default sign fields are "*" and the operator is 1. ValidateRecord rejects blank
      // non-nullable columns, so these defaults are what pass validation.
      newWageTypesRow.Operator                                = 1;
      newWageTypesRow.ProRata                                 = false;
      newWageTypesRow.ResetWT                                 = false;
      newWageTypesRow.Round                                   = false;
      newWageTypesRow.SignBase                                = "*";
      newWageTypesRow.SignNumber                              = "*";
      newWageTypesRow.StatisticCategory                       = "";
      newWageTypesRow.WageCertificate                         = "";
      // The filter is cleared because the new record has no number yet, so every wage type is
      // offered.
      dvWageTypesForAddBrowser.RowFilter                      = "";
      dsSalary.WageTypes.AddWageTypesRow(newWageTypesRow);
      // This is the table-assigned ID of the unsaved row. Cumulations added before saving use it,
      // and UpdateRecord re-points them once the database assigns the real ID.
      nCurrentWageType                                        = newWageTypesRow.WageTypeID;

    }

    /// <summary>
    /// Save changes for current row
    /// </summary>
    public void UpdateRecord(int pBindingPosition)
    {
      try
      {
        // EndEdit commits values still held in the binding's edit buffer, so the checks below see
        // what the user typed.
        dvAllRecords[pBindingPosition].EndEdit();
        // convert empty strings to dbnull.value for nullable columns
        foreach (DataColumn dc in dsSalary.WageTypes.Columns)
        {
          // Blank strings in nullable columns are stored as DBNull, so that an empty text box does
          // not save an empty string.
          if (dc.AllowDBNull && dvAllRecords[pBindingPosition][dc.ColumnName].ToString().Trim() == string.Empty)
          {
            dvAllRecords[pBindingPosition][dc.ColumnName] = DBNull.Value;
          }
        }
        //*Insert new wagetype into database
        if (dvAllRecords[pBindingPosition].Row.RowState == DataRowState.Added)
        {
          // The new row is inserted on its own first. The cumulation rows still point to the
          // temporary ID, so both IDs are captured around the insert to re-link them.
          int nWtIDOld = (int)dvAllRecords[pBindingPosition][dsSalary.WageTypes.WageTypeIDColumn.ColumnName];
          dsSalary.TAWageTypes.Update(dvAllRecords[pBindingPosition].Row);
          //*childwagetypecumulations wagetypeid der aktuellen Lohnart zuordnen
          int nWtIDNew = (int)dvAllRecords[pBindingPosition][dsSalary.WageTypes.WageTypeIDColumn.ColumnName];
          DataRow[] adr = dsSalary.WageTypeCumulations.Select(dsSalary.WageTypeCumulations.WageTypeIDColumn.ColumnName + "='" + nWtIDOld.ToString() + "'");
          foreach (SalaryDataset.WageTypeCumulationsRow drr in adr)
          {
            drr.WageTypeID = nWtIDNew;
          }
        }

        // Only changed existing records get today's mutation date and the current user. New rows
        // already received both in AddNew.
        if (dvAllRecords[pBindingPosition].Row.RowState == DataRowState.Modified)
        {
          ((SalaryDataset.WageTypesRow)dvAllRecords[pBindingPosition].Row).MutationDate = DateTime.Today;
          ((SalaryDataset.WageTypesRow)dvAllRecords[pBindingPosition].Row).UserID = Globals.Mandate.User.UserID;
        }

        // Writes the remaining wage type and cumulation changes held in the dataset.
        dsSalary.UpdateWageType();

        // set report settings table
        dsSalary.TAWorkingTable.FillByDescription(dsSalary.WorkingTable, "WageTypes.%");
        // The "WageTypes.Print" working-table entry is created if missing and set to "True" after
        // every successful save.
        SalaryDataset.WorkingTableRow drw = dsSalary.WorkingTable.FindByDescription("WageTypes.Print");
        if (drw == null)
        {
          drw = dsSalary.WorkingTable.NewWorkingTableRow();
          drw.Description = "WageTypes.Print";
          dsSalary.WorkingTable.AddWorkingTableRow(drw);
        }
        drw.Value = true.ToString();
        dsSalary.TAWorkingTable.Update(drw);
        dsSalary.AcceptChanges();
      }
      catch (DBConcurrencyException)
      {
        CALLARELMessageBox.TranslateAndShow(GetType().ToString(), "DbConcurrency", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Error);
        // The wage types are refilled from the database and the record at the same position is
        // reloaded, so nCurrentWageType and the browser filter follow the fresh data.
        dsSalary.SetAndFillWageTypeTable(false);
        LoadRecord(pBindingPosition);
      }
      catch (Exception e)
      {
        // RejectChanges discards every pending edit in the dataset, including cumulations and
        // unsaved new rows, not only the current record.
        dsSalary.RejectChanges();
        CALLARELMessageBox.Show(Globals.Translator.TranslateMessage("General", "DatabaseError", Globals.Mandate.Language) + "\n" + e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    /// <summary>
    /// Wagetype will only be deleted when not used by employees or other wagetypes (cumulatives or bases)
    /// </summary>
    public void DeleteRecord(int pBindingPosition)
    {
      DataRow drDeleted = dvAllRecords[pBindingPosition].Row;
      try
      {
        dvAllRecords[pBindingPosition].Delete();
        dsSalary.UpdateWageType();
      }
      catch
      {
        // The rollback is done at row, table and dataset level so the deleted row is restored in
        // the view as well.
        drDeleted.RejectChanges();
        dvAllRecords.Table.RejectChanges();
        dsSalary.RejectChanges();
        CALLARELMessageBox.Show(Globals.Translator.TranslateMessage(GetType().ToString(), "RemoveFailed", Globals.Mandate.Language) + "\n" + Globals.Translator.TranslateMessage(GetType().ToString(), "ItemIsUsed", Globals.Mandate.Language),
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    public void DiscardChanges()
    {
      dsSalary.RejectChanges();
    }

    public DataRow GetRecord(string pID)
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// Must be called before any method that takes a binding position, since dvAllRecords is
    /// created only here. Each call replaces the view, and positions follow the wage type number
    /// order.
    /// </summary>
    public DataView GetAllRecords()
    {
      dvAllRecords = new DataView(dsSalary.WageTypes);
      dvAllRecords.Sort = dsSalary.WageTypes.WageTypeNumberColumn.ColumnName;
      return dvAllRecords;
    }

    /// <summary>
    /// Does nothing.
    /// </summary>
    public void ActivateRecord(int pBindingPostion)
    {
    }

    /// <summary>
    /// Returns the names of the columns that fail validation, or an empty list. A new or renumbered
    /// record fails on its number when that number already exists in the database for the period.
    /// Any non-nullable column that is blank also fails.
    /// </summary>
    public ArrayList ValidateRecord(int pBindingPosition)
    {
      ArrayList alColumns = new ArrayList();

      //with - all columns of the current wagetype
      SalaryDataset.WageTypesRow  dr        = (SalaryDataset.WageTypesRow)dvAllRecords[pBindingPosition].Row;
      DataRowState    currentRowState       = dr.RowState;

      switch (currentRowState)
      {
        case DataRowState.Added:
          // validate wagetypenumber
          if (dsSalary.TAWageTypes.GetDataByWageTypeNumber(dr.WageTypeNumber, Globals.Mandate.Period).Rows.Count != 0)
          {
            alColumns.Add(dsSalary.WageTypes.WageTypeNumberColumn.ColumnName);
          }
          break;
        case DataRowState.Modified:
          // validate wagetypenumber
          if (!dr[dsSalary.WageTypes.WageTypeNumberColumn.ColumnName, DataRowVersion.Original].Equals(dr[dsSalary.WageTypes.WageTypeNumberColumn.ColumnName, DataRowVersion.Current]))
          {
            if (dsSalary.TAWageTypes.GetDataByWageTypeNumber(dr.WageTypeNumber, Globals.Mandate.Period).Rows.Count != 0)
            {
              alColumns.Add(dsSalary.WageTypes.WageTypeNumberColumn.ColumnName);
            }
          }
          break;
      }
      //*no empty columns
      foreach (DataColumn dc in dsSalary.WageTypes.Columns)
      {
        if (dc.AllowDBNull == false && dr[dc.ColumnName].ToString().Trim() == string.Empty)
        {
          alColumns.Add(dc.ColumnName);
        }
      }
      return alColumns;
    }

    public bool HasChanges()
    {
      return dsSalary.HasChanges();
    }
    /// <summary>
    /// Load the wage type record into a logical object. The object should refresh all data as needed, e.g. 
    /// on a tab change. But it is intended that working with the loaded data will never reload it.
    /// </summary>
    public void LoadRecord(int pBindingPosition)
    {
      nCurrentWageType = (int)dvAllRecords[pBindingPosition][dsSalary.WageTypes.WageTypeIDColumn.ColumnName];
      dvWageTypesForAddBrowser.RowFilter = dsSalary.WageTypes.WageTypeNumberColumn.ColumnName + " > '" + dvAllRecords[pBindingPosition][dsSalary.WageTypes.WageTypeNumberColumn.ColumnName]?.ToString() + "'";
    }

    public bool HasEntries()
    {
      // Counts the entry rows stored for the current wage type in the period. Any positive count
      // means the wage type is already in use.
      return (int)dsSalary.TAEntries.CountWageType(nCurrentWageType, Globals.Mandate.Period) > 0;
    }
    public bool HasOldAgeCumul()   { return HasWageTypeCumul(oWTCumulBases.AHVBase);      }
    public bool HasUVGCumul()      { return HasWageTypeCumul(oWTCumulBases.UVGBase);      }
    public bool Has13WageCumul()   { return HasWageTypeCumul(oWTCumulBases.Wage13Base);   }
    public bool HasWithHoldCumul() { return HasWageTypeCumul(oWTCumulBases.WithHoldBase); }
    public bool HasGrossWageCumul(){ return HasWageTypeCumul(oWTCumulBases.GrossWagBase); }
    public bool HasUVGZCumul()     { return HasWageTypeCumul(oWTCumulBases.UVGZBase);     }
    public bool HasKTGCumul()      { return HasWageTypeCumul(oWTCumulBases.KTGBase);      }
    public bool HasBVGCumul()      { return HasWageTypeCumul(oWTCumulBases.BVGBase);      }

    /// <summary>
    /// True when the current wage type already has a cumulation into the given base wage type for
    /// the period. The Has...Cumul methods above each pass one fixed base from WageTypeBases.
    /// </summary>
    private bool HasWageTypeCumul( int pWageTypeCuml)
    {
      if (dsSalary.WageTypeCumulations.FindByWageTypeIDPeriodCumulative(nCurrentWageType, Globals.Mandate.Period, pWageTypeCuml) != null)
      {
        return true;
      }
      return false;
    }
    #endregion
    #endregion Methods
  }
}
