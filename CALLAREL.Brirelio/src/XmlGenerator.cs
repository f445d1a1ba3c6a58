/*
 * Builds a salary declaration object graph from a salary dataset and the current mandate, then
 * serializes it to an XML file. Fill drives everything. It picks the employees and reads the
 * insurance flags. It then builds the declaration: company, insurances, totals, counters, staff
 * and statistic. After that come the job addressees, the request context and, optionally, a
 * substitution taken from the newest accepted earlier response. The per-employee methods share
 * DataView fields whose RowFilter they set and clear, read the current employee's mutation rows
 * that FillEmployeeDetails loads into the dataset, and increment salary counters on the
 * declaration. The two Generate methods only wrap and write the fields Fill set, so Fill must run
 * first.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using System.Text.RegularExpressions;

using CALLAREL.Data.Potpurri;
using CALLAREL.Data.Salary;
using CALLAREL.Library;
using CALLAREL.Library.Potpourri;
using CALLAREL.Brirelio.XmlSerializatorItems;
using CALLAREL.SalaryLogic.Reporting;

namespace CALLAREL.Brirelio
{
	/// <summary>
	/// Genera l'XML della dichiarazione dei salari a partire dai dati del dataset salari.
	/// </summary>
	public class XmlGenerator
	{
		/// <summary>
		/// These two constants hold the same strings that FillJob looks for in the comma list of
		/// types to process, for the tax administration and statistics addressees.
		/// </summary>
		public const string _StatisticsInsuranceType = "STATS";
		public const string _TaxInsuranceType = "TAX";

		/// <summary>
		/// Supplies employees, insurances, contributions and the current employee's mutation rows.
		/// Several methods write back to its rows: committed rewrites, blanked AHV numbers and
		/// defaults for null fields.
		/// </summary>
		private SalaryDataset dsSalary;

		/// <summary>
		/// Built by FillSalaryDeclaration. FillJob, the totals and the per-employee methods read
		/// institution IDs from its Company.Insurances, so it must exist before they run.
		/// </summary>
		private SalaryDeclarationType oSalaryDeclaration;
		private JobType oJob;
		private RequestContextType oRequestContext;
		private SubstitutionType oSubstitution;

		/// <summary>
		/// Employee IDs to declare. After Fill this is the very list the caller passed, and when
		/// that list was empty Fill adds the found IDs into it.
		/// </summary>
		private ArrayList aSelectedEmployees;
		/// <summary>
		/// The same IDs as comma-separated text without a trailing comma, for example "5,12",
		/// handed to FillTaxTotals in FillCompany.
		/// </summary>
		private string strSelectedEmployees;
		private string strPeriod;

		/// <summary>
		/// Created in Fill for the period and date range. Its tax totals are loaded once in
		/// FillCompany, and its statistic totals are loaded per employee and range in
		/// FillStaffStatisticSalaries, before the Get calls read them.
		/// </summary>
		private BrirelioDataReader drBrirelio;

		/// <summary>
		/// Declaration range passed to Fill. Per-entry periods are clipped against it, and the
		/// accounting period is the year of DateFrom.
		/// </summary>
		private DateTime DateFrom;
		private DateTime DateTo;

		/// <summary>
		/// These views are loaded in FillCompany and reused by the totals and per-employee methods.
		/// Each method sets a RowFilter, and sometimes a Sort, before reading, and a filter left on
		/// a view stays in force for the next reader.
		/// </summary>
		private DataView dvAHVAccount;
		private DataView dvAHVFree;
		private DataView dvAHVFak;

		private DataView dvUVGAccount;
		private DataView dvUVGStatistics;
		private DataView dvUVGWorkers;
		private DataView dvKTGAccount;
		private DataView dvKTGStatistics;
		private DataView dvBVGAccount;

		private DataView dvUVGZAccount;
		private DataView dvUVGZStatistics;

		/// <summary>
		/// Contact data is copied into the declaration and the job while Fill runs, so it must be
		/// set before Fill to reach the XML.
		/// </summary>
		private string strContactPerson;
		private string strContactPhoneNumber;
		private string strContactEmail;

		private DateTime dateCreation;

		/// <summary>
		/// Read by GetRequestContext during Fill. A true value adds a TestCase element, and
		/// iRequestId becomes the RequestID text.
		/// </summary>
		private bool lTestData;
		private int iRequestId;

		/// <summary>
		/// Comma list of insurance types the distributor should process. A type matches only as
		/// ",TYPE,", so every entry needs commas on both sides: ",AHV,TAX," marks AHV and TAX, but
		/// "AHV,TAX" marks neither.
		/// </summary>
		private string strJobInsuranceTypesToElaborate;

		/// <summary>
		/// Set in Fill from IsInsuranceFullFilled. When a flag is false, the matching customer
		/// identification, job addressee, totals and per-employee entries are left out.
		/// </summary>
		private bool lFillBVG;
		private bool lFillKTG;
		private bool lFillUVGZ;

		/// <summary>
		/// Canton used when a workplace canton cannot be parsed. Fill derives it from the mandate
		/// ZIP and uses VD when that lookup or the enum parse fails.
		/// </summary>
		private CantonType oDefaultCanton;
		/// <summary>
		/// When true, FillInsurances overwrites several identifiers with fixed placeholder values
		/// while keeping the institution IDs.
		/// </summary>
		private bool lDemo;

		public string ContactPerson
		{
			get
			{
				return this.strContactPerson;
			}
			set
			{
				this.strContactPerson = value;
			}
		}

		public string ContactPhoneNumber
		{
			get
			{
				return this.strContactPhoneNumber;
			}
			set
			{
				this.strContactPhoneNumber = value;
			}
		}

		public string ContactEmail
		{
			get
			{
				return this.strContactEmail;
			}
			set
			{
				this.strContactEmail = value;
			}
		}

		public DateTime DateCreation
		{
			get
			{
				return this.dateCreation;
			}
			set
			{
				this.dateCreation = value;
			}
		}

		public DateTime FromDate
		{
			get
			{
				return this.DateFrom;
			}
		}

		public DateTime ToDate
		{
			get
			{
				return this.DateTo;
			}
		}

		public int RequestId
		{
			get
			{
				return this.iRequestId;
			}
			set
			{
				this.iRequestId = value;
			}
		}

		public bool SendAsTestData
		{
			get
			{
				return this.lTestData;
			}
			set
			{
				this.lTestData = value;
			}
		}

		/// <summary>
		/// Starts with empty contact data, today as creation date, request ID 0 and no test flag.
		/// lDemo is true only when the trimmed mandate ID equals the literal checked below.
		/// </summary>
		public XmlGenerator(SalaryDataset pSalarydataset)
		{
			this.dsSalary = pSalarydataset;
			this.aSelectedEmployees = new ArrayList();
			this.strSelectedEmployees = string.Empty;
			this.strContactPerson = string.Empty;
			this.strContactPhoneNumber = string.Empty;
			this.strContactEmail = string.Empty;
			this.dateCreation = DateTime.Today;
			this.iRequestId = 0;
			this.lTestData = false;

			if (Globals.Mandate.MandateID.Trim() == "0999")
			{
				this.lDemo = true;
			}
			else
			{
				this.lDemo = false;
			}
		}

		/// <summary>
		/// Must run before either Generate method. pJobInsuranceTypesToElaborate needs the
		/// comma-delimited form described on its field. pSubstitutionPredecessorID is empty for no
		/// substitution; otherwise it must be an integer string, because Int32.Parse throws on
		/// anything else.
		/// </summary>
		public void Fill(DateTime pFromDate, DateTime pToDate, ArrayList pSelectedEmployees, string pSubstitutionPredecessorID, string pJobInsuranceTypesToElaborate)
		{
			try
			{
				// Enum.Parse throws when the canton text returned for the ZIP is not a CantonType
				// name, and the catch then falls back to VD.
				this.oDefaultCanton = (CantonType) Enum.Parse(typeof(CantonType), new SwissZip(Globals.RootPath).GetCantonByZip(Globals.Mandate.Zip));
			}
			catch
			{
				this.oDefaultCanton = CantonType.VD;
			}
			this.strPeriod = this.dsSalary.Period;
			this.DateFrom = pFromDate;
			this.DateTo = pToDate;

			//Dati da DB
			this.drBrirelio = new BrirelioDataReader(Globals.Mandate.SalaryConnectionString, this.strPeriod, Globals.Mandate.Language, pFromDate, pToDate);

			//Ricerca dei dipendenti da inserire in Brirelio se non specificati esplicitamente
			this.dsSalary.FillEmployeeTable();
			// Clearing before the reassignment empties the list kept from a previous Fill, which
			// is the list an earlier caller passed in.
			this.aSelectedEmployees.Clear();
			this.strSelectedEmployees = string.Empty;
			// From here on, aSelectedEmployees and pSelectedEmployees are the same ArrayList, so
			// the adds below also change the caller's list.
			this.aSelectedEmployees = pSelectedEmployees;
			this.strJobInsuranceTypesToElaborate = pJobInsuranceTypesToElaborate;

			SalaryDataReader oSalaryReader = new SalaryDataReader(this.dsSalary.ConnectionString, this.dsSalary.Period, Globals.Mandate.Language);

			// With no explicit selection, every employee that is not a model and has at least one
			// entry in the period is taken. Otherwise the caller's IDs are used as given.
			if (pSelectedEmployees.Count == 0)
			{
				foreach (SalaryDataset.EmployeesRow EmpRow in this.dsSalary.Employees)
				{
					if (!EmpRow.Model)
					{
						if (oSalaryReader.CountEmployeesEntries(EmpRow.EmployeeID) > 0)
						{
							this.aSelectedEmployees.Add(EmpRow.EmployeeID);
							this.strSelectedEmployees += EmpRow.EmployeeID.ToString() + ",";
						}
					}
				}
			}
			else
			{
				foreach (Int32 iEmpId in this.aSelectedEmployees)
				{
					this.strSelectedEmployees += iEmpId.ToString() + ",";
				}
			}
			// Drops the trailing comma: IDs 5 and 12 build "5,12," and end as "5,12". With no
			// employees the string stays empty.
			if (this.strSelectedEmployees.Length > 0)
			{
				this.strSelectedEmployees = this.strSelectedEmployees.Remove(this.strSelectedEmployees.Length - 1);
			}

			//Assicurazioni
			this.lFillBVG = this.dsSalary.IsInsuranceFullFilled("BVG");
			this.lFillKTG = this.dsSalary.IsInsuranceFullFilled("KTG");
			this.lFillUVGZ = this.dsSalary.IsInsuranceFullFilled("UVGZ");

			// The order matters. FillSalaryDeclaration builds Company.Insurances, which FillJob
			// reads for institution IDs. FillRequestContext reads RequestId and SendAsTestData as
			// they are at this moment.
			this.FillSalaryDeclaration();
			this.FillJob();
			this.FillRequestContext();
			// Reset so that a Fill without a predecessor does not keep a substitution from an
			// earlier call.
			this.oSubstitution = null;
			if (pSubstitutionPredecessorID != string.Empty)
			{
				// A non-numeric predecessor ID throws here. The substitution later stores the
				// original string, not the parsed number.
				Int32 iReqId = Int32.Parse(pSubstitutionPredecessorID);

				// Sorted by RequestId descending and filtered to AcceptedState = True, so row 0 is
				// the accepted request with the highest ID.
				DataView dvSDRequests = new DataView(this.dsSalary.Brirelio);
				dvSDRequests.Sort = this.dsSalary.Brirelio.RequestIdColumn.ColumnName + " DESC";
				dvSDRequests.RowFilter = this.dsSalary.Brirelio.AcceptedStateColumn.ColumnName + " = " + true.ToString();
				// When no accepted request exists, no substitution is created and oSubstitution
				// stays null.
				if (dvSDRequests.Count > 0)
				{
					string strResponseIDAccepted = "Unknown";
					// Se mi arriva in ritorno un Exception, non è importante
					try
					{
						XmlDocument xmlRespFile = new XmlDocument();
						// With the resolver set to null, external DTDs and entities referenced by
						// the stored response are not fetched while it is parsed.
						xmlRespFile.XmlResolver = null;
						xmlRespFile.InnerXml = dvSDRequests[0][this.dsSalary.Brirelio.ResponseFileColumn.ColumnName].ToString();
						// Takes the text of the first ResponseID element in the container
						// namespace. If parsing fails or there is no such element, the value stays
						// "Unknown".
						XmlNodeList xmlResponseNodeList = xmlRespFile.GetElementsByTagName("ResponseID", "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer");
						if (xmlResponseNodeList.Count > 0)
						{
							strResponseIDAccepted = xmlResponseNodeList[0].InnerText;
						}
					}
					catch
					{
					}
					this.FillSubstitution(pSubstitutionPredecessorID, strResponseIDAccepted);
				}
			}
		}

		/// <summary>
		/// Stores the predecessor request ID together with the ResponseID read from the newest
		/// accepted response.
		/// </summary>
		private void FillSubstitution(string pPredecessorReqID, string pPredecessorResponseIDAccepted)
		{
			this.oSubstitution = new SubstitutionType();
			this.oSubstitution.PredecessorRequestID = pPredecessorReqID;
			this.oSubstitution.PredecessorResponseIDWithAcceptedState = pPredecessorResponseIDAccepted;
		}

		/// <summary>
		/// Wraps the Fill results in a DeclareSalary root and writes it to the path, replacing any
		/// existing file. The ct, sd and xsi prefixes are mapped to the schema namespaces so the
		/// serializer uses them instead of generated prefixes.
		/// </summary>
		public void GenerateXmlFileAsDeclareSalary(string pPathToGenerate)
		{
			XmlSerializerNamespaces xns = new XmlSerializerNamespaces();
			xns.Add("ct", "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer");
			xns.Add("sd", "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration");
			xns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");

			DeclareSalary oDeclareSalary = new DeclareSalary();
			oDeclareSalary.Job = this.oJob;
			oDeclareSalary.RequestContext = this.oRequestContext;
			oDeclareSalary.Substitution = this.oSubstitution;
			oDeclareSalary.SalaryDeclaration = this.oSalaryDeclaration;

			FileStream fs = null;

			try
			{
				// File.Delete does not throw when the file is absent, so a first run works. Errors
				// in deleting, creating or serializing reach the catch and are rethrown.
				File.Delete(pPathToGenerate);
				fs = new FileStream(pPathToGenerate, FileMode.Create);
				XmlSerializer xs = new XmlSerializer(oDeclareSalary.GetType());
				xs.Serialize(fs, oDeclareSalary, xns);
				fs.Close();
			}
			catch (Exception ex)
			{
				// The stream is closed before rethrowing so that a failed serialization does not
				// leave the file open. A partly written file stays on disk.
				if (fs != null)
				{
					fs.Close();
				}
				throw ex;
			}
		}

		/// <summary>
		/// Same steps as GenerateXmlFileAsDeclareSalary, except that the root element is
		/// DeclareSalaryDeferred.
		/// </summary>
		public void GenerateXmlFileAsDeclareSalaryDeferred(string pPathToGenerate)
		{
			XmlSerializerNamespaces xns = new XmlSerializerNamespaces();
			xns.Add("ct", "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer");
			xns.Add("sd", "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration");
			xns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");

			DeclareSalaryDeferred oDeclareSalaryDeferred = new DeclareSalaryDeferred();
			oDeclareSalaryDeferred.Job = this.oJob;
			oDeclareSalaryDeferred.RequestContext = this.oRequestContext;
			oDeclareSalaryDeferred.Substitution = this.oSubstitution;
			oDeclareSalaryDeferred.SalaryDeclaration = this.oSalaryDeclaration;

			FileStream fs = null;

			try
			{
				File.Delete(pPathToGenerate);
				fs = new FileStream(pPathToGenerate, FileMode.Create);
				XmlSerializer xs = new XmlSerializer(oDeclareSalaryDeferred.GetType());
				xs.Serialize(fs, oDeclareSalaryDeferred, xns);
				fs.Close();
			}
			catch (Exception ex)
			{
				if (fs != null)
				{
					fs.Close();
				}
				throw ex;
			}
		}

		/// <summary>
		/// Stores a context built from the current RequestId and SendAsTestData. Later changes to
		/// those properties reach oRequestContext only when Fill runs again.
		/// </summary>
		private void FillRequestContext()
		{
			this.oRequestContext = GetRequestContext();
		}

		/// <summary>
		/// Public, so a context can be built without a full Fill. The language code is the mandate
		/// language lower-cased and parsed as a LanguageCodeType name, with en when parsing fails.
		/// The transmission date is today, not DateCreation.
		/// </summary>
		public RequestContextType GetRequestContext()
		{
			RequestContextType oReqCont = new RequestContextType();
			oReqCont.CompanyName = new CompanyNameType();
			oReqCont.CompanyName.HRRCName = Globals.Mandate.Name;
			try
			{
				oReqCont.LanguageCode = (LanguageCodeType) Enum.Parse(typeof(LanguageCodeType), Globals.Mandate.Language.ToLower());
			}
			catch
			{
				oReqCont.LanguageCode = LanguageCodeType.en;
			}
			oReqCont.MonitoringID = "callarel";
			oReqCont.RequestID = this.iRequestId.ToString();
			oReqCont.TransmissionDate = DateTime.Today;
			oReqCont.UserAgent = new UserAgentType();
			// Certificate, name and producer are fixed here and identify the generating software
			// in the request. Only the version comes from Globals.
			oReqCont.UserAgent.Certificate = "1031.08";	//CALLAREL Software
			oReqCont.UserAgent.Name = "so.simple";
			oReqCont.UserAgent.Producer = "CALLAREL Software SA";
			oReqCont.UserAgent.Version = Globals.Version.ToString();

			// TestCase is set to an empty element only for test data and stays null otherwise.
			if (this.lTestData)
			{
				oReqCont.TestCase = new EmptyType();
			}

			return oReqCont;
		}

		/// <summary>
		/// Copies a context field by field into the RequestContextType of the other namespace. The
		/// language is matched by enum member name, with en as fallback, and TestCase is recreated
		/// only when the source has one. The source's CompanyName and UserAgent must be non-null.
		/// </summary>
		public ch.itserve.tst.RequestContextType RequestContextConverter(XmlSerializatorItems.RequestContextType pCALLARELContext)
		{
			ch.itserve.tst.RequestContextType oReqCont = new CALLAREL.Brirelio.ch.itserve.tst.RequestContextType();
			oReqCont.CompanyName = new CALLAREL.Brirelio.ch.itserve.tst.CompanyNameType();
			oReqCont.CompanyName.HRRCName = pCALLARELContext.CompanyName.HRRCName;
			try
			{
				oReqCont.LanguageCode = (ch.itserve.tst.LanguageCodeType) Enum.Parse(typeof(ch.itserve.tst.LanguageCodeType), pCALLARELContext.LanguageCode.ToString());
			}
			catch
			{
				oReqCont.LanguageCode = CALLAREL.Brirelio.ch.itserve.tst.LanguageCodeType.en;
			}
			oReqCont.MonitoringID = pCALLARELContext.MonitoringID;
			oReqCont.RequestID = pCALLARELContext.RequestID;
			oReqCont.TransmissionDate = pCALLARELContext.TransmissionDate;
			oReqCont.UserAgent = new CALLAREL.Brirelio.ch.itserve.tst.UserAgentType();
			oReqCont.UserAgent.Certificate = pCALLARELContext.UserAgent.Certificate;
			oReqCont.UserAgent.Name = pCALLARELContext.UserAgent.Name;
			oReqCont.UserAgent.Producer = pCALLARELContext.UserAgent.Producer;
			oReqCont.UserAgent.Version = pCALLARELContext.UserAgent.Version;

			if (pCALLARELContext.TestCase != null)
			{
				oReqCont.TestCase = new CALLAREL.Brirelio.ch.itserve.tst.EmptyType();
			}

			return oReqCont;
		}

		/// <summary>
		/// Builds one addressee entry per institution. Each entry points to an institutionID
		/// created in FillInsurances and takes its ProcessByDistributor flag from the comma list,
		/// so oSalaryDeclaration must already be filled.
		/// </summary>
		private void FillJob()
		{
			this.oJob = new JobType();

			//Addressee
			this.oJob.Addressees = new AddresseeType();
			//Cassa compensazione AVS/AD
			SalaryDataset.InsurancesRow iRow = this.dsSalary.Insurances.FindByInsuranceTypePeriod("AHV", this.strPeriod);
			this.oJob.Addressees.AHVAVS = new ControlsMultiType[1];
			this.oJob.Addressees.AHVAVS[0] = new ControlsMultiType();
			this.oJob.Addressees.AHVAVS[0].institutionIDRef = this.oSalaryDeclaration.Company.Insurances.AHVAVS[0].institutionID;
			// The AHV row for the period must exist. Its trimmed InsuranceType is wrapped in
			// commas and searched in the list, so an "AHV" row matches ",AHV,".
			if (this.strJobInsuranceTypesToElaborate.Contains("," + iRow.InsuranceType.Trim() + ","))
			{
				this.oJob.Addressees.AHVAVS[0].ProcessByDistributor = true;
			}
			else
			{
				this.oJob.Addressees.AHVAVS[0].ProcessByDistributor = false;
			}

			
			//Cassa pensione
			if (this.lFillBVG)
			{
				// The BVG addressee exists only when BVG is filled, matching customer.BVGLPP built
				// in FillInsurances under the same flag.
				iRow = this.dsSalary.Insurances.FindByInsuranceTypePeriod("BVG", this.strPeriod);
				this.oJob.Addressees.BVGLPP = new ControlsMultiType[1];
				this.oJob.Addressees.BVGLPP[0] = new ControlsMultiType();
				this.oJob.Addressees.BVGLPP[0].institutionIDRef = this.oSalaryDeclaration.Company.Insurances.BVGLPP[0].institutionID;
				if (this.strJobInsuranceTypesToElaborate.Contains("," + iRow.InsuranceType.Trim() + ","))
				{
					this.oJob.Addressees.BVGLPP[0].ProcessByDistributor = true;
				}
				else
				{
					this.oJob.Addressees.BVGLPP[0].ProcessByDistributor = false;
				}
			}

			//Amministrazione cantonale delle imposte
			this.oJob.Addressees.CantonalTaxAdministration = new ControlsType();
			// The tax and statistics addressees have no institution reference. They are always
			// created, and only their ProcessByDistributor flag varies.
			if (this.strJobInsuranceTypesToElaborate.Contains(",TAX,"))
			{
				this.oJob.Addressees.CantonalTaxAdministration.ProcessByDistributor = true;
			}
			else
			{
				this.oJob.Addressees.CantonalTaxAdministration.ProcessByDistributor = false;
			}

			//Cassa compensazione assegni familiari
			DataView dvFAK = new DataView(this.dsSalary.Insurances);
			// One FAK addressee per FAK insurance row. This runs after FillInsurances, which may
			// already have removed rows with duplicate branch numbers from the table.
			dvFAK.RowFilter = this.dsSalary.Insurances.InsuranceTypeColumn.ColumnName + " LIKE 'FAK%'";
			this.oJob.Addressees.FAKCAF = new ControlsMultiType[dvFAK.Count];
			for (int index = 0; index < dvFAK.Count; index++)
			{
				iRow = (SalaryDataset.InsurancesRow) dvFAK[index].Row;
				this.oJob.Addressees.FAKCAF[index] = new ControlsMultiType();
				// The reference is rebuilt from the row as "#" plus InsuranceID, the same rule
				// FillInsurances uses for the FAK institutionID.
				this.oJob.Addressees.FAKCAF[index].institutionIDRef = "#" + iRow.InsuranceID;
				if (this.strJobInsuranceTypesToElaborate.Contains("," + iRow.InsuranceType.Trim() + ","))
				{
					this.oJob.Addressees.FAKCAF[index].ProcessByDistributor = true;
				}
				else
				{
					this.oJob.Addressees.FAKCAF[index].ProcessByDistributor = false;
				}
			}
			
			//Cassa malattia
			if (this.lFillKTG)
			{
				iRow = this.dsSalary.Insurances.FindByInsuranceTypePeriod("KTG", this.strPeriod);
				this.oJob.Addressees.KTGAMC = new ControlsMultiType[1];
				this.oJob.Addressees.KTGAMC[0] = new ControlsMultiType();
				this.oJob.Addressees.KTGAMC[0].institutionIDRef = this.oSalaryDeclaration.Company.Insurances.KTGAMC[0].institutionID;
				if (this.strJobInsuranceTypesToElaborate.Contains("," + iRow.InsuranceType.Trim() + ","))
				{
					this.oJob.Addressees.KTGAMC[0].ProcessByDistributor = true;
				}
				else
				{
					this.oJob.Addressees.KTGAMC[0].ProcessByDistributor = false;
				}
			}

			//Ufficio federale di statistica
			this.oJob.Addressees.SwissFederalStatisticalOffice = new ControlsType();
			if (this.strJobInsuranceTypesToElaborate.Contains(",STATS,"))
			{
				this.oJob.Addressees.SwissFederalStatisticalOffice.ProcessByDistributor = true;
			}
			else
			{
				this.oJob.Addressees.SwissFederalStatisticalOffice.ProcessByDistributor = false;
			}

			//Organizzazione assicurativa degli infortuni
			this.oJob.Addressees.UVGLAA = new ControlsMultiType[1];
			this.oJob.Addressees.UVGLAA[0] = new ControlsMultiType();
			// Refers to the Suva identity when FillInsurances created one, otherwise to the first
			// Other entry.
			if (this.oSalaryDeclaration.Company.Insurances.UVGLAA.Suva != null)
			{
				this.oJob.Addressees.UVGLAA[0].institutionIDRef = this.oSalaryDeclaration.Company.Insurances.UVGLAA.Suva.institutionID;
			}
			else
			{
				iRow = this.dsSalary.Insurances.FindByInsuranceTypePeriod("UVG", this.strPeriod);
				this.oJob.Addressees.UVGLAA[0].institutionIDRef = this.oSalaryDeclaration.Company.Insurances.UVGLAA.Other[0].institutionID;
			}
			// Uses the literal ",UVG," rather than the row's type, so the SUVA case and the UVG
			// case share one flag.
			if (this.strJobInsuranceTypesToElaborate.Contains(",UVG,"))
			{
				this.oJob.Addressees.UVGLAA[0].ProcessByDistributor = true;
			}
			else
			{
				this.oJob.Addressees.UVGLAA[0].ProcessByDistributor = false;
			}

			//Cassa infortuni complementare
			if (this.lFillUVGZ)
			{
				iRow = this.dsSalary.Insurances.FindByInsuranceTypePeriod("UVGZ", this.strPeriod);
				this.oJob.Addressees.UVGZLAAC = new ControlsMultiType[1];
				this.oJob.Addressees.UVGZLAAC[0] = new ControlsMultiType();
				this.oJob.Addressees.UVGZLAAC[0].institutionIDRef = this.oSalaryDeclaration.Company.Insurances.UVGZLAAC[0].institutionID;
				if (this.strJobInsuranceTypesToElaborate.Contains("," + iRow.InsuranceType.Trim() + ","))
				{
					this.oJob.Addressees.UVGZLAAC[0].ProcessByDistributor = true;
				}
				else
				{
					this.oJob.Addressees.UVGZLAAC[0].ProcessByDistributor = false;
				}
			}

			//EndUserNotification
			this.oJob.EndUserNotification = new UserNotificationType();
			// Copied now, so setting the contact properties after Fill does not change the job.
			this.oJob.EndUserNotification.EmailAddress = this.strContactEmail;
			this.oJob.EndUserNotification.Name = this.strContactPerson;
			this.oJob.EndUserNotification.PhoneNumber = this.strContactPhoneNumber;

		}

		/// <summary>
		/// Builds a carbon-copy address from an insurance row. It returns null as soon as city,
		/// company name, first address line or postal code is empty, and sets PartnerID only when
		/// the insurance ID is not empty.
		/// </summary>
		private CarbonCopyAddresseeType FillJobControlsType(SalaryDataset.InsurancesRow InsRow)
		{
			CarbonCopyAddresseeType ccAddressType = new CarbonCopyAddresseeType();

			if (InsRow.City != string.Empty)
			{
				ccAddressType.City = InsRow.City;
			}
			else
			{
				return null;
			}
			ccAddressType.ComplementaryLine = InsRow.AddressLine2;
			if (InsRow.CompanyName != string.Empty)
			{
				ccAddressType.Name = InsRow.CompanyName;
			}
			else
			{
				return null;
			}
			if (InsRow.InsuranceID != string.Empty)
			{
				ccAddressType.PartnerID = InsRow.InsuranceID;
			}
			if (InsRow.AddressLine1 != string.Empty)
			{
				ccAddressType.Street = InsRow.AddressLine1;
			}
			else
			{
				return null;
			}
			if (InsRow.PostalCode != string.Empty)
			{
				ccAddressType.ZIPCode = InsRow.PostalCode;
			}
			else
			{
				return null;
			}

			return ccAddressType;
		}

		/// <summary>
		/// Creates the declaration root, then fills the company part and the general description.
		/// The description uses only contact data and dates.
		/// </summary>
		private void FillSalaryDeclaration()
		{
			this.oSalaryDeclaration = new SalaryDeclarationType();
			FillCompany();
			FillGeneralSalaryDeclarationDescription();
		}

		/// <summary>
		/// Loads the reporting views and primes the tax totals. It then builds the company
		/// description, insurances, totals, counters, staff and statistic in an order where each
		/// step reads what the earlier steps produced.
		/// </summary>
		private void FillCompany()
		{
			#region Load data from DataReader to Dataview
			// The reporting logic is restricted to the selected employees and the declaration
			// range. Each Get...Data call returns a SortedList keyed by table name.
			YearlyReportingLogic oYearReport = new CALLAREL.SalaryLogic.Reporting.YearlyReportingLogic(this.dsSalary);
			oYearReport.SelectedEmployees = this.aSelectedEmployees;

			SortedList slYearReports = oYearReport.GetOldAgeAccountData(this.DateFrom, this.DateTo);

			// An entry may be a DataView or a DataTable. A table is wrapped in a new view, so
			// every field below is a DataView whose RowFilter and Sort can be set later.
			if (slYearReports[oYearReport.TableNameAHVAccount].GetType() == typeof(DataView))
			{
				this.dvAHVAccount = (DataView) slYearReports[oYearReport.TableNameAHVAccount];
			}
			else
			{
				this.dvAHVAccount = new DataView((DataTable) slYearReports[oYearReport.TableNameAHVAccount]);
			}

			if (slYearReports[oYearReport.TableNameAHVFamilyAllowance].GetType() == typeof(DataView))
			{
				this.dvAHVFak = (DataView) slYearReports[oYearReport.TableNameAHVFamilyAllowance];
			}
			else
			{
				this.dvAHVFak = new DataView((DataTable) slYearReports[oYearReport.TableNameAHVFamilyAllowance]);
			}

			if (slYearReports[oYearReport.TableNameAHVTaxFree].GetType() == typeof(DataView))
			{
				this.dvAHVFree = (DataView) slYearReports[oYearReport.TableNameAHVTaxFree];
			}
			else
			{
				this.dvAHVFree = new DataView((DataTable) slYearReports[oYearReport.TableNameAHVTaxFree]);
			}

			slYearReports = oYearReport.GetBVGAccountData(this.DateFrom, this.DateTo);

			if (slYearReports[oYearReport.TableNameBVGAccount].GetType() == typeof(DataView))
			{
				this.dvBVGAccount = (DataView) slYearReports[oYearReport.TableNameBVGAccount];
			}
			else
			{
				this.dvBVGAccount = new DataView((DataTable) slYearReports[oYearReport.TableNameBVGAccount]);
			}

			slYearReports = oYearReport.GetKTGAccountData(this.DateFrom, this.DateTo);

			if (slYearReports[oYearReport.TableNameKTGAccount].GetType() == typeof(DataView))
			{
				this.dvKTGAccount = (DataView) slYearReports[oYearReport.TableNameKTGAccount];
			}
			else
			{
				this.dvKTGAccount = new DataView((DataTable) slYearReports[oYearReport.TableNameKTGAccount]);
			}

			if (slYearReports[oYearReport.TableNameKTGStatistics].GetType() == typeof(DataView))
			{
				this.dvKTGStatistics = (DataView) slYearReports[oYearReport.TableNameKTGStatistics];
			}
			else
			{
				this.dvKTGStatistics = new DataView((DataTable) slYearReports[oYearReport.TableNameKTGStatistics]);
			}

			slYearReports = oYearReport.GetAccidentInsuranceAccount(this.DateFrom, this.DateTo);

			if (slYearReports[oYearReport.TableNameUVGAccount].GetType() == typeof(DataView))
			{
				this.dvUVGAccount = (DataView) slYearReports[oYearReport.TableNameUVGAccount];
			}
			else
			{
				this.dvUVGAccount = new DataView((DataTable) slYearReports[oYearReport.TableNameUVGAccount]);
			}

			if (slYearReports[oYearReport.TableNameUVGWorkers].GetType() == typeof(DataView))
			{
				this.dvUVGWorkers = (DataView) slYearReports[oYearReport.TableNameUVGWorkers];
			}
			else
			{
				this.dvUVGWorkers = new DataView((DataTable) slYearReports[oYearReport.TableNameUVGWorkers]);
			}

			if (slYearReports[oYearReport.TableNameUVGStatistics].GetType() == typeof(DataView))
			{
				this.dvUVGStatistics = (DataView) slYearReports[oYearReport.TableNameUVGStatistics];
			}
			else
			{
				this.dvUVGStatistics = new DataView((DataTable) slYearReports[oYearReport.TableNameUVGStatistics]);
			}

			slYearReports = oYearReport.GetUVGZAccountData(this.DateFrom, this.DateTo);

			if (slYearReports[oYearReport.TableNameUVGZAccount].GetType() == typeof(DataView))
			{
				this.dvUVGZAccount = (DataView) slYearReports[oYearReport.TableNameUVGZAccount];
			}
			else
			{
				this.dvUVGZAccount = new DataView((DataTable) slYearReports[oYearReport.TableNameUVGZAccount]);
			}

			if (slYearReports[oYearReport.TableNameUVGZStatistics].GetType() == typeof(DataView))
			{
				this.dvUVGZStatistics = (DataView) slYearReports[oYearReport.TableNameUVGZStatistics];
			}
			else
			{
				this.dvUVGZStatistics = new DataView((DataTable) slYearReports[oYearReport.TableNameUVGZStatistics]);
			}

			oYearReport = null;

			// Inizializza alcuni Totalizzatori
			this.drBrirelio.FillTaxTotals(this.strSelectedEmployees);
			#endregion

			// Tax totals for all selected employees were loaded just above, before FillStaff reads
			// them through GetTaxTotalForEmployee.
			this.oSalaryDeclaration.Company = new CompanyType();
			this.oSalaryDeclaration.Company.CompanyDescription = new CompanyDescriptionType();
			this.oSalaryDeclaration.Company.CompanyDescription.Name = new CompanyNameType();
			// The BUR number and the street are left null when blank rather than set to an empty
			// string.
			if (Globals.Mandate.BUR.Trim() != string.Empty)
			{
				this.oSalaryDeclaration.Company.CompanyDescription.BURREENumber = Globals.Mandate.BUR.Trim();
			}
			this.oSalaryDeclaration.Company.CompanyDescription.Name.HRRCName = Globals.Mandate.Name.Trim();
			this.oSalaryDeclaration.Company.CompanyDescription.Name.ComplementaryLine = null;
			// The UID is formatted only when present. A formatting failure stores an empty string
			// instead of stopping the fill.
			if (Globals.Mandate.UID.Trim().Length != 0)
			{
				string strUID = string.Empty;
				try
				{
					strUID = FormatingHelper.FormatUIDNumber(Globals.Mandate.UID.Trim());
				}
				catch
				{
					strUID = string.Empty;
				}

				this.oSalaryDeclaration.Company.CompanyDescription.UIDEHRA = strUID;
			}
			this.oSalaryDeclaration.Company.CompanyDescription.Address = new AddressType();
			this.oSalaryDeclaration.Company.CompanyDescription.Address.City = Globals.Mandate.City;
			this.oSalaryDeclaration.Company.CompanyDescription.Address.Country = Globals.Mandate.Country;
			if (Globals.Mandate.AddressLine1 != string.Empty)
			{
				this.oSalaryDeclaration.Company.CompanyDescription.Address.Street = Globals.Mandate.AddressLine1;
			}
			this.oSalaryDeclaration.Company.CompanyDescription.Address.ComplementaryLine = Globals.Mandate.AddressLine2;
			this.oSalaryDeclaration.Company.CompanyDescription.Address.ZIPCode = Globals.Mandate.Zip;
			// Insurances come first, because totals and staff take institution IDs from them.
			// Counters are created before FillStaff because each per-employee method increments
			// them.
			this.oSalaryDeclaration.Company.Insurances = FillInsurances();

			this.oSalaryDeclaration.Company.SalaryTotals = FillSalaryTotals();
			this.oSalaryDeclaration.Company.SalaryCounters = InitializeSalaryCounters();
			this.oSalaryDeclaration.Company.Staff = FillStaff();
			this.oSalaryDeclaration.Company.Statistic = FillStatistic();
		}

		/// <summary>
		/// Builds one customer identification per insurance. Each gets an institutionID of "#" plus
		/// the insurance ID, or "#SUVA", which the job, totals and salary entries reference. An AHV
		/// row for the period is required.
		/// </summary>
		private CustomerIdentificationType FillInsurances()
		{
			CustomerIdentificationType customer = new CustomerIdentificationType();
			SalaryDataset.InsurancesRow insRow = this.dsSalary.Insurances.FindByInsuranceTypePeriod("AHV", this.strPeriod);

			customer.AHVAVS = new AHVAVSCustomerIdentificationType[1];
			customer.AHVAVS[0] = new AHVAVSCustomerIdentificationType();
			// The pattern is not anchored, so any formatted ID with three digits in a row passes;
			// "12", for example, fails and is stored as "000". AcceptChanges commits the rewrite
			// so it does not stay as a pending change in the dataset.
			if (!Regex.Match(FormatingHelper.FormatAHVNumber(insRow.InsuranceID), @"[0-9]{3}|[0-9]{3}\.[0-9]{3}").Success)
			{
				insRow.InsuranceID = "000";
				insRow.AcceptChanges();
			}
			customer.AHVAVS[0].AKCCBranchNumber = insRow.InsuranceID;
			customer.AHVAVS[0].AKCCCustomerNumber = insRow.CustomerID;
			customer.AHVAVS[0].institutionID = "#" + insRow.InsuranceID;

			// For an enabled BVG, KTG or UVGZ insurance the row must exist; otherwise
			// MissingFieldException is thrown.
			if (this.lFillBVG)
			{
				insRow = this.dsSalary.Insurances.FindByInsuranceTypePeriod("BVG", this.strPeriod);
				if (insRow == null)
				{
					throw new MissingFieldException();
				}
				customer.BVGLPP = FillGenericCustomerIdentificationMultiType(insRow);
			}

			// FAK rows are sorted by InsuranceID, so the duplicate check below walks them in ID
			// order.
			DataView dvFAK = new DataView(this.dsSalary.Insurances);
			dvFAK.RowFilter = this.dsSalary.Insurances.InsuranceTypeColumn.ColumnName + " LIKE 'FAK%'";
			customer.FAKCAF = new FAKCAFCustomerIdentificationType[dvFAK.Count];
			string strFoundFAK = "";
			dvFAK.Sort = this.dsSalary.Insurances.InsuranceIDColumn.ColumnName;
			for (int index = 0; index < dvFAK.Count; index++)
			{
				insRow = (SalaryDataset.InsurancesRow) dvFAK[index].Row;
				if (!Regex.Match(FormatingHelper.FormatAHVNumber(insRow.InsuranceID), @"[0-9]{3}|[0-9]{3}\.[0-9]{3}").Success)
				{
					insRow.InsuranceID = "000";
				}
				// Duplicate branch numbers are detected by whole entries of a comma-joined list.
				// Rows rewritten to "000" above are checked here too.
				if ((strFoundFAK + ",").IndexOf("," + insRow.InsuranceID + ",") == -1)
				{
					// Example: IDs "001", "001", "002" in turn. The first makes the list ",001".
					// The second finds ",001," at position 0 and is deleted. The third makes the
					// list ",001,002".
					strFoundFAK += "," + insRow.InsuranceID;
				}
				else
				{
					try
					{
						// Deleting through the view removes the row from the view at once, so
						// index steps back to visit the row that moved into this position. If the
						// delete fails, the ID becomes "000". AcceptChanges on a deleted row then
						// removes it from the table.
						dvFAK.Delete(index);
						index--;
					}
					catch
					{
						insRow.InsuranceID = "000";
					}
				}
				insRow.AcceptChanges();
			}
			// Sort is cleared, so the second loop fills FAKCAF in the table's order, the same
			// order that a fresh LIKE 'FAK%' view in FillJob and FillSalaryTotals yields.
			dvFAK.Sort = string.Empty;


			for (int index = 0; index < dvFAK.Count; index++)
			{
				insRow = (SalaryDataset.InsurancesRow) dvFAK[index].Row;
				customer.FAKCAF[index] = new FAKCAFCustomerIdentificationType();
				customer.FAKCAF[index].FAKCAFBranchNumber = insRow.InsuranceID;
				customer.FAKCAF[index].FAKCAFCustomerNumber = insRow.CustomerID;
				customer.FAKCAF[index].institutionID = "#" + insRow.InsuranceID;
				
				//DEMO
				if (this.lDemo)
				{
					// In demo mode every FAK branch number is replaced by the fixed placeholder,
					// while the institutionID keeps the real value.
					customer.FAKCAF[index].FAKCAFBranchNumber = "999.999";
				}
			}

			if (this.lFillKTG)
			{
				insRow = this.dsSalary.Insurances.FindByInsuranceTypePeriod("KTG", this.strPeriod);
				if (insRow == null)
				{
					throw new MissingFieldException();
				}
				customer.KTGAMC = FillGenericCustomerIdentificationMultiType(insRow);
			}

			customer.UVGLAA = new UVGLAACustomerIdentificationType();
			// A SUVA row with a non-blank customer ID selects the Suva identity. Otherwise the UVG
			// row is required, and it goes under Other.
			insRow = this.dsSalary.Insurances.FindByInsuranceTypePeriod("SUVA", this.strPeriod);
			if (insRow != null && insRow.CustomerID.Trim() != string.Empty)
			{
				customer.UVGLAA.Suva = new SuvaCustomerIdentityType();
				customer.UVGLAA.Suva.SuvaCustomerNumber = insRow.CustomerID;
				if (insRow.ContractID.Trim() != string.Empty)
				{
					try
					{
						// ContractID is parsed and written with at least two digits: "3" gives
						// "03" and "12" stays "12". A blank or non-numeric ContractID gives "01".
						Int32 iSubNu = Int32.Parse(insRow.ContractID);
						customer.UVGLAA.Suva.SuvaSubNumber = iSubNu.ToString("00");
					}
					catch
					{
						customer.UVGLAA.Suva.SuvaSubNumber = "01";
					}
				}
				else
				{
					customer.UVGLAA.Suva.SuvaSubNumber = "01";
				}
				customer.UVGLAA.Suva.institutionID = "#SUVA";
			}
			else
			{
				insRow = this.dsSalary.Insurances.FindByInsuranceTypePeriod("UVG", this.strPeriod);
				if (insRow == null)
				{
					throw new MissingFieldException();
				}
				customer.UVGLAA.Other = FillGenericCustomerIdentificationMultiType(insRow);
			}
			
			if (this.lFillUVGZ)
			{
				insRow = this.dsSalary.Insurances.FindByInsuranceTypePeriod("UVGZ", this.strPeriod);
				if (insRow == null)
				{
					throw new MissingFieldException();
				}
				customer.UVGZLAAC = FillGenericCustomerIdentificationMultiType(insRow);
			}

			// Demo mode replaces the UVG identity with a fixed Suva one and puts placeholders in
			// the KTG and UVGZ insurance IDs and in the first FAK and AHV branch numbers.
			// Institution IDs are not touched, so the references built elsewhere still match.
			if (this.lDemo)
			{
				customer.UVGLAA.Other = null;
				customer.UVGLAA.Suva = new SuvaCustomerIdentityType();
				customer.UVGLAA.Suva.institutionID = "#SUVA";
				customer.UVGLAA.Suva.SuvaCustomerNumber = "302-15096.6";
				customer.UVGLAA.Suva.SuvaSubNumber = "01";

				if (this.lFillKTG && customer.KTGAMC.Length != 0)
				{
					customer.KTGAMC[0].InsuranceID = "demo";
				}
				if (this.lFillUVGZ && customer.UVGZLAAC.Length != 0)
				{
					customer.UVGZLAAC[0].InsuranceID = "demo";
				}

				if (customer.FAKCAF.Length != 0)
				{
					customer.FAKCAF[0].FAKCAFBranchNumber = "999.999";
				}

				if (customer.AHVAVS.Length != 0)
				{
					customer.AHVAVS[0].AKCCBranchNumber = "999.999";
				}
			}
			return customer;
		}

		/// <summary>
		/// Wraps one insurance row in a one-element array. Its institutionID is "#" plus
		/// InsuranceID, the same rule the other references follow.
		/// </summary>
		private GenericCustomerIdentificationMultiType[] FillGenericCustomerIdentificationMultiType(SalaryDataset.InsurancesRow pInsRow)
		{

			GenericCustomerIdentificationMultiType[] multicicit = new GenericCustomerIdentificationMultiType[]{new GenericCustomerIdentificationMultiType()};
			multicicit[0].ContractIdentity = pInsRow.ContractID;
			multicicit[0].CustomerIdentity = pInsRow.CustomerID;
			multicicit[0].InsuranceCompanyName = pInsRow.CompanyName;
			multicicit[0].InsuranceID = pInsRow.InsuranceID;
			multicicit[0].institutionID = "#" + pInsRow.InsuranceID;

			return multicicit;
		}

		/// <summary>
		/// Every counter starts at zero with its Specified flag set, so each count is written even
		/// when zero. FillStaff's helpers increment them once per entry they emit.
		/// </summary>
		private SalaryCountersType InitializeSalaryCounters()
		{
			SalaryCountersType sctc = new SalaryCountersType();

			sctc.NumberOfAHVAVSSalaryTags = 0;
			sctc.NumberOfAHVAVSSalaryTagsSpecified = true;
			sctc.NumberOfBVGLPPSalaryTags = 0;
			sctc.NumberOfBVGLPPSalaryTagsSpecified = true;
			sctc.NumberOfFAKCAFSalaryTags = 0;
			sctc.NumberOfFAKCAFSalaryTagsSpecified = true;
			sctc.NumberOfKTGAMCSalaryTags = 0;
			sctc.NumberOfKTGAMCSalaryTagsSpecified = true;
			sctc.NumberOfStatisticSalariesTags = 0;
			sctc.NumberOfStatisticSalariesTagsSpecified = true;
			sctc.NumberOfTaxAnnuityTags = 0;
			sctc.NumberOfTaxAnnuityTagsSpecified = true;
			sctc.NumberOfTaxSalaryTags = 0;
			sctc.NumberOfTaxSalaryTagsSpecified = true;
			sctc.NumberOfUVGLAASalaryTags = 0;
			sctc.NumberOfUVGLAASalaryTagsSpecified = true;
			sctc.NumberOfUVGZLAACSalaryTags = 0;
			sctc.NumberOfUVGZLAACSalaryTagsSpecified = true;

			return sctc;
		}

		/// <summary>
		/// Builds the company-wide totals from the views FillCompany loaded. The per-institution
		/// totals point to institution IDs from FillInsurances, so Company.Insurances must already
		/// be set.
		/// </summary>
		private SalaryTotalsType FillSalaryTotals()
		{
			DataView dvIns = new DataView(this.dsSalary.Insurances);

			SalaryTotalsType stc = new SalaryTotalsType();

			//TotaliAHVAVS
			decimal decTotAHVAVSIncomes = 0;
			decimal decTotALVACIncomes = 0;
			decimal decTotALVZACSIncomes = 0;
			decimal decTotAHVAVSOpen = 0;
			decimal decTotALVACOpen = 0;

			// AHV, AD1 and AD2 are summed over every row of the account view, so the view must be
			// unfiltered here. FillStaffAHVAVS clears its filter when it is done.
			foreach (DataRowView drv in this.dvAHVAccount)
			{
				decTotAHVAVSIncomes += Convert.ToDecimal(drv["AHV"]);
				decTotALVACIncomes += Convert.ToDecimal(drv["AD1"]);
				decTotALVZACSIncomes += Convert.ToDecimal(drv["AD2"]);
			}
			foreach (DataRowView drv in this.dvAHVFree)
			{
				decTotAHVAVSOpen += Convert.ToDecimal(drv["AHVFree"]);
				decTotALVACOpen += Convert.ToDecimal(drv["ALVFree"]);
			}

			stc.AHVAVSTotals = new AHVAVSTotalsType[1];
			stc.AHVAVSTotals[0] = new AHVAVSTotalsType();
			stc.AHVAVSTotals[0].TotalAHVAVSIncomes = decTotAHVAVSIncomes;
			stc.AHVAVSTotals[0].TotalAHVAVSOpen = decTotAHVAVSOpen;
			stc.AHVAVSTotals[0].TotalALVACIncomes = decTotALVACIncomes;
			stc.AHVAVSTotals[0].TotalALVACOpen = decTotALVACOpen;
			stc.AHVAVSTotals[0].TotalALVZACSIncomes = decTotALVZACSIncomes;
			stc.AHVAVSTotals[0].institutionIDRef = this.oSalaryDeclaration.Company.Insurances.AHVAVS[0].institutionID;

			//FAKCAFFLGLFATotals
			dvIns.RowFilter = this.dsSalary.Insurances.InsuranceTypeColumn.ColumnName + " LIKE 'FAK%'";
			// One per-canton entry is made for each FAK insurance row.
			stc.FAKCAFFLGLFATotals = new FAKCAFFLGLFATotalsType();
			stc.FAKCAFFLGLFATotals.TotalFAKCAFIncomesPerCanton = new TotalFAKCAFIncomesPerCantonType[dvIns.Count];
			for (Int32 indexIns = 0; indexIns < dvIns.Count; indexIns++)
			{
				// The canton is the insurance type after its first three characters, so "FAKVD"
				// gives "VD". That text must be a CantonType name, because Enum.Parse below has no
				// fallback.
				String strCurrentCanton = dvIns[indexIns][this.dsSalary.Insurances.InsuranceTypeColumn.ColumnName].ToString().Substring(3).Trim();

				decimal decTotFAKincomes = 0;
				// dvFAk is the same object as dvAHVFak, so this canton filter stays on the shared
				// view. FillStaffFAKCAF sets its own filter before it reads.
				DataView dvFAk = this.dvAHVFak;
				dvFAk.RowFilter = this.dsSalary.EmployeesMutations.WorkingCantonColumn.ColumnName + " = '" + strCurrentCanton + "'";
				foreach (DataRowView drv in dvFAk)
				{
					decTotFAKincomes += Convert.ToDecimal(drv["AHV"]);
				}

				stc.FAKCAFFLGLFATotals.TotalFAKCAFIncomesPerCanton[indexIns] = new TotalFAKCAFIncomesPerCantonType();
				stc.FAKCAFFLGLFATotals.TotalFAKCAFIncomesPerCanton[indexIns].Canton = (CantonType) Enum.Parse(typeof(CantonType), strCurrentCanton);
				stc.FAKCAFFLGLFATotals.TotalFAKCAFIncomesPerCanton[indexIns].TotalFAKCAFIncomes = decTotFAKincomes;
			}

			//KTGAMCTotals
			dvIns = new DataView(this.dsSalary.Contributions);

			if (this.lFillKTG)
			{
				// KTG categories come from contribution types starting with KTG that have a
				// positive value in either value column. When there are none, KTGAMCTotals stays
				// unset.
				dvIns.RowFilter = this.dsSalary.Contributions.ContributionTypeColumn.ColumnName + " LIKE 'KTG%'  AND (" + this.dsSalary.Contributions.ValueColumn.ColumnName + " > 0  OR " + this.dsSalary.Contributions.ValueSecondColumn.ColumnName + " > 0)";
				if (dvIns.Count > 0)
				{
					stc.KTGAMCTotals = new KTGAMCTotalsType[1];
					stc.KTGAMCTotals[0] = new KTGAMCTotalsType();
					stc.KTGAMCTotals[0].institutionIDRef = this.oSalaryDeclaration.Company.Insurances.KTGAMC[0].institutionID;

					stc.KTGAMCTotals[0].KTGAMCMasterTotal = decimal.Zero;
					stc.KTGAMCTotals[0].KTGAMCCategoryTotals = new GenericCategoryTotalType[dvIns.Count];
					for (Int32 index = 0; index < dvIns.Count; index++)
					{
						// The category code is the type after "KTG", trimmed. Women, men and total
						// come from the first statistics row with that Code; with no such row,
						// both totals stay zero and nothing is added to the master total.
						string strKTGCode = dvIns[index][dsSalary.Contributions.ContributionTypeColumn.ColumnName].ToString().Substring(3).Trim();
						stc.KTGAMCTotals[0].KTGAMCCategoryTotals[index] = new GenericCategoryTotalType();
						stc.KTGAMCTotals[0].KTGAMCCategoryTotals[index].CategoryCode = strKTGCode;
						stc.KTGAMCTotals[0].KTGAMCCategoryTotals[index].FemaleTotal = decimal.Zero;
						stc.KTGAMCTotals[0].KTGAMCCategoryTotals[index].MaleTotal = decimal.Zero;

						this.dvKTGStatistics.RowFilter = "Code = '" + strKTGCode + "'";
						if (dvKTGStatistics.Count > 0)
						{
							stc.KTGAMCTotals[0].KTGAMCCategoryTotals[index].FemaleTotal = Convert.ToDecimal(this.dvKTGStatistics[0]["Women"]);
							stc.KTGAMCTotals[0].KTGAMCCategoryTotals[index].MaleTotal = Convert.ToDecimal(this.dvKTGStatistics[0]["Men"]);
							stc.KTGAMCTotals[0].KTGAMCMasterTotal += Convert.ToDecimal(this.dvKTGStatistics[0]["Total"]);
						}
					}
				}
			}

			//UVGLAATotals
			dvIns.RowFilter = this.dsSalary.Contributions.ContributionTypeColumn.ColumnName + " LIKE 'NBUV%'";
			// UVG totals are always created. Their branches come from every contribution type
			// starting with NBUV, without the positive-value check used for KTG and UVGZ.
			stc.UVGLAATotals = new UVGLAATotalsType[1];
			stc.UVGLAATotals[0] = new UVGLAATotalsType();

			if (this.oSalaryDeclaration.Company.Insurances.UVGLAA.Suva != null)
			{
				stc.UVGLAATotals[0].institutionIDRef = this.oSalaryDeclaration.Company.Insurances.UVGLAA.Suva.institutionID;
			}
			else
			{
				stc.UVGLAATotals[0].institutionIDRef = this.oSalaryDeclaration.Company.Insurances.UVGLAA.Other[0].institutionID;
			}

			// The workers view needs at least one row, because row 0 supplies the female and male
			// person counts.
			stc.UVGLAATotals[0].NumberOfFemalePersons = this.dvUVGWorkers[0]["Women"].ToString();
			stc.UVGLAATotals[0].NumberOfMalePersons = this.dvUVGWorkers[0]["Men"].ToString();

			stc.UVGLAATotals[0].UVGLAABranchTotals = new UVGLAABranchTotalType[dvIns.Count];
			stc.UVGLAATotals[0].UVGLAAMasterTotal = decimal.Zero;
			for (int index = 0; index < dvIns.Count; index ++)
			{
				// After trimming, the first four characters are dropped and the rest is the
				// branch. Every statistics row with that UVGCat adds code12 and code3 to the
				// branch and adds total to the master total.
				string strCurrentBranch = dvIns[index][this.dsSalary.Contributions.ContributionTypeColumn.ColumnName].ToString().Trim().Substring(4);
				stc.UVGLAATotals[0].UVGLAABranchTotals[index] = new UVGLAABranchTotalType();
				stc.UVGLAATotals[0].UVGLAABranchTotals[index].BranchIdentifier = strCurrentBranch;
				stc.UVGLAATotals[0].UVGLAABranchTotals[index].NBUBUANPAPTotal = decimal.Zero;
				stc.UVGLAATotals[0].UVGLAABranchTotals[index].BUAPTotal = decimal.Zero;

				this.dvUVGStatistics.RowFilter = "UVGCat = '" + strCurrentBranch + "'";
				foreach (DataRowView drv in this.dvUVGStatistics)
				{
					stc.UVGLAATotals[0].UVGLAABranchTotals[index].NBUBUANPAPTotal += Convert.ToDecimal(drv["code12"]);
					stc.UVGLAATotals[0].UVGLAABranchTotals[index].BUAPTotal += Convert.ToDecimal(drv["code3"]);
					stc.UVGLAATotals[0].UVGLAAMasterTotal +=  Convert.ToDecimal(drv["total"]);
				}

			}

			//UVGZLAACTotals
			if (this.lFillUVGZ)
			{
				// Follows the KTG rule: UVGZ types with a positive value, a code after the
				// four-character prefix, and the first statistics row with that UVGZCode.
				dvIns.RowFilter = this.dsSalary.Contributions.ContributionTypeColumn.ColumnName + " LIKE 'UVGZ%' AND (" + this.dsSalary.Contributions.ValueColumn.ColumnName + " > 0  OR " + this.dsSalary.Contributions.ValueSecondColumn.ColumnName + " > 0)";
				if (dvIns.Count > 0)
				{
					stc.UVGZLAACTotals = new UVGZLAACTotalsType[1];
					stc.UVGZLAACTotals[0] = new UVGZLAACTotalsType();
					stc.UVGZLAACTotals[0].institutionIDRef = this.oSalaryDeclaration.Company.Insurances.UVGZLAAC[0].institutionID;

					stc.UVGZLAACTotals[0].UVGZLAACMasterTotal = 0;
					stc.UVGZLAACTotals[0].UVGZLAACCategoryTotals = new GenericCategoryTotalType[dvIns.Count];
					for (Int32 index = 0; index < dvIns.Count; index++)
					{
						string strUVGZCode = dvIns[index][dsSalary.Contributions.ContributionTypeColumn.ColumnName].ToString().Trim().Substring(4);
						stc.UVGZLAACTotals[0].UVGZLAACCategoryTotals[index] = new GenericCategoryTotalType();
						stc.UVGZLAACTotals[0].UVGZLAACCategoryTotals[index].CategoryCode = strUVGZCode;
						stc.UVGZLAACTotals[0].UVGZLAACCategoryTotals[index].FemaleTotal = decimal.Zero;
						stc.UVGZLAACTotals[0].UVGZLAACCategoryTotals[index].MaleTotal = decimal.Zero;

						dvUVGZStatistics.RowFilter = "UVGZCode = '" + strUVGZCode + "'";
						if (dvUVGZStatistics.Count > 0)
						{
							stc.UVGZLAACTotals[0].UVGZLAACCategoryTotals[index].FemaleTotal = Convert.ToDecimal(dvUVGZStatistics[0]["Women"]);
							stc.UVGZLAACTotals[0].UVGZLAACCategoryTotals[index].MaleTotal = Convert.ToDecimal(dvUVGZStatistics[0]["Men"]);
							stc.UVGZLAACTotals[0].UVGZLAACMasterTotal += Convert.ToDecimal(dvUVGZStatistics[0]["Total"]);
						}

					}
				}
			}
			return stc;
		}

		/// <summary>
		/// Makes one PersonType per selected ID, in list order, and each ID must exist for the
		/// period. FillEmployeeDetails loads that employee's mutations into the dataset, and the
		/// helpers read them until the next iteration replaces them.
		/// </summary>
		private PersonType[] FillStaff()
		{
			SalaryDataset.EmployeesRow empRow;
			PersonType[] pType = new PersonType[this.aSelectedEmployees.Count];

			for (int index = 0; index < this.aSelectedEmployees.Count; index ++)
			{
				empRow = this.dsSalary.Employees.FindByEmployeeIDPeriod((Int32) this.aSelectedEmployees[index], this.strPeriod);
				this.dsSalary.FillEmployeeDetails(empRow.EmployeeID);

				TimePeriodType pPeriodType = new TimePeriodType();
				// The period ends at DateTo, or at the retire date when it comes earlier. It
				// starts at the FromDate of the last mutation row.
				if (empRow.IsRetireDateNull() || empRow.RetireDate > this.DateTo)
				{
					pPeriodType.until = this.DateTo;
				}
				else
				{
					pPeriodType.until = empRow.RetireDate;
				}
				pPeriodType.from = this.dsSalary.EmployeesMutations[this.dsSalary.EmployeesMutations.Count - 1].FromDate;
				// A start in an earlier year than the end moves to 1 January of the end year, so
				// no period spans two years. The same rule is applied to every accounting period
				// below.
				if (pPeriodType.from.Year != pPeriodType.until.Year)
				{
					pPeriodType.from = new DateTime(pPeriodType.until.Year, 1, 1);
				}

				pType[index] = new PersonType();
				// The helpers read shared views and the current mutation rows and increment
				// counters, so they run here for one employee at a time.
				pType[index].AHVAVSSalaries = FillStaffAHVAVS(empRow);
				pType[index].BVGLPPSalaries = FillStaffBVGLPP(empRow);
				pType[index].FAKCAFSalaries = FillStaffFAKCAF(empRow, pPeriodType);
				pType[index].KTGAMCSalaries = FillStaffKTGAMC(empRow);
				pType[index].Particulars = FillStaffParticulars(empRow);
				pType[index].TaxSalaries = FillStaffTaxSalaries(empRow, pPeriodType);
				pType[index].StatisticSalaries = FillStaffStatisticSalaries(empRow, pPeriodType);
				pType[index].UVGLAASalaries = FillStaffUVG(empRow);
				pType[index].UVGZLAACSalaries = FillStaffUVGZ(empRow);
				pType[index].Work = FillStaffWork(empRow);
			}


			return pType;
		}

		/// <summary>
		/// Residence city, ZIP and canton come from mutation row 0 of the current employee. The
		/// other particulars come from the employee row.
		/// </summary>
		private ParticularsType FillStaffParticulars(SalaryDataset.EmployeesRow empRow)
		{
			ParticularsType pType = new ParticularsType();
			pType.Address = new AddressType();
			pType.Address.City = this.dsSalary.EmployeesMutations[0].ResidenceCity;
			pType.Address.ComplementaryLine = empRow.AdressLine5;
			SwissZip objZip = new SwissZip(Globals.RootPath);
			// The country is CH only when the ZIP contains no letters (its lower and upper case
			// forms are equal) and SwissZip knows a city for it. Otherwise it is EX.
			if (this.dsSalary.EmployeesMutations[0].ResidenceZip.ToLower() == this.dsSalary.EmployeesMutations[0].ResidenceZip.ToUpper() && objZip.GetCityByZip(this.dsSalary.EmployeesMutations[0].ResidenceZip.Trim()) != string.Empty)
			{
				pType.Address.Country = "CH";
			}
			else
			{
				pType.Address.Country = "EX";
			}
			// With only the first address line, that line is the street. With a second line, the
			// second is the street and the first replaces AdressLine5 as the complementary line.
			if (empRow.AdressLine2 == string.Empty)
			{
				if (empRow.AdressLine1 != string.Empty)
				{
					pType.Address.Street = empRow.AdressLine1;
				}
			}
			else
			{
				if (empRow.AdressLine1 != string.Empty)
				{
					pType.Address.ComplementaryLine = empRow.AdressLine1;
				}
				pType.Address.Street = empRow.AdressLine2;
			}
			pType.Address.ZIPCode = this.dsSalary.EmployeesMutations[0].ResidenceZip;
			try
			{
				// Texts are parsed as enum names. A failure gives civil status unknown and canton
				// EX, while a blank or unknown residence permit just leaves
				// ResidenceCategorySpecified false.
				pType.CivilStatus = (CivilStatusType) Enum.Parse(typeof(CivilStatusType), empRow.CivilState);
			}
			catch
			{
				pType.CivilStatus = CivilStatusType.unknown;
			}
			pType.DateOfBirth = empRow.Birthday;
			pType.DegreeOfRelationshipSpecified = false;
			pType.EmployeeNumber = empRow.EmployeeNumber;
			pType.Firstname = empRow.FirstName;
			pType.Lastname = empRow.LastName;
			pType.Nationality = empRow.Nationality;
			try
			{
				pType.ResidenceCanton = (CantonType) Enum.Parse(typeof(CantonType), this.dsSalary.EmployeesMutations[0].ResidenceCanton);
			}
			catch
			{
				pType.ResidenceCanton = CantonType.EX;
			}
			if (empRow.ResidencePermit != string.Empty)
			{
				try
				{
					pType.ResidenceCategory = (ResidenceCategoryType) Enum.Parse(typeof(ResidenceCategoryType), empRow.ResidencePermit);
					pType.ResidenceCategorySpecified = true;
				}
				catch
				{
					pType.ResidenceCategorySpecified = false;
				}
			}
			else
			{
				pType.ResidenceCategorySpecified = false;
			}
			// Sex has no fallback: the text must be a SexType name, or Enum.Parse throws and the
			// whole Fill fails.
			pType.Sex = (SexType) Enum.Parse(typeof(SexType), empRow.Sex);
			// SingleParentSpecified follows the value, so the element is marked specified only
			// when it is true.
			pType.SingleParent = empRow.SingleParent;
			pType.SingleParentSpecified = empRow.SingleParent;
			pType.SocialInsuranceIdentification = new SocialInsuranceIdentificationType();

			//correzione controllo corretto formato AHV e SV
			if (!Regex.Match(FormatingHelper.FormatAHVNumber(empRow.AHVNumber.Trim()), @"[1-9][0-9]{2}\.[0-9]{2}\.[1-8][0-9]{2}\.[0-9]{3}").Success)
			{
				// The formatted number must contain three digits starting 1-9, a dot, two digits,
				// a dot, three digits starting 1-8, a dot and three digits. Otherwise the number
				// is blanked in the employee row itself, so the code below treats it as missing.
				empRow.AHVNumber = string.Empty;
			}
			// The identifier is chosen in this order: both numbers give the combined item, then an
			// 11-character AHV number, then the SV number alone. With neither number, an empty
			// item of kind unknown is written.
			if (empRow.SVNumber.Trim() != string.Empty && empRow.AHVNumber.Trim() != string.Empty)
			{
				pType.SocialInsuranceIdentification.ItemElementName = ItemChoiceType.SVASAHVAVSNumber;
				SVASAHVAVSNumberType item = new SVASAHVAVSNumberType();
				item.AHVAVSNumber = FormatingHelper.FormatAHVNumber(empRow.AHVNumber).Trim();
				item.SVASNumber = FormatingHelper.FormatSVNumber(empRow.SVNumber).Trim();
				pType.SocialInsuranceIdentification.Item = item;
			}
			else
			{
				if (empRow.AHVNumber.Trim() != string.Empty && empRow.AHVNumber.Trim().Length == 11)
				{
					pType.SocialInsuranceIdentification.ItemElementName = ItemChoiceType.AHVAVSNumber;
					pType.SocialInsuranceIdentification.Item = FormatingHelper.FormatAHVNumber(empRow.AHVNumber).Trim();
				}
				else
				{
					if (empRow.SVNumber.Trim() != string.Empty)
					{
						pType.SocialInsuranceIdentification.ItemElementName = ItemChoiceType.SVASNumber;
						pType.SocialInsuranceIdentification.Item = FormatingHelper.FormatSVNumber(empRow.SVNumber).Trim();
					}
					else
					{
						pType.SocialInsuranceIdentification.ItemElementName = ItemChoiceType.unknown;
						pType.SocialInsuranceIdentification.Item = new EmptyType1();
					}
				}
			}
			return pType;
		}

		/// <summary>
		/// Returns null unless all five statistic attributes are filled. Otherwise it makes one
		/// entry per employment range, where a new range starts at each ReEntry mutation. The
		/// reader's statistic totals are loaded for each range before being read.
		/// </summary>
		private StatisticSalaryType[] FillStaffStatisticSalaries(SalaryDataset.EmployeesRow empRow, TimePeriodType pPeriodType)
		{
			if (empRow.EducationLevel.Trim() == string.Empty || empRow.ProfessionalPosition.Trim() == string.Empty || empRow.RequiredCapabilities == string.Empty || empRow.Activity.Trim() == string.Empty || empRow.WageForm.Trim() == string.Empty)
			{
				return null;
			}

			DataTable dtRange = new DataTable();
			dtRange.Columns.Add("From", typeof(DateTime));
			dtRange.Columns.Add("To", typeof(DateTime));
			
			DataView dv = new DataView(this.dsSalary.EmployeesMutations);
			// Mutations are ordered by Suffix, and the first range starts at the FromDate of the
			// first mutation.
			dv.Sort = this.dsSalary.EmployeesMutations.SuffixColumn.ColumnName;

			DataRow row = dtRange.NewRow();
			row["From"] = dv[0][this.dsSalary.EmployeesMutations.FromDateColumn.ColumnName];
			dtRange.Rows.Add(row);

			for (int i = 0; i < dv.Count; i++)
			{
				// Example with three mutations where the third is a ReEntry: two ranges result.
				// The first runs from the first FromDate to the second ToDate. The second runs
				// from the third FromDate to the third ToDate, or to the mandate EndDate when that
				// is null.
				if (dv[i][this.dsSalary.EmployeesMutations.MutationTypeColumn.ColumnName].ToString().Trim() == "ReEntry" && i != 0)
				{
					row["To"] = dv[i - 1][this.dsSalary.EmployeesMutations.ToDateColumn.ColumnName];

					row = dtRange.NewRow();
					row["From"] = dv[i][this.dsSalary.EmployeesMutations.FromDateColumn.ColumnName];
					dtRange.Rows.Add(row);
				}
			}

			row["To"] = dv[dv.Count - 1][this.dsSalary.EmployeesMutations.ToDateColumn.ColumnName];
			if (row["To"].Equals(DBNull.Value))
			{
				row["To"] = Globals.Mandate.EndDate;
			}

			dtRange.AcceptChanges();
			StatisticSalaryType[] sArr = new StatisticSalaryType[dtRange.Rows.Count];
			for (int i = 0; i < dtRange.Rows.Count; i++)
			{
				sArr[i] = new StatisticSalaryType();
				sArr[i].Period = new TimePeriodType();
				// A range that starts before the mandate StartDate and ends after it starts at
				// StartDate. Then the usual rule moves a start in an earlier year to 1 January of
				// the end year.
				if ((DateTime) dtRange.Rows[i]["From"] < Globals.Mandate.StartDate && (DateTime) dtRange.Rows[i]["To"] > Globals.Mandate.StartDate)
				{
					sArr[i].Period.from = Globals.Mandate.StartDate;
				}
				else
				{
					sArr[i].Period.from = (DateTime) dtRange.Rows[i]["From"];
				}
				sArr[i].Period.until = (DateTime) dtRange.Rows[i]["To"];
				if (sArr[i].Period.from.Year != sArr[i].Period.until.Year)
				{
					sArr[i].Period.from = new DateTime(sArr[i].Period.until.Year, 1, 1);
				}
				// Totals are loaded from the first day of the start month. The load must come
				// before the Get calls below, which read what was just loaded for this employee.
				if (i == dtRange.Rows.Count - 1)
				{
					//Ultimo periodo calcolato anche per assenze successive alla data di uscita.
					this.drBrirelio.FillStatisticTotals(empRow.EmployeeID, new DateTime(sArr[i].Period.from.Year, sArr[i].Period.from.Month, 1), Globals.Mandate.EndDate);
				}
				else
				{
					this.drBrirelio.FillStatisticTotals(empRow.EmployeeID, new DateTime(sArr[i].Period.from.Year, sArr[i].Period.from.Month, 1), sArr[i].Period.until);
				}

				sArr[i].Activity = empRow.Activity;

				// Each amount is fetched by a two-letter key and marked specified only when it is
				// not zero, so zero amounts are left out.
				sArr[i].Allowances = this.drBrirelio.GetStatisticTotalForEmployee(empRow.EmployeeID, "ZU");
				sArr[i].AllowancesSpecified = ((decimal)sArr[i].Allowances != decimal.Zero);
				
				sArr[i].Earnings13th = this.drBrirelio.GetStatisticTotalForEmployee(empRow.EmployeeID, "ML");
				sArr[i].Earnings13thSpecified = ((decimal)sArr[i].Earnings13th != decimal.Zero);

				if (empRow.EducationLevel != string.Empty)
				{
					// Education, position and skill are parsed as enum names without fallback. The
					// guard at the top already ensures these texts are not blank.
					sArr[i].Education = (EducationType) Enum.Parse(typeof(EducationType), empRow.EducationLevel);
				}
				
				sArr[i].ExtendedBenefits = this.drBrirelio.GetStatisticTotalForEmployee(empRow.EmployeeID, "ZL");
				sArr[i].ExtendedBenefitsSpecified = ((decimal)sArr[i].ExtendedBenefits != decimal.Zero);
				
				sArr[i].GrossEarnings = this.drBrirelio.GetStatisticTotalForEmployee(empRow.EmployeeID, "BL");
				sArr[i].GrossEarningsSpecified = ((decimal)sArr[i].GrossEarnings != decimal.Zero);
				
				sArr[i].LaborCost = this.drBrirelio.GetStatisticTotalForEmployee(empRow.EmployeeID, "AK");
				sArr[i].LaborCostSpecified = ((decimal)sArr[i].LaborCost != decimal.Zero);
				
				sArr[i].Overtime = this.drBrirelio.GetStatisticTotalForEmployee(empRow.EmployeeID, "US");
				sArr[i].OvertimeSpecified = ((decimal)sArr[i].Overtime != decimal.Zero);

				sArr[i].PaymentsByThird = this.drBrirelio.GetStatisticTotalForEmployee(empRow.EmployeeID, "DL");
				sArr[i].PaymentsByThirdSpecified = ((decimal)sArr[i].PaymentsByThird != decimal.Zero);
				
				if (empRow.ProfessionalPosition != string.Empty)
				{
					sArr[i].Position = (PositionType) Enum.Parse(typeof(PositionType), empRow.ProfessionalPosition);
				}
				if (empRow.RequiredCapabilities != string.Empty)
				{
					sArr[i].Skill = (SkillType) Enum.Parse(typeof(SkillType), empRow.RequiredCapabilities);
				}
				sArr[i].SocialContributions = this.drBrirelio.GetStatisticTotalForEmployee(empRow.EmployeeID, "SA");
				sArr[i].SocialContributionsSpecified = ((decimal)sArr[i].SocialContributions != decimal.Zero);
				
				sArr[i].SpecialPayments = this.drBrirelio.GetStatisticTotalForEmployee(empRow.EmployeeID, "SO");
				sArr[i].SpecialPaymentsSpecified = ((decimal)sArr[i].SpecialPayments != decimal.Zero);

				sArr[i].TotalHoursOfWork = this.drBrirelio.GetStatisticTotalForEmployee(empRow.EmployeeID, "ST");
				sArr[i].TotalHoursOfWorkSpecified = (sArr[i].TotalHoursOfWork != null);

				// Lessons are written as a whole number.
				sArr[i].TotalLessonsOfWork = this.drBrirelio.GetStatisticTotalForEmployee(empRow.EmployeeID, "LE").ToString("0");
				if (empRow.WageForm != string.Empty)
				{
					// WageForm "2", "3" and "4" map to premium wage, commission and piece work.
					// Any other non-empty value gives time wages.
					switch (empRow.WageForm)
					{
						case "2":
							sArr[i].WageForm = WageFormType.premiumWage;
							break;
						case "3":
							sArr[i].WageForm = WageFormType.wagesCommission;
							break;
						case "4":
							sArr[i].WageForm = WageFormType.pieceWorkWage;
							break;
						default:
							sArr[i].WageForm = WageFormType.timeWages;
							break;
					}
				}


				// One statistic tag is counted for each range.
				this.oSalaryDeclaration.Company.SalaryCounters.NumberOfStatisticSalariesTags ++;
			}

			return sArr;
		}

		/// <summary>
		/// Builds one tax salary for the employee's presence inside the declaration range. Each
		/// amount comes from the reader's tax totals by code and is set only when it is not zero.
		/// </summary>
		private TaxSalariesType FillStaffTaxSalaries(SalaryDataset.EmployeesRow empRow, TimePeriodType pPeriodType)
		{
			TaxSalariesType stc1 = new TaxSalariesType();
			decimal decTotGross = 0;
			stc1.TaxSalary = new TaxSalaryType[1];
			stc1.TaxSalary[0] = new TaxSalaryType();
			stc1.TaxSalary[0].Period = new TimePeriodType();
			stc1.TaxSalary[0].Period = pPeriodType;

			//Cerca il range minimo e massimo di presenza del dipendente.
			DateTime dtMin = DateTime.MaxValue;
			DateTime dtMax = DateTime.MinValue;
			for (int index = 0; index < this.dsSalary.EmployeesMutations.Count; index++)
			{
				// Mutations ending before DateFrom or starting after DateTo are skipped. An
				// open-ended mutation starting on or before DateFrom covers the whole range and
				// stops the search.
				if (!this.dsSalary.EmployeesMutations[index].IsToDateNull() && this.dsSalary.EmployeesMutations[index].ToDate < this.DateFrom)
				{
					continue;
				}
				if (this.dsSalary.EmployeesMutations[index].FromDate > this.DateTo)
				{
					continue;
				}
				if (this.dsSalary.EmployeesMutations[index].FromDate <= this.DateFrom && this.dsSalary.EmployeesMutations[index].IsToDateNull())
				{
					dtMin = this.DateFrom;
					dtMax = this.DateTo;
					break;
				}
				if (this.dsSalary.EmployeesMutations[index].FromDate <= this.DateFrom && this.dsSalary.EmployeesMutations[index].FromDate >= this.DateTo)
				{
					dtMin = this.DateFrom;
					dtMax = this.DateTo;
					break;
				}
				// Otherwise the range widens to the earliest start and the latest end, where an
				// open end counts as DateTo.
				if (this.dsSalary.EmployeesMutations[index].FromDate >= this.DateFrom && this.dsSalary.EmployeesMutations[index].IsToDateNull())
				{
					dtMax = this.DateTo;
				}
				if (this.dsSalary.EmployeesMutations[index].FromDate < dtMin)
				{
					dtMin = this.dsSalary.EmployeesMutations[index].FromDate;
				}
				if (!this.dsSalary.EmployeesMutations[index].IsToDateNull() && this.dsSalary.EmployeesMutations[index].ToDate > dtMax)
				{
					dtMax = this.dsSalary.EmployeesMutations[index].ToDate;
				}
			}
			// Both ends are clamped to the declaration range and reset to its bounds when their
			// year differs. With no mutation in range, MinValue and MaxValue fail the year check,
			// so the period becomes the full DateFrom to DateTo.
			if (dtMax > this.ToDate)
			{
				dtMax = this.ToDate;
			}
			if (dtMin < this.FromDate)
			{
				dtMin = this.FromDate;
			}
			if (dtMax.Year != this.ToDate.Year)
			{
				dtMax = this.ToDate;
			}
			if (dtMin.Year != this.FromDate.Year)
			{
				dtMin = this.FromDate;
			}

			stc1.TaxSalary[0].Period.from = dtMin;
			stc1.TaxSalary[0].Period.until = dtMax;

			if (empRow.FreeTransport)
			{
				stc1.TaxSalary[0].FreeTransport = new EmptyType1();
			}
			if (empRow.LunchCheques)
			{
				stc1.TaxSalary[0].CanteenLunchCheck = new EmptyType1();
			}

			// Codes "1" to "7" are added to gross income, then "9", "10.1" and "10.2" are
			// subtracted to give net income. For example, 60000 under "1" and 3000 under "2.2"
			// give gross 63000; 4000 under "9" and 2500 under "10.1" then give net 56500.
			decimal decTaxTotal = this.drBrirelio.GetTaxTotalForEmployee(empRow.EmployeeID, "1");
			if (decTaxTotal != decimal.Zero)
			{
				decTotGross += decTaxTotal;
				stc1.TaxSalary[0].Income = (XmlDecimal) decTaxTotal;
				stc1.TaxSalary[0].IncomeSpecified = true;
			}

			decTaxTotal = this.drBrirelio.GetTaxTotalForEmployee(empRow.EmployeeID, "2.1");
			if (decTaxTotal != decimal.Zero)
			{
				FringeBenefitsType fbt = new FringeBenefitsType();
				decTotGross += decTaxTotal;
				fbt.FoodLodging = (XmlDecimal) decTaxTotal;
				fbt.FoodLodgingSpecified = true;
				stc1.TaxSalary[0].FringeBenefits = fbt;
			}

			decTaxTotal = this.drBrirelio.GetTaxTotalForEmployee(empRow.EmployeeID, "2.2");
			if (decTaxTotal != decimal.Zero)
			{
				// Whichever fringe-benefit code comes first creates the object, and the Specified
				// flags of members not set yet are cleared explicitly.
				if (stc1.TaxSalary[0].FringeBenefits == null)
				{
					stc1.TaxSalary[0].FringeBenefits = new FringeBenefitsType();
					stc1.TaxSalary[0].FringeBenefits.FoodLodgingSpecified = false;
				}
				decTotGross += decTaxTotal;
				stc1.TaxSalary[0].FringeBenefits.CompanyCar = decTaxTotal;
				stc1.TaxSalary[0].FringeBenefits.CompanyCarSpecified = true;
			}
			else
			{
				if (stc1.TaxSalary[0].FringeBenefits != null)
				{
					stc1.TaxSalary[0].FringeBenefits.CompanyCarSpecified = false;
				}
			}

			decTaxTotal = this.drBrirelio.GetTaxTotalForEmployee(empRow.EmployeeID, "2.3");
			if (decTaxTotal != decimal.Zero)
			{
				if (stc1.TaxSalary[0].FringeBenefits == null)
				{
					stc1.TaxSalary[0].FringeBenefits = new FringeBenefitsType();
					stc1.TaxSalary[0].FringeBenefits.FoodLodgingSpecified = false;
					stc1.TaxSalary[0].FringeBenefits.CompanyCarSpecified = false;
				}
				decTotGross += decTaxTotal;
				stc1.TaxSalary[0].FringeBenefits.Other = new SortSumType();
				stc1.TaxSalary[0].FringeBenefits.Other.Sum = decTaxTotal;
				stc1.TaxSalary[0].FringeBenefits.Other.Text = this.drBrirelio.GetTaxText(empRow.EmployeeID, "2.3");
			}

			decTaxTotal = this.drBrirelio.GetTaxTotalForEmployee(empRow.EmployeeID, "3");
			if (decTaxTotal != decimal.Zero)
			{
				decTotGross += decTaxTotal;
				stc1.TaxSalary[0].SporadicBenefits = new SortSumType();
				stc1.TaxSalary[0].SporadicBenefits.Sum = decTaxTotal;
				stc1.TaxSalary[0].SporadicBenefits.Text = this.drBrirelio.GetTaxText(empRow.EmployeeID, "3");
			}

			decTaxTotal = this.drBrirelio.GetTaxTotalForEmployee(empRow.EmployeeID, "4");
			if (decTaxTotal != decimal.Zero)
			{
				decTotGross += decTaxTotal;
				stc1.TaxSalary[0].CapitalPayment = new SortSumType();
				stc1.TaxSalary[0].CapitalPayment.Sum = decTaxTotal;
				stc1.TaxSalary[0].CapitalPayment.Text = this.drBrirelio.GetTaxText(empRow.EmployeeID, "4");
			}

			decTaxTotal = this.drBrirelio.GetTaxTotalForEmployee(empRow.EmployeeID, "5");
			if (decTaxTotal != decimal.Zero)
			{
				decTotGross += decTaxTotal;
				stc1.TaxSalary[0].OwnershipRight = decTaxTotal;
				stc1.TaxSalary[0].OwnershipRightSpecified = true;
			}
			else
			{
				stc1.TaxSalary[0].OwnershipRightSpecified = false;
			}

			decTaxTotal = this.drBrirelio.GetTaxTotalForEmployee(empRow.EmployeeID, "6");
			if (decTaxTotal != decimal.Zero)
			{
				decTotGross += decTaxTotal;
				stc1.TaxSalary[0].BoardOfDirectorsRemuneration = decTaxTotal;
				stc1.TaxSalary[0].BoardOfDirectorsRemunerationSpecified = true;
			}
			else
			{
				stc1.TaxSalary[0].BoardOfDirectorsRemunerationSpecified = false;
			}

			decTaxTotal = this.drBrirelio.GetTaxTotalForEmployee(empRow.EmployeeID, "7");
			if (decTaxTotal != decimal.Zero)
			{
				decTotGross += decTaxTotal;
				stc1.TaxSalary[0].OtherBenefits = new SortSumType();
				stc1.TaxSalary[0].OtherBenefits.Sum = decTaxTotal;
				stc1.TaxSalary[0].OtherBenefits.Text = this.drBrirelio.GetTaxText(empRow.EmployeeID, "7");
			}

			stc1.TaxSalary[0].GrossIncome = decTotGross;

			decTaxTotal = this.drBrirelio.GetTaxTotalForEmployee(empRow.EmployeeID, "9");
			if (decTaxTotal != decimal.Zero)
			{
				decTotGross -= decTaxTotal;
				stc1.TaxSalary[0].AHVALVNBUVAVSACAANPContribution = decTaxTotal;
				stc1.TaxSalary[0].AHVALVNBUVAVSACAANPContributionSpecified = true;
			}
			else
			{
				stc1.TaxSalary[0].AHVALVNBUVAVSACAANPContributionSpecified = false;
			}

			decTaxTotal = this.drBrirelio.GetTaxTotalForEmployee(empRow.EmployeeID, "10.1");
			if (decTaxTotal != decimal.Zero)
			{
				stc1.TaxSalary[0].BVGLPPContribution = new BVGLPPContributionType();
				stc1.TaxSalary[0].BVGLPPContribution.Regular = decTaxTotal;
				stc1.TaxSalary[0].BVGLPPContribution.RegularSpecified = true;
				decTotGross -= decTaxTotal;
			}

			decTaxTotal = this.drBrirelio.GetTaxTotalForEmployee(empRow.EmployeeID, "10.2");
			if (decTaxTotal != decimal.Zero)
			{
				if (stc1.TaxSalary[0].BVGLPPContribution == null)
				{
					stc1.TaxSalary[0].BVGLPPContribution = new BVGLPPContributionType();
				}
				stc1.TaxSalary[0].BVGLPPContribution.Purchase = decTaxTotal;
				stc1.TaxSalary[0].BVGLPPContribution.PurchaseSpecified = true;
				decTotGross -= decTaxTotal;
			}

			stc1.TaxSalary[0].NetIncome = decTotGross;

			// Code "12" and the 13.x codes are reported on their own and do not change the net
			// income.
			decTaxTotal = this.drBrirelio.GetTaxTotalForEmployee(empRow.EmployeeID, "12");
			if (decTaxTotal != decimal.Zero)
			{
				stc1.TaxSalary[0].DeductionAtSource = decTaxTotal;
				stc1.TaxSalary[0].DeductionAtSourceSpecified = true;
			}

			decTaxTotal = this.drBrirelio.GetTaxTotalForEmployee(empRow.EmployeeID, "13.1.1");
			if (decTaxTotal != decimal.Zero)
			{
				stc1.TaxSalary[0].Charges = new ChargesType();
				stc1.TaxSalary[0].Charges.Effective = new EffectiveType();
				stc1.TaxSalary[0].Charges.Effective.TravelFoodAccommodation = decTaxTotal;
				stc1.TaxSalary[0].Charges.Effective.TravelFoodAccommodationSpecified = true;
			}
			decTaxTotal = this.drBrirelio.GetTaxTotalForEmployee(empRow.EmployeeID, "13.1.2");
			if (decTaxTotal != decimal.Zero)
			{
				if (stc1.TaxSalary[0].Charges == null)
				{
					stc1.TaxSalary[0].Charges = new ChargesType();
				}
				if (stc1.TaxSalary[0].Charges.Effective == null)
				{
					stc1.TaxSalary[0].Charges.Effective = new EffectiveType();
				}
				stc1.TaxSalary[0].Charges.Effective.Other = new SortSumOptionalType();
				// With an expense regulation, code "13.1.2" keeps only its text and its sum is not
				// marked specified.
				if (!empRow.ExpenseRegulation)
				{
					stc1.TaxSalary[0].Charges.Effective.Other.Sum = decTaxTotal;
					stc1.TaxSalary[0].Charges.Effective.Other.SumSpecified = true;
				}
				else
				{
					stc1.TaxSalary[0].Charges.Effective.Other.SumSpecified = false;
				}
				stc1.TaxSalary[0].Charges.Effective.Other.Text = this.drBrirelio.GetTaxText(empRow.EmployeeID, "13.1.2");
			}

			decTaxTotal = this.drBrirelio.GetTaxTotalForEmployee(empRow.EmployeeID, "13.2.1");
			if (decTaxTotal != decimal.Zero)
			{
				if (stc1.TaxSalary[0].Charges == null)
				{
					stc1.TaxSalary[0].Charges = new ChargesType();
				}
				stc1.TaxSalary[0].Charges.LumpSum = new LumpSumType();
				stc1.TaxSalary[0].Charges.LumpSum.Representation = decTaxTotal;
				stc1.TaxSalary[0].Charges.LumpSum.RepresentationSpecified = true;
			}
			decTaxTotal = this.drBrirelio.GetTaxTotalForEmployee(empRow.EmployeeID, "13.2.2");
			if (decTaxTotal != decimal.Zero)
			{
				if (stc1.TaxSalary[0].Charges == null)
				{
					stc1.TaxSalary[0].Charges = new ChargesType();
				}
				if (stc1.TaxSalary[0].Charges.LumpSum == null)
				{
					stc1.TaxSalary[0].Charges.LumpSum = new LumpSumType();
				}
				stc1.TaxSalary[0].Charges.LumpSum.Car = decTaxTotal;
				stc1.TaxSalary[0].Charges.LumpSum.CarSpecified = true;
			}
			decTaxTotal = this.drBrirelio.GetTaxTotalForEmployee(empRow.EmployeeID, "13.2.3");
			if (decTaxTotal != decimal.Zero)
			{
				if (stc1.TaxSalary[0].Charges == null)
				{
					stc1.TaxSalary[0].Charges = new ChargesType();
				}
				if (stc1.TaxSalary[0].Charges.LumpSum == null)
				{
					stc1.TaxSalary[0].Charges.LumpSum = new LumpSumType();
				}
				stc1.TaxSalary[0].Charges.LumpSum.Other = new SortSumType();
				stc1.TaxSalary[0].Charges.LumpSum.Other.Sum = decTaxTotal;
				stc1.TaxSalary[0].Charges.LumpSum.Other.Text = this.drBrirelio.GetTaxText(empRow.EmployeeID, "13.2.3");
			}

			decTaxTotal = this.drBrirelio.GetTaxTotalForEmployee(empRow.EmployeeID, "13.3");
			if (decTaxTotal != decimal.Zero)
			{
				if (stc1.TaxSalary[0].Charges == null)
				{
					stc1.TaxSalary[0].Charges = new ChargesType();
				}
				stc1.TaxSalary[0].Charges.Education = decTaxTotal;
				stc1.TaxSalary[0].Charges.EducationSpecified = true;
			}

			// Blank free-text fields stay unset.
			if (empRow.Charges.Trim() != string.Empty)
			{
				stc1.TaxSalary[0].OtherFringeBenefits = empRow.Charges;
			}

			if (empRow.Remarks.Trim() != string.Empty)
			{
				stc1.TaxSalary[0].Remark = empRow.Remarks;
			}

			if (empRow.ExpenseRegulation)
			{
				stc1.TaxSalary[0].ChargesRule = new ChargesRuleType();
				stc1.TaxSalary[0].ChargesRule.WithRegulation = new GrantType();
				stc1.TaxSalary[0].ChargesRule.WithRegulation.Allowed = empRow.ExpenseRegulationDate;
				// Regulation cantons are parsed without fallback, so they must be CantonType names
				// whenever the matching flag is set.
				stc1.TaxSalary[0].ChargesRule.WithRegulation.Canton = (CantonType) Enum.Parse(typeof(CantonType), empRow.ExpenseRegulationCanton);
			}
			if (empRow.ExpenseGuidance52)
			{
				if (stc1.TaxSalary[0].ChargesRule == null)
				{
					stc1.TaxSalary[0].ChargesRule = new ChargesRuleType();
				}
				stc1.TaxSalary[0].ChargesRule.Guidance = new EmptyType1();
			}

			stc1.TaxSalary[0].StandardRemark = new StandardRemarkType();
			if (empRow.ChildrenCheques)
			{
				stc1.TaxSalary[0].StandardRemark.ChildAllowancePerAHVAVS = new EmptyType1();
			}
			if (empRow.VeichleClarify)
			{
				stc1.TaxSalary[0].StandardRemark.CompanyCarClarify = new EmptyType1();
			}
			if (empRow.VeichleRegulation)
			{
				stc1.TaxSalary[0].StandardRemark.PrivatePartCompanyCar = new GrantType();
				stc1.TaxSalary[0].StandardRemark.PrivatePartCompanyCar.Allowed = empRow.VeichleRegulationDate;
				stc1.TaxSalary[0].StandardRemark.PrivatePartCompanyCar.Canton = (CantonType) Enum.Parse(typeof(CantonType), empRow.VeichleRegulationCanton);
			}
			if (empRow.Relocation)
			{
				stc1.TaxSalary[0].StandardRemark.RelocationCosts = (XmlDecimal) empRow.RelocationAmount;
				stc1.TaxSalary[0].StandardRemark.RelocationCostsSpecified = true;
			}
			else
			{
				stc1.TaxSalary[0].StandardRemark.RelocationCostsSpecified = false;
			}
			if (empRow.IncomesApproved)
			{
				stc1.TaxSalary[0].StandardRemark.StaffShareMarketValue = new GrantType();
				stc1.TaxSalary[0].StandardRemark.StaffShareMarketValue.Allowed = empRow.IncomesApprovedDate;
				stc1.TaxSalary[0].StandardRemark.StaffShareMarketValue.Canton = (CantonType) Enum.Parse(typeof(CantonType), empRow.IncomesApprovedCanton);
			}
			if (empRow.IncomesThirdParties)
			{
				stc1.TaxSalary[0].StandardRemark.StaffShareThirdCompany = empRow.IncomesThirdPartiesName;
			}
			// Joins the translated label of each set flag with ", ". For example, rights and not
			// quoted give the two labels separated by a comma.
			if (empRow.OtherIncomes)
			{
				string strOI = string.Empty;
				if (empRow.IncomesRights)
				{
					strOI = Globals.Translator.TranslateMessage(this.GetType().ToString(), "IncomesRights", Globals.Mandate.Language);
				}
				if (empRow.IncomesInterdiction)
				{
					if (strOI != string.Empty)
					{
						strOI += ", ";
					}
					strOI += Globals.Translator.TranslateMessage(this.GetType().ToString(), "IncomesInterdiction", Globals.Mandate.Language);
				}
				if (empRow.IncomesNotValuable)
				{
					if (strOI != string.Empty)
					{
						strOI += ", ";
					}
					strOI += Globals.Translator.TranslateMessage(this.GetType().ToString(), "IncomesNotValuable", Globals.Mandate.Language);
				}
				if (empRow.IncomesNotQuoted)
				{
					if (strOI != string.Empty)
					{
						strOI += ", ";
					}
					strOI += Globals.Translator.TranslateMessage(this.GetType().ToString(), "IncomesNotQuoted", Globals.Mandate.Language);
				}
				stc1.TaxSalary[0].StandardRemark.StaffShareWithoutTaxableIncome = strOI;
			}

			// One tax tag is counted for each employee.
			this.oSalaryDeclaration.Company.SalaryCounters.NumberOfTaxSalaryTags ++;
			return stc1;
		}

		/// <summary>
		/// Fills null hours, lessons and trainee values with defaults in the employee row and
		/// commits them. It then reads the activity rate, withdrawal date and workplace canton from
		/// mutation row 0.
		/// </summary>
		private WorkType FillStaffWork(SalaryDataset.EmployeesRow empRow)
		{
			WorkType stc1 = new WorkType();
			if (empRow.IsHoursPerWeekNull())
			{
				empRow.HoursPerWeek = decimal.Zero;
			}
			if (empRow.IsLessonsPerWeekNull())
			{
				empRow.LessonsPerWeek = 0;
			}
			if (empRow.IsTraineeNull())
			{
				empRow.Trainee = false;
			}
			empRow.AcceptChanges();

			// The cast to Int32 drops any fraction of the occupation grade.
			stc1.ActivityRate = (Int32) this.dsSalary.EmployeesMutations[0].OccupationGrade;

			if (empRow.Trainee)
			{
				stc1.Apprentice = new EmptyType1();
			}

			if (this.dsSalary.EmployeesMutations[0].IsToDateNull())
			{
				stc1.WithdrawalDateSpecified = false;
			}
			else
			{
				stc1.WithdrawalDate = this.dsSalary.EmployeesMutations[0].ToDate;
				stc1.WithdrawalDateSpecified = true;
			}

			// Working time is written only when weekly hours or lessons reach one, and lessons are
			// written as a whole number.
			if (empRow.HoursPerWeek >= decimal.One || empRow.LessonsPerWeek >= decimal.One)
			{
				stc1.WorkingTime = new WorkingTimeType();
				stc1.WorkingTime.WeeklyHours = empRow.HoursPerWeek;
				stc1.WorkingTime.WeeklyLessons = empRow.LessonsPerWeek.ToString("0");
			}

			try
			{
				stc1.WorkplaceCanton = (CantonType) Enum.Parse(typeof(CantonType), this.dsSalary.EmployeesMutations[0].WorkingCanton);
			}
			catch
			{
				stc1.WorkplaceCanton = this.oDefaultCanton;
			}

			// Years of service add up the span of every mutation, with an open end taken as
			// DateTo, and divide the days by 364 with integer division: 730 days give 2. An
			// exception keeps the sum reached so far.
			TimeSpan tsTot = new TimeSpan(0);
			try
			{
				foreach (SalaryDataset.EmployeesMutationsRow mutRow in this.dsSalary.EmployeesMutations)
				{
					DateTime myToDate;
					if (mutRow.IsToDateNull())
					{
						myToDate = this.DateTo;
					}
					else
					{
						myToDate = mutRow.ToDate;
					}
					tsTot = tsTot + (myToDate - mutRow.FromDate);
				}
			}
			catch
			{
			}
			stc1.YearsOfService = (tsTot.Days / 364).ToString();
			return stc1;
		}

		#region AHVAVSITEM
		/// <summary>
		/// Makes one AHV entry per account row of the employee, merged with the tax-free row that
		/// has the same Suffix, then one entry for each remaining tax-free row. Returns null when
		/// there is none.
		/// </summary>
		private AHVAVSSalaryType[] FillStaffAHVAVS(SalaryDataset.EmployeesRow pEmpRow)
		{
			this.dvAHVAccount.RowFilter = this.dsSalary.Employees.EmployeeIDColumn.ColumnName + " = " + pEmpRow.EmployeeID.ToString();
			// The filter is cleared so that Find below searches all tax-free rows; the sort key
			// includes EmployeeID to pick this employee's row.
			this.dvAHVFree.RowFilter = string.Empty;

			String strElaboratedSuffix = string.Empty;
			ArrayList aPeriodType = new ArrayList();
			AHVAVSSalaryType Ahv;
			for (int index = 0; index < this.dvAHVAccount.Count; index++)
			{
				Ahv = new AHVAVSSalaryType();
				Ahv.AccountingTime = new TimePeriodType();
				Ahv.AccountingTime.from = (DateTime) this.dvAHVAccount[index]["FromDate"];
				Ahv.AccountingTime.until = (DateTime) this.dvAHVAccount[index]["ToDate"];
				if (Ahv.AccountingTime.from.Year != Ahv.AccountingTime.until.Year)
				{
					Ahv.AccountingTime.from = new DateTime(Ahv.AccountingTime.until.Year, 1, 1);
				}

				Ahv.AHVAVSIncome = (XmlDecimal) Convert.ToDecimal(this.dvAHVAccount[index]["AHV"]);
				Ahv.AHVAVSOpen = decimal.Zero;	//Calcolato nel ciclo sotto
				Ahv.ALVACIncome = (XmlDecimal) Convert.ToDecimal(this.dvAHVAccount[index]["AD1"]);
				Ahv.ALVACOpen = decimal.Zero;	//Calcolato nel ciclo sotto
				Ahv.ALVZACSIncome = (XmlDecimal) Convert.ToDecimal(this.dvAHVAccount[index]["AD2"]);
				Ahv.ALVZACSIncomeSpecified = ((decimal)Ahv.ALVZACSIncome != decimal.Zero);

				this.dvAHVFree.Sort = "EmployeeID, Suffix";
				object[] objFilter = new object[] {pEmpRow.EmployeeID, this.dvAHVAccount[index]["Suffix"]};
				// Find needs the Sort set just above. A match adds the suffix to the list of
				// suffixes already handled.
				int Pos = this.dvAHVFree.Find(objFilter);
				if (Pos >= 0)
				{
					strElaboratedSuffix += this.dvAHVAccount[index]["Suffix"]?.ToString() + ",";
					Ahv.AHVAVSOpen = Convert.ToDecimal(this.dvAHVFree[Pos]["AHVFree"]);
					Ahv.ALVACOpen = Convert.ToDecimal(this.dvAHVFree[Pos]["ALVFree"]);
				}
				Ahv.AHVAVSOpenSpecified = ((decimal)Ahv.AHVAVSOpen != decimal.Zero);
				Ahv.ALVACOpenSpecified = ((decimal)Ahv.ALVACOpen != decimal.Zero);

				Ahv.institutionIDRef = this.oSalaryDeclaration.Company.Insurances.AHVAVS[0].institutionID;
				
				aPeriodType.Add(Ahv);

				this.oSalaryDeclaration.Company.SalaryCounters.NumberOfAHVAVSSalaryTags ++;
			}

			// Example: account suffixes 1 and 2, tax-free suffixes 2 and 3. Suffix 2 was merged
			// above, the filter gets "AND Suffix NOT IN (2)", and suffix 3 gets its own entry with
			// zero incomes.
			this.dvAHVFree.RowFilter = this.dsSalary.Employees.EmployeeIDColumn.ColumnName + " = " + pEmpRow.EmployeeID.ToString();
			if (strElaboratedSuffix != string.Empty)
			{
				this.dvAHVFree.RowFilter += " AND " + this.dsSalary.EmployeesMutations.SuffixColumn.ColumnName + " NOT IN (" + strElaboratedSuffix.TrimEnd(',') + ")";
			}

			for (int index = 0; index < this.dvAHVFree.Count; index ++)
			{
				Ahv = new AHVAVSSalaryType();
				Ahv.AccountingTime = new TimePeriodType();
				Ahv.AccountingTime.from = (DateTime) this.dvAHVFree[index]["FromDate"];
				Ahv.AccountingTime.until = (DateTime) this.dvAHVFree[index]["ToDate"];
				if (Ahv.AccountingTime.from.Year != Ahv.AccountingTime.until.Year)
				{
					Ahv.AccountingTime.from = new DateTime(Ahv.AccountingTime.until.Year, 1, 1);
				}
				Ahv.AHVAVSIncome = decimal.Zero;
				Ahv.AHVAVSOpen = Convert.ToDecimal(this.dvAHVFree[index]["AHVFree"]);
				Ahv.AHVAVSOpenSpecified = ((decimal)Ahv.AHVAVSOpen != decimal.Zero);
				Ahv.ALVACIncome = decimal.Zero;
				Ahv.ALVACOpen = Convert.ToDecimal(this.dvAHVFree[index]["ALVFree"]);
				Ahv.ALVACOpenSpecified = ((decimal)Ahv.ALVACOpen != decimal.Zero);
				Ahv.ALVZACSIncome = decimal.Zero;
				Ahv.ALVZACSIncomeSpecified = ((decimal)Ahv.ALVZACSIncome != decimal.Zero);
				Ahv.institutionIDRef = this.oSalaryDeclaration.Company.Insurances.AHVAVS[0].institutionID;

				aPeriodType.Add(Ahv);

				this.oSalaryDeclaration.Company.SalaryCounters.NumberOfAHVAVSSalaryTags ++;
			}

			// Both filters are cleared so the next employee and other readers start unfiltered.
			this.dvAHVFree.RowFilter = string.Empty;
			this.dvAHVAccount.RowFilter = string.Empty;
			if (aPeriodType.Count == 0)
			{
				return null;
			}
			return (AHVAVSSalaryType[]) aPeriodType.ToArray(typeof(CALLAREL.Brirelio.XmlSerializatorItems.AHVAVSSalaryType));
		}

		#endregion

		#region BVGLPTITEM
		private BVGLPPSalaryType[] FillStaffBVGLPP(SalaryDataset.EmployeesRow pEmpRow)
		{
			if (!this.lFillBVG)
			{
				return null;
			}

			// Only rows with a BVG code count. The method returns null when BVG is off or no row
			// remains.
			this.dvBVGAccount.RowFilter = this.dsSalary.Employees.EmployeeIDColumn.ColumnName + " = " + pEmpRow.EmployeeID.ToString();
			this.dvBVGAccount.RowFilter += " AND BVGCode <> ''";
			if (this.dvBVGAccount.Count == 0)
			{
				return null;
			}

			BVGLPPSalaryType[] bvglppArr = new BVGLPPSalaryType[this.dvBVGAccount.Count];
			for (int index = 0; index < this.dvBVGAccount.Count; index ++)
			{
				bvglppArr[index] = new BVGLPPSalaryType();
				bvglppArr[index].AccountingTime = new TimePeriodType();
				bvglppArr[index].AccountingTime.from = (DateTime) this.dvBVGAccount[index]["FromDate"];
				bvglppArr[index].AccountingTime.until = (DateTime) this.dvBVGAccount[index]["ToDate"];
				if (bvglppArr[index].AccountingTime.from.Year != bvglppArr[index].AccountingTime.until.Year)
				{
					bvglppArr[index].AccountingTime.from = new DateTime(bvglppArr[index].AccountingTime.until.Year, 1, 1);
				}
				bvglppArr[index].BVGLPPAHVAVSSalary = (XmlDecimal) Convert.ToDecimal(this.dvBVGAccount[index]["AHV"]);
				bvglppArr[index].BVGLPPCode = this.dvBVGAccount[index]["BVGCode"].ToString().Trim();
				bvglppArr[index].institutionIDRef = this.oSalaryDeclaration.Company.Insurances.BVGLPP[0].institutionID;

				this.oSalaryDeclaration.Company.SalaryCounters.NumberOfBVGLPPSalaryTags ++;
			}

			if (bvglppArr.Length == 0)
			{
				return null;
			}
			return bvglppArr;

		}

		#endregion

		#region FAKCAFITEM
		private FAKCAFSalaryType[] FillStaffFAKCAF(SalaryDataset.EmployeesRow pEmpRow, TimePeriodType pPeriodType)
		{
			// With no FAK row for the employee, one entry is still made with zero salary over the
			// person's period and the workplace canton from mutation row 0.
			this.dvAHVFak.RowFilter = this.dsSalary.Employees.EmployeeIDColumn.ColumnName + " = " + pEmpRow.EmployeeID.ToString();

			if (this.dvAHVFak.Count == 0)
			{
				FAKCAFSalaryType[] fakTypeTmp = new FAKCAFSalaryType[1];
				fakTypeTmp[0] = new FAKCAFSalaryType();
				fakTypeTmp[0].FAKCAFPeriod = new TimePeriodType();
				fakTypeTmp[0].FAKCAFPeriod.from = pPeriodType.from;
				fakTypeTmp[0].FAKCAFPeriod.until = pPeriodType.until;
				if (fakTypeTmp[0].FAKCAFPeriod.from.Year != fakTypeTmp[0].FAKCAFPeriod.until.Year)
				{
					fakTypeTmp[0].FAKCAFPeriod.from = new DateTime(fakTypeTmp[0].FAKCAFPeriod.until.Year, 1, 1);
				}
				fakTypeTmp[0].FAKCAFContributorySalary = (XmlDecimal) decimal.Zero;
				try
				{
					fakTypeTmp[0].FAKCAFWorkplaceCanton = (CantonType) Enum.Parse(typeof(CantonType), this.dsSalary.EmployeesMutations[0].WorkingCanton);
				}
				catch
				{
					fakTypeTmp[0].FAKCAFWorkplaceCanton = this.oDefaultCanton;
				}

				this.oSalaryDeclaration.Company.SalaryCounters.NumberOfFAKCAFSalaryTags ++;

				return fakTypeTmp;
			}
			
			FAKCAFSalaryType[] fakArr = new FAKCAFSalaryType[this.dvAHVFak.Count];

			for (int index = 0; index < this.dvAHVFak.Count; index ++)
			{
				fakArr[index] = new FAKCAFSalaryType();
				fakArr[index].FAKCAFPeriod = new TimePeriodType();
				fakArr[index].FAKCAFPeriod.from = (DateTime) this.dvAHVFak[index]["FromDate"];
				fakArr[index].FAKCAFPeriod.until = (DateTime) this.dvAHVFak[index]["ToDate"];
				if (fakArr[index].FAKCAFPeriod.from.Year != fakArr[index].FAKCAFPeriod.until.Year)
				{
					fakArr[index].FAKCAFPeriod.from = new DateTime(fakArr[index].FAKCAFPeriod.until.Year, 1, 1);
				}

				fakArr[index].FAKCAFContributorySalary = (XmlDecimal) Convert.ToDecimal(this.dvAHVFak[index]["AHV"]);
				// The family supplement is marked specified only when it is not zero. An
				// unparsable canton falls back to oDefaultCanton.
				fakArr[index].FAKCAFFamilyIncomeSupplement = (XmlDecimal) Convert.ToDecimal(this.dvAHVFak[index]["TotAllowance"]);
				fakArr[index].FAKCAFFamilyIncomeSupplementSpecified = (decimal)fakArr[index].FAKCAFFamilyIncomeSupplement != decimal.Zero;
				try
				{
					fakArr[index].FAKCAFWorkplaceCanton = (CantonType) Enum.Parse(typeof(CantonType), this.dvAHVFak[index]["WorkingCanton"].ToString().Trim());
				}
				catch
				{
					fakArr[index].FAKCAFWorkplaceCanton = this.oDefaultCanton;
				}

				this.oSalaryDeclaration.Company.SalaryCounters.NumberOfFAKCAFSalaryTags ++;
			}
			
			if (fakArr.Length == 0)
			{
				return null;
			}

			return fakArr;
		}

		#endregion

		#region KTGAMCITEM

		private KTGAMCSalaryType[] FillStaffKTGAMC(SalaryDataset.EmployeesRow pEmpRow)
		{
			if (!this.lFillKTG)
			{
				return null;
			}

			// For each account row, the KTG code, the contributory salary from Total and the
			// reference salary from KTGBase are taken.
			this.dvKTGAccount.RowFilter = this.dsSalary.Employees.EmployeeIDColumn.ColumnName + " = " + pEmpRow.EmployeeID.ToString();
			if (this.dvKTGAccount.Count == 0)
			{
				return null;
			}

			KTGAMCSalaryType[] ktgamcArr = new KTGAMCSalaryType[this.dvKTGAccount.Count];
			for (int index = 0; index < this.dvKTGAccount.Count; index ++)
			{
				ktgamcArr[index] = new KTGAMCSalaryType();
				ktgamcArr[index].AccountingTime = new TimePeriodType();
				ktgamcArr[index].AccountingTime.from = (DateTime) this.dvKTGAccount[index]["FromDate"];
				ktgamcArr[index].AccountingTime.until = (DateTime) this.dvKTGAccount[index]["ToDate"];
				if (ktgamcArr[index].AccountingTime.from.Year != ktgamcArr[index].AccountingTime.until.Year)
				{
					ktgamcArr[index].AccountingTime.from = new DateTime(ktgamcArr[index].AccountingTime.until.Year, 1, 1);
				}
				ktgamcArr[index].KTGAMCCode = this.dvKTGAccount[index]["KTGCode"].ToString().Trim();
				ktgamcArr[index].KTGAMCContributorySalary = (XmlDecimal) Convert.ToDecimal(this.dvKTGAccount[index]["Total"]);
				ktgamcArr[index].ReferenceAHVAVSSalary = (XmlDecimal) Convert.ToDecimal(this.dvKTGAccount[index]["KTGBase"]);
				ktgamcArr[index].institutionIDRef = this.oSalaryDeclaration.Company.Insurances.KTGAMC[0].institutionID;

				this.oSalaryDeclaration.Company.SalaryCounters.NumberOfKTGAMCSalaryTags ++;
			}

			if (ktgamcArr.Length == 0)
			{
				return null;
			}

			return ktgamcArr;
		}

		#endregion

		#region UVGLAA

		private UVGLAASalaryType[] FillStaffUVG(SalaryDataset.EmployeesRow pEmpRow)
		{
			this.dvUVGAccount.RowFilter = this.dsSalary.Employees.EmployeeIDColumn.ColumnName + " = " + pEmpRow.EmployeeID.ToString();
			if (this.dvUVGAccount.Count == 0)
			{
				return null;
			}

			UVGLAASalaryType[] uvglaaArr = new UVGLAASalaryType[this.dvUVGAccount.Count];
			for (int index = 0; index < this.dvUVGAccount.Count; index ++)
			{
				uvglaaArr[index] = new UVGLAASalaryType();
				uvglaaArr[index].AccountingTime = new TimePeriodType();
				uvglaaArr[index].AccountingTime.from = (DateTime) this.dvUVGAccount[index]["FromDate"];
				uvglaaArr[index].AccountingTime.until = (DateTime) this.dvUVGAccount[index]["ToDate"];
				if (uvglaaArr[index].AccountingTime.from.Year != uvglaaArr[index].AccountingTime.until.Year)
				{
					uvglaaArr[index].AccountingTime.from = new DateTime(uvglaaArr[index].AccountingTime.until.Year, 1, 1);
				}
				// The UVG code is the ToCheck value, trimmed and upper-cased.
				uvglaaArr[index].UVGLAACode = this.dvUVGAccount[index]["ToCheck"].ToString().Trim().ToUpper();
				uvglaaArr[index].UVGLAABaseSalary = (XmlDecimal) Convert.ToDecimal(this.dvUVGAccount[index]["UVGBase"]);
				uvglaaArr[index].UVGLAAContributorySalary = (XmlDecimal) Convert.ToDecimal(this.dvUVGAccount[index]["UVGWage"]);
				uvglaaArr[index].UVGLAAGrossSalary = (XmlDecimal) Convert.ToDecimal(this.dvUVGAccount[index]["GrossWage"]);
				
				if (this.oSalaryDeclaration.Company.Insurances.UVGLAA.Suva != null)
				{
					uvglaaArr[index].institutionIDRef = this.oSalaryDeclaration.Company.Insurances.UVGLAA.Suva.institutionID;
				}
				else
				{
					uvglaaArr[index].institutionIDRef = this.oSalaryDeclaration.Company.Insurances.UVGLAA.Other[0].institutionID;
				}

				this.oSalaryDeclaration.Company.SalaryCounters.NumberOfUVGLAASalaryTags ++;
			}

			if (uvglaaArr.Length == 0)
			{
				return null;
			}

			return uvglaaArr;
		}

		#endregion

		#region UVGZ

		private UVGZLAACSalaryType[] FillStaffUVGZ(SalaryDataset.EmployeesRow pEmpRow)
		{
			if (!this.lFillUVGZ)
			{
				return null;
			}

			this.dvUVGZAccount.RowFilter = this.dsSalary.Employees.EmployeeIDColumn.ColumnName + " = " + pEmpRow.EmployeeID.ToString();
			// Sorting on UVGZCode1 serves the Find in the catch below, which looks up a row by
			// that key.
			this.dvUVGZAccount.Sort = "UVGZCode1";	//Questo per Rif se presente
			if (this.dvUVGZAccount.Count == 0)
			{
				return null;
			}

			UVGZLAACSalaryType[] uvgzArr = new UVGZLAACSalaryType[this.dvUVGZAccount.Count];
			for (int index = 0; index < this.dvUVGZAccount.Count; index ++)
			{
				uvgzArr[index] = new UVGZLAACSalaryType();
				uvgzArr[index].AccountingTime = new TimePeriodType();
				uvgzArr[index].AccountingTime.from = (DateTime) this.dvUVGZAccount[index]["FromDate"];
				uvgzArr[index].AccountingTime.until = (DateTime) this.dvUVGZAccount[index]["ToDate"];
				if (uvgzArr[index].AccountingTime.from.Year != uvgzArr[index].AccountingTime.until.Year)
				{
					uvgzArr[index].AccountingTime.from = new DateTime(uvgzArr[index].AccountingTime.until.Year, 1, 1);
				}
				uvgzArr[index].institutionIDRef = this.oSalaryDeclaration.Company.Insurances.UVGZLAAC[0].institutionID;
				uvgzArr[index].UVGZLAACCode = this.dvUVGZAccount[index]["UVGZCode1"].ToString().Trim();
				// Convert.ToDecimal throws on DBNull. In that case the base salary comes from the
				// row whose UVGZCode1 equals this row's rif value, or is zero when no row matches.
				try
				{
					uvgzArr[index].UVGZLAACBaseSalary = (XmlDecimal) Convert.ToDecimal(this.dvUVGZAccount[index]["UVGZBase"]);
				}
				catch
				{
					int pos = this.dvUVGZAccount.Find(this.dvUVGZAccount[index]["rif"].ToString().Trim());
					if (pos < 0)
					{
						uvgzArr[index].UVGZLAACBaseSalary = (XmlDecimal) decimal.Zero;
					}
					else
					{
						uvgzArr[index].UVGZLAACBaseSalary = (XmlDecimal) Convert.ToDecimal(this.dvUVGZAccount[pos]["UVGZBase"]);
					}
				}
				try
				{
					uvgzArr[index].UVGZLAACContributorySalary = (XmlDecimal) Convert.ToDecimal(this.dvUVGZAccount[index]["TotCode1"]);
				}
				catch
				{
					uvgzArr[index].UVGZLAACContributorySalary = (XmlDecimal) decimal.Zero;
				}

				this.oSalaryDeclaration.Company.SalaryCounters.NumberOfUVGZLAACSalaryTags ++;
			}

			if (uvgzArr.Length == 0)
			{
				return null;
			}

			return uvgzArr;
		}

		#endregion

		#region STATISTIC
		/// <summary>
		/// Company working time uses hours and lessons together when both are positive, else
		/// lessons only, else hours. A single value below one is raised to one, so 0.5 lessons
		/// gives "1".
		/// </summary>
		private StatisticType FillStatistic()
		{
			StatisticType sct = new StatisticType();
			sct.CompanyWorkingTime = new CompanyWorkingTimeType();
			if (Globals.Mandate.HoursPerWeek > decimal.Zero && Globals.Mandate.LessonsPerWeek > decimal.Zero)
			{
				WeeklyHoursAndLessonsType wt = new WeeklyHoursAndLessonsType();
				wt.WeeklyHours = Globals.Mandate.HoursPerWeek;
				wt.WeeklyLessons = ((int) Globals.Mandate.LessonsPerWeek).ToString();
				sct.CompanyWorkingTime.Item = wt;
			}
			else if (Globals.Mandate.LessonsPerWeek > decimal.Zero)
			{
				if ((int) Globals.Mandate.LessonsPerWeek >= 1)
				{
					sct.CompanyWorkingTime.Item = ((int) Globals.Mandate.LessonsPerWeek).ToString();
				}
				else
				{
					sct.CompanyWorkingTime.Item = "1";
				}
			}
			else
			{
				if (Globals.Mandate.HoursPerWeek >= decimal.One)
				{
					sct.CompanyWorkingTime.Item = (XmlDecimal) Globals.Mandate.HoursPerWeek;
				}
				else
				{
					sct.CompanyWorkingTime.Item = (XmlDecimal) decimal.One;
				}
			}

			try
			{
				// The contract type must match a PayAgreementType name exactly; on failure the
				// field keeps its default value.
				sct.PayAgreement = (PayAgreementType) Enum.Parse(typeof(PayAgreementType), Globals.Mandate.ContractType);
			}
			catch
			{
				//Non inviare il contratto, meglio a volte solo le retribuzioni.
			}

			return sct;
		}
		#endregion

		#region GENERAL

		/// <summary>
		/// The accounting period is the year of DateFrom. Contact data and creation date are the
		/// values set before Fill.
		/// </summary>
		private void FillGeneralSalaryDeclarationDescription()
		{
			this.oSalaryDeclaration.GeneralSalaryDeclarationDescription = new GeneralSalaryDeclarationDescriptionType();
			this.oSalaryDeclaration.GeneralSalaryDeclarationDescription.AccountingPeriod = this.DateFrom.Year.ToString();
			this.oSalaryDeclaration.GeneralSalaryDeclarationDescription.Comments = string.Empty;
			this.oSalaryDeclaration.GeneralSalaryDeclarationDescription.ContactPerson = new ContactPersonType();
			this.oSalaryDeclaration.GeneralSalaryDeclarationDescription.ContactPerson.EmailAddress = this.strContactEmail;
			this.oSalaryDeclaration.GeneralSalaryDeclarationDescription.ContactPerson.Name = this.strContactPerson;
			this.oSalaryDeclaration.GeneralSalaryDeclarationDescription.ContactPerson.PhoneNumber = this.strContactPhoneNumber;
			this.oSalaryDeclaration.GeneralSalaryDeclarationDescription.CreationDate = this.dateCreation;
		}



		#endregion
	}
}
