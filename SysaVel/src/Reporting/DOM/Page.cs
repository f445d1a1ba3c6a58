/*
 * Describes a printable report page: its paper kind, orientation, custom size, margins and an
 * optional manual-build script, from which it derives the page rectangle and the printable area
 * inside the margins. Rendering begins in Render, which raises the generate script and hands a
 * property-copied Page instance to Engine.RenderPage. It then draws the page's non-section
 * controls and its page bands in a fixed order, and then either renders the regular bands sorted
 * by priority and position or raises ManualBuild instead. Design-time hit testing and parent
 * lookup search the child controls from last to first.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using SysaVel.Reporting.DOM.Design;
using SysaVel.Reporting.Rendering;
using SysaVel.Reporting.Licensing;

namespace SysaVel.Reporting.DOM
{
	
	public class Page : ContainerControl
	{
		/// <summary>
		/// Fixed page dimensions in millimetres, converted to internal units and indexed by the
		/// integer value of PaperKind; the 25.4 factors turn inch dimensions into millimetres
		/// first.
		/// </summary>
		private static Vector[] pageSizes = new Vector[] {
							 new Vector(420, 594).ConvertUnits(Unit.Millimeter, Unit.InternalUnit),
							 new Vector(297, 420).ConvertUnits(Unit.Millimeter, Unit.InternalUnit),
							 new Vector(210, 297).ConvertUnits(Unit.Millimeter, Unit.InternalUnit),
							 new Vector(148, 210).ConvertUnits(Unit.Millimeter, Unit.InternalUnit),
							 new Vector(105, 148).ConvertUnits(Unit.Millimeter, Unit.InternalUnit),
							 new Vector(250, 353).ConvertUnits(Unit.Millimeter, Unit.InternalUnit),
							 new Vector(176, 250).ConvertUnits(Unit.Millimeter, Unit.InternalUnit),
							 new Vector(8.50*25.4, 14.0*25.4).ConvertUnits(Unit.Millimeter, Unit.InternalUnit),
							 new Vector(8.50*25.4, 11.0*25.4).ConvertUnits(Unit.Millimeter, Unit.InternalUnit),
							 new Vector(8.50*25.4, 13.0*25.4).ConvertUnits(Unit.Millimeter, Unit.InternalUnit)
							 };
		
		public static Vector GetPageSize(PaperKind kind)
		{
			return pageSizes[(int)kind];
		}

		private PageOrientation orientation;
		private PaperKind paperKind = PaperKind.A4;
		private SysaVel.Framework.Drawing.Margins margins = 
			new SysaVel.Framework.Drawing.Margins(118.11023712158203, 141.73228454589844, 177.1653594970703, 118.11023712158203);

		[DefaultValue(PageOrientation.Portrait)]
		[LocalizableDescription("Reporting.Descriptions", "Page.Orientation", 
				 "Determines the page orientation.")]
		[XSerializable]
		[Category("Page Settings")]
		public PageOrientation Orientation
		{
			get
			{
				return orientation;
			}
			set
			{
				orientation = value;
			}
		}

		[DefaultValue(PaperKind.A4)]
		[XSerializable]
		[LocalizableDescription("Reporting.Descriptions", "Page.PaperKind", "Determines the kind of paper.")]
		[Category("Page Settings")]
		public PaperKind PaperKind
		{
			get
			{
				return paperKind;
			}
			set
			{
				// Switching to Custom while no custom size is set seeds it from the currently
				// selected paper kind, so the page keeps its dimensions instead of becoming empty.
				if (value == PaperKind.Custom && customSize.Length == 0)
					customSize = pageSizes[(int)paperKind];
				paperKind = value;
			}
		}

		[Category("Page Settings")]
		[XSerializable]
		[LocalizableDescription("Reporting.Descriptions", "Page.Margins", "Determines the page margins.")]
		public Margins Margins
		{
			get
			{
				return margins;
			}
			set
			{
				margins = value;
			}
		}

		/// <summary>
		/// Resolves the unrotated size from CustomSize or the table, then swaps the axes for any
		/// orientation other than Portrait, e.g. (210, 297) becomes (297, 210).
		/// </summary>
		private Vector PageSize
		{
			get
			{
				Vector res = new Vector(1, 1);
				if (paperKind == PaperKind.Custom)
					res = customSize;
				else res = GetPageSize(paperKind);

				return (orientation == PageOrientation.Portrait) ? res : new Vector(res.Y, res.X);
			}
		}

		[LocalizableDescription("Reporting.Descriptions", "Page.Bounds", "Determines the page bounds.")]
		public override VectorRectangle Bounds 
		{
			get 
			{
				return new VectorRectangle((Vector)new System.Drawing.PointF(0, 0), PageSize);
			}
			// Assignments are discarded; the bounds are always recomputed from the origin and
			// PageSize.
			set 
			{
			}
		}

		Vector templateSize = new Vector(0, 0);

		[LocalizableDescription("Reporting.Descriptions", "Page.TemplateSize", "Determines the page size for template edit mode.")]
		[XSerializable]
		[Category("Page Settings")]
		public Vector TemplateSize
		{
			// Each axis is the larger of the stored value and the page size, so the edit area is
			// never smaller than the page; with the default (0, 0) this returns PageSize itself.
			get
			{
				return new Vector(Math.Max(templateSize.Width, PageSize.Width), Math.Max(templateSize.Height, PageSize.Height));
			}
			set 
			{
				templateSize = value;
			}
		}

		public bool ShouldSerializeTemplateSize()
		{
			// True only when a stored template dimension exceeds the page, because otherwise the
			// getter just repeats PageSize.
			return PageSize.Width < TemplateSize.Width || PageSize.Height < TemplateSize.Height;
		}

		private Vector customSize;

		[Category("Page Settings")]
		[LocalizableDescription("Reporting.Descriptions", "Page.CustomSize", 
				 "Determines the size of custom page kind.")]
		[XSerializable]
		public Vector CustomSize
		{
			get
			{
				return customSize;
			}
			set 
			{
				// A value with a negative component is ignored and the previous size is kept.
				if (value.X >= 0 && value.Y >= 0)
					customSize = value;
			}
		}

		[ExcludeDocumentation]
		public bool ShouldSerializeCustomSize()
		{
			return !customSize.IsEmpty;
		}

		private string manualBuildScript = string.Empty;

		[XSerializable]
		[DefaultValue("")]
		[Category("Script")]
		[LocalizableDescription("Reporting.Descriptions", "Page.ManualBuildScript", 
				 "Determines  the code for the script that must perform the page content rendering. If this script is set then the standard renedering mechanism is disabled.")]
		[Editor(typeof(ScriptEditor), typeof(UITypeEditor))]
		public string ManualBuildScript
		{
			get
			{
				return manualBuildScript;
			}
			set
			{
				manualBuildScript = value;
			}
		}

		private EventHandler manualBuild;
		public event EventHandler ManualBuild
		{
			add
			{
				manualBuild = (EventHandler)System.Delegate.Combine(manualBuild, value);
			}
			remove
			{
				manualBuild = (EventHandler)System.Delegate.Remove(manualBuild, value);
			}
		}

		/// <summary>
		/// The delegate is checked here, so the event is raised only when a handler or a compiled
		/// script has subscribed.
		/// </summary>
		protected virtual void OnManualBuild(EventArgs e)
		{
			if (manualBuild != null)
				manualBuild (this, e);
		}

		protected void RaiseManualBuild()
		{
			OnManualBuild(EventArgs.Empty);
		}

		public override void GetScripts(ScriptInfoCollection scripts)
		{
			base.GetScripts (scripts);
			// Registers the script text as a handler for the ManualBuild event of this page; an
			// empty script adds nothing, and the standard band rendering then stays in use.
			if (manualBuildScript != string.Empty)
			{
				ScriptInfo info = new ScriptInfo();
				info.Control = this;
				info.EventArgType = typeof(EventArgs);
				info.EventDelegateType = typeof(EventHandler);
				info.EventName = "ManualBuild";
				info.ScriptText = ManualBuildScript;
				scripts.Add(info);
			}
		}

		/// <summary>
		/// Subtracts the margins from the oriented page size, e.g. width 1000 with left 100 and
		/// right 150 gives an area starting at x 100 that is 750 wide.
		/// </summary>
		public VectorRectangle GetInternalRectangle()
		{
			Vector res = PageSize;
			return new VectorRectangle(
				margins.Left,
				margins.Top,
				res.X - margins.Right - margins.Left,
				res.Y - margins.Bottom - margins.Top);
		}

		protected override void PopulateProperties(ReportControl production)
		{
			base.PopulateProperties (production);
			Page page = production as Page;
			page.Orientation = Orientation;
			page.PaperKind = PaperKind;
			page.CustomSize = CustomSize;
			// Margins is cloned so the produced page does not share its margins object with this
			// template page.
			page.Margins = (SysaVel.Framework.Drawing.Margins)Margins.Clone();
		}

		public override void Render()
		{
			RaiseGenerateScript();
			if (!Visible)
				return;
			// Passes false because the generate script was already raised just above and should
			// not run twice.
			RenderInstance(false);

			Engine.isFirstPageInstance = true;

			// A subscribed ManualBuild handler replaces the whole regular-band pass.
			if (manualBuild == null)
			{
				IRegularBand[] bands = GetSortedBands();
				foreach (IRegularBand band in bands)
					band.Render();
			}
			else
			{
				RaiseManualBuild();
			}
		}

		internal void RaiseGenerateScript()
		{
			RaiseGenerate();
		}

		private void RenderControls()
		{
			// Sections are skipped here; every other child is prepared first, and only a child
			// that is still visible after Prepare is rendered.
			foreach (ReportControl c in Controls)
			{
				if (c is Section)
					continue;
				c.Prepare();
				if (c.Visible)
					c.Render();
			}
		}

		/// <summary>
		/// Draws overlays, then headers, then the remaining page bands, then footers, each group
		/// ordered by vertical position.
		/// </summary>
		private void RenderPageBands()
		{
			ReportControl[] overlays = GetSortedPageBands(
				delegate(ReportControl c) { return c is PageOverlay; },
				false);
			foreach (ReportControl c in overlays)
				c.Render();

			ReportControl[] headers = GetSortedPageBands(
				delegate(ReportControl c) { return c is PageHeader; },
				false);
			foreach (ReportControl c in headers)
				c.Render();

			ReportControl[] bands = GetSortedPageBands(
				delegate(ReportControl c) { 
												return c is PageBand && 
													!(c is PageHeader) && 
													!(c is PageFooter) && 
													!(c is PageOverlay); },
				false);
			foreach (ReportControl c in bands)
				c.Render();

			// Footers are sorted in reverse, so the lowest footer is drawn first: footers at Y 10
			// and Y 50 compare as -10 > -50 and end up ordered 50, 10.
			ReportControl[] footers = GetSortedPageBands(
				delegate(ReportControl c) { return c is PageFooter; },
				true);
			foreach (ReportControl c in footers)
				c.Render();
		}


		internal void RenderInstance()
		{
			RenderInstance(true);
		}

		/// <summary>
		/// Creates a fresh Page, copies the page settings onto it and gives it to the engine before
		/// the controls and page bands of this page are rendered.
		/// </summary>
		internal void RenderInstance(bool doRaiseGenerate)
		{
			if (doRaiseGenerate)
			{
				RaiseGenerateScript();
			}
			if (!Visible)
				return;
			Page instance = new Page();
			PopulateProperties(instance);
			Engine.RenderPage(instance);
			
			RenderControls();

			RenderPageBands();
		}

		/// <summary>
		/// Orders IRegularBand children by ascending SortPriority and then by ascending Y, e.g.
		/// priorities 2 and 1 put the priority-1 band first whatever their positions.
		/// </summary>
		protected IRegularBand[] GetSortedBands()
		{
			ArrayList bands = new ArrayList();
			foreach (ReportControl c in Controls)
				if (c is IRegularBand) 
					bands.Add(c);
			IRegularBand[] res = (IRegularBand[])bands.ToArray(typeof(IRegularBand));
			// simple bubble
			for (int i = 0; i < res.Length; i++)
				for (int j = i + 1; j < res.Length; j++)
					// select between priorities - less value - higher priority
					if ((res[i].SortPriority > res[j].SortPriority) || 
							((res[i].SortPriority == res[j].SortPriority) && 
							(((ReportControl)res[i]).Location.Y > ((ReportControl)res[j]).Location.Y)))					
					{
						IRegularBand temp = res[i];
						res[i] = res[j];
						res[j] = temp;
					}
			return res;
		}

		/// <summary>
		/// Collects the children accepted by pred and orders them by Y; reverse flips the
		/// comparison by multiplying both Y values by -1.
		/// </summary>
		protected ReportControl[] GetSortedPageBands(Predicate<ReportControl> pred, bool reverse)
		{
			ArrayList bands = new ArrayList();
			foreach (ReportControl c in Controls)
				if (pred(c)) 
					bands.Add(c);
			int coef = reverse ? -1 : 1;
			ReportControl[] res = (ReportControl[])bands.ToArray(typeof(ReportControl));
			// simple bubble
			for (int i = 0; i < res.Length; i++)
				for (int j = i + 1; j < res.Length; j++)
					if (res[i].Location.Y * coef > res[j].Location.Y * coef)
					{
						ReportControl temp = res[i];
						res[i] = res[j];
						res[j] = temp;
					}
			return res;
		}

		protected override void OnPaint(PaintArguments args)
		{
			base.OnPaint(args);
			
			// Paints a red text notice at (100, 100) over the page while the license provider
			// reports the product as unregistered.
			if (!ReportLicenseProvider.RssRegistered)
			{
				using (System.Drawing.Font font = new System.Drawing.Font("Arial", 12))
				{
					args.Graphics.DrawString("Report Sharp-Shooter - unregistered", 
						font, System.Drawing.Brushes.Red, 100, 100);
				}
			}
		}

		public override ReportControl ControlAt(System.Drawing.PointF point)
		{
			// Translates the point into page-local coordinates by subtracting the page location.
			System.Drawing.PointF pt = new System.Drawing.PointF(
				(float)(point.X - Location.X), (float)(point.Y - Location.Y));
			// Searches from the last child to the first so later, topmost controls win, and falls
			// back to the page itself when no child is hit.
			for (int i = Controls.Count - 1; i >= 0; i--)
			{
				ReportControl c = Controls[i];
				ReportControl b = c.ControlAt(pt);
				if (b != null)
					return b;
			}
			return this;
		}

		public override IContainerControl FindParent(ReportControl c)
		{
			Vector v = TemplateSize; 
			// The candidate's page location must lie inside the template-sized rectangle at the
			// page location; otherwise null tells the caller this page cannot contain it.
			if ((new VectorRectangle(
				Location, v)).Contains(c.PageLocation))
			{
				for (int i = Controls.Count - 1; i >= 0; i--)
				{
					ReportControl cur = Controls[i];
					IContainerControl res = cur.FindParent(c);
					if (res != null)
						return res;
				}
				return this;
			}
			return null;
		}

		public override bool IsValidParent(ReportControl c)
		{
			// A page never reports itself as a valid parent for any control through this check.
			return false;
		}
	}
}
