/*
 * Builds the salary database for a newly activated mandate by creating an empty database and
 * copying a template mandate's data into it. It relies on the template ID, the template table and
 * the new period held by the MandateControlLogic base. The template and new datasets are left in
 * dsTemplate and dsNewMandate.
 */
using System;
using CALLAREL.Constants;
using CALLAREL.Data;
using CALLAREL.Data.Mandate;
using CALLAREL.Data.Salary;
using CALLAREL.Data.Potpurri;
using static CALLAREL.Library.Globals;
using CALLAREL.Library;
using CALLAREL.Library.Potpourri;
using CALLAREL.Library.Mandate.Logic;

namespace CALLAREL.SalaryLogic.File
{
	/// <summary>
	/// Summary description for ActivateMandateLogic.
	/// </summary>
	public class ActivateMandateLogic : MandateControlLogic
	{
		#region Constructor
		public ActivateMandateLogic()
		{
			
		}
		#endregion

		#region Methods

		protected override void CreateNewMandate(MandatesDataSet.MandatesRow pNewMandateRow)
		{
			// Write rights are switched on before the template checks, so they remain on even when
			// one of those checks throws.
			Globals.Mandate.SetWriteRight(true);

			if(this.strTemplateMandateID == string.Empty)
			{
				throw new Exception("Template mandate not set!");
			}

			MandatesDataSet.MandatesRow
				drTemplate = dtTemplates.FindByMandateID(strTemplateMandateID);
						
			if(drTemplate == null)
			{				
				throw new Exception("Template mandate '" + strTemplateMandateID + "' not found!");
			}
			// The template dataset is opened with an empty period, while the new mandate's dataset
			// below uses strPeriodNew.
			this.dsTemplate = new SalaryDataset(
				Globals.Mandate.DatabaseConnectionString + ";database=" + drTemplate.DBName,
                "", 
				drTemplate.Language, 
				drTemplate.UserID);
			

			SalaryDatabase
				createDatabase = new SalaryDatabase(Globals.Mandate.DatabaseConnectionString,Globals.Config.MandateDatabase,pNewMandateRow.MandateID);							

            // The database name returned here becomes the row's DBName, which the rights grant and
            // the new connection string below both use.
            pNewMandateRow.DBName = createDatabase.CreateEmptyDatabase(Globals.RootPath + "/Scripts/Salary");									
		

			//Grant rights on the new mandate db
			SQLUsers
				boSQLUsers = new SQLUsers(Globals.Config.SQLServer);
			boSQLUsers.SetRightsOnDatabase("PayrollDbOperator",pNewMandateRow.DBName,SQLUsers.UserType.Normal,Globals.Mandate.DatabaseConnectionString);
			this.dsNewMandate = new SalaryDataset(
				Globals.Mandate.DatabaseConnectionString + ";database=" + pNewMandateRow.DBName,
				this.strPeriodNew,
				pNewMandateRow.Language, 
				pNewMandateRow.UserID);

			// A non-empty result from the copy becomes a "CheckWageBases" warning, and by then the
			// database already exists with rights granted.
			if(createDatabase.CopyFromTemplate(this.dsNewMandate,this.dsTemplate,Globals.Mandate.User.UserID) != String.Empty)
				throw new CALLARELWarningException("CheckWageBases",new Exception());

			
		}

		#endregion
	}
}
