using System;
using System.IO;
using java.io;
using System.Drawing.Imaging;
using System.Xml;
using CommandLine;
using CommandLine.Text;
using Brirelio.Elm.Viewgen.Shared;
using System.Text.RegularExpressions;

namespace Brirelio.Elm.Viewgen.Plugin.Report.Tax.sd20051002
{
	/// <summary>
	///A report facade to generate a Tax accounting report.
	/// </summary>
	public class TaxAccountingReportFacade : AbstractReportFacade
	{
		/// <summary>
		/// Gets the description.
		/// </summary>
		/// <returns>The description.</returns>
		public override string GetDescription()
		{
			return "Tax Accounting Report";
		}

		/// <summary>
		/// Returns a TaxAccountingReport object.
		/// </summary>
		/// <returns>TaxAccountingReport object.</returns>
		protected override AbstractReport GetReport()
		{
			return new TaxAccountingReport();
		}
		
		/// <summary>
		/// Creates informations which are needed to create the pdf report.
		/// </summary>
		/// <param name="vd">The viewgen document.</param>
		/// <param name="options">Options needed to generate the report.</param>
		/// <returns>Report informations.</returns>
		protected override ReportInfo GenerateReportInfo(ViewgenDocument vd, Options options) {
			ReportInfo reportInfo = new ReportInfo();
			// The cast assumes the caller passes TaxAccountingOptions; any other Options subtype
			// throws InvalidCastException here.
			TaxAccountingOptions taxOptions = (TaxAccountingOptions) options;
			
			reportInfo.Alignment = taxOptions.Align;
			reportInfo.Clm = taxOptions.Clm;
			reportInfo.StartIndex = taxOptions.StartIndex;
			reportInfo.EndIndex = taxOptions.EndIndex;
			reportInfo.SummaryPage =  taxOptions.LastPage;
			
			reportInfo.OutputFilename = Utils.slashToBackslash(GetOutputFilename(options, vd));

			// A null TempDirectory keeps whatever default ReportInfo already holds; the option
			// itself defaults to a folder under local application data.
			if (taxOptions.TempDirectory != null) {
				reportInfo.TempDirectory = Utils.slashToBackslash(taxOptions.TempDirectory);
			}

			// The temp folder must exist before the report writes images, the stylesheet and
			// barcodes into it.
			if (!Directory.Exists(reportInfo.TempDirectory)) {
				Directory.CreateDirectory(reportInfo.TempDirectory);
			}
			
			reportInfo.Verbose = taxOptions.Verbose;
			reportInfo.Viewer = options.Viewer;

			if ((options as TaxAccountingOptions).Specimen) {
				reportInfo.HasSpecimen = true;
			}

			// Italian labels stay on unless English is requested; the flag only ever switches them
			// off.
			if (taxOptions.doEnglishReport) {
				reportInfo.LabelTxt_it = false;
			}
			
			return reportInfo;
		}

		/// <summary>
		/// Invokes the tax accounting report generation.
		/// </summary>
		/// <param name="vd">The viewgen document.</param>
		/// <param name="args">Command line arguments.</param>
		/// <param name="writer">Error writer.</param>
		/// <param name="imageFormat">The image format to generate bar codes.</param>
		public override void Invoke(ViewgenDocument vd, string[] args, TextWriter writer, ImageFormat imageFormat)
		{
			ICommandLineParser parser = new CommandLineParser();
			TaxAccountingOptions Options = new TaxAccountingOptions();
			if (parser.ParseArguments(args, Options)) {
				ReportInfo reportInfo = GenerateReportInfo(vd, Options);
				
				// For a bare file name GetDirectoryName returns an empty string, so no directory
				// is created and the file goes to the working directory.
				string usedDirectory = Path.GetDirectoryName(reportInfo.OutputFilename); 
				if (!System.IO.File.Exists(usedDirectory) && !usedDirectory.Equals(String.Empty)) {
					Directory.CreateDirectory(usedDirectory);
				}
				
				TaxAccountingReport report = (TaxAccountingReport) GetReport();

				// generate a seperate pdf file for each person
				if (Options.multipleOutputFiles)
				{
					// we generate one pdf file for each person
					if (reportInfo.EndIndex == -1)
					{
						// EndIndex -1 means "up to the last person"; it is resolved here because
						// the loop below needs a concrete bound.
						reportInfo.EndIndex = vd.GetNumberOfPersons();
					}
					XmlNodeList allPersons = vd.GetPersons();					
					
					string writeDir = Path.GetDirectoryName(reportInfo.OutputFilename);
					if (!writeDir.Equals("")) writeDir = writeDir + "/";
					string outFileName = writeDir
						                   + Path.GetFileNameWithoutExtension(reportInfo.OutputFilename);
					string extension = Path.GetExtension(reportInfo.OutputFilename);
					
					int start = reportInfo.StartIndex;
					int end = reportInfo.EndIndex;
					// Indices are 1-based and inclusive, so persons 3..5 yield three files, each
					// with StartIndex and EndIndex set to that one person.
					for (int index = start; index <= end; index++) {
						
						string EmplName;
						try
						{
							// The employee number becomes part of the file name; if the element is
							// missing, Item(0) is null and the catch falls back to the index.
							EmplName = ((XmlElement) allPersons[index - 1])
								.GetElementsByTagName("EmployeeNumber",VersionUtils.GetSalaryDeclarationNS(vd.GetVersion))
								.Item(0).InnerText;
						
							EmplName = Regex.Replace(EmplName, "[\n\r\f\t]", "");
							// Punctuation and invalid file name characters are stripped so the
							// name cannot escape the output folder or break the path, e.g.
							// "12/A?7" becomes "12A7".
							EmplName = Regex.Replace(EmplName, "[?+!*@&%'#,]", "");
							foreach (char invalidChar in Path.GetInvalidFileNameChars()) {
								EmplName = EmplName.Replace(invalidChar.ToString(), "");
							}
							EmplName = EmplName.Replace(Path.DirectorySeparatorChar.ToString(), "")
								.Replace(Path.AltDirectorySeparatorChar.ToString(), "");
						}
						catch (Exception) {
							EmplName = index.ToString();
						}

						reportInfo.StartIndex = index;
						reportInfo.EndIndex = index;				
						// Example: out/report.pdf, person 2, number 4711 gives
						// out/report_I2_pers_4711.pdf.
						reportInfo.OutputFilename =
				          		outFileName + "_I" + index + "_pers_" + EmplName + extension;

						// A failure for one person is reported and the loop moves on to the next.
						if (!report.GenerateAsFile(vd, reportInfo)) {
							System.Console.WriteLine("No output generated for person " + index
							                  + " (no persons or tax salaries available).");
						}
					}
				} else {
					if (!report.GenerateAsFile(vd, reportInfo)) {
						System.Console.WriteLine("No output generated (no persons or tax salaries available).");
					}
				}
			} else {
				writer.WriteLine("Invalid parameters for specified plugin:");
				writer.WriteLine();
				writer.WriteLine(GetUsageString());
			}
		}


		/// <summary>
		/// Invokes the tax accounting report generation.
		/// </summary>
		/// <param name="vd">The viewgen document.</param>
		/// <param name="args">Command line arguments.</param>
		/// <param name="outputStream">Output stream for pdf file.</param>
		public override void Invoke(ViewgenDocument vd, string[] args, Stream outputStream)
		{
			ICommandLineParser parser = new CommandLineParser();
			TaxAccountingOptions Options = new TaxAccountingOptions();
			if (parser.ParseArguments(args, Options)) {				
				ReportInfo reportInfo = GenerateReportInfo(vd, Options);
				string usedDirectory = Path.GetDirectoryName(reportInfo.OutputFilename);

				if (!System.IO.File.Exists(usedDirectory) && !usedDirectory.Equals("")) {
					Directory.CreateDirectory(usedDirectory);
				}
				
				TaxAccountingReport report = (TaxAccountingReport) GetReport();

				//multiple outputfile not suported for stream -> throw exception
				if (Options.multipleOutputFiles)
				{
					// A stream holds a single PDF, so splitting per person cannot be expressed
					// here.
					throw new Exception("Option multipleOutputFiles is not possible with "+
					                    "outputStream");
				}

				// may be this is not the best way to generate the pdf stream,
				// but it is the best way to reuse exisiting code
				// we craete a ByteArrayOutputStream and convert it to byte[]
				// after that we can coppy the byte array to th Stream
				ByteArrayOutputStream intialStream = new ByteArrayOutputStream();
				// GenerateAsPdf writes to a Java stream; the bytes are buffered in memory and then
				// copied to the .NET stream.
				report.GenerateAsPdf(vd, reportInfo,intialStream);
				byte[] pdfBytes = intialStream.toByteArray();
				outputStream.Write(pdfBytes, 
				                   0, pdfBytes.Length);
			}
		}		
		
		/// <summary>
		/// Gets the name of the plugin.
		/// </summary>
		/// <returns>Name of the plugin.</returns>
		public override string GetName()
		{
			return "TaxAccountingReport";
		}

		/// <summary>
		/// Gets the usage of the plugin.
		/// </summary>
		/// <returns>Usage of the plugin.</returns>
		public override string GetUsageString()
		{
			// The help text names the supported version and its namespace, so subclasses show
			// their own.
			HelpText helpText = new HelpText("Plug-In Tax Accounting report ("+GetName()+"), version "+ GetVersion()+
				", namespace "+VersionUtils.GetSalaryDeclarationNS(GetSupportedVersion()));
			helpText.AddOptions(new TaxAccountingOptions());
			return helpText;
		}

		/// <summary>
		/// Returns version component.
		/// </summary>
		/// <returns>SD Version 1</returns>
		public override Brirelio.Elm.Viewgen.Shared.Version GetSupportedVersion() {
			return Brirelio.Elm.Viewgen.Shared.Version.sd20051002;
		}
	}
}
