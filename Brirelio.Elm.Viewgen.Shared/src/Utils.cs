using System;
using System.Collections;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Xsl;
using java.io;

namespace Brirelio.Elm.Viewgen.Shared
{
	public static class Utils
	{
		/// <summary>
		/// Turns slashes into backslashes where the platform's separator is the backslash; paths
		/// stay as they are where it is the slash.
		/// </summary>
		public static string slashToBackslash(string path)
		{
			if (path == null || Path.DirectorySeparatorChar == '/') return path;
			return path.Replace('/', '\\');
		}

		public static string GetVersionFromAssembly(Assembly assembly)
		{
			return assembly.GetName().Version.ToString();
		}

		/// <summary>Copies the stream into a new file in the folder and returns its full path.</summary>
		public static string WriteStreamToTemporaryFile(Stream stream, string directory)
		{
			if (stream == null) throw new ArgumentNullException("stream", "Resource not found");
			string path = Path.GetFullPath(Path.Combine(directory, Path.GetRandomFileName()));
			using (stream)
			using (FileStream file = System.IO.File.Create(path)) {
				stream.CopyTo(file);
			}
			return path;
		}

		/// <summary>Deletes the files the reports registered as temporary.</summary>
		public static void tryToDeleteTempFiles()
		{
			foreach (string file in AbstractReport.tempFiles) {
				try {
					System.IO.File.Delete(file);
				} catch (Exception) {
				}
			}
			AbstractReport.tempFiles.Clear();
		}

		/// <summary>
		/// Transforms the XML with the stylesheet into XSL-FO, next to the stylesheet, and has the
		/// fop program (setting "FopCommand", else "fop" on the PATH) render it as PDF into the
		/// output stream.
		/// </summary>
		public static void XmlToPdf(XmlToPdfInfo info, ByteArrayOutputStream outputStream)
		{
			XmlResolver resolver = new IncludedDocsResolver(info.Resolver, info.IncludedDocsList);
			XslCompiledTransform xslt = new XslCompiledTransform();
			xslt.Load(info.XslPath, new XsltSettings(true, false), resolver);

			XsltArgumentList arguments = new XsltArgumentList();
			if (info.Arguments != null) {
				foreach (DictionaryEntry argument in info.Arguments) {
					arguments.AddParam((string) argument.Key, "", argument.Value ?? "");
				}
			}

			string foFile = info.XslPath + ".fo";
			string pdfFile = info.XslPath + ".pdf";
			try {
				using (XmlReader xml = XmlReader.Create(new StringReader(info.Xml)))
				using (XmlWriter fo = XmlWriter.Create(foFile)) {
					xslt.Transform(xml, arguments, fo, resolver);
				}

				ProcessStartInfo start = new ProcessStartInfo(ConfigurationManager.AppSettings["FopCommand"] ?? "fop",
					"-q -fo \"" + foFile + "\" -pdf \"" + pdfFile + "\"");
				start.UseShellExecute = false;
				start.RedirectStandardOutput = true;
				start.RedirectStandardError = true;
				using (Process fop = Process.Start(start)) {
					fop.OutputDataReceived += delegate { };
					fop.BeginOutputReadLine();
					string errors = fop.StandardError.ReadToEnd();
					fop.WaitForExit();
					if (fop.ExitCode != 0 || !System.IO.File.Exists(pdfFile)) {
						throw new Exception("fop failed (exit code " + fop.ExitCode + "): " + errors.Trim());
					}
				}
				byte[] pdf = System.IO.File.ReadAllBytes(pdfFile);
				outputStream.Write(pdf, 0, pdf.Length);
			} finally {
				System.IO.File.Delete(foFile);
				System.IO.File.Delete(pdfFile);
			}
		}

		/// <summary>Serves the documents a stylesheet loads by file name from the embedded resources.</summary>
		private class IncludedDocsResolver : XmlUrlResolver
		{
			private readonly XmlResourceResolver resources;
			private readonly SortedList includedDocs;

			public IncludedDocsResolver(XmlResourceResolver resources, SortedList includedDocs)
			{
				this.resources = resources;
				this.includedDocs = includedDocs;
			}

			public override object GetEntity(Uri absoluteUri, string role, Type ofObjectToReturn)
			{
				string name = Path.GetFileName(absoluteUri.LocalPath);
				if (includedDocs != null && includedDocs.ContainsKey(name)) {
					return resources.GetManifestResourceStream((string) includedDocs[name]);
				}
				return resources != null ? resources.GetEntity(absoluteUri, role, ofObjectToReturn) : base.GetEntity(absoluteUri, role, ofObjectToReturn);
			}
		}
	}

	public class XmlToPdfInfo
	{
		public XmlResourceResolver Resolver;
		public string Xml;
		public string XslPath;
		public SortedList Arguments;
		public SortedList IncludedDocsList;
	}

	public class Logger
	{
		private readonly string path;

		public Logger(string path)
		{
			this.path = path;
		}

		public void Write(string message)
		{
			System.IO.File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
		}
	}
}
