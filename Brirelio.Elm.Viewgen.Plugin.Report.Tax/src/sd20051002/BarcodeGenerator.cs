using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using Brirelio.Elm.Viewgen.Shared;
using ZXing;
using ZXing.PDF417;

namespace Brirelio.Elm.Viewgen.Plugin.Report.Tax.sd20051002
{
	/// <summary>
	/// Writes the barcodes printed on the certificates: the certificate data of each person
	/// (TaxAccountingBcdTrans.xsl) as a PDF417 image.
	/// </summary>
	public class BarcodeGenerator
	{
		/// <summary>
		/// Writes for each person from start to end (1-based) that has a tax salary or pension the
		/// image "prefix + index + . + format" (e.g. bcdImage2.jpeg) into the folder.
		/// </summary>
		public void GenerateBarcodeFiles(ViewgenDocument vd, int start, int end, string directory, string prefix, ImageFormat imageFormat, bool compact)
		{
			XmlResourceResolver resolver = new XmlResourceResolver(typeof(TaxAccountingOptions));
			XslCompiledTransform xslt = new XslCompiledTransform();
			using (XmlReader xsl = XmlReader.Create(resolver.GetManifestResourceStream("reports.tax.TaxAccountingBcdTrans.xsl"))) {
				xslt.Load(xsl, XsltSettings.Default, resolver);
			}
			BarcodeWriter writer = new BarcodeWriter();
			writer.Format = BarcodeFormat.PDF_417;
			writer.Options = new PDF417EncodingOptions { Compact = compact, Margin = 2 };

			for (int index = start; index <= end; index++) {
				XsltArgumentList arguments = new XsltArgumentList();
				arguments.AddParam("personIndex", "", index);
				StringWriter content = new StringWriter();
				xslt.Transform(vd, arguments, content);
				if (content.ToString().Trim().Length == 0) continue;
				using (Bitmap image = writer.Write(content.ToString().Trim())) {
					image.Save(Path.Combine(directory, prefix + index + "." + imageFormat.ToString().ToLower()), imageFormat);
				}
			}
		}
	}
}
