/*
 * Holds the command-line options of the tax accounting report. The CommandLine parser binds them
 * to the public fields through the Option attributes, and any field not given on the command line
 * keeps its initializer. The facade's GenerateReportInfo copies most fields into a ReportInfo.
 * EndIndex defaults to -1, which GenerateAsPdf replaces with the number of persons.
 */
using CommandLine;
using System;
using Brirelio.Elm.Viewgen.Shared;

namespace Brirelio.Elm.Viewgen.Plugin.Report.Tax
{
	/// <summary>
	/// The possible options for the tax accounting report.
	/// </summary>
	public class TaxAccountingOptions: Options
	{
		/// <summary>
		/// Clm has no initializer, so without -l it holds the enum's default value. GenerateAsPdf
		/// later turns it into the name of a CantonLangMap resource.
		/// </summary>
		[Option("l", "language", Required=false, HelpText="Priority for standard remarks lookups DE|FR|ALL_DE|ALL_FR|ALL_IT (Default=DE).")]
		public CantonLanguageMapping Clm;
					
		[Option("g", "lastPage", Required=false, HelpText="If specified a summary page is added to the resulting document")]
		public bool LastPage = false;
					
		/// <summary>
		/// This default is evaluated once for each instance. The facade converts its slashes with
		/// Utils.slashToBackslash and creates the directory if it does not exist.
		/// </summary>
		[Option("t", "tempDir", Required=false, HelpText="Directory for temporary files (Default=User's default temporary directory)")]
		public string TempDirectory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/Viewgen/temp";
					
		[Option("r", "verbose", Required=false, HelpText="If specified more detailed output is generated")]
		public bool Verbose = false;
					
		//must be in the range of 1 to person number from vd
		[Option("e", "endIndex", Required=false, HelpText="End index (1-based index) for persons to process (Default=Index of last person).")]
		public int EndIndex = -1;
					
		//must be in the range of 1 to person number from vd		
		[Option("s", "startIndex", Required=false, HelpText="Start index (1-based index) for persons to process (Default=1).")]
		public int StartIndex = 1;
					
		/// <summary>
		/// The facade reads this field directly. The file-based Invoke then writes one PDF per
		/// person index, while the stream-based Invoke throws if it is set.
		/// </summary>
		[Option("m", "multipleOutputFiles", Required=false, HelpText="Produces a separate PDF for each person")]
		public bool multipleOutputFiles = false;
			
		/// <summary>
		/// This option is only used to set ReportInfo.LabelTxt_it to false. That value reaches the
		/// stylesheet as the labelTxt_it parameter.
		/// </summary>
		[Option("n", "english", Required = false, 
			HelpText = "If set, the report languages are german, french and english. " +
			"(Standard: german, french, italian)" )]
		public bool doEnglishReport = false;
		
		[Option("i", "alignment", Required=false, HelpText="Alignment of address LEFT|RIGHT (Default=RIGHT).")]
		public Brirelio.Elm.Viewgen.Shared.Alignment Align = Brirelio.Elm.Viewgen.Shared.Alignment.Right;
		
		/// <summary>
		/// When set, the facade sets HasSpecimen. GenerateAsPdf then picks the specimen background,
		/// but only if no other background image was given.
		/// </summary>
		[Option("w", "specimen", Required=false, HelpText="Adds a watermark to the document")]
		public bool Specimen = false;
	}
}
