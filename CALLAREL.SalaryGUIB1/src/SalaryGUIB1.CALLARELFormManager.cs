using System;
using System.Windows.Forms;
using coresuiteFramework.UI.Components.Windows;


namespace CALLAREL.SalaryGUIB1
{
	/// <summary>
	/// Art der Darstellung der Form (mit oder ohne Browserbereich)
	/// </summary>
    public enum B1FormType
    {
        DataBrowserDetail = 0,
        DataDetailOnly = 1
    }
	/// <summary>
	/// Holds at most one form at a time.
	/// </summary>
	public class CALLARELFormManager
	{		
		private DataBrowserDetailForm dataBrowserDetailForm;

        #region Constructor
		public CALLARELFormManager()
		{
            
        }

        #endregion

        #region Methods

		/// <summary>
		/// Öffnet die Form mit dem angegebenen Control
		/// </summary>
		/// <param name="pType">Type des einzublendenden Controls</param>
		/// <param name="pFormType">Art der Darstellung der Form</param>
		public void SetForm(Type pType, B1FormType pFormType)
		{
			// If the open form's panels refuse to clear, it is brought forward and the request is
			// dropped. Otherwise a fresh form replaces it.
			if(dataBrowserDetailForm != null 
				&& dataBrowserDetailForm.CloseForm() == false)
			{
				dataBrowserDetailForm.Show();
				return;
			}

			dataBrowserDetailForm = new DataBrowserDetailForm();
			dataBrowserDetailForm.SetRightPanel(pType, pFormType);
            SAPDotNetFormsManager.GetManager().ShowForm(dataBrowserDetailForm, true);

		}        
		#endregion
	}
}
