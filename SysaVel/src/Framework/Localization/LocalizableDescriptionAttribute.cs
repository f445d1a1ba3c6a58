/*
 * Supplies a DescriptionAttribute whose text is fetched from Language.CurrentLanguage each time
 * Description is read, not once when the attribute is built.
 */
using System;
using System.ComponentModel;

namespace SysaVel.Framework.Localization
{
	/// <summary>A property description taken from the current language when it is read.</summary>
	[AttributeUsage(AttributeTargets.All)]
	public class LocalizableDescriptionAttribute : DescriptionAttribute
	{
		private readonly string sectionName;
		private readonly string stringName;
		private readonly string defaultValue;

		public LocalizableDescriptionAttribute(string sectionName, string stringName, string defaultValue)
		{
			this.sectionName = sectionName;
			this.stringName = stringName;
			this.defaultValue = defaultValue;
		}

		public override string Description
		{
			// Because the lookup runs on every read, switching the language changes the text
			// shown. The section, name and default text are all passed to GetString.
			get { return Language.CurrentLanguage.GetString(sectionName, stringName, defaultValue); }
		}
	}
}
