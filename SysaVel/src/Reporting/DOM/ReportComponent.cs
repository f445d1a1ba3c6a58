using System.ComponentModel;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;

namespace SysaVel.Reporting.DOM
{
	/// <summary>The base of the objects of a report template: the document and its controls.</summary>
	public class ReportComponent
	{
		private string name = string.Empty;

		[XSerializable]
		[DefaultValue("")]
		[Category("Design")]
		[LocalizableDescription("Reporting.Descriptions", "ReportComponent.Name", "Determines the name of the object.")]
		public string Name
		{
			get { return name; }
			set { name = value ?? string.Empty; }
		}

		/// <summary>Adds the scripts bound to the object's events.</summary>
		public virtual void GetScripts(ScriptInfoCollection scripts)
		{
		}

		public override string ToString()
		{
			return name;
		}
	}
}
