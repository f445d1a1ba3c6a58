using System;

using System.Collections;
using System.Data;
using CALLAREL.Library.Messages;
using CALLAREL.Library.Potpourri;

namespace CALLAREL.SalaryLogic.Tools
{
	/// <summary>
	/// BackupAndRestoreData business object
	/// </summary>
	public class BackupAndRestoreDataLogic : CALLAREL.Library.Potpourri.ISCSBusinessObject		
	{	
		#region consts
		/// <summary>
		/// Setting key name for the last backup path.
		/// </summary>
		private const string _LastBackupPath ="LastBackupPath";
        #endregion

		#region members
		/// <summary>
		/// Starts as true, so GetAllRecords returns the current mandate row until BackupSwitch is
		/// set to false.
		/// </summary>
		bool lBackup;
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public BackupAndRestoreDataLogic()
		{
			this.lBackup = true;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Indicates whether the Backup functionality is enabled or not. True is backup enabled
		/// </summary>
		public bool BackupSwitch
        {
           get{return this.lBackup;}
           set{this.lBackup = value;}
        }
        #endregion

        #region ISCSBusinessObject implementation
        /// <summary>
        /// Prepares the business object to add new records
        /// </summary>
        public void AddNew()
        {
        }

        /// <summary>
        /// Copies a sepcific record at the gieven binding position
        /// </summary>
        /// <param name="pBindingPosition">The binding position of the record</param>
        public void CopyRecord(Int32 pBindingPosition)
        {
        }
        public void UpdateRecord(Int32 pBindingPosition)
        {
        }

        /// <summary>
        /// Deletes a given record
        /// </summary>
        /// <param name="pBindingPosition">The binding position of the record</param>
        public void DeleteRecord(Int32 pBindingPosition)
        {
        }

        /// <summary>
        /// Discard the changes, i.e. reload all records
        /// </summary>
        public void DiscardChanges()
        {
        }

        /// <summary>
        /// Retrieves all records
        /// </summary>
        /// <returns>A DataView with all records matching the criterea specified</returns>
        public DataView GetAllRecords()
        {
            // The columns are untyped, so the mandate ID and name are stored as strings.
            DataTable dt = new DataTable();
            dt.Columns.Add("MandateId");
            dt.Columns.Add("Name");
			
            // In backup mode the only row is the current mandate, the one to be backed up.
            if (this.lBackup == true)
            {
				dt.Rows.Add(new object[] {CALLAREL.Library.Globals.Mandate.MandateID, CALLAREL.Library.Globals.Mandate.Name});
            }
            else
            {
                // An empty value array still adds one row, with every column null, so the view
                // never has zero rows.
                dt.Rows.Add(new object[] {});
            }
			
            return dt.DefaultView;
        }

		#region activation etc
        /// <summary>
        /// Will activate the specific record at the given binding position
        /// </summary>
        /// <param name="pBindingPostion">The binding position of the record to activate</param>
        public void ActivateRecord(Int32 pBindingPostion)
        {
            
        }

        /// <summary>
        /// Checks of the data component has changes in it
        /// </summary>
        /// <returns>true if yes, false if not</returns>
        public bool HasChanges()
        {
            // Always reports no changes, so callers never prompt to save.
            return false;
        }

		/// <summary>
		/// Loads a specific record at the given binding position
		/// </summary>
		/// <param name="pBindingPosition">The Binding position</param>
		public void LoadRecord(Int32 pBindingPosition)
		{

		}

		/// <summary>
		/// Validates the record at the given position
		/// </summary>
		/// <param name="pBindingPosition">The Binding position</param>
		/// <returns>ArrayList. Each item is an CALLARELError</returns>
		public ArrayList ValidateRecord(Int32 pBindingPosition)
		{
			return new ArrayList();
		}
		#endregion
		#endregion

		#region Vars
		/// <summary>
		/// A new array on every call; must match the column names created in GetAllRecords.
		/// </summary>
		public string[] ColumnsToShow
        {
            get { return new string[] { "MandateId", "Name" }; }
        }
		#endregion
    }
}
