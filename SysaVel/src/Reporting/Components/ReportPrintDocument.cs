/*
 * Drives PrintDocument's page events over the pages of a report Document, taken from the property
 * or else from Source. OnBeginPrint renders the source when there is no document yet and resets
 * the page cursor. For each page, OnQueryPageSettings sets the orientation before OnPrintPage
 * paints the page and advances nextPage.
 */
using System.ComponentModel;
using System.Drawing.Printing;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Reporting.DOM;

namespace SysaVel.Reporting.Components
{
	/// <summary>Prints the pages of a rendered report: Document, or the document of Source (rendered first when it has none).</summary>
	[ToolboxItem(true)]
	public class ReportPrintDocument : PrintDocument
	{
		private IReportSource source;
		private Document document;
		/// <summary>
		/// Index of the page to print next, shared by the page-settings handler and the print-page
		/// handler.
		/// </summary>
		private int nextPage;

		[DefaultValue(null)]
		public IReportSource Source
		{
			get { return source; }
			set { source = value; }
		}

		/// <summary>The document printed: the one set, else the source's.</summary>
		[Browsable(false)]
		public Document Document
		{
			get { return document ?? (source == null ? null : source.Document); }
			set { document = value; }
		}

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			if (Document == null && source != null)
				source.RenderDocument();
			nextPage = 0;
			base.OnBeginPrint(e);
		}

		protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
		{
			base.OnQueryPageSettings(e);
			Document printed = Document;
			if (printed != null && nextPage < printed.Pages.Count)
				e.PageSettings.Landscape = printed.Pages[nextPage].Orientation == DOM.PageOrientation.Landscape;
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			Document printed = Document;
			if (printed == null || nextPage >= printed.Pages.Count)
			{
				e.HasMorePages = false;
				return;
			}
			// The index advances here, after the page settings were read for this page; with 3
			// pages, printing index 2 leaves nextPage at 3 and HasMorePages false.
			Page page = printed.Pages[nextPage++];
			GDIPlusStream stream = new GDIPlusStream(e.Graphics);
			page.Paint(new PaintArguments(stream, page.Bounds));
			e.HasMorePages = nextPage < printed.Pages.Count;
		}
	}
}
