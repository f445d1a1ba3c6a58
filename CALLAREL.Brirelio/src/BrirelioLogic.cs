/*
 * Runs the electronic salary declaration for the loaded mandate period. It loads the period's
 * insurance jobs, has XmlGenerator build the declaration XML, and submits it to a SOAP receiver
 * under a WSE policy that signs with X.509 certificates; in offline mode it only runs the message
 * through the policy pipeline into a file. Each submission and each later status query is stored
 * as a row of the dataset's Brirelio table, and rowLastSent tracks the row whose job is being
 * followed. GetLastSentStatus asks the service for the deferred result, LoadResults turns the
 * notifications into dtResults rows, and events tell the UI about progress and new states.
 * LoadRecord must run first, since it sets the period, fills dtJob and picks rowLastSent, while
 * settings such as receiver URL, contact data and offline mode live in the dataset's WorkingTable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Web.Services;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using Microsoft.Web.Services3.Security;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security.Tokens;
using Microsoft.Web.Services3;

using CALLAREL.Library.Messages;
using CALLAREL.Library.Potpourri;
using CALLAREL.Brirelio.ch.itserve.tst;
using CALLAREL.SalaryLogic;
using CALLAREL.Data.Salary;
using CALLAREL.Library;


namespace CALLAREL.Brirelio
{
	/// <summary>
	/// Implements ISCSBusinessObject so a generic record screen can list dtPeriods and call
	/// LoadRecord; the interface's copy, update, delete, discard and activate members have empty
	/// bodies here and change nothing.
	/// </summary>
	public class BrirelioLogic:ISCSBusinessObject
   {
      /// <summary>
      /// Builds the declaration XML from dsSalary; Send or FillXml set its contact fields, dates,
      /// RequestId and test flag before Fill, and the Generate calls serialise what Fill produced.
      /// </summary>
      private XmlGenerator	oGenerator;
			/// <summary>
			/// Periods offered by GetAllRecords; after construction it holds only the reader's
			/// current period, and only when that period has entries.
			/// </summary>
			private DataTable dtPeriods;

			/// <summary>
			/// Insurances of the loaded period, extended with Elaborate, Domain, Institute and
			/// Order columns plus a synthetic TAX row; filled by LoadRecord, shown through
			/// GetJobDataview and read by Send to build the list of domains to declare.
			/// </summary>
			private SalaryDataset.InsurancesDataTable dtJob;
			/// <summary>
			/// Directory of this assembly on disk, used to find Viewgen.exe; CodeBase is a URI, so
			/// it is turned into a local path first.
			/// </summary>
			private string dllPath = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);

			/// <summary>
			/// Declaration range: LoadRecord sets it from the selected period row, Send and FillXml
			/// overwrite it with the caller's dates, and MinDate and MaxDate are derived from the
			/// year of dateFrom.
			/// </summary>
			private DateTime		dateFrom;
			private DateTime		dateTo;
		
			private CheckIntegrity boCheckIntegrity;
			private SalaryDataset dsSalary;
		
			/// <summary>
			/// Token providers for the client and the receiver, replaced on every GetPolicy call by
			/// SetCertificatesDemo or SetCertificatesProductive and read right after to build the
			/// security assertion.
			/// </summary>
			X509TokenProvider clientProvider;
			X509TokenProvider serverProvider;
		
			private string		  strURLreceiver;
			private string		  strFilePath;		
			private string	    strResponsableEmail;
			private string      strResponsablePhone;
			private string			strResponsablePerson;
			/// <summary>
			/// When true, Send skips the ping and the web method call and only processes the
			/// envelope through the policy pipeline, with the processed request written to
			/// strFilePath.
			/// </summary>
			private bool        lOfflineMode;
			private bool        lEncryptedMode;
			/// <summary>
			/// Translated text of the step about to run; it is set just before each
			/// BeforeExecuteStep raise so handlers can read it through CurrentStepExplanation.
			/// </summary>
			private string	    strCurrentStepExplanation;

			/// <summary>
			/// One row per domain and institute from the last loaded status, built by LoadResults
			/// through AddStateRow and marked by SetCompletionCompleted.
			/// </summary>
			private DataTable dtResults;
			/// <summary>
			/// Row whose job is followed: the new submission after Send, the new status row after
			/// GetLastSentStatus, or the first table row after LoadRecord; null when the period has
			/// no submissions.
			/// </summary>
			private SalaryDataset.BrirelioRow rowLastSent;
			/// <summary>
			/// Fallback labels; the constructor replaces each with its translation, and AddStateRow
			/// writes these texts into the Result column.
			/// </summary>
			private string	strDelayed		= "Delayed";
			private string  strSuccess		= "Success";
			private string  strIgnored		= "Ignored";
			private string  strProcessing = "Processing";
			private string  strError			= "Error";

			/// <summary>
			/// Notification text for the whole declaration, one "code: description" line per
			/// notification, rebuilt from scratch by every LoadResults call.
			/// </summary>
			private string strResultGeneralWarning;
			private string strResultGeneralInfo;

			private ArrayList aSelectedEmployees;

			public delegate void BeforeExecuteStepEventHandler (object sender, EventHandler e);
			/// <summary>
			/// Raised before each step of Send and invokeWS, always after strCurrentStepExplanation
			/// has been set for that step.
			/// </summary>
			public event EventHandler BeforeExecuteStep;

			public delegate void GotNewStatusEventHandler (object sender, EventHandler e);
			/// <summary>
			/// Raised by GetLastSentStatus after plausible notifications have been loaded into
			/// dtResults and completed marks restored.
			/// </summary>
			public event EventHandler GotNewStatus;

			public delegate void ValidityCheckingEventHandler (object sender, EventHandler e);
			/// <summary>
			/// Raised by GetLastSentStatus when the plausibility state holds something other than
			/// plausible notifications.
			/// </summary>
			public event EventHandler ValidityChecking;

			public enum SaveXmlFile
			{
				Request,
				Response
			}
		
			/// <summary>
			/// Keys of WorkingTable rows that keep settings per mandate; the constructor reads them
			/// through FindInWorkingTable and UpdateWorkingTable writes them back.
			/// </summary>
			private const string _WorkTableFilePath = "Brirelio.FilePath";
			private const string _WorkTableUrlReceiver = "Brirelio.URLReceiver";

			private const string _YearlyReportingPerson = "YearlyReporting.ResponsablePerson";
			private const string _YearlyReportingPhone = "YearlyReporting.Phone";
			private const string _YearlyReportingEmail = "YearlyReporting.ResponsableEmail";
      private const string _WorkTableOfflineMode = "Brirelio.OfflineMode";
      private const string _ResultCompletedSeparator = "|";
		  private const string _ResultCompletedInnerSeparator = "\\";

			#region BusinessObject

				public CheckIntegrity CheckIntegrity
				{
					get { return boCheckIntegrity; }
				}
        
				public string[] ColumnsToShow
				{
					get
					{
						return new string[] {"StartDate", "EndDate"};
					}
				}
			
				public string[] ColumnsToShowEmployeesCheck
				{
					get
					{
						return new string[] {dsSalary.Employees.EmployeeNumberColumn.ColumnName,
																	dsSalary.Employees.LastNameColumn.ColumnName,
																	dsSalary.Employees.FirstNameColumn.ColumnName};
					}
				}

				public string ColumnOrder
				{
					get{ return "Order"; }
				}

				public string ColumnLikeDemo
				{
					get{ return "LikeDemoMandate"; }
				}

				public string ColumnMessage
				{
					get{ return "Message"; }
				}

				/// <summary>
				/// Passed unchanged to oGenerator.Fill by FillXml and Send; the constructor starts
				/// it as an empty list.
				/// </summary>
				public ArrayList SelectedEmployees
				{
					set
					{
						aSelectedEmployees = value;
					}
					get
					{
						return aSelectedEmployees;						
					}
				}

        		/// <summary>
        		/// The contact setters only change the field; Send later copies the values into the
        		/// generator and saves them to the WorkingTable.
        		/// </summary>
        		public string ResponsablePhone
				{
					set
					{
						strResponsablePhone = value;
					}
					get
					{
						return strResponsablePhone;						
					}
				}

				public string ResponsablePerson
				{
					set
					{
						strResponsablePerson = value;
					}
					get
					{
						return strResponsablePerson;						
					}
				}


				public void AddNew() {}
			
				public string ResponsableEmail
				{
					set
					{
						strResponsableEmail = value;
					}
					get
					{
						return strResponsableEmail;						
					}
				}
			
				public string URLReceiver
				{
					set
					{
						strURLreceiver = value;
					}
					get
					{
						return strURLreceiver;						
					}
				}

				/// <summary>
				/// Unlike the other settings, FilePath is saved to the WorkingTable as soon as it
				/// is set. In offline mode Send hands this path to EivAssertion and reads the
				/// processed request back from it.
				/// </summary>
				public string FilePath
				{
					set
					{
						strFilePath = value;
						UpdateWorkingTable(_WorkTableFilePath, value);
					}
					get
					{
						return strFilePath;						
					}
				}

				public bool OfflineMode
				{
					set
					{
						lOfflineMode = value;
					}
					get
					{
						return lOfflineMode;						
					}
				}

				/// <summary>
				/// Delegates to oGenerator; the constructor resets it to false, and Send forces it
				/// to true when the mandate ID is 0999.
				/// </summary>
				public bool SendAsTestData
				{
					set
					{
						oGenerator.SendAsTestData = value;
					}
					get
					{
						return oGenerator.SendAsTestData;						
					}
				}

				/// <summary>
				/// Read by GetPolicy to decide whether the request body is encrypted; the policy
				/// built there never encrypts responses.
				/// </summary>
				public bool EncryptionRequired
				{
					set
					{
						lEncryptedMode = value;
					}
					get
					{
						return lEncryptedMode;						
					}
				}

				/// <summary>
				/// Both bounds span the whole calendar year of dateFrom, from 1 January to 31
				/// December of that year; dateTo plays no part.
				/// </summary>
				public System.DateTime MinDate
				{
					get { return new DateTime(dateFrom.Year, 1, 1); }
				}
			
				public System.DateTime MaxDate
				{
					get { return new DateTime(dateFrom.Year, 12, 31); }
				}

				public string ColumnBrirelioAcceptedState
				{
					get	{return dsSalary.Brirelio.AcceptedStateColumn.ColumnName;}
				}

				public string ColumnBrirelioFromDate
				{
					get	{return dsSalary.Brirelio.FromDateColumn.ColumnName;}
				}

				public string ColumnBrirelioPeriod
				{
					get	{return dsSalary.Brirelio.PeriodColumn.ColumnName;}
				}

				public string ColumnBrirelioRequestFile
				{
					get	{return dsSalary.Brirelio.RequestFileColumn.ColumnName;}
				}

				public string ColumnBrirelioResponseFile
				{
					get	{return dsSalary.Brirelio.ResponseFileColumn.ColumnName;}
				}

				public string ColumnBrirelioRequestId
				{
					get	{return dsSalary.Brirelio.RequestIdColumn.ColumnName;}
				}

				public string ColumnBrirelioResponseId
				{
					get	{return dsSalary.Brirelio.ResponseIDColumn.ColumnName;}
				}

				public string ColumnBrirelioToDate
				{
					get	{return dsSalary.Brirelio.ToDateColumn.ColumnName;}
				}

				public string ColumnBrirelioTransmissionDate
				{
					get	{return dsSalary.Brirelio.TransmissionDateColumn.ColumnName;}
				}

				public string ColumnBrirelioSubstituteOf
				{
					get	{return dsSalary.Brirelio.SubstituteOfColumn.ColumnName;}
				}

				public string ColumnBrirelioSubstitutedBy
				{
					get	{return dsSalary.Brirelio.SubstitutedByColumn.ColumnName;}
				}

				/// <summary>
				/// Column names of dtResults; the constructor creates the table from these
				/// properties, so a change here renames the column for every reader.
				/// </summary>
				public string ColumnResultInstitute
				{
					get { return "Institute"; }
				}

				public string ColumnResultDomain
				{
					get {	return "Domain"; }
				}

				public string ColumnResultAutomatic
				{
					get {	return "Automatic"; }
				}

				public string ColumnResultResult
				{
					get {	return "Result"; }
				}

				public string ColumnResultAction
				{
					get {	return "Action"; }
				}

				public string ColumnResultDescription
				{
					get {	return "Description"; }
				}

				public string ColumnResultSuccess
				{
					get {	return "SuccessResponse"; }
				}

				public string ColumnResultCompleteBefore
				{
					get {	return "CompleteBefore"; }
				}

				public string ColumnResultCompleted
				{
					get {	return "Completed"; }
				}

				public string ColumnJobInsuranceId
				{
					get{return dsSalary.Insurances.InsuranceIDColumn.ColumnName;}
				}

				public string ColumnJobCompanyName
				{
					get{return dsSalary.Insurances.CompanyNameColumn.ColumnName;}
				}

				/// <summary>
				/// The job table reuses the result table's Domain and Institute names, and
				/// ColumnJobOrder and ColumnOrder both name the same Order column.
				/// </summary>
				public string ColumnJobDomain
				{
					get{return ColumnResultDomain;}
				}

				public string ColumnJobElaborate
				{
					get{return "Elaborate";}
				}

				public string ColumnJobInstitute
				{
					get{return ColumnResultInstitute;}
				}

				public string ColumnJobOrder
				{
					get{return "Order";}
				}

				public string CurrentStepExplanation
				{
					get { return strCurrentStepExplanation; }
				}

				/// <summary>
				/// Matches the BeforeExecuteStep raises of an online send: five in Send and two in
				/// invokeWS. An offline send skips invokeWS and raises only five.
				/// </summary>
				public int TotalNumberOfStepsToSend
				{
					get { return 7; }
				}

        public string ResultDelayed
        {
          get { return strDelayed; }
        }

        public string ResultSuccess
        {
          get { return strSuccess; }
        }
        
        public string ResultIgnored
        {
          get { return strIgnored; }
        }
        
        public string ResultProcessing
        {
          get { return strProcessing; }
        }
        
        public string ResultError
        {
          get { return strError; }
        }

        /// <summary>
        /// Status queries add rows with the same ResponseID but an empty RequestFile, so this
        /// filter finds the row holding the original request and shows when that request was sent.
        /// </summary>
        public string DateStringLastSentFile
        {
          get
          {
            if (rowLastSent == null)
              return string.Empty;
            else
            {
              // Try to look for the date that the root request was sent
              try
              {
                DataView dv = new DataView(dsSalary.Brirelio);
                // Any exception while filtering or casting, for instance from an ID containing a
                // quote, falls through to the transmission date of rowLastSent itself.
                dv.RowFilter = dsSalary.Brirelio.ResponseIDColumn.ColumnName + " = '" + rowLastSent.ResponseID + "' AND " + dsSalary.Brirelio.RequestFileColumn.ColumnName + " <> ''";
                if (dv.Count > 0)
                {
                  DateTime date = (DateTime)dv[0][dsSalary.Brirelio.TransmissionDateColumn.ColumnName];
                  // Day, month and four-digit year, then a 24-hour time with seconds.
                  return date.ToString("dd/MM/yyyy, HH:mm:ss");
                }
              }
              catch
              {
                // Do nothing
              }

              // Otherwise return the one for the latest one
              DateTime dateCurrent = rowLastSent.TransmissionDate;
              return dateCurrent.ToString("dd/MM/yyyy, HH:mm:ss");
            }
          }
        }

				public string ResultGeneralWarning
				{
					get	{ return strResultGeneralWarning; }
				}

				public string ResultGeneralInfo
				{
					get	{ return strResultGeneralInfo; }
				}

			#endregion

			/// <summary>
			/// Builds a SalaryDataset from the global mandate's connection string, period, language
			/// and user, then runs the main constructor.
			/// </summary>
			public BrirelioLogic() : this(new SalaryDataset(Library.Globals.Mandate.SalaryConnectionString, Library.Globals.Mandate.Period, Library.Globals.Mandate.Language, Library.Globals.Mandate.User.UserID))
			{ }

			/// <summary>
			/// Loads the periods, creates the generator and integrity checker, reads saved settings
			/// from the WorkingTable and creates empty dtResults and dtJob. dtJob stays empty until
			/// LoadRecord, so LoadRecord must run before Send or GetJobDataview give useful data.
			/// </summary>
			public BrirelioLogic(SalaryDataset pSalaryDataset)
			{
				dsSalary = pSalaryDataset;

				CALLAREL.Data.Salary.SalaryDataReader dsSalaryData = new CALLAREL.Data.Salary.SalaryDataReader(Library.Globals.Mandate.SalaryConnectionString, Library.Globals.Mandate.Period, Library.Globals.Mandate.Language);
				dtPeriods	= dsSalaryData.GetPeriods();
				// A period is kept only when it has entries and equals the reader's own period;
				// the index advances only for kept rows, and AcceptChanges afterwards commits the
				// deletions.
				for (int i = 0; i < dtPeriods.Rows.Count;) 
				{
					if (dsSalaryData.CountEntriesByPeriod(dtPeriods.Rows[i]["Period"].ToString()) <= 0 ||
						dtPeriods.Rows[i]["Period"].ToString() != dsSalaryData.Period)
					{
						dtPeriods.Rows[i].Delete();
					}
					else
						i++;

				}
				dtPeriods.AcceptChanges();
				oGenerator = new XmlGenerator(dsSalary);
				boCheckIntegrity = new CheckIntegrity(dsSalary);
				aSelectedEmployees = new ArrayList();

				// The dataset's period is set from the mandate even when the caller passed in a
				// dataset.
				dsSalary.Period	= Library.Globals.Mandate.Period;
				dateFrom = Library.Globals.Mandate.StartDate;
				dateTo = Library.Globals.Mandate.EndDate;

  			// The WorkingTable must be filled before any FindInWorkingTable call; a missing key
  			// yields an empty string, which the defaults below test for.
  			dsSalary.TAWorkingTable.Fill(dsSalary.WorkingTable);
				strFilePath = FindInWorkingTable(_WorkTableFilePath);
				strURLreceiver = FindInWorkingTable(_WorkTableUrlReceiver);
				// An empty stored URL falls back to the built-in receiver address.
				if (strURLreceiver == string.Empty)
					strURLreceiver = "https://distributor.brirelio.ch/services/elm-pucs-puns/SalaryDeclaration/20051002";
				
   			strResponsablePerson = FindInWorkingTable(_YearlyReportingPerson);
				// Without a saved contact person, the current user's first and last name, joined
				// by a space, are used.
				if (strResponsablePerson == string.Empty)
				{
					strResponsablePerson = Library.Globals.Mandate.User.FirstName + " " + Library.Globals.Mandate.User.Lastname;
				}
				
				strResponsablePhone = FindInWorkingTable(_YearlyReportingPhone);
				
				strResponsableEmail	= FindInWorkingTable(_YearlyReportingEmail);
				
				lOfflineMode = false;
				// bool.Parse accepts only true or false in any letter case, with surrounding
				// whitespace; Send saves the flag through ToString, which yields such text, and
				// any other stored text throws here.
				string res = FindInWorkingTable(_WorkTableOfflineMode);
				if (res != string.Empty)
					lOfflineMode = bool.Parse(res);

       	oGenerator.SendAsTestData = false;

				strDelayed = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "ResultDelayed", Library.Globals.Mandate.Language);
				strSuccess = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "ResultSuccess", Library.Globals.Mandate.Language);
				strIgnored = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "ResultIgnored", Library.Globals.Mandate.Language);
				strProcessing = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "ResultProcessing", Library.Globals.Mandate.Language);
				strError = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "ResultError", Library.Globals.Mandate.Language);

				#region DataTable dtResults
				
				// Columns are named through the Column properties so the UI and this class agree
				// on them; SuccessResponse holds the whole response object.
				dtResults = new DataTable("dtResult");
				dtResults.Columns.Add(this.ColumnResultDomain, typeof(string));
				dtResults.Columns.Add(this.ColumnResultInstitute, typeof(string));
				dtResults.Columns.Add(this.ColumnResultAutomatic, typeof(bool));
				dtResults.Columns.Add(this.ColumnResultResult, typeof(string));
				dtResults.Columns.Add(this.ColumnResultAction, typeof(string));
				dtResults.Columns.Add(this.ColumnResultDescription, typeof(string));
				dtResults.Columns.Add(this.ColumnResultSuccess, typeof(SuccessResponseType));
				dtResults.Columns.Add(this.ColumnResultCompleteBefore, typeof(DateTime));
				dtResults.Columns.Add(this.ColumnResultCompleted, typeof(bool));

				// Rows added by AddResultRow start unmarked; SetCompletionCompleted sets the flag
				// later.
				dtResults.Columns[this.ColumnResultCompleted].DefaultValue = false;

				#endregion

				#region DataTable dtJob

				// A typed insurances table extended with the columns SetJobAfterLoad fills, so
				// TAInsurances.FillByPeriod can load into it directly.
				dtJob = new SalaryDataset.InsurancesDataTable();
				dtJob.Columns.Add(ColumnJobElaborate, typeof(bool));
				dtJob.Columns.Add(ColumnJobDomain, typeof(string));
				dtJob.Columns.Add(ColumnJobInstitute, typeof(string));
				dtJob.Columns.Add(ColumnJobOrder, typeof(int));

				#endregion

				lEncryptedMode = false;				
				strResultGeneralInfo = string.Empty;
				strResultGeneralWarning = string.Empty;
  
				// For mandate ID 0999 the alternative receiver address replaces whatever URL was
				// loaded; Ping, CheckInteroperability and Send repeat this override before each
				// call.
				if (Library.Globals.Mandate.MandateID.Trim() == "0999")
					strURLreceiver = "https://tst.itserve.ch/itserve/lohnstandard/showcase/distributor/20051002-0.0/SalaryDeclarationService";
			}

			/// <summary>
			/// Only field initializers run, so dllPath and the untranslated result labels are set
			/// while dsSalary, oGenerator and the tables stay null.
			/// </summary>
			public BrirelioLogic(bool pForInstallation)
			{
			}
			/// <summary>
			/// Produces a PDF at pPdfPath from the current declaration: the declaration runs
			/// through the signing policy pipeline with the XML path handed to EivAssertion, and an
			/// external viewer renders that XML.
			/// </summary>
			public string GenerateWageCertificate(string pPdfPath, string pViewgenPath)
			{
				String XMLFilePath;
				// The XML name is the PDF name with an xml extension, placed in the temp folder: a
				// path ending in cert.pdf gives cert.xml there, and a name report without the
				// extension gives report.xml.
				if (pPdfPath.ToLower().EndsWith(".pdf"))
					XMLFilePath = (string)pPdfPath.Remove(pPdfPath.Length - 3);
				else
					XMLFilePath = (string)pPdfPath + ".";
				XMLFilePath = XMLFilePath + "xml";
				XMLFilePath = Path.GetTempPath() + Path.GetFileName(XMLFilePath);
				// Both are new empty temp files; the declaration is written to the first, and
				// TempPath is the second path given to EivAssertion.
				string strDelcareSalaryPath = Path.GetTempFileName();
				string TempPath = Path.GetTempFileName();
			
				WriteXmlAsDelcareSalary(strDelcareSalaryPath);
				SalaryDeclarationServiceWse proxy = new SalaryDeclarationServiceWse();
				proxy.Url = strURLreceiver;
				string resPolicy;
				Policy pol = GetPolicy();
				
				pol.Assertions.Add(new EivAssertion(XMLFilePath, TempPath));
				proxy.SetPolicy(pol);

				// The declaration becomes the body of a hand-built SOAP envelope with addressing
				// headers cleared, and ProcessOutputMessage runs it through the policy's output
				// filters without calling a web method.
				SoapEnvelope soapPackage = new SoapEnvelope();
				XmlDocument sdDoc = new XmlDocument();
				sdDoc.Load(strDelcareSalaryPath);
				XmlElement soapBody = soapPackage.CreateBody();
				XmlNode sdNode = soapPackage.ImportNode(sdDoc.DocumentElement,true);
				soapBody.AppendChild(sdNode);
				soapPackage.Envelope.AppendChild(soapBody);
				soapPackage.Context.Addressing.Clear();

				proxy.Pipeline.ProcessOutputMessage(soapPackage);

				// The result is always the requested path; success is judged only by whether a
				// file exists there after the first viewer run, and the viewer itself is given
				// only the directory.
				resPolicy = pPdfPath;
			
				String strErrorMsg = string.Empty;
				String output = string.Empty;
				try
				{
					// Under Mono, detected by the presence of the Mono.Runtime type, the viewer is
					// started through mono with its path as the first argument; otherwise the
					// executable is started directly.
					ProcessStartInfo startInfo = new ProcessStartInfo(Type.GetType("Mono.Runtime") != null ? "mono" : Path.Combine(dllPath, "Viewgen.exe"));
					startInfo.WindowStyle = ProcessWindowStyle.Hidden;
					startInfo.UseShellExecute = false;
					startInfo.CreateNoWindow = true;
					startInfo.Arguments = (Type.GetType("Mono.Runtime") != null ? "\"" + Path.Combine(dllPath, "Viewgen.exe") + "\" " : "") + "-p TaxAccountingReport -x \"" + XMLFilePath + "\" -o \"" + Path.GetDirectoryName(pPdfPath) + "\"";
					startInfo.RedirectStandardOutput = true;

					Process process = new Process();
					process.StartInfo = startInfo;
					
					process.Start();
					// Standard output is read to the end before WaitForExit, so a full output pipe
					// cannot block the child while this thread waits.
					output = process.StandardOutput.ReadToEnd();
						
					process.WaitForExit();
				}
				catch (Exception ex)
				{		
				}
				// When no PDF appeared, a Java-based viewer found by CheckComponents is tried,
				// provided both Java and the viewer install are found; otherwise the XML is
				// deleted and an error is thrown.
				if (!System.IO.File.Exists(resPolicy))
				{
					CheckComponents check = new CheckComponents();

					bool havejava = check.JavaInstalled();
					string resJava = check.GetViewgenInstallPath();
					bool haveviewgen = resJava != string.Empty;
			
					if (havejava && haveviewgen)
					{
						try
						{
							String strViewgenPath = Path.GetDirectoryName(resJava);
							ProcessStartInfo startInfo = new ProcessStartInfo(resJava);
							startInfo.WindowStyle = ProcessWindowStyle.Hidden;
							startInfo.UseShellExecute = false;
							startInfo.CreateNoWindow = true;
					
							// The temp directory argument points to a ViewGen folder beside the
							// PDF, and the working directory is the viewer's own folder.
							startInfo.Arguments = "-form TaxAccountingPDF -xml \"" + XMLFilePath + "\" -resultDir \"" + Path.GetDirectoryName(pPdfPath) + "\" -tempDir \"" + Path.GetDirectoryName(pPdfPath) + "\\ViewGen";
							startInfo.RedirectStandardOutput = true;
							startInfo.WorkingDirectory = strViewgenPath;

							Process process = new Process();
							process.StartInfo = startInfo;

							process.Start();
							output = process.StandardOutput.ReadToEnd();
							
							process.WaitForExit();
							// The generic viewer message is preset and cleared only for exit code
							// 0. Code 3 gives that message plus a line "3) Invalid signature"; an
							// unlisted code such as 7 keeps just the generic text, which still
							// counts as an error below.
							strErrorMsg = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "ViewgenError", Library.Globals.Mandate.Language);
					
							switch (process.ExitCode)
							{
										//Everything OK
										case 0:
											strErrorMsg = "";
											break;
										case 1: strErrorMsg = strErrorMsg + "\n1) Instance document is not valid";
											break;
										case 2: strErrorMsg = strErrorMsg + "\n2) Reserved";
											break;
										case 3: strErrorMsg = strErrorMsg + "\n3) Invalid signature";
											break;
										case 4: strErrorMsg = strErrorMsg + "\n4) Missing signature";
											break;
										case 5: strErrorMsg = strErrorMsg + "\n5) Reserved";
											break;
										case 15: strErrorMsg = strErrorMsg + "\n15) Configuration error";
											break;
										case 16: strErrorMsg = strErrorMsg + "\n16) Reserved";
											break;
										case 17: strErrorMsg = strErrorMsg + "\n17) Wrong/Missing parameters";
											break;
							}
							
						}
						catch (Exception ex)
						{
							// Any failure starting or reading the fallback viewer deletes the XML,
							// logs the captured output and surfaces one translated message.
							System.IO.File.Delete(XMLFilePath);
							CALLARELErrorLogging.WriteToLog("ViewgenNet NOT executed, ViewgenJava with error; \n" + output);
							throw new CALLARELErrorException(Library.Globals.Translator.TranslateMessage(GetType().ToString(), "InstallNetFramework4", Library.Globals.Mandate.Language), null);
						}
				
						if (strErrorMsg != string.Empty)
						{
							System.IO.File.Delete(XMLFilePath);
							CALLARELErrorLogging.WriteToLog(strErrorMsg + "\n" + output);
							throw new CALLARELErrorException(Library.Globals.Translator.TranslateMessage(GetType().ToString(), "InstallNetFramework4", Library.Globals.Mandate.Language), null);
						}
					}
					else
					{
						System.IO.File.Delete(XMLFilePath);
						throw new CALLARELErrorException(Library.Globals.Translator.TranslateMessage(GetType().ToString(), "InstallNetFramework4", Library.Globals.Mandate.Language), null);
					}	
				}
				System.IO.File.Delete(XMLFilePath);

				return resPolicy;
			}

			/// <summary>
			/// Fills the generator for the current range and selection with empty substitution ID
			/// and domain list, whereas Send passes both.
			/// </summary>
			public void FillXml()
			{
				oGenerator.Fill(dateFrom, dateTo, aSelectedEmployees, string.Empty, string.Empty);
			}
			/// <summary>
			/// Sets range and contact data, then delegates to FillXml; the caller still has to
			/// write the XML afterwards.
			/// </summary>
			public void FillXml(string pContactPerson, string pPhoneNumber, DateTime pDateCretion, DateTime pDateFrom, DateTime pDateTo)
			{
				dateFrom = pDateFrom;
				dateTo = pDateTo;
				oGenerator.ContactPerson = pContactPerson;
				oGenerator.ContactPhoneNumber = pPhoneNumber;
				oGenerator.DateCreation = pDateCretion;

				this.FillXml();
			}
			/// <summary>
			/// Serialises what the most recent Fill produced, so a Fill must come first.
			/// </summary>
			public void WriteXmlAsDelcareSalary(string pPath)
			{
				oGenerator.GenerateXmlFileAsDeclareSalary(pPath);
			}
			public void WriteXmlAsDeclareDeferred(string pPath)
			{
				oGenerator.GenerateXmlFileAsDeclareSalaryDeferred(pPath);
			}

			/// <summary>
			/// Installs the demo certificates from the Scripts\Salary\Brirelio folder and builds
			/// both token providers by subject name: the client certificate goes to the current
			/// user's personal store, the CA to the machine root store, the receiver certificate to
			/// the machine TrustedPeople store.
			/// </summary>
			public void SetCertificatesDemo()
			{
				// Providers are cleared first, so after any exception they stay null and GetPolicy
				// stops on the rethrown exception.
				clientProvider = null;
				serverProvider = null;
				try
				{
					string StrPath = Library.Globals.RootPath + "\\Scripts\\Salary\\Brirelio";
					
					X509Store clientStore = new X509Store(StoreName.My, StoreLocation.CurrentUser);
					// PersistKeySet keeps the imported private key after this object is gone,
					// which the copy added to the store needs for signing.
					X509Certificate2 clientCert = new X509Certificate2(StrPath + "\\test.p12", "<DEMO_CERTIFICATE_PASSWORD>", X509KeyStorageFlags.PersistKeySet);

					// If write access is refused the store is opened read-only; Add then throws
					// unless the certificate is already present, and that lands in the generic
					// catch with the user-rights hint.
					try
					{
						clientStore.Open(OpenFlags.ReadWrite);
					}
					catch
					{
						clientStore.Open(OpenFlags.ReadOnly);
					}
					if (!clientStore.Certificates.Contains(clientCert))
						clientStore.Add(clientCert);
					clientStore.Close();
					//- End certificate handling for client

					//- Certificate handling for server
					//Load server certificate
					X509Store serverStore_Root = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
					X509Certificate2 serverCert_Root = new X509Certificate2(StrPath + "\\cacert.crt");

					try
					{
						serverStore_Root.Open(OpenFlags.ReadWrite);
					}
					catch
					{
						serverStore_Root.Open(OpenFlags.ReadOnly);
					}
					if (!serverStore_Root.Certificates.Contains(serverCert_Root))
						serverStore_Root.Add(serverCert_Root);
					serverStore_Root.Close();

					X509Certificate2 serverCert = new X509Certificate2(StrPath + "\\receiver.crt");
					X509Store serverStore = new X509Store(StoreName.TrustedPeople, StoreLocation.LocalMachine);

					try
					{
						serverStore.Open(OpenFlags.ReadWrite);
					}
					catch
					{
						serverStore.Open(OpenFlags.ReadOnly);
					}
					if (!serverStore.Certificates.Contains(serverCert))
						serverStore.Add(serverCert);
					serverStore.Close();
					//- End certificate handling for server

					//- Certification
					clientProvider = new X509TokenProvider(StoreLocation.CurrentUser, StoreName.My, clientCert.SubjectName.Name, X509FindType.FindBySubjectDistinguishedName);
					// Both providers look certificates up by subject distinguished name in the
					// stores they were just added to.
					serverProvider = new X509TokenProvider(StoreLocation.LocalMachine, StoreName.TrustedPeople, serverCert.SubjectName.Name, X509FindType.FindBySubjectDistinguishedName);
				}
				catch (ArgumentNullException e)
				{
					// An ArgumentNullException is reported as a missing certificate; any other
					// failure becomes a plain Exception carrying the installation and user-rights
					// messages with the original as inner exception.
					throw new CALLARELErrorException(Library.Globals.Translator.TranslateMessage(GetType().ToString(), "InstallCertificateNotFound", Library.Globals.Mandate.Language), e);
				}
			  catch (Exception e)
				{
					throw new Exception(Library.Globals.Translator.TranslateMessage(GetType().ToString(), "InstallCertificateError", Library.Globals.Mandate.Language) + "\n" + Library.Globals.Translator.TranslateMessage(GetType().ToString(), "CheckWindowsUserRights", Library.Globals.Mandate.Language), e);
				}
			}
			
			/// <summary>
			/// Same installation scheme as the demo variant, with two receiver certificates placed
			/// in TrustedPeople; the server provider selects the second one by thumbprint, so only
			/// that certificate backs the receiver token.
			/// </summary>
			public void SetCertificatesProductive()
			{
				clientProvider = null;
				serverProvider = null;
				
        try
				{
					string StrPath = Library.Globals.RootPath + "\\Scripts\\Salary\\Brirelio";
					X509Certificate2 clientCert = new X509Certificate2(StrPath + "\\so.simple.p12", "<CLIENT_CERTIFICATE_PASSWORD>", X509KeyStorageFlags.PersistKeySet);
					X509Certificate2 serverCert = new X509Certificate2(StrPath + "\\Distributor.crt");
					X509Certificate2 serverCert2 = new X509Certificate2(StrPath + "\\Distributor2.crt");
					X509Certificate2 serverCert_Root = new X509Certificate2(StrPath + "\\so.simple-brirelioCA.crt");

					X509Store clientStore = new X509Store(StoreName.My, StoreLocation.CurrentUser);
					try
					{
						clientStore.Open(OpenFlags.ReadWrite);
					}
					catch
					{
						clientStore.Open(OpenFlags.ReadOnly);
					}
					if (!clientStore.Certificates.Contains(clientCert))
						clientStore.Add(clientCert);
					clientStore.Close();

					X509Store serverStore_Root = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
					try
					{
						serverStore_Root.Open(OpenFlags.ReadWrite);
					}
					catch
					{
						serverStore_Root.Open(OpenFlags.ReadOnly);
					}
					if (!serverStore_Root.Certificates.Contains(serverCert_Root))
						serverStore_Root.Add(serverCert_Root);
					serverStore_Root.Close();

					X509Store serverStore = new X509Store(StoreName.TrustedPeople, StoreLocation.LocalMachine);
					try
					{
						serverStore.Open(OpenFlags.ReadWrite);
					}
					catch
					{
						serverStore.Open(OpenFlags.ReadOnly);
					}
					if (!serverStore.Certificates.Contains(serverCert))
						serverStore.Add(serverCert);
					if (!serverStore.Certificates.Contains(serverCert2))
						serverStore.Add(serverCert2);
					serverStore.Close();

					//- Certification
					clientProvider = new X509TokenProvider(StoreLocation.CurrentUser, StoreName.My, clientCert.SubjectName.Name, X509FindType.FindBySubjectDistinguishedName);
					serverProvider = new X509TokenProvider(StoreLocation.LocalMachine, StoreName.TrustedPeople, serverCert2.Thumbprint, X509FindType.FindByThumbprint);
			  	}
				catch (ArgumentNullException e)
				{
					throw new CALLARELErrorException(Library.Globals.Translator.TranslateMessage(GetType().ToString(), "InstallCertificateNotFound", Library.Globals.Mandate.Language), e);
				}
				catch (Exception e)
				{
					throw new Exception(Library.Globals.Translator.TranslateMessage(GetType().ToString(), "InstallCertificateError", Library.Globals.Mandate.Language) + "\n" + Library.Globals.Translator.TranslateMessage(GetType().ToString(), "CheckWindowsUserRights", Library.Globals.Mandate.Language), e);
				}
			}

			/// <summary>
			/// Prepares each loaded insurance row for display: every row is marked to elaborate,
			/// AHV, FAK, BVG, KTG and UVG rows get a translated domain and an Order, and AHV and
			/// FAK rows show their insurance ID as institute. Rows of other types keep the company
			/// name with no domain or order. A TAX row with Order 6 is added at the end.
			/// </summary>
			public void SetJobAfterLoad()
			{
				string ids = "";
				foreach(SalaryDataset.InsurancesRow row in this.dtJob)
				{
					row[ColumnJobElaborate] = true;
					row[ColumnJobInstitute] = row.CompanyName;
        	// The first three characters choose the branch, so every InsuranceType must be at
        	// least three characters long.
        	switch (row.InsuranceType.Substring(0, 3))
					{
            case "AHV":
              row[ColumnJobInstitute] = row.InsuranceID;
							row[ColumnJobDomain] = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "DomainAHV", Library.Globals.Mandate.Language);
							row[ColumnJobOrder] = 0;
              break;
						case "FAK":
							// FAK rows with an insurance ID already seen are removed, so each
							// family fund appears once. The check matches whole entries of the
							// comma list, so only an identical ID counts as seen.
							if ((ids + ",").IndexOf("," + row.InsuranceID + ",") == -1)
							{
								// For two rows with ID 5, ids becomes ",5" after the first; the
								// second searches ",5," in ",5," and finds it, so that row is
								// deleted. A later ID 55 searches ",55," and is kept.
								ids = ids+","+row.InsuranceID;
								row[ColumnJobInstitute] = row.InsuranceID;
								row[ColumnJobDomain] = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "DomainFAK", Library.Globals.Mandate.Language);
								row[ColumnJobOrder] = 1;
							}
							else
                row.Delete();
              break;
						case "BVG":
							row[ColumnJobDomain] = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "DomainBVG", Library.Globals.Mandate.Language);
							row[ColumnJobOrder] = 2;
              break;
						case "KTG":
							row[ColumnJobDomain] = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "DomainKTG", Library.Globals.Mandate.Language);
							row[ColumnJobOrder] = 3;
              break;
						case "UVG":
							// Only the bare type UVG gets Order 4; any longer type starting with
							// UVG is treated as the supplementary domain with Order 5.
							if (row.InsuranceType.Trim() == "UVG")
							{
 								row[ColumnJobDomain] = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "DomainUVG", Library.Globals.Mandate.Language);
								row[ColumnJobOrder] = 4;
							}
							else
							{
								row[ColumnJobDomain] = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "DomainUVGZ", Library.Globals.Mandate.Language);
								row[ColumnJobOrder] = 5;
							}
              break;
						default:
			        break;
					}
				}

			  // The TAX row has an empty InsuranceID and the translated tax institute; its period,
			  // user and mutation date come from the dataset, the mandate user and today.
			  SalaryDataset.InsurancesRow rowNew = dtJob.NewInsurancesRow();
				rowNew.InsuranceType	= "TAX";
				rowNew.InsuranceID		= string.Empty;
				rowNew[ColumnJobInstitute] = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "InstituteTax", Library.Globals.Mandate.Language);
				rowNew[ColumnJobDomain]	= Library.Globals.Translator.TranslateMessage(GetType().ToString(), "DomainTax", Library.Globals.Mandate.Language);
				rowNew[ColumnJobElaborate] = true;
				rowNew[ColumnJobOrder] = 6;
				rowNew.Period = dsSalary.Period;
				rowNew.UserID = Library.Globals.Mandate.User.UserID;
				rowNew.MutationDate = DateTime.Today;
				dtJob.AddInsurancesRow(rowNew);
				rowNew = dtJob.NewInsurancesRow();
				// AcceptChanges removes the FAK rows marked for deletion and commits the new TAX
				// row, so the job table has no pending changes.
				dtJob.AcceptChanges();
		}

		/// <summary>
		/// Sorted by Order, then InsuranceID, so AHV, FAK, BVG, KTG, UVG, other UVG and TAX rows
		/// appear in that sequence; SUVA rows are hidden here but stay in dtJob, and Send skips
		/// them on its own.
		/// </summary>
		public DataView GetJobDataview()
		{
			DataView dw = new DataView(dtJob);
			dw.Sort = this.ColumnJobOrder + "," + dtJob.InsuranceIDColumn.ColumnName;
      dw.RowFilter = dtJob.InsuranceTypeColumn.ColumnName + " <> 'SUVA'";

      return dw;
		}

		#region Methods to load the SelectionStateQuery Response

		/// <summary>
		/// Rows without a success response leave SuccessResponse and CompleteBefore as DBNull.
		/// </summary>
		private void AddResultRow(string pDomain, string pInstitute, string pAction, string pResult, bool pAutomatic, string pDescription)
		{
			AddResultRow(pDomain, pInstitute, pAction, pResult, pAutomatic, pDescription, null);
		}
		private void AddResultRow(string pDomain, string pInstitute, string pAction, string pResult, bool pAutomatic, string pDescription, SuccessResponseType pSuccessResponse)
		{
			DataRow row = dtResults.NewRow();
			row[this.ColumnResultDomain] = pDomain;
			row[this.ColumnResultInstitute] = pInstitute;
			row[this.ColumnResultAction] = pAction;
			row[this.ColumnResultResult] = pResult;
			row[this.ColumnResultAutomatic] = pAutomatic;
			row[this.ColumnResultDescription] = pDescription;
			// CompleteBefore is filled only when the response carries a completion with an expiry
			// date source; the whole response object is kept in the SuccessResponse column.
			if (pSuccessResponse != null)
			{
				row[this.ColumnResultSuccess] = pSuccessResponse;
				if (pSuccessResponse.AddresseeContext != null && pSuccessResponse.AddresseeContext.Completion != null)
					row[this.ColumnResultCompleteBefore] = pSuccessResponse.AddresseeContext.Completion.ExpiryDate;
			}

			dtResults.Rows.Add(row);
			
		}


		/// <summary>
		/// Turns one job state into a result row by the element the choice holds; pResult must be
		/// the type matching pElementName or the cast throws. Ignored is the only state marked not
		/// automatic, and an element name not listed here adds no row.
		/// </summary>
		public void AddStateRow(string pDomain, string pInstitute, object pResult, ItemChoiceType1 pElementName)
		{
			string description = string.Empty;
			switch (pElementName)
			{
				case ItemChoiceType1.Delayed:
					DelayedResponseType resDelayed = (DelayedResponseType)pResult;
					AddResultRow(pDomain, pInstitute, string.Empty, this.strDelayed, true, string.Empty);
					break;
				case ItemChoiceType1.Success:
					SuccessResponseType resSuccess = (SuccessResponseType)pResult;
      		// Warnings come before infos, one "code: description" line each, in the order the
      		// response lists them.
      		if (resSuccess.ResponseState.Warning != null)
						foreach(NotificationType not in resSuccess.ResponseState.Warning)
							description += not.DescriptionCode + ": " + not.Description + "\r\n";

          resSuccess = (SuccessResponseType)pResult;
          if (resSuccess.ResponseState.Info != null)
            foreach (NotificationType not in resSuccess.ResponseState.Info)
							description += not.DescriptionCode + ": " + not.Description + "\r\n";

          string strResult = strSuccess;
					// A test case in the addressee context appends /Test to the translated success
					// label, giving Success/Test with the fallback label.
					if (resSuccess.AddresseeContext.TestCase != null)  
						strResult += "/Test";

					string action = string.Empty;
					// The completion URL becomes the row's action; without a completion the action
					// stays empty.
					if (resSuccess.AddresseeContext.Completion != null)
  					action = resSuccess.AddresseeContext.Completion.Url;
					
					AddResultRow(pDomain, pInstitute, action, strResult, true, description, resSuccess);
					break;
				case ItemChoiceType1.Ignored:
					AddResultRow(pDomain, pInstitute, string.Empty, this.strIgnored, false, string.Empty);
					break;
				case ItemChoiceType1.Processing:
					AddResultRow(pDomain, pInstitute, string.Empty, this.strProcessing, true, string.Empty);
					break;
				case ItemChoiceType1.Error:
					ErrorResponseType resError = (ErrorResponseType)pResult;
					AddResultRow(pDomain, pInstitute, string.Empty, this.strError, true, resError.EndUserInformation);
					break;
			}
		}

		/// <summary>
		/// Looks up the company name by insurance ID through DefaultView.Find, which depends on the
		/// InsuranceID sort set in LoadResults; an unknown ID gives an empty string.
		/// </summary>
		private string GetInstitutionName(string pInstitutionId)
		{
			int pos = ((DataTable)dsSalary.Insurances).DefaultView.Find(pInstitutionId);
			if (pos >= 0)
			{
				return ((DataTable)dsSalary.Insurances).DefaultView[pos][dsSalary.Insurances.CompanyNameColumn.ColumnName].ToString();
			}

			return string.Empty;
		}

		/// <summary>
		/// Rebuilds the general info and warning texts and all of dtResults from the plausible
		/// notifications. Each domain is read in its own try block, so a missing array or a bad
		/// entry skips only the rest of that domain. The cantonal tax state is added last, outside
		/// any try, and must be present.
		/// </summary>
		public void LoadResults(PlausibleNotificationsType pNotifications)
		{
			strResultGeneralInfo = string.Empty;
			strResultGeneralWarning = string.Empty;

      // add also the Plausibility notifications
      if (pNotifications.Info != null)
        foreach (NotificationType not in pNotifications.Info)
					strResultGeneralInfo += not.DescriptionCode + ": " + not.Description + "\r\n";
      
			if (pNotifications.Warning != null)
        foreach (NotificationType not in pNotifications.Warning)
					strResultGeneralWarning += not.DescriptionCode + ": " + not.Description + "\r\n";
		
      // update insurance table
			
			dsSalary.FillInsuranceTableByPeriod(dsSalary.Period);
      ((DataTable)dsSalary.Insurances).DefaultView.Sort = dsSalary.Insurances.InsuranceIDColumn.ColumnName;

			// GetInstitutionName relies on the InsuranceID sort just set on the reloaded insurance
			// table; the old results are cleared before any rows are added.
			dtResults.Clear();
			dtResults.NewRow();
			try
			{
				//AHV/AVS
				foreach(WorkingStateMultiType item in pNotifications.JobState.AHVAVS)
				{
					string strDomain = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "DomainAHV", Library.Globals.Mandate.Language);
					// institutionIDRef carries a leading reference character, as in #SUVA, which
					// Substring(1) drops; AHV and FAK rows show that ID directly, while the later
					// domains resolve it to a company name.
					AddStateRow(strDomain, item.institutionIDRef.Substring(1), item.Item, item.ItemElementName);
				}
			}
			catch 
			{
			}
			try
			{
				//FAK
				foreach(WorkingStateMultiType item in pNotifications.JobState.FAKCAF)
				{
					string strDomain = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "DomainFAK", Library.Globals.Mandate.Language);
					AddStateRow(strDomain, item.institutionIDRef.Substring(1), item.Item, item.ItemElementName);
				}
			}
			catch
			{
			}
			try
			{
				//BVG
				foreach(WorkingStateMultiType item in pNotifications.JobState.BVGLPP)
				{
					string strDomain = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "DomainBVG", Library.Globals.Mandate.Language);
					AddStateRow(strDomain, this.GetInstitutionName(item.institutionIDRef.Substring(1)), item.Item, item.ItemElementName);
				}
			}
			catch
			{
			}
			try
			{
				//KTG
				foreach(WorkingStateMultiType item in pNotifications.JobState.KTGAMC)
				{
					string strDomain = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "DomainKTG", Library.Globals.Mandate.Language);
					AddStateRow(strDomain, this.GetInstitutionName(item.institutionIDRef.Substring(1)), item.Item, item.ItemElementName);
				}
			}
			catch
			{
			}
			try
			{
				//UVG
				foreach(WorkingStateMultiType item in pNotifications.JobState.UVGLAA)
				{
					string strDomain = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "DomainUVG", Library.Globals.Mandate.Language);
					// The SUVA reference is not looked up in the insurance table and is shown by
					// name.
					if (item.institutionIDRef == "#SUVA")
						AddStateRow(strDomain, "SUVA", item.Item, item.ItemElementName);
					else
						AddStateRow(strDomain, this.GetInstitutionName(item.institutionIDRef.Substring(1)), item.Item, item.ItemElementName);
				}
			}
			catch
			{
			}
			try
			{
				//UVGZ
				foreach(WorkingStateMultiType item in pNotifications.JobState.UVGZLAAC)
				{
					string strDomain = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "DomainUVGZ", Library.Globals.Mandate.Language);
					AddStateRow(strDomain, this.GetInstitutionName(item.institutionIDRef.Substring(1)), item.Item, item.ItemElementName);
				}
			}
			catch
			{
			}
			string strInst = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "DomainTax", Library.Globals.Mandate.Language);
			string strRes = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "InstituteTax", Library.Globals.Mandate.Language);
			AddStateRow(strInst, strRes, pNotifications.JobState.CantonalTaxAdministration.Item, pNotifications.JobState.CantonalTaxAdministration.ItemElementName);
		}

		public DataTable GetResults()
		{
			return dtResults;
		}

		public void ClearResults()
		{
			dtResults.Clear();
		}

		/// <summary>
		/// Marks the result row of one domain and institute and records the pair in
		/// rowLastSent.CompletedDomains so the mark survives a reload; rowLastSent must not be null
		/// when a matching row exists. A pair already listed is not written again, and a call with
		/// false still adds the pair and never removes one.
		/// </summary>
		public void SetCompletionCompleted(string pDomain, string pInstitute, bool pValue)
		{
			DataView dv = new DataView(this.dtResults);
			dv.Sort = this.ColumnResultDomain + "," + this.ColumnResultInstitute;
			// Find needs the view sorted on exactly these two columns in this order; no match
			// leaves both the table and the stored list untouched.
			int pos = dv.Find(new object[] {pDomain, pInstitute});
			if (pos >= 0)
			{
			  dv[pos][this.ColumnResultCompleted] = pValue;
        string result = pDomain + _ResultCompletedInnerSeparator + pInstitute + _ResultCompletedSeparator;
        if (!rowLastSent.CompletedDomains.Contains(result))
        {
          rowLastSent.CompletedDomains = rowLastSent.CompletedDomains + result;
          // Only this row is written back through the adapter.
          dsSalary.TABrirelio.Update(rowLastSent);
        }
			}
		}

		#endregion
	
		/// <summary>
		/// Saves the receiver URL, then calls the service's Ping without a security policy; any
		/// failure propagates, so true means only that the call completed.
		/// </summary>
		public bool Ping(string pText)
    {
      // replace the old url

			if (Library.Globals.Mandate.MandateID.Trim() == "0999")
				strURLreceiver = "https://tst.itserve.ch/itserve/lohnstandard/showcase/distributor/20051002-0.0/SalaryDeclarationService";      
      
			this.UpdateWorkingTable(_WorkTableUrlReceiver, this.strURLreceiver);
 
      string text = pText;
      SalaryDeclarationServiceWse proxy = new SalaryDeclarationServiceWse();
      proxy.Url = this.strURLreceiver;
      proxy.Ping(ref text);

      return true;
    }
	
		/// <summary>
		/// Wraps Ping with a fixed text and turns any exception into false, which Send uses to
		/// detect a missing connection.
		/// </summary>
		public bool Ping()
    {
      try
      {
        return Ping("Hello");
      }
      catch (Exception e)
      {
        return false;
      }
    }

    /// <summary>
    /// Calls the service's interoperability check under the full signing policy and verifies the
    /// server's arithmetic on fixed operands. With p2ndOperand 10.50 the server must return
    /// 999000000010.50 as sum and 998999999989.50 as difference; a mismatch or a false flag is
    /// collected into one warning text.
    /// </summary>
    public bool CheckInteroperability(decimal p2ndOperand, bool pThrowExceptions)
    {
      // replace the old url
			if (Library.Globals.Mandate.MandateID.Trim() == "0999")
				strURLreceiver = "https://tst.itserve.ch/itserve/lohnstandard/showcase/distributor/20051002-0.0/SalaryDeclarationService";      
      
			this.UpdateWorkingTable(_WorkTableUrlReceiver, this.strURLreceiver);

      try
      {
        SalaryDeclarationServiceWse proxy = new SalaryDeclarationServiceWse();
        // GetPolicy installs certificates too, so this check also fails when the certificate
        // stores cannot be set up.
        proxy.SetPolicy(this.GetPolicy());
        proxy.Url = this.strURLreceiver;

        string opt1 = "ÄËÖÜÁÉÓÚÀÈÒÙÂÊÔÛ";
        decimal result1 = 999000000000.00m;
        DateTime opt3 = DateTime.Today;
        bool returned;
        decimal result2, result3;

        bool ret = proxy.CheckInteroperability(ref opt1, result1, p2ndOperand, ref opt3, "callarel", out returned, out result2, out result3);

        string actionLog = string.Empty;

        if (!returned)
        {
          ret = false;
          actionLog = actionLog + "First operand false";
        }
        if (result2 != result1 + p2ndOperand)
        {
          ret = false;
          actionLog = actionLog + "Server Addiction = " + result2.ToString("0.00") + " should be " + (result1 + p2ndOperand).ToString("0.00") + "\n";
        }
        if (result3 != result1 - p2ndOperand)
        {
          ret = false;
          actionLog = actionLog + "Server Substraction = " + result3.ToString("0.00") + " should be " + (result1 - p2ndOperand).ToString("0.00") + "\n";
        }

        // The warning thrown here is caught just below, so with pThrowExceptions false a wrong
        // result returns false like any transport error.
        if (actionLog != string.Empty)
          throw new CALLARELWarningException(actionLog, null);

        return ret;
      }
      catch (Exception e)
      {
        if (pThrowExceptions)
          throw e;
        else
          return false;
      }
    }

    /// <summary>
    /// Runs the check with 10.50 and without exceptions, so every failure reads as false.
    /// </summary>
    public bool CheckInteroperability()
    {
			if (Library.Globals.Mandate.MandateID.Trim() == "0999")
				strURLreceiver = "https://tst.itserve.ch/itserve/lohnstandard/showcase/distributor/20051002-0.0/SalaryDeclarationService";      
			
      SalaryDeclarationServiceWse proxy = new SalaryDeclarationServiceWse();
      proxy.Url = this.strURLreceiver;
   
      return this.CheckInteroperability(10.50m, false);
    }

		/// <summary>
		/// Submits the declaration: saves settings, stores a new row to obtain a request ID, checks
		/// connectivity, builds and writes the XML for the selected domains, then sends it with the
		/// signing policy or, offline, only runs it through the pipeline. On success the processed
		/// request is archived in the row; any failure after the channel opens deletes the row
		/// again and rethrows. pSubstituteRequestId is empty for a plain send, otherwise the
		/// numeric request ID of the row being replaced.
		/// </summary>
		public void Send(DateTime pFromDate, DateTime pToDate, string pSubstituteRequestId)
		{
			string tempFilePath;
			// Offline, the request produced by the pipeline goes to the user's FilePath; online it
			// goes to a temp file and is only archived.
			if (this.lOfflineMode)
				tempFilePath = this.strFilePath;
			else
				tempFilePath = Path.GetTempFileName();
			string responsefilepath = Path.GetTempFileName();
			string strDelcareSalaryPath = Path.GetTempFileName();

      if (this.BeforeExecuteStep != null)
      {
				strCurrentStepExplanation = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "LoadingData", Library.Globals.Mandate.Language);
        this.BeforeExecuteStep(this, new EventArgs());
      }

      this.dateFrom = pFromDate;
			this.dateTo = pToDate;
      this.oGenerator.ContactPerson = this.strResponsablePerson;
      this.oGenerator.ContactPhoneNumber = this.strResponsablePhone;
      this.oGenerator.ContactEmail = this.strResponsableEmail;
		  this.oGenerator.DateCreation = DateTime.Now;
       
			// Test data is forced for mandate ID 0999 and otherwise left as set through
			// SendAsTestData.
			if (Library.Globals.Mandate.MandateID == "0999")
				this.oGenerator.SendAsTestData = true;

			// uptade working table in dataset and write it to mandate
			this.UpdateWorkingTable(_YearlyReportingPhone, this.strResponsablePhone);
			this.UpdateWorkingTable(_YearlyReportingPerson, this.strResponsablePerson);
			this.UpdateWorkingTable(_YearlyReportingEmail, this.strResponsableEmail);
			this.UpdateWorkingTable(_WorkTableUrlReceiver, this.strURLreceiver);
      this.UpdateWorkingTable(_WorkTableOfflineMode, this.lOfflineMode.ToString());
			
			// The row is stored before sending so its RequestId exists and can be given to the
			// generator; AcceptedState starts false and ResponseID empty until the service
			// answers.
			rowLastSent = dsSalary.Brirelio.NewBrirelioRow();
			rowLastSent.AcceptedState = false;
			rowLastSent.FromDate = this.dateFrom;
			rowLastSent.ToDate = this.dateTo;
			rowLastSent.TransmissionDate = DateTime.Now;
			rowLastSent.Period = dsSalary.Period;
			rowLastSent.ResponseID = string.Empty;
			rowLastSent.RequestFile = string.Empty;
			rowLastSent.SubstituteOf = pSubstituteRequestId;
			dsSalary.Brirelio.AddBrirelioRow(rowLastSent);
			dsSalary.TABrirelio.Update(rowLastSent);
			oGenerator.RequestId = rowLastSent.RequestId;

      // Check connectivity
      if (this.BeforeExecuteStep != null)
			{
				strCurrentStepExplanation = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "CheckConnettivity", Library.Globals.Mandate.Language);
        this.BeforeExecuteStep(this, new EventArgs());
			}

      // Offline sends skip the ping. After a failed ping the new row is deleted from the database
      // and rowLastSent falls back to the first remaining row or null, so the previous state stays
      // visible.
      if (!this.lOfflineMode && !this.Ping())
      {
        rowLastSent.Delete();
        dsSalary.TABrirelio.Update(rowLastSent);
        rowLastSent = null;
        if (dsSalary.Brirelio.Rows.Count > 0)
          rowLastSent = dsSalary.Brirelio[0];
        throw new CALLARELErrorException(Library.Globals.Translator.TranslateMessage(GetType().ToString(), "CheckConnettivityError", Library.Globals.Mandate.Language), null);
      }
		
			if (this.BeforeExecuteStep != null)
			{
				strCurrentStepExplanation = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "CreatingXml", Library.Globals.Mandate.Language);
				this.BeforeExecuteStep(this, new EventArgs());
			}

			string returned = string.Empty;
			// Builds the domain list from rows marked Elaborate, skipping SUVA, each type wrapped
			// in commas: AHV and BVG selected give ",AHV,,BVG,". The order is that of the dtJob
			// rows, not the view's sort.
			foreach (SalaryDataset.InsurancesRow row in this.dtJob)
      {				
				if (row.InsuranceType.Trim() != "SUVA")
					if ((bool)row[this.ColumnJobElaborate])
						returned += "," + row.InsuranceType.Trim() + ",";
			}
			this.oGenerator.Fill(this.dateFrom, this.dateTo, this.aSelectedEmployees, pSubstituteRequestId.ToString(), returned);

			this.WriteXmlAsDelcareSalary(strDelcareSalaryPath);

			if (this.BeforeExecuteStep != null)
			{
				strCurrentStepExplanation = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "CryptingData", Library.Globals.Mandate.Language);
				this.BeforeExecuteStep(this, new EventArgs());
			}
      
			// replace the old url
			if (Library.Globals.Mandate.MandateID.Trim() == "0999")
				this.strURLreceiver = "https://tst.itserve.ch/itserve/lohnstandard/showcase/distributor/20051002-0.0/SalaryDeclarationService";      
      
			SalaryDeclarationServiceWse proxy = new SalaryDeclarationServiceWse();
			proxy.Timeout = 300000; // 5 minutes
      proxy.Url = this.strURLreceiver;

			
			// The first EivAssertion path receives the processed request, read back below; the
			// second receives the response message.
			Policy pol = GetPolicy();

			pol.Assertions.Add(new EivAssertion(tempFilePath, responsefilepath));
			proxy.SetPolicy(pol);

			if (this.BeforeExecuteStep != null)
			{
				strCurrentStepExplanation = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "OpeningChannel", Library.Globals.Mandate.Language);
				this.BeforeExecuteStep(this, new EventArgs());
			}

      try
      {
        // Offline, the envelope is processed the same way as in GenerateWageCertificate and the
        // row is marked accepted at once; with its empty ResponseID, GetLastSentStatus later
        // returns without querying.
        if (this.lOfflineMode)
        {
          SoapEnvelope soapPackage = new SoapEnvelope();
          XmlDocument sdDoc = new XmlDocument();
          sdDoc.Load(strDelcareSalaryPath);
          XmlElement soapBody  = soapPackage.CreateBody();
          XmlNode sdNode = soapPackage.ImportNode(sdDoc.DocumentElement,true);
          soapBody.AppendChild(sdNode);
          soapPackage.Envelope.AppendChild(soapBody);
          soapPackage.Context.Addressing.Clear();

          proxy.Pipeline.ProcessOutputMessage(soapPackage);

          rowLastSent.AcceptedState = true;
        }
        else
    	    this.invokeWS(proxy, strDelcareSalaryPath);

      	// The request is archived from the first EivAssertion path, the row is labelled as an
      	// archived request, and the row is written back.
      	rowLastSent.SubstitutedBy = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "ArchiveRequest", Library.Globals.Mandate.Language);
      	rowLastSent.RequestFile = new StreamReader(tempFilePath).ReadToEnd();
      	dsSalary.TABrirelio.Update(rowLastSent);
        // The replaced row is found by the parsed request ID in the current period and labelled
        // with the new ID; AcceptChanges commits that label in the dataset without an adapter
        // Update here.
        if (pSubstituteRequestId != string.Empty)
        {
          dsSalary.Brirelio.FindByRequestIdPeriod(int.Parse(pSubstituteRequestId), dsSalary.Period).SubstitutedBy =
						Library.Globals.Translator.TranslateMessage(GetType().ToString(), "ArchiveSubstitute", Library.Globals.Mandate.Language) + " " + rowLastSent.RequestId;
          dsSalary.Brirelio.AcceptChanges();
        }
	    }
      catch (Exception e)
      {
        // Any failure, including errors translated by invokeWS, removes the new row from the
        // database and resets rowLastSent to the first remaining row before rethrowing.
        rowLastSent.Delete();
        dsSalary.TABrirelio.Update(rowLastSent);
      	rowLastSent = null;
      	if (dsSalary.Brirelio.Rows.Count > 0)
          rowLastSent = dsSalary.Brirelio[0];
      	
        throw e;
      }
		}

    /// <summary>
    /// Splits the written declaration into its request context, job, optional substitution and
    /// salary declaration, deserialises each into the proxy types and calls DeclareSalaryDeferred.
    /// The returned job ID becomes rowLastSent.ResponseID, which GetLastSentStatus later polls
    /// with. RequestContext, Job and SalaryDeclaration must exist in the container namespace, or
    /// reading the first match fails.
    /// </summary>
    private void invokeWS(SalaryDeclarationServiceWse proxy, string TempFilePath)
    {
    	XmlDocument _doc = new XmlDocument();
    	_doc.Load(TempFilePath);
			
    	StringReader rc1 = new StringReader(_doc.GetElementsByTagName("RequestContext", "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")[0].OuterXml);
    	XmlSerializer xs1 = new XmlSerializer(typeof(RequestContextType));
    	RequestContextType rc = (RequestContextType)xs1.Deserialize(rc1);
			// The monitoring ID is overwritten with the same fixed value that
			// CheckInteroperability sends.
			rc.MonitoringID = "callarel";

    	StringReader ssr = new StringReader(_doc.GetElementsByTagName("Job", "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")[0].OuterXml);
    	XmlSerializer xsj = new XmlSerializer(typeof(JobType));
    	JobType job = (JobType)xsj.Deserialize(ssr);


      // Substitution is optional; when the element is absent, null is passed to the service.
      XmlNodeList nodes = _doc.GetElementsByTagName("Substitution", "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer");
      SubstitutionType substitution = null;
      if (nodes.Count > 0)
      {
        StringReader reader = new StringReader(nodes[0].OuterXml);
        XmlSerializer xs = new XmlSerializer(typeof(SubstitutionType));
        substitution = (SubstitutionType)xs.Deserialize(reader);
      }

    	StringReader sdr = new StringReader(_doc.GetElementsByTagName("SalaryDeclaration", "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")[0].OuterXml);
    	XmlSerializer xs2 = new XmlSerializer(typeof(SalaryDeclarationType));
    	SalaryDeclarationType sd = (SalaryDeclarationType)xs2.Deserialize(sdr);
			
    	sdr.Close();

    	try
    	{
    		if (this.BeforeExecuteStep != null)
    		{
    			strCurrentStepExplanation = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "Sending", Library.Globals.Mandate.Language);
    			this.BeforeExecuteStep(this, new EventArgs());
    		}

        string jobId;
        proxy.DeclareSalaryDeferred(rc, job, substitution, sd, out jobId);
      
    		if (this.BeforeExecuteStep != null)
    		{
    			strCurrentStepExplanation = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "AnalyseResult", Library.Globals.Mandate.Language);
    			this.BeforeExecuteStep(this, new EventArgs());
    		}

    		rowLastSent.ResponseID = jobId;
    	}
    	catch (System.Web.Services.Protocols.SoapException e)
    	{
    		// A SalaryDeclarationFault in the SOAP detail is reported with its fault code and the
    		// first error's description; any other SOAP fault gets the generic SOAP message with
    		// the exception text.
    		string strError = string.Empty;
    		if (e.Detail != null)
    		{
    			if (e.Detail.ChildNodes.Count > 0)
    			{
    				XmlNodeList nl = e.Detail.ChildNodes;
    				for (int i = 0; i < nl.Count; i++)
    				{
    					XmlNode node = nl[i];
    					if (node.LocalName.Equals("SalaryDeclarationFault") && node.NamespaceURI.Equals("http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes"))
    					{
    						System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(SalaryDeclarationFaultType));
    						SalaryDeclarationFaultType sf = (SalaryDeclarationFaultType)serializer.Deserialize(new XmlNodeReader(node));
							
    						strError += Library.Globals.Translator.TranslateMessage(GetType().ToString(), "SalaryDeclarationFault", Library.Globals.Mandate.Language);
    						strError += "\n\n" + Library.Globals.Translator.TranslateMessage(GetType().ToString(), "ReceiverMessage", Library.Globals.Mandate.Language) + "\n";
    						strError += sf.FaultState.Code.ToString() + " (" + sf.FaultState.Error[0].Description + ")";
    						throw new CALLARELErrorException(strError, e);
    					}
    				}
    			}
    		}
    		strError += Library.Globals.Translator.TranslateMessage(GetType().ToString(), "SoapError", Library.Globals.Mandate.Language);
    		strError += "\n\n" + e.Message;
    		throw new CALLARELErrorException(strError, e);
    	}
    	catch (ResponseProcessingException e)
    	{
    		// Response processing errors show the inner exception's message when it has one,
    		// otherwise the outer message.
    		string strError = "";
    		strError += "\n" + Library.Globals.Translator.TranslateMessage(GetType().ToString(), "ReceiverMessage", Library.Globals.Mandate.Language);
    		if (e.InnerException != null && !string.IsNullOrEmpty(e.InnerException.Message))
    			strError += "\n" + e.InnerException.Message;
    		else
    			strError += "\n" + e.Message;
    		throw new CALLARELErrorException(strError, e);
    	}
    	catch (System.Xml.Schema.XmlSchemaValidationException e)
    	{
    		// Schema validation errors are wrapped with the translated validation message and the
    		// original text.
    		throw new CALLARELErrorException(Library.Globals.Translator.TranslateMessage(GetType().ToString(), "ValidationError", Library.Globals.Mandate.Language) + "\n\n" + e.Message, e);
    	}
    }

		/// <summary>
		/// Builds the WSE policy for every signed call: a ValidationAssertion on the scripts
		/// folder, certificates and providers chosen by mandate, and a security assertion that
		/// signs addressing, timestamp and body in both directions. Each call reinstalls
		/// certificates and replaces the providers. Callers add their own EivAssertion afterwards,
		/// so it follows the validation and security assertions in the list.
		/// </summary>
		private Policy GetPolicy()
		{
			Policy pol = new Policy(new PolicyAssertion[]{});

			pol.Assertions.Add(new ValidationAssertion(Library.Globals.RootPath + "\\Scripts\\Salary\\Brirelio"));
			if (Library.Globals.Mandate.MandateID.Trim() == "0999")
				this.SetCertificatesDemo();
			else
				this.SetCertificatesProductive();


			#region Tokens

			// The X.509 token manager is looked up by token type rather than created here, so the
			// RSA15 key algorithm and AES256 session algorithm become defaults on that shared
			// manager.
			X509SecurityTokenManager tokenManager = (X509SecurityTokenManager) SecurityTokenManager.GetSecurityTokenManagerByTokenType("http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-x509-token-profile-1.0#X509v3");
			tokenManager.DefaultKeyAlgorithm = "RSA15";
			tokenManager.DefaultSessionKeyAlgorithm = "AES256";

			#endregion
			
			#region Security
		
			CustomSecurityPolicyAssertion security =	new CustomSecurityPolicyAssertion(true);
			security.ClientX509TokenProvider = clientProvider;
			security.ServiceX509TokenProvider = serverProvider;

			#region EndPoint
			EndpointProtectionRequirements prot = security.Protection;

			prot.Request.SignatureOptions =
				SignatureOptions.IncludeAddressing |
				SignatureOptions.IncludeTimestamp |
				SignatureOptions.IncludeSoapBody;

			// Request body encryption follows EncryptionRequired; responses are signed but not
			// encrypted, and faults are neither signed nor encrypted.
			prot.Request.EncryptBody = this.lEncryptedMode;

			prot.Response.SignatureOptions =
				SignatureOptions.IncludeAddressing |
				SignatureOptions.IncludeTimestamp |
				SignatureOptions.IncludeSoapBody;
			prot.Response.EncryptBody = false;

			prot.Fault.SignatureOptions = default(SignatureOptions);
			prot.Fault.EncryptBody = false;
			#endregion

			// No secure conversation context is set up, so each message is protected with the
			// X.509 tokens directly; messages are signed before encryption and have a lifetime of
			// 300 seconds.
			security.EstablishSecurityContext = false;
			security.RenewExpiredSecurityContext = false;
			security.RequireSignatureConfirmation = false;
			security.MessageProtectionOrder = MessageProtectionOrder.SignBeforeEncrypt;
			security.RequireDerivedKeys = false;
			security.TtlInSeconds = 300;

			// Both providers are non-null here, because the SetCertificates methods either assign
			// them or throw.
			SecurityAssertion securityAssertion = new SecurityAssertion(this.clientProvider.GetToken(),this.serverProvider.GetToken(),true);
			
			pol.Assertions.Add(security);
			pol.Assertions.Add(securityAssertion);

			#endregion	

			return pol;
		}

		/// <summary>
		/// Loads the status of the job in rowLastSent into dtResults. While no accepted response is
		/// stored, it adds a status row copying range, ResponseID and CompletedDomains, queries the
		/// service and archives the answer; once accepted, it rereads the stored answer instead. It
		/// returns early without a row, for a detached row, or when no job ID exists.
		/// </summary>
		public void GetLastSentStatus()
		{
		  PlausibilityStateType plausState = null;
			
			if (rowLastSent == null)
			{
				return;
			}
			if (rowLastSent.RowState == DataRowState.Detached)
			{
				return;
			}
			if (rowLastSent.ResponseID.Trim() == string.Empty)
			{
				return;
			}

			// Results are cleared before any network call, so a failing query leaves dtResults
			// empty.
			dtResults.Clear();

			bool returned;

      // A query runs while no response is stored or the stored one is not yet accepted.
      if (rowLastSent.IsResponseFileNull() || rowLastSent.ResponseFile.Trim() == string.Empty || !rowLastSent.AcceptedState)
      {
        try
        {
          DateTime dateFrom = rowLastSent.FromDate;
          DateTime dateTo = rowLastSent.ToDate;
          string responseId = rowLastSent.ResponseID;
          string completedDomains = rowLastSent[dsSalary.Brirelio.CompletedDomainsColumn].ToString();

          // Each query adds a row, so the table keeps a history of status answers; rowLastSent
          // moves to the new row, whose shared ResponseID still lets DateStringLastSentFile find
          // the original request's date.
          rowLastSent = dsSalary.Brirelio.NewBrirelioRow();
          rowLastSent.AcceptedState = false;
          rowLastSent.FromDate = dateFrom;
          rowLastSent.ToDate = dateTo;
          rowLastSent.TransmissionDate = DateTime.Now;
          rowLastSent.Period = dsSalary.Period;
          rowLastSent.ResponseID = responseId;
          rowLastSent.RequestFile = string.Empty;
          rowLastSent.SubstituteOf = string.Empty;
          rowLastSent.CompletedDomains = completedDomains;
          dsSalary.Brirelio.AddBrirelioRow(rowLastSent);
          dsSalary.TABrirelio.Update(rowLastSent);

          // The request context carries the new row's RequestId, converted to the proxy's type.
          XmlSerializatorItems.RequestContextType cont = this.oGenerator.GetRequestContext();
          cont.RequestID = rowLastSent.RequestId.ToString();
          RequestContextType cont2 = oGenerator.RequestContextConverter(cont);
        
          SalaryDeclarationServiceWse proxy = new SalaryDeclarationServiceWse();
          proxy.Url = this.strURLreceiver;

          string strDelcareSalaryPath = Path.GetTempFileName();
          string responseMessagePath = Path.GetTempFileName();

          Policy pol = GetPolicy();
          // The second EivAssertion path receives the response message, archived below as
          // ResponseFile.
          pol.Assertions.Add(new EivAssertion(strDelcareSalaryPath, responseMessagePath));
          proxy.SetPolicy(pol);

          bool operationFailed = false;
          try
          {
            // returned tells whether the job is finished; it becomes AcceptedState, which
            // IsJobFinished reports and which stops further queries for this job.
            proxy.GetStatusFromDeferredDeclaration(cont2, rowLastSent.ResponseID, out plausState, out returned);
            rowLastSent.AcceptedState =  returned;
          }
          catch (System.Web.Services.Protocols.SoapException e)
          {
            // A NOT_valid SalaryDeclarationFault is swallowed: plausState stays null, the row
            // stays not accepted and no results are loaded. Other declaration faults are rethrown
            // to the handler below, and SOAP faults without such detail are swallowed as well.
            if (e.Detail != null && e.Detail.ChildNodes.Count > 0)
            {
              XmlNodeList nl = e.Detail.ChildNodes;
              for (int i = 0; i < nl.Count; i++)
              {
                XmlNode node = nl[i];
                if (node.LocalName.Equals("SalaryDeclarationFault") && node.NamespaceURI.Equals("http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes"))
                {
                  XmlSerializer serializer = new XmlSerializer(typeof(SalaryDeclarationFaultType));
                  SalaryDeclarationFaultType sf = (SalaryDeclarationFaultType)serializer.Deserialize(new XmlNodeReader(node));

                  // Do nothing if it is not responseformat error
                  if (sf.FaultState.Code.ToString()!= "NOT_valid")
                  {
                    throw e;
                  }
                }
              }
            }            
          }

          // Delete all the requestFiles if it is not accepted state
          if(operationFailed)
          {
            DataView dv = new DataView(this.dsSalary.Brirelio);
			      dv.RowFilter = dsSalary.Brirelio.AcceptedStateColumn.ColumnName + " = " + false.ToString() + " AND " + dsSalary.Brirelio.ResponseFileColumn + " <> ''";
			      foreach (DataRowView dr in dv) 
            {
              try
              {
                dr.Delete();
              }
              catch
              {
                // Just ignore them
              }

            }
            rowLastSent.SubstitutedBy = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "ArchiveResponse", Library.Globals.Mandate.Language);
          }
          else
          {
            rowLastSent.SubstitutedBy = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "ArchiveStatus", Library.Globals.Mandate.Language);
          }
          // The second EivAssertion path is read as the archived response whether or not a
          // plausibility state came back.
          rowLastSent.ResponseFile = File.ReadAllText(responseMessagePath);
          // This updates the whole Brirelio table, not just the new row, so any other pending row
          // changes are written as well.
          dsSalary.TABrirelio.Update(dsSalary.Brirelio);

        }
        catch (System.Web.Services.Protocols.SoapException e)
        {
          // Same fault translation as in invokeWS; the status row stored above remains in the
          // table and stays rowLastSent.
          string errorString = string.Empty;
          if (e.Detail != null && e.Detail.ChildNodes.Count > 0)
          {
            XmlNodeList nl = e.Detail.ChildNodes;
            for (int i = 0; i < nl.Count; i++)
            {
              XmlNode node = nl[i];
              if (node.LocalName.Equals("SalaryDeclarationFault") && node.NamespaceURI.Equals("http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes"))
              {
                XmlSerializer serializer = new XmlSerializer(typeof(SalaryDeclarationFaultType));
                SalaryDeclarationFaultType sf = (SalaryDeclarationFaultType)serializer.Deserialize(new XmlNodeReader(node));

                errorString += Library.Globals.Translator.TranslateMessage(GetType().ToString(), "SalaryDeclarationFault", Library.Globals.Mandate.Language);
                errorString += "\n\n" + Library.Globals.Translator.TranslateMessage(GetType().ToString(), "ReceiverMessage", Library.Globals.Mandate.Language) + "\n";
                errorString += sf.FaultState.Code.ToString() + " (" + sf.FaultState.Error[0].Description + ")";
                throw new CALLARELErrorException(errorString, e);
              }
            }
          }
          errorString += Library.Globals.Translator.TranslateMessage(GetType().ToString(), "SoapError", Library.Globals.Mandate.Language);
          errorString += "\n\n" + e.Message;
          throw new CALLARELErrorException(errorString, e);
        }
        catch (ResponseProcessingException e)
        {
          string strError = "";
          strError += "\n" + Library.Globals.Translator.TranslateMessage(GetType().ToString(), "ReceiverMessage", Library.Globals.Mandate.Language) + "\n";
          strError += "\n" + e.Message;
          if (e.InnerException != null && !string.IsNullOrEmpty(e.InnerException.Message))
            strError += "\n" + e.InnerException.Message;

          throw new CALLARELErrorException(strError, e);
        }
      }
      else
      {
        // Accepted jobs are answered from the archived response: its PlausibilityState element is
        // deserialised, and any failure, including a missing element, leaves plausState null.
        XmlDocument docState = new XmlDocument();
      	docState.InnerXml = rowLastSent.ResponseFile;
      	XmlNodeList plauState = docState.GetElementsByTagName("PlausibilityState", "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer");
				
      	try
      	{
      		StringReader sr = new StringReader(plauState[0].OuterXml);
      		System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(PlausibilityStateType));
      		plausState = (PlausibilityStateType)serializer.Deserialize(sr);
      	}
      	catch
      	{
      		plausState = null;
      	}
      }

      if (plausState != null)
      {
        try
        {
          // Plausible notifications fill dtResults, then each stored entry of CompletedDomains
          // re-marks its row: D1\I1|D2\I2| splits into two entries and a trailing empty one that
          // is skipped. Pairs are already listed, so no write follows. Exceptions here, including
          // those from event handlers, are swallowed.
          if (plausState.Item.GetType().Equals(typeof(PlausibleNotificationsType)))
          {
            PlausibleNotificationsType res = (PlausibleNotificationsType)plausState.Item;
            this.LoadResults(res);
            foreach (string strCompleted in rowLastSent.CompletedDomains.Split(_ResultCompletedSeparator.ToCharArray()))
            {
              if (strCompleted.Length > 0 && strCompleted.Contains(_ResultCompletedInnerSeparator))
              {
                string domain = strCompleted.Split(_ResultCompletedInnerSeparator.ToCharArray())[0];
                string institute = strCompleted.Split(_ResultCompletedInnerSeparator.ToCharArray())[1];
                this.SetCompletionCompleted(domain, institute, true);
              }
            }
            if (GotNewStatus != null)
              this.GotNewStatus(this, new EventArgs());
          }
          else
          {
            if (ValidityChecking != null)
              this.ValidityChecking(this, new EventArgs());
          }
        }
        catch
        {
        }
      }
		}
   
		/// <summary>
		/// True when no job is followed or the followed row is accepted; offline sends are accepted
		/// at once.
		/// </summary>
		public bool IsJobFinished()
    {
      if (this.rowLastSent == null)
        return true;
			return this.rowLastSent.AcceptedState;   
		}

    /// <summary>
    /// Writes the archived request or response of the given request ID in the current period to
    /// pPathToSave; an unknown ID writes nothing and leaves an existing file alone.
    /// </summary>
    public void SaveArchivedXml(string pPathToSave, int pRequestId, SaveXmlFile pSaveXmlFile)
    {
			SalaryDataset.BrirelioRow row = dsSalary.Brirelio.FindByRequestIdPeriod(pRequestId, dsSalary.Period);
			if (row != null)
			{
				StreamWriter sw = null;
				try
				{
					// File.Delete ignores a missing file and AppendText then creates a new one, so
					// the pair acts as an overwrite.
					File.Delete(pPathToSave);
					sw = File.AppendText(pPathToSave);
					if (pSaveXmlFile == SaveXmlFile.Request)
						sw.Write(row.RequestFile);
					else
						sw.Write(row.ResponseFile);
					sw.Flush();
					sw.Close();
				}
				finally
				{
					if (sw != null)
						sw.Close();
				}
			}
    }
    /// <summary>
    /// Writes the request when the row has one, otherwise the response, so status rows export their
    /// answer.
    /// </summary>
    public void SaveArchivedXml(string pPathToSave, int pRequestId)
    {
			SalaryDataset.BrirelioRow row = dsSalary.Brirelio.FindByRequestIdPeriod(pRequestId, dsSalary.Period);
      if (row != null)
      {
        StreamWriter sw = null;
        try
        {
          File.Delete(pPathToSave);
          sw = File.AppendText(pPathToSave);
          if (row.RequestFile.Trim() != string.Empty)
            sw.Write(row.RequestFile);
          else
            sw.Write(row.ResponseFile);
        	sw.Flush();
        	sw.Close();
        }
        finally
        {
          if (sw != null)
           sw.Close();
        }
      }
    }

    /// <summary>
    /// All loaded rows of the period, highest request ID first.
    /// </summary>
    public DataView GetSentItems()
    {
      DataView dw = new DataView(this.dsSalary.Brirelio);
      dw.Sort = this.dsSalary.Brirelio.RequestIdColumn.ColumnName + " DESC";

      return dw;
    }

    public void SaveUrlDistributor()
    {
      this.UpdateWorkingTable(_WorkTableUrlReceiver, this.strURLreceiver);
    }

    /// <summary>
    /// Returns an empty string for a missing key, which callers treat as not set.
    /// </summary>
    private string FindInWorkingTable(string pDescription)
    {
			SalaryDataset.WorkingTableRow rowInWorkingTable = dsSalary.WorkingTable.FindByDescription(pDescription);
			if (rowInWorkingTable != null)
				return rowInWorkingTable.Value;
			
			return string.Empty;
    }

		/// <summary>
		/// Adds the key when missing and always sets the value in memory; the database is written
		/// only when the mandate has write rights, otherwise the change lasts only for this
		/// dataset.
		/// </summary>
		private void UpdateWorkingTable(string pDescription, string pValue)
		{
			SalaryDataset.WorkingTableRow rowWorkingTable = this.dsSalary.WorkingTable.FindByDescription(pDescription);
			if (rowWorkingTable == null)
			{
				rowWorkingTable = dsSalary.WorkingTable.NewWorkingTableRow();
				rowWorkingTable.Description = pDescription;
				dsSalary.WorkingTable.AddWorkingTableRow(rowWorkingTable);
			}
			rowWorkingTable.Value = pValue;
			if (Library.Globals.Mandate.HasWriteRights)
				dsSalary.TAWorkingTable.Update(rowWorkingTable);
		}
		#region ISCSBusinessObject

		public void CopyRecord(int pBindingPosition) {}
			public void UpdateRecord(int pBindingPosition){}
			public void DeleteRecord(int pBindingPosition){}
			public void DiscardChanges()	{}
		
			/// <summary>
			/// The record list is dtPeriods, and the binding position given to LoadRecord indexes
			/// its rows.
			/// </summary>
			public DataView GetAllRecords()
			{
				return new DataView(dtPeriods);
			}
		
			public void ActivateRecord(int pBindingPostion)	{}
			public bool HasChanges()
			{
				return false;
			}
		
			/// <summary>
			/// Switches to the period at pBindingPosition: sets period and range, loads that
			/// period's submissions with rowLastSent on the first row, labels archive rows, reloads
			/// the integrity check and insurances, and rebuilds dtJob through SetJobAfterLoad.
			/// </summary>
			public void LoadRecord(int pBindingPosition)
			{
				this.dtResults.Clear();
			
				dsSalary.Period = dtPeriods.Rows[pBindingPosition]["Period"].ToString();
				dateFrom = (DateTime)dtPeriods.Rows[pBindingPosition]["StartDate"];
				dateTo = (DateTime)dtPeriods.Rows[pBindingPosition]["EndDate"];

				dsSalary.TABrirelio.FillByPeriodWithSubstitution(dsSalary.Brirelio, dsSalary.Period);
				if (dsSalary.Brirelio.Count > 0)
				{
					rowLastSent = dsSalary.Brirelio[0];
					foreach (SalaryDataset.BrirelioRow row in dsSalary.Brirelio)
					{
					// Only rows without a label get one, in memory only: rows holding a request
					// become archived requests, and rows holding only a response are labelled as
					// accepted response or status answer according to AcceptedState.
					if (row.SubstitutedBy.Trim() == string.Empty)
					{
							if (row.RequestFile.Trim() != string.Empty)
							{
								if (row.SubstitutedBy.Trim() == string.Empty)
									row.SubstitutedBy = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "ArchiveRequest", Library.Globals.Mandate.Language);
								else
									row.SubstitutedBy = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "ArchiveSubstitute", Library.Globals.Mandate.Language) + " " + row.SubstitutedBy;
							}
							else if (row.ResponseFile.Trim() != string.Empty)
							{
								if (row.AcceptedState)
									row.SubstitutedBy = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "ArchiveResponse", Library.Globals.Mandate.Language);
								else
									row.SubstitutedBy = Library.Globals.Translator.TranslateMessage(GetType().ToString(), "ArchiveStatus", Library.Globals.Mandate.Language);
							}
						}
					}
				}
				else
					rowLastSent = null;
				boCheckIntegrity.Reload();
				dsSalary.FillInsuranceTableByPeriod(dsSalary.Period);
				
				// SetJobAfterLoad must follow the fill, since it sets the display columns and adds
				// the TAX row.
				dsSalary.TAInsurances.FillByPeriod(this.dtJob, dsSalary.Period);
				this.SetJobAfterLoad();
			}
			/// <summary>
			/// Always returns an empty list, so validation reports no problems for any period.
			/// </summary>
			public ArrayList ValidateRecord(int pBindingPosition)
			{
				return new ArrayList();	
			}

			#endregion

	}
}
