using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.Viewing;
using SysaVel.Framework.Model.Windows.Forms;
using SysaVel.Reporting.Components;
using SysaVel.Reporting.Export;
using SysaVel.Reporting.Export.Excel;
using SysaVel.Reporting.Export.Pdf;
using Document = SysaVel.Reporting.DOM.Document;
using Page = SysaVel.Reporting.DOM.Page;

namespace SysaVel.Reporting.View
{
	/// <summary>How the viewer scales the pages.</summary>
	public enum ViewMode
	{
		/// <summary>At the viewer's Zoom.</summary>
		Normal = 0,
		/// <summary>A whole page fits in the viewer.</summary>
		WholePage = 1,
		/// <summary>The page's width fills the viewer.</summary>
		FitToWidth = 2
	}

	/// <summary>The scale of the viewer's pages (1.0 is the pages' own size).</summary>
	public class Zoom : SysaVel.Framework.Model.Viewing.Zoom
	{
		public Zoom(double scale)
			: base(scale)
		{
		}

		public Zoom(ZoomMode mode)
			: base((SysaVel.Framework.Model.Viewing.ZoomMode)mode)
		{
		}

		public new ZoomMode Mode
		{
			get { return (ZoomMode)base.Mode; }
		}
	}

	/// <summary>How a zoom chooses its scale (the values of the viewing framework's ZoomMode).</summary>
	public enum ZoomMode
	{
		Scale = 0,
		WholePage = 1,
		PageWidth = 2
	}

	/// <summary>
	/// Shows the pages of a rendered report one under the other, with a tool bar (print, export,
	/// zoom, pages) and a status bar. It renders its Source on RefreshReport.
	/// </summary>
	[ToolboxItem(true)]
	public class ReportViewer : UserControl
	{
		private readonly ToolStrip toolBar = new ToolStrip();
		private readonly StatusStrip statusBar = new StatusStrip();
		private readonly ToolStripStatusLabel pageLabel = new ToolStripStatusLabel();
		private readonly SimpleViewFrame frame = new SimpleViewFrame();
		private readonly VScrollBar scrollBar = new VScrollBar();
		private readonly ToolStripButton openButton, saveButton, refreshButton, designerButton;
		private IReportSource source;
		private Document document;
		private ViewMode viewMode = ViewMode.Normal;
		private Zoom zoom = new Zoom(1.0);
		private int pageIndex;
		private bool showContent = true;
		private bool showDesigner = true;

		public ReportViewer()
		{
			frame.Dock = DockStyle.Fill;
			frame.BackColor = SystemColors.AppWorkspace;
			scrollBar.Dock = DockStyle.Right;
			scrollBar.Scroll += delegate { if (frame.View != null) frame.View.VScrollBarPosition = scrollBar.Value; };
			frame.MouseWheel += delegate(object sender, MouseEventArgs e) { ScrollBy(-e.Delta * 3); };
			frame.Resize += delegate { UpdateView(); };
			frame.Manager.View = new EmptyView(frame.Manager);
			AddButton("Print", "Print", delegate { PrintReport(); });
			AddButton("ExportPdf", "PDF", delegate { ExportTo(new PdfExportFilter()); });
			AddButton("ExportExcel", "Excel", delegate { ExportTo(new ExcelExportFilter()); });
			toolBar.Items.Add(new ToolStripSeparator());
			AddButton("ZoomIn", "+", delegate { Zoom = new Zoom(CurrentScale * 1.25); });
			AddButton("ZoomOut", "-", delegate { Zoom = new Zoom(CurrentScale / 1.25); });
			AddButton("PageWidth", "Page width", delegate { ViewMode = ViewMode.FitToWidth; });
			AddButton("WholePage", "Whole page", delegate { ViewMode = ViewMode.WholePage; });
			toolBar.Items.Add(new ToolStripSeparator());
			AddButton("PreviousPage", "<", delegate { PageIndex = pageIndex - 1; });
			AddButton("NextPage", ">", delegate { PageIndex = pageIndex + 1; });
			toolBar.Items.Add(new ToolStripSeparator());
			openButton = AddButton("Open", "Open", delegate { OpenDocument(); });
			saveButton = AddButton("Save", "Save", delegate { SaveDocument(); });
			refreshButton = AddButton("Refresh", "Refresh", delegate { RefreshReport(); });
			designerButton = AddButton("Designer", "Designer", delegate { DesignReport(); });
			designerButton.Enabled = false;
			statusBar.Items.Add(pageLabel);
			Controls.Add(frame);
			Controls.Add(scrollBar);
			Controls.Add(toolBar);
			Controls.Add(statusBar);
			Size = new Size(400, 300);
		}

		private ToolStripButton AddButton(string key, string text, EventHandler click)
		{
			ToolStripButton button = new ToolStripButton(Language.CurrentLanguage.GetString("Reporting.View.ReportViewer", key, text));
			button.Name = key;
			button.Click += click;
			toolBar.Items.Add(button);
			return button;
		}

		#region properties
		/// <summary>The report rendered and shown by RefreshReport.</summary>
		[Browsable(false)]
		[DefaultValue(null)]
		public IReportSource Source
		{
			get { return source; }
			set
			{
				source = value;
				designerButton.Enabled = source is ReportSlot;
			}
		}

		/// <summary>The rendered document shown.</summary>
		[Browsable(false)]
		public Document Document
		{
			get { return document; }
			set
			{
				document = value;
				pageIndex = 0;
				// The frame measures itself through its view, so a blank view stands while the page view is made.
				frame.Manager.View = new EmptyView(frame.Manager);
				if (document != null)
					frame.Manager.View = new ContinuedPageView(new ViewedDocument(document), frame.Manager);
				UpdateView();
				if (DocumentLoaded != null)
					DocumentLoaded(this, EventArgs.Empty);
			}
		}

		/// <summary>Raised when a rendered document is shown.</summary>
		public event EventHandler DocumentLoaded;

		[DefaultValue(ViewMode.Normal)]
		public ViewMode ViewMode
		{
			get { return viewMode; }
			set
			{
				viewMode = value;
				UpdateView();
			}
		}

		/// <summary>The scale of the pages in the Normal view mode; setting it switches to that mode.</summary>
		[Browsable(false)]
		public Zoom Zoom
		{
			get { return zoom; }
			set
			{
				zoom = value ?? new Zoom(1.0);
				viewMode = ViewMode.Normal;
				UpdateView();
			}
		}

		private double CurrentScale
		{
			get { return frame.View == null ? zoom.Scale : frame.View.Zoom.Scale; }
		}

		/// <summary>The index of the page shown at the top.</summary>
		[DefaultValue(0)]
		public int PageIndex
		{
			get { return pageIndex; }
			set
			{
				int count = document == null ? 0 : document.Pages.Count;
				pageIndex = Math.Max(0, Math.Min(value, count - 1));
				DocumentView view = frame.View as DocumentView;
				if (view != null && count > 0)
					view.PageNumber = pageIndex;
				UpdateView();
			}
		}

		[DefaultValue(true)]
		public bool ShowToolBar
		{
			get { return toolBar.Visible; }
			set { toolBar.Visible = value; }
		}

		[DefaultValue(true)]
		public bool ShowStatusBar
		{
			get { return statusBar.Visible; }
			set { statusBar.Visible = value; }
		}

		[DefaultValue(true)]
		public bool ShowStatusBarGrip
		{
			get { return statusBar.SizingGrip; }
			set { statusBar.SizingGrip = value; }
		}

		/// <summary>Whether the table of contents may be shown (the rendered reports have none here).</summary>
		[DefaultValue(true)]
		public bool ShowContent
		{
			get { return showContent; }
			set { showContent = value; }
		}

		/// <summary>Whether the designer button is shown.</summary>
		[DefaultValue(true)]
		public bool ShowDesigner
		{
			get { return showDesigner; }
			set { showDesigner = value; designerButton.Visible = value; }
		}

		[DefaultValue(true)]
		public bool ShowOpen
		{
			get { return openButton.Visible; }
			set { openButton.Visible = value; }
		}

		[DefaultValue(true)]
		public bool ShowSave
		{
			get { return saveButton.Visible; }
			set { saveButton.Visible = value; }
		}

		[DefaultValue(true)]
		public bool ShowRefresh
		{
			get { return refreshButton.Visible; }
			set { refreshButton.Visible = value; }
		}
		#endregion

		#region actions
		/// <summary>Shows the source's document, rendering it first when it has none.</summary>
		public void RefreshReport()
		{
			if (source == null)
				return;
			Document rendered = source.Document ?? source.RenderDocument();
			Document = rendered;
		}

		/// <summary>Opens the template of the report shown in the designer, then renders it again and shows it.</summary>
		private void DesignReport()
		{
			((ReportSlot)source).DesignTemplate();
			Document = source.RenderDocument();
		}

		/// <summary>Prints the document shown, after the print dialog.</summary>
		public void PrintReport()
		{
			if (document == null)
				RefreshReport();
			if (document == null)
				return;
			using (ReportPrintDocument print = new ReportPrintDocument())
			using (PrintDialog dialog = new PrintDialog())
			{
				print.Document = document;
				dialog.Document = print;
				dialog.UseEXDialog = true;
				if (dialog.ShowDialog(this) == DialogResult.OK)
					print.Print();
			}
		}

		private void ExportTo(ExportFilter filter)
		{
			if (document == null)
				return;
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				ExportFilterFactory factory = filter.GetFactory();
				dialog.Filter = factory.Name + " (*." + factory.FileExtension + ")|*." + factory.FileExtension;
				dialog.FileName = document.Name + "." + factory.FileExtension;
				if (dialog.ShowDialog(this) == DialogResult.OK)
					filter.Export(document, dialog.FileName, false);
			}
		}

		/// <summary>Opens a rendered document saved before (.rsd).</summary>
		private void OpenDocument()
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "Rendered report (*.rsd)|*.rsd";
				if (dialog.ShowDialog(this) == DialogResult.OK)
					Document = (Document)SysaVel.Framework.Serialization.XSerializationManager.Read(dialog.FileName);
			}
		}

		/// <summary>Saves the rendered document (.rsd).</summary>
		private void SaveDocument()
		{
			if (document == null)
				return;
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = "Rendered report (*.rsd)|*.rsd";
				if (dialog.ShowDialog(this) == DialogResult.OK)
					SysaVel.Framework.Serialization.XSerializationManager.Write(document, dialog.FileName);
			}
		}

		private void ScrollBy(double delta)
		{
			if (frame.View == null)
				return;
			frame.View.VScrollBarPosition += delta;
			UpdateView();
		}

		/// <summary>Applies the view mode or zoom to the view and sets the scroll bar and status text.</summary>
		private void UpdateView()
		{
			DocumentView view = frame.View as DocumentView;
			if (view == null)
			{
				pageLabel.Text = string.Empty;
				scrollBar.Enabled = false;
				return;
			}
			SysaVel.Framework.Model.Viewing.Zoom wanted = viewMode == ViewMode.FitToWidth ? new SysaVel.Framework.Model.Viewing.Zoom(SysaVel.Framework.Model.Viewing.ZoomMode.PageWidth)
				: viewMode == ViewMode.WholePage ? new SysaVel.Framework.Model.Viewing.Zoom(SysaVel.Framework.Model.Viewing.ZoomMode.WholePage) : zoom;
			if (!Equals(view.Zoom.Mode, wanted.Mode) || (wanted.Mode == SysaVel.Framework.Model.Viewing.ZoomMode.Scale && view.Zoom.Scale != wanted.Scale) || wanted.Mode != SysaVel.Framework.Model.Viewing.ZoomMode.Scale)
				view.Zoom = wanted;
			scrollBar.Enabled = view.VScrollBarMaximum > 0;
			scrollBar.Minimum = 0;
			scrollBar.LargeChange = Math.Max(1, (int)frame.Manager.ClientSize.Height);
			scrollBar.SmallChange = Math.Max(1, (int)view.VScrollBarSmall);
			scrollBar.Maximum = (int)view.VScrollBarMaximum + scrollBar.LargeChange - 1;
			scrollBar.Value = Math.Min(scrollBar.Maximum, Math.Max(0, (int)view.VScrollBarPosition));
			pageLabel.Text = string.Format(Language.CurrentLanguage.GetString("Reporting.View.ReportViewer", "PageOf", "Page {0} of {1}"),
				view.PageNumber + 1, document.Pages.Count);
			frame.Invalidate();
		}
		#endregion

		/// <summary>The rendered document as the pages the viewing framework shows.</summary>
		private class ViewedDocument : IDocument
		{
			private readonly ArrayList pages = new ArrayList();

			public ViewedDocument(Document document)
			{
				foreach (Page page in document.Pages)
					pages.Add(new ViewedPage(page));
			}

			public IList Pages
			{
				get { return pages; }
			}

			public event PageInvalidateEventHandler Invalidated
			{
				add { }
				remove { }
			}
		}

		/// <summary>A rendered page as an element of the viewing framework.</summary>
		private class ViewedPage : IPage
		{
			private readonly Page page;

			public ViewedPage(Page page)
			{
				this.page = page;
			}

			public Vector PageSize
			{
				get { return page.Bounds.Size; }
			}

			public PageOrientation Orientation
			{
				get { return page.Orientation == DOM.PageOrientation.Landscape ? PageOrientation.Landscape : PageOrientation.Portrait; }
			}

			public void Paint(PaintArguments args)
			{
				page.Paint(args);
			}

			public void Invalidate()
			{
			}

			public void Invalidate(VectorRectangle rectangle)
			{
			}

			public VectorRectangle GetBoundedBox()
			{
				return page.Bounds;
			}

			public ICompositeElement Parent
			{
				get { return null; }
				set { }
			}

			public IElement GetElementAt(Vector point)
			{
				return null;
			}
		}
	}

	/// <summary>A window showing a report in a <see cref="ReportViewer"/>, with a menu.</summary>
	public class PreviewForm : Form
	{
		private readonly ReportViewer reportViewer = new ReportViewer();
		private readonly MenuStrip menu = new MenuStrip();

		public PreviewForm()
		{
			Text = Language.CurrentLanguage.GetString("Reporting.View.PreviewForm", "Caption", "Preview");
			Size = new Size(800, 600);
			StartPosition = FormStartPosition.CenterParent;
			reportViewer.Dock = DockStyle.Fill;
			reportViewer.ViewMode = ViewMode.FitToWidth;
			ToolStripMenuItem file = new ToolStripMenuItem(Language.CurrentLanguage.GetString("Reporting.View.PreviewForm", "File", "File"));
			file.DropDownItems.Add(Language.CurrentLanguage.GetString("Reporting.View.PreviewForm", "Print", "Print"), null, delegate { reportViewer.PrintReport(); });
			file.DropDownItems.Add(Language.CurrentLanguage.GetString("Reporting.View.PreviewForm", "Close", "Close"), null, delegate { Close(); });
			menu.Items.Add(file);
			Controls.Add(reportViewer);
			Controls.Add(menu);
			MainMenuStrip = menu;
		}

		/// <summary>The preview of an unregistered copy (the designer's preview): the rendered pages carry the unregistered mark.</summary>
		internal static PreviewForm CreateUnlicensePreviewForm(IReportSource source)
		{
			return new PreviewForm(source);
		}

		/// <summary>A preview of the source, rendered (when it has no document yet) and shown when the window loads.</summary>
		public PreviewForm(IReportSource source)
			: this()
		{
			reportViewer.Source = source;
			if (source != null && !string.IsNullOrEmpty(((Component)source).Site == null ? null : ((Component)source).Site.Name))
				Text = ((Component)source).Site.Name;
		}

		[DefaultValue(true)]
		public bool ShowMenu
		{
			get { return menu.Visible; }
			set { menu.Visible = value; }
		}

		public ReportViewer ReportViewer
		{
			get { return reportViewer; }
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (reportViewer.Source != null && reportViewer.Document == null)
				reportViewer.RefreshReport();
		}
	}
}
