using System;
using System.Collections;
using System.Globalization;

namespace SysaVel.Framework.Localization
{
	/// <summary>
	/// The texts of one user-interface language, taken from localization files. A text missing
	/// from every file is given back as the caller's default. <see cref="CurrentLanguage"/> is the
	/// language the whole library speaks; a new Language with no file gives the defaults.
	/// </summary>
	public class Language : ILanguage
	{
		private static ILanguage currentLanguage = new Language();

		private readonly ArrayList files = new ArrayList();

		public static ILanguage CurrentLanguage
		{
			get { return currentLanguage; }
			set
			{
				currentLanguage = value ?? new Language();
				EventHandler handler = CurrentLangugeChanged;
				if (handler != null)
					handler(null, EventArgs.Empty);
			}
		}

		/// <summary>Raised after <see cref="CurrentLanguage"/> is set.</summary>
		public static event EventHandler CurrentLangugeChanged;

		/// <summary>Adds a file; files added later are searched first.</summary>
		public void AddLocalizationFile(LocalizationFile file)
		{
			if (file == null)
				throw ExceptionBuilder.ArgumentNull("file");
			files.Insert(0, file);
		}

		public string GetString(string sectionName, string stringName, string defaultValue)
		{
			foreach (LocalizationFile file in files)
			{
				string text = file.GetString(sectionName, stringName);
				if (text != null)
					return text;
			}
			return defaultValue;
		}

		public string GetString(string sectionName, string stringName, string defaultValue, params object[] prms)
		{
			string text = GetString(sectionName, stringName, defaultValue);
			if (prms == null || prms.Length == 0)
				return text;
			return string.Format(CultureInfo.CurrentCulture, text, prms);
		}
	}
}
