using System;
using SysaVel.Framework.Drawing;
using SysaVel.Reporting.DOM;

namespace SysaVel.Reporting.Rendering
{
	/// <summary>
	/// Turns a report template into a rendered document, page by page: the template page being
	/// rendered, the production page being filled, the caret where the next band goes and the
	/// area of the page still free.
	/// </summary>
	public class RenderEngine
	{
		private Document productionDocument;
		private Page templatePage;
		private Page productionPage;
		private Vector caret;
		private VectorRectangle pageRenderArea;
		private bool isClearPage = true;
		/// <summary>Set while the first production page of a template page is being filled.</summary>
		internal bool isFirstPageInstance;

		public Document ProductionDocument
		{
			get { return productionDocument; }
			set { productionDocument = value; }
		}

		/// <summary>The template page being rendered.</summary>
		public Page TemplatePage
		{
			get { return templatePage; }
			set { templatePage = value; }
		}

		/// <summary>The rendered page being filled.</summary>
		public Page ProductionPage
		{
			get { return productionPage; }
		}

		/// <summary>Where the next band is placed on the production page.</summary>
		public Vector Caret
		{
			get { return caret; }
			set { caret = value; }
		}

		/// <summary>The part of the production page left for bands.</summary>
		public VectorRectangle PageRenderArea
		{
			get { return pageRenderArea; }
			set { pageRenderArea = value; }
		}

		/// <summary>Whether nothing has been placed on the production page yet.</summary>
		public bool IsClearPage
		{
			get { return isClearPage; }
		}

		/// <summary>Starts a production page: adds it to the rendered document and frees its area inside the margins.</summary>
		public void RenderPage(Page page)
		{
			productionDocument.Pages.Add(page);
			productionPage = page;
			pageRenderArea = page.GetInternalRectangle();
			caret = pageRenderArea.Location;
			isClearPage = true;
		}

		/// <summary>Ends the production page of the template page; the next template page starts a page of its own.</summary>
		public void NextPage()
		{
			productionPage = null;
		}

		/// <summary>The prefix for the styles a document brings into the rendered document (none for the main document).</summary>
		public string GetStylePrefix(Document document)
		{
			return document.MasterReportInstance == null ? string.Empty : document.Name;
		}

		/// <summary>Reports an error met while rendering.</summary>
		public void Handle(Exception exception)
		{
			throw exception;
		}
	}
}
