using System.ComponentModel;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Drawing;
using SysaVel.Reporting.Rendering;

namespace SysaVel.Reporting.DOM
{
	/// <summary>A band printed on every page, or on the odd or the even ones (a page header, footer or overlay), outside the flow of the data bands.</summary>
	public class PageBand : BandBase
	{
		private PageBandMode mode;

		/// <summary>The pages the band is printed on: all, the odd or the even ones.</summary>
		[XSerializable]
		[DefaultValue(PageBandMode.AllPages)]
		[Category("Render")]
		[ReportBindable]
		[LocalizableDescription("Reporting.Descriptions", "PageBand.Mode", "Determines the pages the band is printed on.")]
		public PageBandMode Mode
		{
			get { return mode; }
			set { mode = value; }
		}

		public override void Render()
		{
			RaiseGenerate();
			if (!Visible || (mode == PageBandMode.OddPages && Engine.PageNumber % 2 == 0) || (mode == PageBandMode.EvenPages && Engine.PageNumber % 2 == 1))
				return;
			PrepareControls();
			CalculateRenderHeight();
			GrowControls();
			CalculateCaretPosition();
			RenderControls();
			UpdatePageArea();
		}

		/// <summary>Page bands start at the top of the area left on the page.</summary>
		protected override void CalculateCaretPosition()
		{
			Engine.Caret = new Vector(0.0, Engine.PageRenderArea.Y);
		}
	}

	/// <summary>The band at the top of every page.</summary>
	public class PageHeader : PageBand
	{
		public override int SortPriority
		{
			get { return 10; }
		}

		/// <summary>The bands below start under the header.</summary>
		protected override void UpdatePageArea()
		{
			VectorRectangle pageArea = Engine.PageRenderArea;
			pageArea.Y += RenderHeight;
			pageArea.Height -= RenderHeight;
			Engine.PageRenderArea = pageArea;
		}
	}

	/// <summary>A band painted over the whole page: its controls are placed relative to the page's corner and take no room.</summary>
	public class PageOverlay : PageBand
	{
		protected override void CalculateCaretPosition()
		{
			Engine.Caret = Vector.Empty;
		}
	}

	/// <summary>A control that shows content (text, pictures, shapes...) in a band.</summary>
	public class VisualControl : ReportControl
	{
	}
}
