using System;
using System.Collections;
using System.IO;
using java.io;

namespace Brirelio.Elm.Viewgen.Shared
{
	/// <summary>
	/// A report rendered from a declaration by an XSL-FO stylesheet embedded in the report's
	/// assembly, below BasePath().
	/// </summary>
	public abstract class AbstractReport
	{
		/// <summary>Stylesheet parameter naming the program that made the report.</summary>
		protected const string GENERATORVALUE = "Viewgen.NET";
		/// <summary>Name of the stylesheet parameter that holds the report's version.</summary>
		protected const string VERSION = "version";

		/// <summary>Files to delete when the program ends (Utils.tryToDeleteTempFiles).</summary>
		protected internal static readonly ArrayList tempFiles = new ArrayList();

		protected readonly XmlResourceResolver RESOLVER;

		protected AbstractReport()
		{
			RESOLVER = new XmlResourceResolver(GetType());
		}

		protected XmlResourceResolver Resolver
		{
			get { return RESOLVER; }
		}

		public abstract string GetStylesheet();

		protected abstract string GetMessagesFileName();

		/// <summary>The resource path of the report's files: the name of its assembly.</summary>
		protected virtual string BasePath()
		{
			return GetType().Assembly.GetName().Name;
		}

		public abstract Version GetSupportedVersion();

		public abstract void GenerateAsPdf(ViewgenDocument vd, ReportInfo reportInfo, ByteArrayOutputStream outputStream);

		/// <summary>Writes the PDF to reportInfo.OutputFilename.</summary>
		public void GenerateAsFile(ViewgenDocument vd, ReportInfo reportInfo)
		{
			ByteArrayOutputStream outputStream = new ByteArrayOutputStream();
			GenerateAsPdf(vd, reportInfo, outputStream);
			System.IO.File.WriteAllBytes(reportInfo.OutputFilename, outputStream.toByteArray());
		}

		/// <summary>The documents the stylesheet loads by file name, mapped to their resource names.</summary>
		protected virtual SortedList GetIncludedDocsList()
		{
			return new SortedList();
		}

		/// <summary>The document's file name without its folder, as shown on the report.</summary>
		protected string getVdFilename(string filename)
		{
			return Path.GetFileName(filename);
		}
	}

	public abstract class AbstractReportFacade : AbstractPlugin
	{
		public abstract string GetDescription();

		protected abstract AbstractReport GetReport();

		protected abstract ReportInfo GenerateReportInfo(ViewgenDocument vd, Options options);

		/// <summary>
		/// The -o option as given when it names a .pdf file; else the folder it names (default the
		/// current one) with the document's file name and the extension .pdf.
		/// </summary>
		public string GetOutputFilename(Options options, ViewgenDocument vd)
		{
			string output = options.OutputFilename;
			if (!String.IsNullOrEmpty(output) && output.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase)) {
				return output;
			}
			string name = Path.GetFileNameWithoutExtension(vd.GetFilename()) + ".pdf";
			return String.IsNullOrEmpty(output) ? "./" + name : Path.Combine(output, name);
		}
	}

	public class ReportInfo
	{
		public Alignment Alignment = Alignment.Right;
		public CantonLanguageMapping Clm = CantonLanguageMapping.DE;
		/// <summary>1-based index of the first person.</summary>
		public int StartIndex = 1;
		/// <summary>1-based index of the last person; -1 for the last one.</summary>
		public int EndIndex = -1;
		public bool SummaryPage;
		public string OutputFilename;
		public string TempDirectory = Path.Combine(Path.GetTempPath(), "Viewgen");
		public bool Verbose;
		public bool Viewer;
		public bool HasSpecimen;
		/// <summary>Italian labels (else English) beside German and French.</summary>
		public bool LabelTxt_it = true;
		/// <summary>Resource name below the report's BasePath(); "" picks the default.</summary>
		public string BackgroundImage = "";
	}

	public enum Alignment
	{
		Left,
		Right
	}

	/// <summary>Which language the standard remarks take for a canton.</summary>
	public enum CantonLanguageMapping
	{
		DE,
		FR,
		ALL_DE,
		ALL_FR,
		ALL_IT
	}

	public static class Constants
	{
		/// <summary>The suffix of the CantonLangMap resource, e.g. "all-de".</summary>
		public static string CantonLanguageMappingAsString(CantonLanguageMapping clm)
		{
			return clm.ToString().ToLower().Replace('_', '-');
		}
	}
}
