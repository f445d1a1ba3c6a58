/*
 * Sets up an Infragistics grid as a read-only browser for either employee or wage-type records,
 * and shows a delayed hover tip that describes the row under the mouse. The two Set... methods
 * hide every column, then show and order the ones the logic object lists, and bind lookup columns
 * to read-only drop-downs through SetColumnComboReadOnly. The first Set... call wires the hover
 * events while CurrentDataGrid is still None. After that, entering a cell builds msg for the
 * current grid type and restarts a 100 ms timer whose tick shows the tip, and leaving a cell stops
 * the timer and drops the tip. Layouts are saved and reloaded as XML files in the user's
 * application data folder, named by type, mandate ID and language, with a ".Original" copy kept as
 * the default.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;

using CALLAREL.Library.Controls;
using CALLAREL.SalaryLogic;
using CALLAREL.Constants;
using CALLAREL.Library;
using CALLAREL.Library.Messages;

namespace CALLAREL.SalaryGUI
{
	public class EmployeesDataBrowserHelper
	{
        /// <summary>
        /// None holds only until the first Set... call; afterwards the value also picks which text
        /// CreateToolTipMessage builds.
        /// </summary>
        private enum DataGridType { Employees, WageType, None};
        /// <summary>
        /// SetEvents reads this before the Set... methods assign it, so the hover handlers and
        /// timer are created on the first configuration call only, and a later call adds no second
        /// subscription.
        /// </summary>
        private EmployeesDataBrowserHelper.DataGridType CurrentDataGrid;
		private CALLARELDataGrid_Infragistics dgridToManage;
        private EmployeesDatabrowserLogic boDatabrowserLogic;
        private System.Windows.Forms.ToolTip tooltip;
        private Timer timer;
        /// <summary>
        /// Shared between the enter handler, which builds the text, and the timer tick, which shows
        /// it; it keeps its old text whenever no case of CreateToolTipMessage writes it.
        /// </summary>
        private string msg;
		private string sApplicationDataPath; 

		public EmployeesDataBrowserHelper(CALLARELDataGrid_Infragistics pDataGrid, EmployeesDatabrowserLogic pEmpLogic)
		{
			dgridToManage = pDataGrid;
            boDatabrowserLogic = pEmpLogic;
            CurrentDataGrid = DataGridType.None;
            // The trailing backslash lets the layout methods append a file name directly.
            this.sApplicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\" + Globals.AppDataOwner + @"\";
		}

		#region ToolTip
        /// <summary>
        /// Hides the grid's own cell tips so that only the tip built here appears over a cell.
        /// </summary>
        private void SetEvents()
        {
            if (CurrentDataGrid == DataGridType.None)
            {
                dgridToManage.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;
                timer = new Timer();
                // The tip appears only after the mouse has rested on a cell for 100 ms.
                timer.Interval = 100;
                timer.Tick += new EventHandler(OnTimerTick);
                msg = string.Empty;
                dgridToManage.MouseEnterElement += new UIElementEventHandler(dgridToManage_MouseEnterElement);
                dgridToManage.MouseLeaveElement += new UIElementEventHandler(dgridToManage_MouseLeaveElement);
                dgridToManage.Disposed += new EventHandler(dgridToManage_Disposed);
            }
        }

        /// <summary>
        /// The hover ends with the list: a tick after the screen is closed would show the tip on a
        /// list that no window holds any more.
        /// </summary>
        private void dgridToManage_Disposed(object sender, EventArgs e)
        {
            this.timer.Dispose();
            if (this.tooltip != null)
            {
                this.tooltip.Dispose();
            }
        }

        /// <summary>
        /// Builds a new ToolTip for each tick and shows msg for 120000 ms (two minutes); stopping
        /// the timer makes it fire once per hover instead of every 100 ms.
        /// </summary>
        private void OnTimerTick(object sender, EventArgs e)
        {
            this.tooltip = new System.Windows.Forms.ToolTip();

            this.tooltip.SetToolTip(this.dgridToManage, msg);
            this.tooltip.Show(msg, this.dgridToManage, 120000);
            this.timer.Stop();
        }

        private void dgridToManage_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            // Headers, row selectors and other non-cell elements are ignored, so they neither
            // start nor cancel a tip.
            if (!(e.Element is CellUIElement))
            {
                return;
            }

            UltraGridCell cell = e.Element.GetContext(typeof(UltraGridCell)) as UltraGridCell;

            if (cell != null)
            {
                this.CreateToolTipMessage(cell);

                // Stop followed by Start restarts the 100 ms countdown, so sweeping across cells
                // shows a tip only for the cell where the mouse comes to rest.
                this.timer.Stop();
                this.timer.Start();
            }
        }

        private void dgridToManage_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            if (!(e.Element is CellUIElement))
            {
                return;
            }
            // Stopping here keeps a pending tick from showing a tip after the mouse has already
            // left the cell.
            this.timer.Stop();

            // Setting the field to null lets a later leave skip this block, and the next tick
            // creates a fresh ToolTip.
            if (this.tooltip != null)
            {
                this.tooltip.SetToolTip(Globals.ShellWindow, string.Empty);
                this.tooltip.Dispose();
                this.tooltip = null;
            }
        }

        private void CreateToolTipMessage(UltraGridCell cell)
        {
            switch (this.CurrentDataGrid)
            {
                case DataGridType.Employees:
                    try
                    {
                        msg = cell.Row.Cells[boDatabrowserLogic.EmployeesLastName].Value + " " + cell.Row.Cells[boDatabrowserLogic.EmployeesFirstName].Value;
                        if (cell.Row.Cells[boDatabrowserLogic.EmployeesAdressLine1].Value.ToString() != string.Empty)
                            msg = msg + ",  " + cell.Row.Cells[boDatabrowserLogic.EmployeesAdressLine1].Value;
                        if (cell.Row.Cells[boDatabrowserLogic.EmployeesAdressLine2].Value.ToString() != string.Empty)
                            msg = msg + ", " + cell.Row.Cells[boDatabrowserLogic.EmployeesAdressLine2].Value;
                        msg = msg + "\n" + cell.Row.Cells[boDatabrowserLogic.EmployeesPostalCode].Value + " " + cell.Row.Cells[boDatabrowserLogic.EmployeesCity].Value;
                    }
                    catch
                    {
                        // On any exception, msg keeps whatever it held when the throw happened,
                        // either the previous cell's text or a partly built name, and the tip
                        // still shows it.
                        CALLARELMessageBox.ShowDebug("CreateToolTipMessage failed!");
                    }
                    break;
                case DataGridType.WageType:
                    // The wage-type tip is the description, a newline, then the explanation note.
                    msg = cell.Row.Cells[boDatabrowserLogic.WageTypesDescription].Value.ToString();
                    msg = msg + "\n" + cell.Row.Cells[boDatabrowserLogic.WagetypeExplanationNote].Value;
                    break;

            }
        }
        #endregion

		/// <summary>
		/// Builds a new UltraDropDown and sets it as the column's ValueList, so the cell keeps the
		/// value member but displays the matching display member. The transparent button colours
		/// hide the drop-down button, and NoEdit stops the cell from being edited. Only band 0 is
		/// touched.
		/// </summary>
		public static void SetColumnComboReadOnly(CALLARELDataGrid_Infragistics pDatagrid, object pDataSource, String pDisplayMember, String pValueMember, string pColumnName) 
		{
			UltraDropDown ultraDropDown = new UltraDropDown();
			ultraDropDown.DataSource = pDataSource;
			ultraDropDown.DisplayMember = pDisplayMember;
			ultraDropDown.ValueMember = pValueMember;
			UltraGridColumn ugc = pDatagrid.DisplayLayout.Bands[0].Columns[pColumnName];
			ugc.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			ugc.CellButtonAppearance.BackColor = Color.Transparent;
			ugc.CellButtonAppearance.BorderColor = Color.Transparent;
			ugc.CellButtonAppearance.ForeColor = Color.Transparent;
			ugc.CellActivation = Activation.NoEdit;
			ugc.ValueList = ultraDropDown;
		}

        public void SetDataBrowserForEmployees(Boolean pMultiSelection, Boolean pAllowDelete, ArrayList pSelectedIds)
		{
            // SetEvents must run before the type is assigned, because it only wires handlers while
            // the type is still None.
            SetEvents();
            this.CurrentDataGrid = DataGridType.Employees;
			// Binds the lookup columns to the language-dependent drop-downs before the columns are
			// shown.
			this.TranslateColumns();

            this.dgridToManage.DisplayLayout.Bands[0].Columns[boDatabrowserLogic.EmployeesAHVnumber].MaskInput = "aaa.aa.aaa.aaa";
            this.dgridToManage.DisplayLayout.Bands[0].Columns[boDatabrowserLogic.EmployeesAHVnumber].PromptChar = ' ';
            // IncludeBoth shows both the literal dots and the prompt characters; the prompt is a
            // space, so empty positions appear blank.
            this.dgridToManage.DisplayLayout.Bands[0].Columns[boDatabrowserLogic.EmployeesAHVnumber].MaskDisplayMode = MaskMode.IncludeBoth;
            
            this.dgridToManage.DisplayLayout.Bands[0].Columns[boDatabrowserLogic.EmployeesSVnumber].MaskInput = "aaa.aaaa.aaaa.aa";
            this.dgridToManage.DisplayLayout.Bands[0].Columns[boDatabrowserLogic.EmployeesSVnumber].PromptChar = ' ';
            this.dgridToManage.DisplayLayout.Bands[0].Columns[boDatabrowserLogic.EmployeesSVnumber].MaskDisplayMode = MaskMode.IncludeBoth;

			//All columns are invisible
			foreach (UltraGridColumn current in this.dgridToManage.DisplayLayout.Bands[0].Columns)
			{
				// Hiding every column first means that only the names listed in ColumnsToshow are
				// visible afterwards.
				current.Hidden = true;
			}
			//Add requested columns
			for (int i = 0; i < boDatabrowserLogic.ColumnsToshow.Length; i++)
			{
				string sColName = boDatabrowserLogic.ColumnsToshow[i];
				// VisiblePosition = i follows the list order; for example, a list of
				// {"EmployeeNumber", "LastName"} puts them at positions 0 and 1.
				this.dgridToManage.DisplayLayout.Bands[0].Columns[sColName].Header.VisiblePosition = i;
				this.dgridToManage.DisplayLayout.Bands[0].Columns[sColName].Hidden = false;
				this.dgridToManage.DisplayLayout.Bands[0].Columns[sColName].MinWidth = 50;
				this.dgridToManage.DisplayLayout.Bands[0].Columns[sColName].PerformAutoResize(PerformAutoSizeType.VisibleRows, false);
				// These fixed widths replace the auto-size result, but only for columns whose
				// names match these exact literals.
				if (sColName == "EmployeeNumber")
					this.dgridToManage.DisplayLayout.Bands[0].Columns[sColName].Width = 50;
				if (sColName == "LastName")
					this.dgridToManage.DisplayLayout.Bands[0].Columns[sColName].Width = 75;
				if (sColName == "FirstName")
					this.dgridToManage.DisplayLayout.Bands[0].Columns[sColName].Width = 75;
			}
			if (pAllowDelete)
				this.dgridToManage.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
			else
				this.dgridToManage.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
			// Multi-selection turns the grid into a read-only picker with extended row selection.
			// Without it, update and add-new are left unchanged and pSelectedIds is never read.
			if (pMultiSelection)
			{
				this.dgridToManage.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
				this.dgridToManage.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
                this.dgridToManage.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
				this.dgridToManage.DisplayLayout.Override.ActiveRowAppearance = null;

				foreach (UltraGridRow ultraGridRow in this.dgridToManage.Rows)
				{
                    // The Value must be a boxed int or the cast throws. ArrayList.Contains
                    // compares with Equals, so the ids in pSelectedIds must also be ints; a boxed
                    // long 5 does not match an int 5.
                    int intId = (int)ultraGridRow.Cells[boDatabrowserLogic.EmployeesId].Value;
					if (pSelectedIds.Contains(intId))
					{
						ultraGridRow.Selected = true;
					}
				}
			}
		}

		/// <summary>
		/// Each lookup list uses the mandate language as its display member and "key" as its value
		/// member, so the shown text follows Globals.Mandate.Language. The layout methods call this
		/// again after loading XML so the bindings are applied on top of the loaded layout.
		/// </summary>
		public void TranslateColumns()
		{
            SetColumnComboReadOnly(this.dgridToManage, boDatabrowserLogic.DepartmentList, boDatabrowserLogic.DepartmentDisplayMember, boDatabrowserLogic.DepartmentValueMember, boDatabrowserLogic.EmployeesDepartment);
            SetColumnComboReadOnly(this.dgridToManage, SalaryConstants.getCivilState(), Globals.Mandate.Language, "key", boDatabrowserLogic.EmployeesCivilState);
            SetColumnComboReadOnly(this.dgridToManage, Languages.getLanguages(), Globals.Mandate.Language, "key", boDatabrowserLogic.EmployeesLanguage);
            SetColumnComboReadOnly(this.dgridToManage, Countries.getCountries(), Globals.Mandate.Language, "key", boDatabrowserLogic.EmployeesNationality);
            SetColumnComboReadOnly(this.dgridToManage, SalaryConstants.getSex(), Globals.Mandate.Language, "key", boDatabrowserLogic.EmployeesSex);
            SetColumnComboReadOnly(this.dgridToManage, SalaryConstants.getStatisticsActivity(), Globals.Mandate.Language, "key", boDatabrowserLogic.EmployeesActivity);
            SetColumnComboReadOnly(this.dgridToManage, SalaryConstants.getStatisticsEducationLevel(), Globals.Mandate.Language, "key", boDatabrowserLogic.EmployeesEducationLevel);
            SetColumnComboReadOnly(this.dgridToManage, SalaryConstants.getStatisticsWageForm(), Globals.Mandate.Language, "key", boDatabrowserLogic.EmployeesWageForm);
            SetColumnComboReadOnly(this.dgridToManage, SalaryConstants.getStatisticsPosition(), Globals.Mandate.Language, "key", boDatabrowserLogic.EmployeesProfessionalPosition);
            SetColumnComboReadOnly(this.dgridToManage, SalaryConstants.getStatisticsRequiredCapabilities(), Globals.Mandate.Language, "key", boDatabrowserLogic.EmployeesRequiredCapabilities);
            SetColumnComboReadOnly(this.dgridToManage, SalaryConstants.getStatisticsResidencePermit(), Globals.Mandate.Language, "key", boDatabrowserLogic.EmployeesResidencePermit);
		}

		#region Layout
		/// <summary>
		/// The file name is the type, a dot, the trimmed mandate ID, the language, then ".xml". For
		/// example, type "Employees", mandate " 12 " and language "de" give "Employees.12de.xml". A
		/// failure only shows a debug message.
		/// </summary>
		public void SaveDisplayLayout(string pType)
		{
				
			try
			{
				if (this.dgridToManage.DisplayLayout != null)
				{
					this.dgridToManage.DisplayLayout.SaveAsXml(this.sApplicationDataPath + pType + "." + Globals.Mandate.MandateID.Trim() + Globals.Mandate.Language + ".xml");
				}
			}
			catch
			{
				CALLARELMessageBox.ShowDebug("20121025d - Catch Write XML: " + this.sApplicationDataPath);
			}
		}

		public void RestoreDisplayLayout(string pType)
		{
			try
			{
				// On the first run there is no ".Original" file, so the grid's current layout is
				// saved as the default and no user layout is loaded. Whatever the grid shows at
				// that moment becomes the default, so this should run after the Set... call.
				if(!System.IO.File.Exists(this.sApplicationDataPath + pType + "." + Globals.Mandate.MandateID.Trim() + Globals.Mandate.Language + ".Original.xml"))
				{
					this.dgridToManage.DisplayLayout.SaveAsXml(this.sApplicationDataPath + pType + "." + Globals.Mandate.MandateID.Trim() + Globals.Mandate.Language + ".Original.xml");
                }
                else
                {
                    // If ".Original" exists but the user file does not, LoadFromXml throws, the
                    // catch shows a debug message, and TranslateColumns is skipped.
                    this.dgridToManage.DisplayLayout.LoadFromXml(this.sApplicationDataPath + pType + "." + Globals.Mandate.MandateID.Trim() + Globals.Mandate.Language + ".xml");
			    }
                this.TranslateColumns();
			}
			catch
			{
				CALLARELMessageBox.ShowDebug("20121025b - Catch Write XML: " + this.sApplicationDataPath);
			}
		}
		public void RestoreDefaultLayout(string pType)
		{
			try
			{
				// Loads the default saved by RestoreDisplayLayout; if that file was never written,
				// the load throws and only the debug message appears.
				this.dgridToManage.DisplayLayout.LoadFromXml(this.sApplicationDataPath + pType + "." + Globals.Mandate.MandateID.Trim() + Globals.Mandate.Language + ".Original.xml");
                this.TranslateColumns();
			}
			catch
			{
				CALLARELMessageBox.ShowDebug("20121025c - Catch Restore XML: " + this.sApplicationDataPath);
			}
		}
		#endregion

		/// <summary>
		/// Unlike the employee setup, this does not call TranslateColumns; the wage-type lookups
		/// are bound directly below.
		/// </summary>
		public void SetDataBroserForWageTypes(bool pMultiSelection, bool pAllowDelete)
		{
            SetEvents();
            this.CurrentDataGrid = DataGridType.WageType;
			//All columns are invisible
			foreach (UltraGridColumn current in this.dgridToManage.DisplayLayout.Bands[0].Columns)
			{
				current.Hidden = true;
			}
            for (int i = 0; i < boDatabrowserLogic.WTColumnsToShow.Length; i++)
            {
                this.dgridToManage.DisplayLayout.Bands[0].Columns[boDatabrowserLogic.WTColumnsToShow[i]].Hidden = false;
                this.dgridToManage.DisplayLayout.Bands[0].Columns[boDatabrowserLogic.WTColumnsToShow[i]].Header.VisiblePosition = i;
                this.dgridToManage.DisplayLayout.Bands[0].Columns[boDatabrowserLogic.WTColumnsToShow[i]].MinWidth = 50;
                this.dgridToManage.DisplayLayout.Bands[0].Columns[boDatabrowserLogic.WTColumnsToShow[i]].PerformAutoResize(PerformAutoSizeType.VisibleRows, true);
            }

            // When one column is bound twice, the later call replaces the earlier drop-down, since
            // each call assigns a new ValueList.
            SetColumnComboReadOnly(dgridToManage, boDatabrowserLogic.CostCenterList, boDatabrowserLogic.CostCenterDisplayMember, boDatabrowserLogic.CostCenterValueMember, boDatabrowserLogic.WageTypesCostCenter);
            SetColumnComboReadOnly(dgridToManage, SalaryConstants.getClassification(), Globals.Mandate.Language, "key", boDatabrowserLogic.WageTypesClassification);
            SetColumnComboReadOnly(dgridToManage, SalaryConstants.getInsuranceCategories(), Globals.Mandate.Language, "key", boDatabrowserLogic.WageTypesInsuranceCategory);
            SetColumnComboReadOnly(dgridToManage, boDatabrowserLogic.WTBaseWTList, boDatabrowserLogic.WTBaseDisplayMember, boDatabrowserLogic.WTBaseValueMember, boDatabrowserLogic.WageTypesBaseWT); 
            SetColumnComboReadOnly(dgridToManage, SalaryConstants.getClassification(), Globals.Mandate.Language, "key", boDatabrowserLogic.WageTypesClassification);
            SetColumnComboReadOnly(dgridToManage, SalaryConstants.getStatistcsWageTypeCategory(), Globals.Mandate.Language, "key", boDatabrowserLogic.WageTypesStatistics);

            // Shows four decimal places; for example, 1.5 is displayed as "1.5000".
            this.dgridToManage.DisplayLayout.Bands[0].Columns[boDatabrowserLogic.WageTypesOperator].Format = "0.0000";

            if (pAllowDelete)
                this.dgridToManage.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
            else
                this.dgridToManage.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
 		}
	}
}
