/*
 * Anonymizes a ViewgenDocument in place by running an embedded XSLT stylesheet picked from the
 * document's version. The transform is written into a string, and the document is then reloaded
 * from it.
 */
using Brirelio.Elm.Viewgen.Shared;
using System.IO;
using System.Xml;
using System.Xml.Xsl;

namespace Brirelio.Elm.Viewgen.Plugin.Anonymizer.sd20051002
{
    public class Anonymizer
    {
        private static string XSL;

        private static readonly XmlResourceResolver resolver = new XmlResourceResolver(typeof(AbstractPlugin));
        private static readonly XslCompiledTransform xslt = new XslCompiledTransform();

        public void Anonymize(ViewgenDocument vd)
        {
            XSL = "Xsl." + VersionUtils.PackageFromVersion(vd.GetVersion) + ".anonymize.makeAnonymous.xsl";
            var sw = new StringWriter();
            var xtw = new XmlTextWriter(sw);
            // The static transform is shared by all instances and is reloaded on every call.
            xslt.Load(new XmlTextReader(resolver.GetManifestResourceStream(XSL)), XsltSettings.Default, resolver);
            xslt.Transform(vd, xtw);
            // Replaces the document's contents, so the caller's vd now holds the anonymized XML.
            vd.Load(new XmlTextReader(new StringReader(sw.ToString())));
        }
    }
}
