using System.Collections;
using System.IO;
using System.Xml;

namespace SysaVel.Framework.Localization
{
	/// <summary>
	/// The texts of one localization file, by section and name. The file is XML:
	/// <code>
	/// &lt;Localization Language="de"&gt;
	///   &lt;Section Name="SysaVel.Framework.Export"&gt;
	///     &lt;String Name="FlashFormat"&gt;SWF - Flash 6.0&lt;/String&gt;
	///   &lt;/Section&gt;
	/// &lt;/Localization&gt;
	/// </code>
	/// </summary>
	public class LocalizationFile
	{
		private readonly Hashtable sections = new Hashtable();
		private string languageName = string.Empty;

		/// <summary>The Language attribute of the file, empty when none is given.</summary>
		public string LanguageName
		{
			get { return languageName; }
		}

		/// <summary>Reads the file; its texts are added to those read before.</summary>
		public void Read(string fileName)
		{
			using (Stream stream = File.OpenRead(fileName))
				Read(stream);
		}

		public void Read(Stream stream)
		{
			XmlDocument document = new XmlDocument();
			document.XmlResolver = null;
			document.Load(stream);
			XmlElement root = document.DocumentElement;
			if (root.HasAttribute("Language"))
				languageName = root.GetAttribute("Language");
			foreach (XmlNode sectionNode in root.SelectNodes("Section"))
			{
				string sectionName = ((XmlElement)sectionNode).GetAttribute("Name");
				Hashtable section = (Hashtable)sections[sectionName];
				if (section == null)
					sections[sectionName] = section = new Hashtable();
				foreach (XmlNode stringNode in sectionNode.SelectNodes("String"))
					section[((XmlElement)stringNode).GetAttribute("Name")] = stringNode.InnerText;
			}
		}

		/// <summary>The text, or null when the file has none for the section and name.</summary>
		public string GetString(string sectionName, string stringName)
		{
			Hashtable section = (Hashtable)sections[sectionName ?? string.Empty];
			return section == null ? null : (string)section[stringName ?? string.Empty];
		}
	}
}
