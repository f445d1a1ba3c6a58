using System;
using System.Collections.Generic;
using System.Drawing;
using SysaVel.Framework.Drawing;
using SysaVel.Reporting.Components;
using SysaVel.Reporting.Data;
using SysaVel.Reporting.DOM;

namespace SysaVel.Reporting.Rendering
{
	/// <summary>
	/// Turns a report template into a rendered document, page by page: the template page being
	/// rendered, the production page being filled, the caret where the next band goes and the
	/// area of the page still free; the data bands being rendered and their navigators; the
	/// scripts of the template.
	/// </summary>
	public class RenderEngine
	{
		private Document productionDocument;
		private Document templateDocument;
		private Page templatePage;
		private Page productionPage;
		private Vector caret;
		private VectorRectangle pageRenderArea;
		private bool isClearPage = true;
		private bool isClearColumn = true;
		private double usedHeight;
		private double usedWidth;
		private int pass = 1;
		private int pageCount;
		private bool canceled;
		private DateTime startTime = DateTime.Now;
		private Graphics graphics;
		private readonly IRenderSite site;
		private readonly DataNavigationManager dataNavigationManager;
		private readonly ObjectPointerCollection dataObjects;
		private readonly List<DataBandBase> activeDataBands = new List<DataBandBase>();
		private readonly Dictionary<Page, VectorRectangle> pageAreas = new Dictionary<Page, VectorRectangle>();
		/// <summary>Set while the first production page of a template page is being filled.</summary>
		internal bool isFirstPageInstance;
		/// <summary>The height the repeated headers take on the current page.</summary>
		internal double repeatedHeadersHeight;

		public RenderEngine()
			: this(null, null, null)
		{
		}

		/// <param name="site">Shows progress and decides what an error does; null throws every error.</param>
		/// <param name="dataSources">The data sources the bands name (besides the document's own).</param>
		/// <param name="dataObjects">The data objects scripts see.</param>
		public RenderEngine(IRenderSite site, IDataSourceManager dataSources, ObjectPointerCollection dataObjects)
		{
			this.site = site;
			this.dataObjects = dataObjects ?? new ObjectPointerCollection(new string[0], new object[0]);
			dataNavigationManager = new DataNavigationManager(this, dataSources);
			if (site != null)
				site.CancelRender += delegate { canceled = true; };
		}

		#region the run
		/// <summary>Renders the template into a new document (twice for a double-pass template).</summary>
		public Document Render(Document template)
		{
			templateDocument = template;
			template.Engine = this;
			startTime = DateTime.Now;
			ScriptBase script = ScriptGenerator.CreateScript(template);
			if (script != null)
				script.Attach(this);
			try
			{
				Document result = null;
				int passes = template.DoublePass ? 2 : 1;
				for (pass = 1; pass <= passes; pass++)
				{
					if (site != null)
						site.ShowProgress(template.Name, pass == 1 ? string.Empty : "2");
					if (pass == 2)
					{
						pageCount = result.Pages.Count;
						ClearRunningAggregates(template);
					}
					ResetState();
					result = template.RenderInstance();
				}
				return result;
			}
			finally
			{
				if (script != null)
					script.Detach();
				template.Engine = null;
				if (graphics != null)
					graphics.Dispose();
				graphics = null;
			}
		}

		private void ResetState()
		{
			productionPage = null;
			isClearPage = true;
			isClearColumn = true;
			usedHeight = 0;
			usedWidth = 0;
			activeDataBands.Clear();
			pageAreas.Clear();
			dataNavigationManager.EndNavigators(0);
		}

		private static void ClearRunningAggregates(ReportControl control)
		{
			AggregatesRegularBand band = control as AggregatesRegularBand;
			if (band != null)
				band.ClearRunningAggregates();
			ContainerControl container = control as ContainerControl;
			if (container != null)
				foreach (ReportControl child in container.Controls)
					ClearRunningAggregates(child);
		}

		private static void ClearRunningAggregates(Document template)
		{
			foreach (Page page in template.Pages)
				ClearRunningAggregates(page);
		}

		/// <summary>Whether this is the second pass of a double-pass run (the first pass's results are known).</summary>
		public bool IsDoublePass
		{
			get { return pass == 2; }
		}

		/// <summary>The template being rendered.</summary>
		public Document TemplateDocument
		{
			get { return templateDocument; }
		}

		public ObjectPointerCollection DataObjects
		{
			get { return dataObjects; }
		}

		public DataNavigationManager DataNavigationManager
		{
			get { return dataNavigationManager; }
		}

		/// <summary>The time the run started (the scripts' Now).</summary>
		public DateTime StartTime
		{
			get { return startTime; }
		}

		/// <summary>Stops the run at the next check.</summary>
		public void Cancel()
		{
			canceled = true;
		}

		/// <summary>Throws when the run was canceled.</summary>
		public void CheckCancel()
		{
			if (canceled)
				throw new OperationCanceledException();
		}

		/// <summary>Reports an error met while rendering: the site decides whether the run goes on; without a site it stops.</summary>
		public void Handle(Exception exception)
		{
			if (site == null)
				throw exception;
			site.HandleException(exception);
		}

		/// <summary>A graphics surface in document units to measure with.</summary>
		public Graphics GetGraphics()
		{
			if (graphics == null)
			{
				Bitmap bitmap = new Bitmap(1, 1);
				bitmap.SetResolution(96, 96);
				graphics = Graphics.FromImage(bitmap);
				graphics.PageUnit = GraphicsUnit.Document;
			}
			return graphics;
		}
		#endregion

		#region pages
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

		/// <summary>The number of the production page being filled (from 1).</summary>
		public int PageNumber
		{
			get { return productionPage == null ? productionDocument.Pages.Count : productionDocument.Pages.IndexOf(productionPage) + 1; }
		}

		/// <summary>The number of pages: known in the second pass of a double-pass run, else the pages so far.</summary>
		public int PageCount
		{
			get { return pageCount > 0 ? pageCount : productionDocument.Pages.Count; }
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

		/// <summary>Whether nothing has been placed on the production page yet (repeated headers aside).</summary>
		public bool IsClearPage
		{
			get { return isClearPage; }
			set { isClearPage = value; }
		}

		public bool IsClearColumn
		{
			get { return isClearColumn; }
			set { isClearColumn = value; }
		}

		/// <summary>The height the bands have taken from the top of the page's render area.</summary>
		public double UsedHeight
		{
			get { return usedHeight; }
			set { usedHeight = value; }
		}

		/// <summary>The width cross bands have taken from the left.</summary>
		public double UsedWidth
		{
			get { return usedWidth; }
			set { usedWidth = value; }
		}

		public double FreeHeight
		{
			get { return pageRenderArea.Height - usedHeight; }
		}

		public double FreeWidth
		{
			get { return pageRenderArea.Width - usedWidth; }
		}

		/// <summary>Bands are laid out in one column.</summary>
		public int ColumnsCount
		{
			get { return 1; }
		}

		/// <summary>The offset of the current column from the page's left edge.</summary>
		public double ColumnDX
		{
			get { return 0; }
		}

		/// <summary>Starts a production page: adds it to the rendered document and frees its area inside the margins.</summary>
		public void RenderPage(Page page)
		{
			productionDocument.Pages.Add(page);
			productionPage = page;
			pageRenderArea = page.GetInternalRectangle();
			caret = pageRenderArea.Location;
			isClearPage = true;
			isClearColumn = true;
			usedHeight = 0;
			usedWidth = 0;
			repeatedHeadersHeight = 0;
			foreach (DataBandBase band in activeDataBands)
				band.ResetPageTotals();
		}

		/// <summary>Remembers the render area the page bands left on the production page.</summary>
		private void StorePageArea()
		{
			if (productionPage != null)
				pageAreas[productionPage] = pageRenderArea;
		}

		/// <summary>The prefix for the styles a document brings into the rendered document (none for the main document).</summary>
		public string GetStylePrefix(Document document)
		{
			return document.MasterReportInstance == null ? string.Empty : document.Name;
		}

		/// <summary>Ends the production page of the template page; the next template page starts a page of its own.</summary>
		public void NextPage()
		{
			productionPage = null;
		}

		/// <summary>Goes on on a new page, unless nothing has been placed on the current one yet.</summary>
		public void NewPage()
		{
			NewPage(false);
		}

		/// <summary>
		/// Goes on on a new page. Side by side bands that come back to an earlier page go on on the
		/// page that follows it when there is one.
		/// </summary>
		public void NewPage(bool sideBySide)
		{
			if (isClearPage)
				return;
			StorePageArea();
			int next = PageNumber;
			if (sideBySide && next < productionDocument.Pages.Count)
			{
				MoveToPage(productionDocument.Pages[next], 0);
				return;
			}
			isFirstPageInstance = false;
			templatePage.RenderInstance();
			StorePageArea();
			bool wasClear = isClearPage;
			foreach (DataBandBase band in activeDataBands.ToArray())
				band.RepeatHeaders();
			isClearPage = wasClear;
		}

		/// <summary>Bands are laid out in one column: a new column is a new page.</summary>
		public void NewColumn()
		{
			NewPage();
		}

		/// <summary>Goes on on a new page for what does not fit across the current one.</summary>
		public void NewCrossPage()
		{
			isClearPage = false;
			NewPage();
		}

		/// <summary>Starts again at the left edge.</summary>
		public void ResetCross()
		{
			usedWidth = 0;
		}

		public void ResetCrossToLastLine(int pages)
		{
			usedWidth = 0;
		}

		private void MoveToPage(Page page, double height)
		{
			productionPage = page;
			if (!pageAreas.TryGetValue(page, out pageRenderArea))
				pageRenderArea = page.GetInternalRectangle();
			usedHeight = height;
			caret = new Vector(ColumnDX, pageRenderArea.Y + usedHeight);
		}

		/// <summary>The current place: the page and the height used on it.</summary>
		public Bookmark RememberPosition()
		{
			StorePageArea();
			return new Bookmark(PageNumber, usedHeight);
		}

		/// <summary>Goes back to a place remembered.</summary>
		public void RestorePosition(Bookmark bookmark)
		{
			StorePageArea();
			MoveToPage(productionDocument.Pages[bookmark.PageNumber - 1], bookmark.UsedHeight);
		}
		#endregion

		#region data bands and totals
		/// <summary>The data bands being rendered, the outermost first.</summary>
		public IList<DataBandBase> ActiveDataBands
		{
			get { return activeDataBands; }
		}

		internal void BeginDataBand(DataBandBase band)
		{
			activeDataBands.Add(band);
		}

		internal void EndDataBand(DataBandBase band)
		{
			activeDataBands.Remove(band);
		}

		/// <summary>Counts the current record's totals on this page.</summary>
		public void EnsurePageAggregate()
		{
			for (int i = activeDataBands.Count - 1; i >= 0; i--)
				if (activeDataBands[i] is DataBand)
				{
					activeDataBands[i].CalculatePageTotals();
					return;
				}
		}

		/// <summary>The total of the innermost data band (or group) that has it; running: of the outermost.</summary>
		public object GetTotal(string name, bool running, bool page)
		{
			if (running)
			{
				foreach (DataBandBase band in activeDataBands)
					if (band.HasTotal(name))
						return band.GetTotalValue(name, page);
			}
			else
				for (int i = activeDataBands.Count - 1; i >= 0; i--)
					if (activeDataBands[i].HasTotal(name))
						return activeDataBands[i].GetTotalValue(name, page);
			throw ReportingExceptionBuilder.CanNotFindAggregate(name);
		}

		/// <summary>The group value of the innermost group band being rendered.</summary>
		public object CurrentGroup
		{
			get
			{
				for (int i = activeDataBands.Count - 1; i >= 0; i--)
				{
					GroupBand group = activeDataBands[i] as GroupBand;
					if (group != null)
						return group.Group;
				}
				return null;
			}
		}

		/// <summary>The value of a parameter of the document being rendered.</summary>
		public object GetParameter(string name)
		{
			Parameter parameter = templateDocument.Parameters[name];
			if (parameter == null)
				throw ReportingExceptionBuilder.ParameterNotFound(name);
			return parameter.Value;
		}
		#endregion
	}

	/// <summary>A place in the rendered document: a page and the height used on it.</summary>
	public class Bookmark
	{
		private readonly int pageNumber;
		private readonly double usedHeight;

		public Bookmark(int pageNumber, double usedHeight)
		{
			this.pageNumber = pageNumber;
			this.usedHeight = usedHeight;
		}

		public int PageNumber
		{
			get { return pageNumber; }
		}

		public double UsedHeight
		{
			get { return usedHeight; }
		}
	}
}
