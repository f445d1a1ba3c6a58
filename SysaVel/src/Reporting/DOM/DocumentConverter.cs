using System.IO;
using System.Xml;
using SysaVel.Framework.Serialization;

namespace SysaVel.Reporting.DOM
{
	/// <summary>
	/// Brings a template without a format version up to the current format. Such a template is
	/// read as the current format: the converter stamps it with the current version.
	/// </summary>
	internal static class DocumentConverter
	{
		public static void Convert(Stream source, Stream target)
		{
			XmlDocument document = new XmlDocument();
			document.XmlResolver = null;
			document.Load(source);
			document.DocumentElement.SetAttribute("version", XSerializationManager.Version);
			document.Save(target);
		}
	}
}
