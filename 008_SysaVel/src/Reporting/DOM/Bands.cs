using System.ComponentModel;
using SysaVel.Reporting.Rendering;

namespace SysaVel.Reporting.DOM
{
	/// <summary>A band printed on every page (a page header, footer or overlay), outside the flow of the data bands.</summary>
	public class PageBand : BandBase
	{
		public override void Render()
		{
			CalculateRenderHeight();
			CalculateCaretPosition();
			UpdatePageArea();
		}

		/// <summary>Puts the engine's caret where the band starts on the page.</summary>
		protected virtual void CalculateCaretPosition()
		{
		}

		/// <summary>Takes the band's room out of the area left for the other bands.</summary>
		protected virtual void UpdatePageArea()
		{
		}
	}

	/// <summary>The band at the top of every page.</summary>
	public class PageHeader : PageBand
	{
	}

	/// <summary>A band painted over the whole page.</summary>
	public class PageOverlay : PageBand
	{
	}

	/// <summary>A band that runs across the data bands (columns).</summary>
	public class CrossBand : BandBase
	{
	}

	/// <summary>A control that shows content (text, pictures, shapes...) in a band.</summary>
	public class VisualControl : ReportControl
	{
	}
}
