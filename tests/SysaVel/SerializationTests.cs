/*
 * Builds a report document with parameters, a style and a page holding a footer band, then checks
 * that it comes back unchanged through the XML form of XSerializationManager, through binary
 * serialization and through Clone. CreateDocument gives every test a fresh copy of the same
 * fixture. Write turns any object into its XML text, so two objects can be compared as whole
 * strings rather than property by property. The hand-written XML in the last test shows how
 * reading treats unknown types, missing attributes and stray elements.
 */
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Serialization;
using SysaVel.Reporting.DOM;
using Xunit;

namespace CALLAREL.Tests.SysaVel
{
    public class SerializationTests
    {
        /// <summary>
        /// Several values differ from their defaults (Millimeter rather than the default
        /// Centimeter, a grid step, a landscape A5 page) so that they must actually be written and
        /// read back.
        /// </summary>
        private static Document CreateDocument()
        {
            var document = new Document { Name = "PaySlip", Title = "Pay slip", MetricUnit = Unit.Millimeter, GridStep = 20 };
            document.Parameters.Add("Title", "Lohnabrechnung");
            document.Parameters.Add("Year", 2024);
            var style = new Style { Name = "Header", Fill = new SolidFill(Color.FromArgb(128, 10, 20, 30)), TextAlign = ContentAlignment.TopLeft };
            style.Font = new FontDescriptor("Arial", 14) { Bold = FontStyleMode.On };
            style.Border = new Border(new BorderLine(LineStyle.Dash, Color.Navy, 2.5));
            document.StyleSheet.Styles.Add(style);

            var page = new Page { Name = "page1", PaperKind = PaperKind.A5, Orientation = PageOrientation.Landscape,
                Margins = new Margins(100, 120, 140, 160.25) };
            var footer = new PageFooter { Name = "footer", CanGrow = true, ShowCaption = false,
                Location = new Vector(0, 1500.5), Size = new Vector(1700, 118.11023712158203) };
            page.Controls.Add(footer);
            document.Pages.Add(page);
            return document;
        }

        /// <summary>
        /// The whole XML text is returned, so equal strings mean that every written property
        /// matched.
        /// </summary>
        private static string Write(object value)
        {
            var writer = new StringWriter();
            XSerializationManager.Write(value, writer);
            return writer.ToString();
        }

        [Fact]
        public void DocumentWithAPageAndABandReadsBackEqual()
        {
            Document original = CreateDocument();
            string xml = Write(original);

            var root = new XmlDocument();
            root.LoadXml(xml);
            Assert.Equal("Document", root.DocumentElement.Name);
            Assert.Equal(XSerializationManager.Version, root.DocumentElement.GetAttribute("version"));
            // Values equal to their defaults are left out.
            Assert.False(root.DocumentElement.HasAttribute("ShowGrid"));
            Assert.Equal("Millimeter", root.DocumentElement.GetAttribute("MetricUnit"));

            var copy = (Document)XSerializationManager.Read(new StringReader(xml));
            // Writing the copy must give the same text as the original; any property lost or
            // changed while reading would show up here, before the spot checks below.
            Assert.Equal(xml, Write(copy));

            Assert.Equal(original.DocumentGuid, copy.DocumentGuid);
            // Same, not Equal: reading hands back the shared Unit.Millimeter instance rather than
            // a new object that merely equals it.
            Assert.Same(Unit.Millimeter, copy.MetricUnit);
            Assert.Equal(20, copy.GridStep);
            Assert.Equal("Lohnabrechnung", copy.Parameters["Title"].Value);
            Assert.Equal(2024, copy.Parameters["Year"].Value);

            Style style = copy.StyleSheet.Styles["Header"];
            Assert.Equal(Color.FromArgb(128, 10, 20, 30).ToArgb(), ((SolidFill)style.Fill).Color.ToArgb());
            Assert.Equal(FontStyleMode.On, style.Font.Bold);
            Assert.Equal(14, style.Font.Size);
            // The border was built from a single line, and the read-back RightLine must equal that
            // line.
            Assert.Equal(new BorderLine(LineStyle.Dash, Color.Navy, 2.5), style.Border.RightLine);
            Assert.Equal(ContentAlignment.TopLeft, style.TextAlign);

            Page page = copy.Pages[0];
            Assert.Equal(PaperKind.A5, page.PaperKind);
            Assert.Equal(PageOrientation.Landscape, page.Orientation);
            Assert.Equal(new Margins(100, 120, 140, 160.25), page.Margins);
            // In landscape the page width equals the Y component of the A5 paper size, so the
            // sides are swapped; the comparison allows 9 decimal places.
            Assert.Equal(Page.GetPageSize(PaperKind.A5).Y, page.Bounds.Width, 9);
            var footer = Assert.IsType<PageFooter>(Assert.Single(page.Controls));
            // After reading, the footer's Parent and Page point back to the page object, and the
            // copy can find the footer by name.
            Assert.Same(page, footer.Parent);
            Assert.Same(page, footer.Page);
            Assert.Equal("footer", footer.Name);
            Assert.True(footer.CanGrow);
            Assert.False(footer.ShowCaption);
            Assert.Equal(new VectorRectangle(0, 1500.5, 1700, 118.11023712158203), footer.Bounds);
            Assert.Same(footer, copy.ControlByName("footer"));
        }

        [Fact]
        public void DocumentTravelsAsSerializableThroughTheXmlForm()
        {
            // Copying a document to the clipboard or across app domains goes through ISerializable,
            // which carries the XML form.
            Document original = CreateDocument();
            var stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, original);
            // The stream is rewound after writing; without this, Deserialize would start reading
            // at the end of the stream.
            stream.Position = 0;
            var copy = (Document)new BinaryFormatter().Deserialize(stream);
            // The copy takes everything but the identity: it keeps the Guid of its own.
            Assert.NotEqual(original.DocumentGuid, copy.DocumentGuid);
            // The Guid is copied across only so that the two XML texts can be compared, since the
            // first test shows the Guid survives the XML round trip.
            copy.DocumentGuid = original.DocumentGuid;
            Assert.Equal(Write(original), Write(copy));
        }

        [Fact]
        public void ReferencesAndUnknownTypesAreHandled()
        {
            // An unknown type is reported; a template without an entry for a property keeps the
            // property's default; an element that is not a property is skipped.
            var error = Assert.Throws<XmlException>(() => XSerializationManager.Read(new StringReader(
                "<Document version=\"2.0\" type=\"SysaVel.Reporting.DOM.Document\"><Pages><Item type=\"No.Such.Page\"/></Pages></Document>")));
            Assert.Contains("No.Such.Page", error.Message);
            var document = (Document)XSerializationManager.Read(new StringReader(
                "<Document version=\"2.0\" type=\"SysaVel.Reporting.DOM.Document\" Title=\"T\"><Unknown/></Document>"));
            Assert.Equal("T", document.Title);
            // With no ShowGrid or MetricUnit attribute, the document keeps the defaults true and
            // Centimeter, and the Unknown element has no effect.
            Assert.True(document.ShowGrid);
            Assert.Equal(Unit.Centimeter, document.MetricUnit);

            // A deep copy keeps no link to the original.
            Document original = CreateDocument();
            // Renaming the clone's page leaves the original page named page1, so the page objects
            // are not shared.
            var clone = (Document)XSerializationManager.Clone(original);
            clone.Pages[0].Name = "changed";
            Assert.Equal("page1", original.Pages[0].Name);
        }
    }
}
