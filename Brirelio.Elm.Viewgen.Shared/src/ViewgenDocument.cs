using System.Xml;

namespace Brirelio.Elm.Viewgen.Shared
{
	/// <summary>
	/// A salary declaration loaded from a file: a plain declaration or one wrapped in a SOAP
	/// envelope. The standard is told by the namespace of its elements, wherever they stand.
	/// </summary>
	public class ViewgenDocument : XmlDocument
	{
		private readonly string filename;

		public ViewgenDocument(string filename)
		{
			this.filename = filename;
			// As written, so that its signature can be checked.
			PreserveWhitespace = true;
			Load(filename);
		}

		public string GetFilename()
		{
			return filename;
		}

		public Version GetVersion
		{
			get
			{
				foreach (Version version in new[] { Version.sd20051002, Version.sd20090803 }) {
					if (GetElementsByTagName("*", VersionUtils.GetSalaryDeclarationNS(version)).Count > 0) {
						return version;
					}
				}
				return Version.UNKNOWN;
			}
		}

		/// <summary>The Person elements of the declaration, in document order.</summary>
		public XmlNodeList GetPersons()
		{
			return GetElementsByTagName("Person", VersionUtils.GetSalaryDeclarationNS(GetVersion));
		}

		public int GetNumberOfPersons()
		{
			return GetPersons().Count;
		}
	}
}
