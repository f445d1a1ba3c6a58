using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using SysaVel.Reporting.DOM;

namespace SysaVel.Reporting.Export
{
	/// <summary>
	/// Writes a rendered document to a file or stream in a format of its own (PDF, Excel...), the
	/// pages of PagesRange only when it is set ("1-3,5").
	/// </summary>
	[ToolboxItem(true)]
	public abstract class ExportFilter : Component
	{
		private string pagesRange = string.Empty;

		/// <summary>The pages written: numbers and ranges ("1-5,7,9"); empty writes all.</summary>
		[DefaultValue("")]
		public string PagesRange
		{
			get { return pagesRange; }
			set { pagesRange = value ?? string.Empty; }
		}

		/// <summary>Writes the document to the file, after the options dialog when asked (and only when it is confirmed).</summary>
		public void Export(Document document, string fileName, bool showDialog)
		{
			if (document == null)
				throw new ArgumentNullException("document");
			if (showDialog && ShowDialog() != DialogResult.OK)
				return;
			ExportDocument(document, fileName);
		}

		/// <summary>Writes the document to the stream, after the options dialog when asked.</summary>
		public void Export(Document document, Stream stream, bool showDialog)
		{
			if (document == null)
				throw new ArgumentNullException("document");
			if (showDialog && ShowDialog() != DialogResult.OK)
				return;
			ExportDocument(document, stream);
		}

		protected abstract void ExportDocument(Document document, string fileName);

		protected abstract void ExportDocument(Document document, Stream stream);

		/// <summary>The factory that makes filters of this kind.</summary>
		public abstract ExportFilterFactory GetFactory();

		/// <summary>Shows the filter's options; the export goes on when it returns OK.</summary>
		public virtual DialogResult ShowDialog()
		{
			return DialogResult.OK;
		}

		/// <summary>The pages PagesRange selects, in document order.</summary>
		protected IEnumerable<Page> SelectPages(PageCollection pages)
		{
			bool[] selected = new bool[pages.Count];
			if (pagesRange.Trim().Length == 0)
				for (int i = 0; i < selected.Length; i++)
					selected[i] = true;
			else
				foreach (string part in pagesRange.Split(','))
				{
					string[] bounds = part.Split('-');
					int from = int.Parse(bounds[0].Trim(), CultureInfo.InvariantCulture);
					int to = bounds.Length > 1 ? int.Parse(bounds[1].Trim(), CultureInfo.InvariantCulture) : from;
					for (int i = Math.Max(1, from); i <= Math.Min(to, pages.Count); i++)
						selected[i - 1] = true;
				}
			for (int i = 0; i < selected.Length; i++)
				if (selected[i])
					yield return pages[i];
		}
	}

	/// <summary>Makes export filters of one kind; the preview lists the kinds registered in <see cref="ExportFilters"/>.</summary>
	public abstract class ExportFilterFactory
	{
		/// <summary>The name of the format shown to the user.</summary>
		public abstract string Name { get; }

		/// <summary>The file name extension, without the dot.</summary>
		public abstract string FileExtension { get; }

		public abstract ExportFilter CreateFilter();

		public override string ToString()
		{
			return Name;
		}
	}

	/// <summary>The kinds of export filters known, each added once by its filter.</summary>
	public static class ExportFilters
	{
		private static readonly ArrayList factories = new ArrayList();

		public static void Add(ExportFilterFactory factory)
		{
			lock (factories)
				foreach (ExportFilterFactory known in factories)
					if (known.GetType() == factory.GetType())
						return;
			lock (factories)
				factories.Add(factory);
		}

		public static ExportFilterFactory[] GetFactories()
		{
			lock (factories)
				return (ExportFilterFactory[])factories.ToArray(typeof(ExportFilterFactory));
		}
	}
}
