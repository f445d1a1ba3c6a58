using System.Xml;
using System.Xml.Schema;

namespace Brirelio.Elm.Viewgen.Shared
{
	/// <summary>
	/// Validates a declaration against the embedded schema of the data the reports read, in the
	/// namespace of the document's standard. Elements the schema does not declare (a SOAP
	/// envelope, the container) are passed over.
	/// </summary>
	public static class XmlValidator
	{
		public static void ValidateDocument(ViewgenDocument vd)
		{
			XmlSchema schema;
			using (XmlReader xsd = XmlReader.Create(new XmlResourceResolver(typeof(XmlValidator)).GetManifestResourceStream("Xsd.SalaryDeclaration.xsd"))) {
				schema = XmlSchema.Read(xsd, null);
			}
			schema.TargetNamespace = VersionUtils.GetSalaryDeclarationNS(vd.GetVersion);

			XmlReaderSettings settings = new XmlReaderSettings();
			settings.ValidationType = ValidationType.Schema;
			settings.Schemas.Add(schema);
			settings.ValidationEventHandler += delegate(object sender, ValidationEventArgs e) {
				if (e.Severity == XmlSeverityType.Error) {
					throw new XmlSchemaValidationException("Document not valid: " + e.Message, e.Exception);
				}
			};
			using (XmlReader reader = XmlReader.Create(new XmlNodeReader(vd), settings)) {
				while (reader.Read()) {
				}
			}
		}
	}
}
