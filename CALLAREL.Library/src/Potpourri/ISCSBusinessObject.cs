/*
 * Declares the record operations that a business object offers, most taking a binding position
 * that selects which record to act on.
 */
using System.Data;
using System.Collections;

namespace CALLAREL.Library.Potpourri
{
	public interface ISCSBusinessObject
	{
		void AddNew();
		void CopyRecord(int pBindingPosition);
		void UpdateRecord(int pBindingPosition);
		void DeleteRecord(int pBindingPosition);
        void DiscardChanges();
        /// <summary>
        /// Returns all records as one DataView.
        /// </summary>
        DataView GetAllRecords();
		void ActivateRecord(int pBindingPostion);
        bool HasChanges();
        void LoadRecord(int pBindingPosition);
		ArrayList ValidateRecord(int pBindingPosition);

	}
}
