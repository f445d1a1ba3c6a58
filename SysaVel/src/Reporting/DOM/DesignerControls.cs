using System.ComponentModel;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;

namespace SysaVel.Reporting.DOM
{
	// The report controls that the designer's actions name (in their lists of the control types
	// an action applies to) but that no template of this build uses: the designer does not offer
	// them (they carry no toolbox image), and they render as their base controls.

	/// <summary>A postal code: a text box.</summary>
	public class ZipCode : TextBox
	{
	}

	/// <summary>A box that shows a Windows Forms control.</summary>
	public class WinFormsControl : Box
	{
	}

	/// <summary>A band that shows the report named by TemplateName (a report of the same report manager).</summary>
	public class SubReport : BandBase
	{
		private string templateName = string.Empty;

		[XSerializable]
		[DefaultValue("")]
		[Category("Data")]
		[LocalizableDescription("Reporting.Descriptions", "SubReport.TemplateName", "Determines the name of the report shown.")]
		public string TemplateName
		{
			get { return templateName; }
			set { templateName = value ?? string.Empty; }
		}
	}
}
