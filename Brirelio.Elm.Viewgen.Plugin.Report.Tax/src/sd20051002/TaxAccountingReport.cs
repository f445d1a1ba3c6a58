/*
 * Builds the tax accounting PDF for the sd20051002 salary declaration format. GenerateAsPdf first
 * validates the document and the 1-based person range and checks the signature. It then fills a
 * SortedList of stylesheet parameters and copies embedded images and the XSL into the temp
 * directory, recording each copy in tempFiles. Finally it writes barcode images and hands
 * everything to Utils.XmlToPdf. GenerateAsFile wraps the base file generation, can open a viewer,
 * and reports any exception as a false return. Every resource name is built on BasePath, and
 * GetGenerator is virtual so subclasses can swap the barcode generator.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Drawing.Imaging;
using java.io;
using System.IO;
using System.Xml;
using Brirelio.Elm.Viewgen.Shared;

namespace Brirelio.Elm.Viewgen.Plugin.Report.Tax.sd20051002
{
	/// <summary>
	/// The tax accounting report.
	/// </summary>
	public class TaxAccountingReport: AbstractReport
	{
		/// <summary>
		/// These are keys of the stylesheet parameters. SortedList.Add throws on a duplicate key,
		/// so each key may be added only once per GenerateAsPdf call.
		/// </summary>
		private const string Alignment = "alignment";
		private const string Arrow = "Arrow";
		private const string Bcdformat = "BarcodeFormat";
		private const string Bcdprefix = "BarcodePrefix";
		private const string Cantonlangfile = "cantonLangFile";
		private const string Companysig = "companySig";
		private const string Generator = "Generator";
		private const string Issuersig = "issuerSig";
		private const string Lastpage = "lastPage";
		private const string PersonindexFrom = "fromPerson";
		private const string PersonindexTo = "toPerson";
		private const string Sigbroken = "SigBroken";
		private const string Sigmissing = "SignatureMissing";
		private const string Signotchecked = "SigNotChecked";
		private const string Sigok = "SigOK";
		private const string Sigvalue = "sigValue";
		private const string Standardremarks = "standardRemarksFile";
		private const string Taxlabeltexte = "labelTexteFile"; 
		private const string LabeltxtIt = "labelTxt_it";
		/// <summary>
		/// This value is the file prefix given to the barcode generator and also the BarcodePrefix
		/// parameter value. It must also match the bcdImage* pattern in the finally block, or
		/// barcode files would not be collected.
		/// </summary>
		private const string Tempbcdprefix = "bcdImage";
		private const string Tempdir = "tempDir";
		private const string Verbose = "verbose";

		/// <summary>
		/// Gets the Stylesheet path.
		/// </summary>
		/// <returns>Stylesheeth path.</returns>
		public override string GetStylesheet() {
			// Returns an embedded resource name, not a file path; GenerateAsPdf copies that
			// resource into the temp directory before the transformation.
			return BasePath() + ".TaxAccountingForm.xsl";
		}

		protected override string GetMessagesFileName() {
			return "blabla";
		}
		
		/// <summary>
		/// Gets the resource path
		/// </summary>
		protected override string BasePath() {
			// Every resource name in this class is appended to this prefix, for example BasePath()
			// + ".images.SigOK.jpg".
			return base.BasePath() + ".reports.tax";
		}

		/// <summary>
		/// Returns version component.
		/// </summary>
		/// <returns>SD Version 1</returns>
		public override Brirelio.Elm.Viewgen.Shared.Version GetSupportedVersion() {
			return Brirelio.Elm.Viewgen.Shared.Version.sd20051002;
		}

		/// <summary>
		/// GenerateAsPdf calls this once per run; the sd20090803 subclass overrides it.
		/// </summary>
		protected virtual BarcodeGenerator GetGenerator() {
			return new BarcodeGenerator();
		}

		/// <summary>
		/// Generates the the report as pdf.
		/// </summary>
		/// <param name="vd">Viewgen document.</param>
		/// <param name="reportInfo">Report informations.</param>
		/// <param name="outputStream">The output stream for the pdf report.</param>
		public override void GenerateAsPdf(ViewgenDocument vd, ReportInfo reportInfo, ByteArrayOutputStream outputStream)
		{
			XmlValidator.ValidateDocument(vd);

			//this check must be finished after validating the SalaryDeclVD
			int numberOfPersons = vd.GetNumberOfPersons();
			// -1 means "up to the last person". With 5 persons, EndIndex becomes 5. This value is
			// written back into reportInfo.
			if (reportInfo.EndIndex == -1) {
				reportInfo.EndIndex = numberOfPersons;
			}
			
			// Both indices are 1-based. With 3 persons, start 2 and end 4 fails here, while start
			// 3 and end 2 passes here and fails at the order check below.
			if (reportInfo.EndIndex > numberOfPersons
			    || reportInfo.StartIndex > numberOfPersons) {
				throw new ArgumentException("startIndex and endIndex must be in the range of 1-" + numberOfPersons);
			}
			
			// Zero is rejected separately because it is below the 1-based range.
			if (reportInfo.StartIndex == 0) {
				throw new ArgumentException("startIndex must not be null");
			}
			
			if (reportInfo.EndIndex == 0) {
				throw new ArgumentException("endIndex must not be null");
			}
			
			if (reportInfo.StartIndex > reportInfo.EndIndex) {
				throw new ArgumentException("endIndex must be greater than startIndex");
			}
			
			// If the document does not contain a TaxSalary element, we would get some really
			// strange error messages from the transformation in a template preprocessor
			bool containsTaxSalaryElements = false;		
			XmlNodeList allPersons = vd.GetPersons();
			int index;
			// Only the selected range is scanned, with index - 1 turning the 1-based index into a
			// list position. The loop stops at the first person with at least one TaxSalary or
			// TaxAnnuity element in the salary declaration namespace of the document's version.
			for (index = reportInfo.StartIndex; index <= reportInfo.EndIndex; index++) {
				if (((XmlElement) allPersons[index - 1])
				    .GetElementsByTagName("TaxSalary",VersionUtils.GetSalaryDeclarationNS(vd.GetVersion)).Count
				    + ((XmlElement) allPersons[index - 1])
				    .GetElementsByTagName("TaxAnnuity",VersionUtils.GetSalaryDeclarationNS(vd.GetVersion)).Count > 0) {
					containsTaxSalaryElements = true;
					break;
				}
			}
			// This plain Exception, like the range errors above, is caught by GenerateAsFile and
			// turned into a false result.
			if (!containsTaxSalaryElements) {
				throw new Exception("No salary or annuity information available!");
			}
			
			// CreateDirectory does nothing if the directory already exists.
			if (!String.IsNullOrEmpty(reportInfo.TempDirectory)) {
				Directory.CreateDirectory(reportInfo.TempDirectory);
			}
			
			// GetDirectoryName returns an empty string for a bare file name like "report.pdf", so
			// no directory is created then.
			string parentDir = Path.GetDirectoryName(reportInfo.OutputFilename);
			if (!String.IsNullOrEmpty(parentDir)) {
				Directory.CreateDirectory(parentDir);
			}
			
			//Xparam
			SortedList xparam = new SortedList();


			// Check signature
			SignatureCheckerResult signatureResult = SignatureChecker.CheckSignature(vd);
			
			// Four statuses map to three sigValue strings, with Error and Exception both becoming
			// "broken". Any other status adds no sigValue parameter at all.
			switch(signatureResult.SignatureStatus)
			{
				case SignatureCheckerResult.Status.OK:
					xparam.Add(Sigvalue, "correct");
					break;
				case SignatureCheckerResult.Status.Error:
				case SignatureCheckerResult.Status.Exception:
					xparam.Add(Sigvalue, "broken");
					break;
				case SignatureCheckerResult.Status.NoSignature:
					xparam.Add(Sigvalue,"noSig");
					break;
				default: break;
			}
			
			// Graphics and texts given via parameters
			xparam.Add("filename", getVdFilename(vd.GetFilename()));
			xparam.Add(Tempdir, Path.GetFullPath(reportInfo.TempDirectory));
			xparam.Add(Companysig,signatureResult.Subject);
			xparam.Add(Issuersig, signatureResult.Issuer);
			xparam.Add(PersonindexFrom, reportInfo.StartIndex.ToString());
			xparam.Add(PersonindexTo, reportInfo.EndIndex.ToString());
			// Enums and booleans are passed lowercased, for example Alignment.Right becomes
			// "right" and true becomes "true".
			xparam.Add(Alignment, reportInfo.Alignment.ToString().ToLower());
			xparam.Add(Verbose, reportInfo.Verbose.ToString().ToLower());
			xparam.Add(Lastpage, reportInfo.SummaryPage.ToString().ToLower());
			// The canton language map is chosen by Clm. The string from
			// CantonLanguageMappingAsString has to form one of the five CantonLangMap names
			// registered in GetIncludedDocsList.
			xparam.Add(Cantonlangfile, 
				   BasePath() 
				   + ".CantonLangMap-"
				   + Constants.CantonLanguageMappingAsString(reportInfo.Clm)
				   + ".xml"
				  );
			xparam.Add(Standardremarks, BasePath() + ".StandardRemarks.xml");
			xparam.Add(Taxlabeltexte, BasePath() + ".TaxLabelTexte.xml");
			xparam.Add(LabeltxtIt, reportInfo.LabelTxt_it.ToString().ToLower());
			// "jpeg" matches the ImageFormat.Jpeg passed to the barcode generator below.
			xparam.Add(Bcdformat, "jpeg");
			xparam.Add(Bcdprefix, Tempbcdprefix);
			
			// Each temporary file is added to the inherited tempFiles list right after it is
			// written, so files written before a failure are still recorded.
			try
			{
				//write the empty image to a temporary file
				string tempImageEmptyFileName =
					Utils.WriteStreamToTemporaryFile(Resolver.GetManifestResourceStream(BasePath() + ".images.empty.jpg"),
					                                 reportInfo.TempDirectory);
				tempFiles.Add(tempImageEmptyFileName);
				
				//Set background image
				if (reportInfo.BackgroundImage.Equals("")){ 
					if (reportInfo.HasSpecimen) {
						reportInfo.BackgroundImage = ".images.specimen.jpg";
					} else {
						reportInfo.BackgroundImage = ".images.empty.jpg";
					}
				}
				
				string tempImageBackgroundFileName =
					Utils.WriteStreamToTemporaryFile(Resolver.GetManifestResourceStream(BasePath() + 
					                                                                    reportInfo.BackgroundImage),
					                                 reportInfo.TempDirectory);
				tempFiles.Add(tempImageBackgroundFileName);

				// Barcode arrow
				string tempImgDownFilename =
					Utils.WriteStreamToTemporaryFile(Resolver.GetManifestResourceStream(BasePath()
					                                                                    +".images.pfeil_8.jpg"),
					                                 reportInfo.TempDirectory);
				tempFiles.Add(tempImgDownFilename);

				// SigError picture
				string tempImgSigerrorFilename =
					Utils.WriteStreamToTemporaryFile(Resolver.GetManifestResourceStream(BasePath()
					                                                                    + ".images.SigError.jpg"),
					                                 reportInfo.TempDirectory);
				tempFiles.Add(tempImgSigerrorFilename);

				// SigNotChecked picture
				string tempImgSignocheckFilename =
					Utils.WriteStreamToTemporaryFile(Resolver.GetManifestResourceStream(BasePath()
					                                                                    + ".images.SigNoCheck.jpg"),
					                                 reportInfo.TempDirectory);
				tempFiles.Add(tempImgSignocheckFilename);

				// SigOK picture
				string tempImgSigokFilename =
					Utils.WriteStreamToTemporaryFile(Resolver.GetManifestResourceStream(BasePath()
					                                                                    + ".images.SigOK.jpg"),
					                                 reportInfo.TempDirectory);
				tempFiles.Add(tempImgSigokFilename);

				// NoSig picture
				string tempImgNosigFilename =
					Utils.WriteStreamToTemporaryFile(Resolver.GetManifestResourceStream(BasePath()
					                                                                    + ".images.NoSig.jpg"),
					                                 reportInfo.TempDirectory);
				tempFiles.Add(tempImgNosigFilename);
				
				// Pass xml attributes via xparam stylesheet parameters
				xparam.Add("backgroundImage", tempImageBackgroundFileName);
				xparam.Add(Arrow, tempImgDownFilename);
				xparam.Add(Sigok, tempImgSigokFilename);
				xparam.Add(Sigbroken, tempImgSigerrorFilename);
				xparam.Add(Signotchecked, tempImgSignocheckFilename);
				xparam.Add(Sigmissing, tempImgNosigFilename);
				xparam.Add(Generator, GENERATORVALUE);
				xparam.Add(VERSION,Utils.GetVersionFromAssembly(Assembly.GetExecutingAssembly()));

				//generating the bccodes
				BarcodeGenerator generator = GetGenerator();
				// Barcode images are written as JPEG files with the bcdImage prefix into the temp
				// directory, and only for the persons from StartIndex to EndIndex.
				generator.GenerateBarcodeFiles(vd,
				                               reportInfo.StartIndex, 
				                               reportInfo.EndIndex , 
				                               reportInfo.TempDirectory, 
				                               Tempbcdprefix, 
				                               System.Drawing.Imaging.ImageFormat.Jpeg, 
				                               false);
				
				//Create XmlToPdfInfo
				XmlToPdfInfo xmlToPdfInfo = new XmlToPdfInfo();
				xmlToPdfInfo.Resolver = RESOLVER;
				// The whole document is serialized. The stylesheet learns the person range only
				// from the fromPerson and toPerson parameters.
				xmlToPdfInfo.Xml = ((XmlNode) vd).OuterXml;

				// The XSL is also copied to a temp file, and its path is recorded like the images.
				xmlToPdfInfo.XslPath =
					Utils.WriteStreamToTemporaryFile(RESOLVER.GetManifestResourceStream(GetStylesheet()),
					                                 reportInfo.TempDirectory);
				
				tempFiles.Add(xmlToPdfInfo.XslPath);
				
				xmlToPdfInfo.Arguments = xparam;
				
				// This maps document names the transformation can load to resource paths.
				xmlToPdfInfo.IncludedDocsList = GetIncludedDocsList();

				//Start generation
				Utils.XmlToPdf(xmlToPdfInfo, outputStream);
				
			}
			finally
			{
				// delete all barcodefiles
				string[] filesToDelete = Directory.GetFiles(reportInfo.TempDirectory, "bcdImage*");
				
				// This block also runs when generation fails. It adds every bcdImage* file in the
				// temp directory to tempFiles instead of deleting it here, including any such
				// files left there by other runs.
				foreach(string f in filesToDelete) {
					tempFiles.Add(f);
				}
			}
		}

		protected override SortedList GetIncludedDocsList()
		{
			// A name that is already in the base list would make Add throw.
			SortedList includedDocs = base.GetIncludedDocsList();
			//general
			includedDocs.Add("TaxLabelTexte.xml", BasePath() + ".TaxLabelTexte.xml");
			includedDocs.Add("StandardRemarks.xml", BasePath() + ".StandardRemarks.xml");
			//Language handling
			includedDocs.Add("CantonLangMap-all-de.xml", BasePath() + ".CantonLangMap-all-de.xml");
			includedDocs.Add("CantonLangMap-all-fr.xml", BasePath() + ".CantonLangMap-all-fr.xml");
			includedDocs.Add("CantonLangMap-all-it.xml", BasePath() + ".CantonLangMap-all-it.xml");
			includedDocs.Add("CantonLangMap-de.xml", BasePath() + ".CantonLangMap-de.xml");
			includedDocs.Add("CantonLangMap-fr.xml", BasePath() + ".CantonLangMap-fr.xml");
			//Bcd
			includedDocs.Add("TaxAccountingBcdTrans.xsl", BasePath() + ".TaxAccountingBcdTrans.xsl");
			return includedDocs;
		}
		/// <summary>
		/// Generates the report as pdf and writes it to a FileStream.
		/// </summary>
		/// <param name="vd">The ViewGen document.</param>
		/// <param name="reportInfo">Report informations</param>
		public bool GenerateAsFile(ViewgenDocument vd, ReportInfo reportInfo)
		{
			try {
				base.GenerateAsFile(vd, reportInfo);

				// A name in the current directory loses its "./" prefix, so "./report.pdf" becomes
				// "report.pdf".
				if (reportInfo.OutputFilename.StartsWith("./") &&
				    Path.GetDirectoryName(reportInfo.OutputFilename).Equals("."))
				{
					reportInfo.OutputFilename = 
						reportInfo.OutputFilename.Substring(2);
				}

				// Process.Start opens the output file with the program the system associates with
				// it.
				if (reportInfo.Viewer) {
					try
					{
						System.Diagnostics.Process.Start(reportInfo.OutputFilename);
					}
					catch (Exception e) {
						// The fallback only applies to names still starting with "./", which
						// happens when their directory part is not ".". Those are retried relative
						// to the directory of the assembly's CodeBase, and any other failure is
						// rethrown to the outer catch.
						if(reportInfo.OutputFilename.StartsWith("./"))
						{
							string path =
								Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
							System.Diagnostics.Process.Start(path + "/"
							                                 + reportInfo.OutputFilename.Substring(2));
						} else {
							throw e;
						}
					}
				}
				return true;
			} catch(Exception e) {
				System.Console.WriteLine("ERROR: " + e.Message);
				return false;
			}
			
		}
	}
}
