/*
 * Renders report templates end to end. Each test builds a one-page template with a page header
 * showing the Title parameter, a body band and a page footer with the page number, writes it to a
 * temp file and renders it through a FileReportSlot registered in a ReportManager whose data
 * source holds the test's table or view. Results are read back as text box texts in position
 * order, or exported to PDF and inspected with the pdftotext and pdftoppm tools. Dispose deletes
 * the collected temp files and restores the thread culture.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using SysaVel.Instrumentation.Model;
using SysaVel.Instrumentation.Model.Specialized;
using SysaVel.Reporting.Components;
using SysaVel.Reporting.Data.Olap;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.Export.Pdf;
using Xunit;
using TextBox = SysaVel.Reporting.DOM.TextBox;

namespace CALLAREL.Tests.SysaVel.Runtime
{
    /// <summary>Renders templates through a report manager and a file report slot, as the salary program does.</summary>
    // The messages come from the process-wide Language.CurrentLanguage.
    [Collection("SysaVelLanguage")]
    public class ReportRuntimeTests : IDisposable
    {
        /// <summary>
        /// Every temp file is added here so Dispose removes it even when an assertion fails.
        /// </summary>
        private readonly List<string> files = new List<string>();
        /// <summary>
        /// Captured by the field initializer before the constructor changes the thread culture, so
        /// Dispose can restore it.
        /// </summary>
        private readonly CultureInfo culture = CultureInfo.CurrentCulture;

        public ReportRuntimeTests()
        {
            // Numbers are formatted in the current culture.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = culture;
            foreach (string file in files)
                File.Delete(file);
        }

        /// <summary>
        /// A 60-unit-high text box at (x, 0) whose Value is bound to a script expression, with an
        /// optional format such as N0.
        /// </summary>
        private static TextBox Text(string name, double x, double width, string expression, string format = "")
        {
            var box = new TextBox { Name = name, Location = new Vector(x, 0), Size = new Vector(width, 60), TextFormat = format };
            box.DataBindings.Add("Value", expression);
            return box;
        }

        /// <summary>
        /// Bands are 2480 units wide; the given controls are added as the band's children.
        /// </summary>
        private static T Band<T>(string name, double y, double height, params ReportControl[] controls) where T : BandBase, new()
        {
            var band = new T { Name = name, Location = new Vector(0, y), Size = new Vector(2480, height) };
            foreach (ReportControl control in controls)
                band.Controls.Add(control);
            return band;
        }

        /// <summary>A template of one page with a page header (the Title parameter), the band and a page footer (the page number).</summary>
        private static Document Template(BandBase body)
        {
            var document = new Document { Name = "Test", ScriptLanguage = ScriptLanguage.CSharp };
            document.Parameters.Add("Title", "");
            var page = new Page { Name = "page1" };
            page.Controls.Add(Band<PageHeader>("pageHeader", 0, 100, Text("title", 200, 1500, "GetParameter(\"Title\")")));
            page.Controls.Add(body);
            page.Controls.Add(Band<PageFooter>("pageFooter", 3000, 100, Text("pageNumber", 1600, 600, "\"Page \" + PageNumber")));
            document.Pages.Add(page);
            return document;
        }

        /// <summary>
        /// Writes the template to a temp file and registers a slot for it in a manager with one
        /// data source under dataName; the GetReportParameter handler supplies Title on each
        /// render, which the page header shows.
        /// </summary>
        private FileReportSlot Slot(Document template, string dataName, object data, string title = "Report")
        {
            string file = Path.GetTempFileName();
            files.Add(file);
            XSerializationManager.Write(template, file);
            var manager = new ReportManager();
            manager.DataSources = new ObjectPointerCollection(new string[0], new object[0]);
            manager.DataSources.Add(dataName, data);
            var slot = new FileReportSlot { FilePath = file, ReportName = template.Name };
            slot.GetReportParameter += (sender, e) => e.Parameters.Add("Title", title);
            manager.Reports.Add(slot);
            return slot;
        }

        private static DataTable Employees(int count)
        {
            var table = new DataTable("Employees");
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Dept", typeof(string));
            table.Columns.Add("Salary", typeof(decimal));
            for (int i = 1; i <= count; i++)
                table.Rows.Add("Employee " + i, i % 2 == 0 ? "Sales" : "IT", 1000m * i);
            return table;
        }

        /// <summary>The texts of a page's text boxes, top to bottom and left to right.</summary>
        private static List<string> Texts(Page page)
        {
            // Y is rounded so boxes on one line that differ by a fraction still sort by X.
            return page.Controls.OfType<TextBox>().OrderBy(t => Math.Round(t.Location.Y)).ThenBy(t => t.Location.X).Select(t => t.GetText()).ToList();
        }

        private static DataBand EmployeesBand(params BandBase[] bands)
        {
            var band = Band<DataBand>("employees", 200, 400, bands);
            band.DataSource = "Employees";
            // Total sums Salary over the rows the band runs through; expressions read it with
            // GetTotal("Total").
            band.Totals.Add(new DataBandTotal { Name = "Total", Expression = "GetData(\"Employees.Salary\")" });
            return band;
        }

        [Fact]
        public void DataViewRendersInGroupsWithTheirSums()
        {
            var group = Band<GroupBand>("byDept", 0, 300,
                Band<Header>("deptHeader", 0, 60, Text("dept", 200, 800, "Group")),
                Band<Detail>("detail", 100, 60, Text("name", 200, 800, "GetData(\"Employees.Name\")"), Text("salary", 1200, 500, "GetData(\"Employees.Salary\")", "N0")),
                Band<Footer>("deptFooter", 200, 60, Text("deptTotal", 1200, 500, "GetTotal(\"Total\")", "N0")));
            group.GroupExpression = "GetData(\"Employees.Dept\")";
            group.Order = global::SysaVel.Reporting.Data.Groupping.GroupOrder.Ascending;
            var count = new DataBandTotal { Name = "Count", Expression = "1", Function = new AggregateFunctionFactory.Count() };
            DataBand employees = EmployeesBand(group, Band<Footer>("footer", 300, 60, Text("grandTotal", 1200, 500, "GetTotal(\"Total\") + \" / \" + GetTotal(\"Count\")")));
            employees.Totals.Add(count);

            DataView view = Employees(5).DefaultView;
            // The filter drops Employee 1 with 1000, leaving four rows.
            view.RowFilter = "Salary > 1000";
            Document result = Slot(Template(employees), "Employees", view).RenderDocument();

            // IT holds 3 and 5, summing 8000; Sales holds 2 and 4, summing 6000; the grand total
            // is concatenated into a string, so it shows unformatted as 14000, with a count of 4.
            Assert.Equal(new[] { "Report",
                "IT", "Employee 3", "3,000", "Employee 5", "5,000", "8,000",
                "Sales", "Employee 2", "2,000", "Employee 4", "4,000", "6,000",
                "14000 / 4", "Page 1" }, Texts(Assert.Single(result.Pages.Cast<Page>())));
        }

        [Fact]
        public void ReportParameterReachesTheTextBox()
        {
            Document result = Slot(Template(EmployeesBand()), "Employees", Employees(1), "Lohnliste März").RenderDocument();

            TextBox title = result.Pages[0].Controls.OfType<TextBox>().Single(t => t.Name == "title");
            Assert.Equal("Lohnliste März", title.GetText());
        }

        [Fact]
        public void RowsThatOverflowAPageGoOnOnTheNext()
        {
            DataBand employees = EmployeesBand(
                Band<Header>("header", 0, 60, Text("heading", 200, 800, "\"Name\"")),
                Band<Detail>("detail", 100, 100, Text("name", 200, 800, "GetData(\"Employees.Name\")")));
            ((Header)employees.Controls[0]).RepeatEveryPage = true;

            Document result = Slot(Template(employees), "Employees", Employees(60)).RenderDocument();

            List<Page> pages = result.Pages.Cast<Page>().ToList();
            Assert.True(pages.Count >= 2);
            var names = new List<string>();
            for (int i = 0; i < pages.Count; i++)
            {
                List<string> texts = Texts(pages[i]);
                Assert.Equal(new[] { "Report", "Name" }, texts.Take(2));
                Assert.Equal("Page " + (i + 1), texts.Last());
                // Skipping the title and heading and dropping the page number leaves this page's
                // names.
                names.AddRange(texts.Skip(2).Take(texts.Count - 3));
                // Every row lies above the page footer.
                double footerTop = pages[i].Controls.OfType<TextBox>().Single(t => t.Name == "pageNumber").Location.Y;
                Assert.All(pages[i].Controls.OfType<TextBox>().Where(t => t.Name == "name"), t => Assert.True(t.Location.Y + t.Size.Height <= footerTop));
            }
            // All 60 rows appear exactly once and in order across the pages.
            Assert.Equal(Enumerable.Range(1, 60).Select(i => "Employee " + i), names);
        }

        [Fact]
        public void SideBySideWithNewPageAfterPutsTheNextBandOnANewPage()
        {
            var sides = Band<SideBySide>("sides", 0, 100, Band<Detail>("leftBand", 0, 100, Text("left", 200, 500, "\"Left\"")),
                Band<Detail>("rightBand", 0, 100, Text("right", 1200, 500, "\"Right\"")));
            // NewPageAfter sends the following band to a new page, here page 2.
            sides.NewPageAfter = true;
            Detail after = Band<Detail>("afterBand", 200, 100, Text("after", 200, 500, "\"After\""));

            List<Page> pages = Slot(Template(EmployeesBand(sides, after)), "Employees", Employees(1)).RenderDocument().Pages.Cast<Page>().ToList();

            Assert.Equal(new[] { "Report", "Left", "Right", "Page 1" }, Texts(pages[0]));
            Assert.Equal(new[] { "Report", "After", "Page 2" }, Texts(pages[1]));
        }

        [Fact]
        public void PdfExportHoldsTheRenderedText()
        {
            DataBand employees = EmployeesBand(Band<Detail>("detail", 0, 80, Text("name", 200, 800, "GetData(\"Employees.Name\")"),
                Text("salary", 1200, 500, "GetData(\"Employees.Salary\")", "N2")));
            Document result = Slot(Template(employees), "Employees", Employees(3), "Löhne").RenderDocument();
            string pdf = Path.GetTempFileName();
            files.Add(pdf);

            new PdfExportFilter().Export(result, pdf, false);

            Assert.Equal("%PDF", File.ReadAllText(pdf).Substring(0, 4));
            // The "-" argument makes pdftotext write the text to standard output, which is read
            // here.
            var info = new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
            string text;
            using (Process process = Process.Start(info))
            {
                text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
            }
            foreach (string expected in new[] { "Löhne", "Employee 1", "Employee 3", "3,000.00", "Page 1" })
                Assert.Contains(expected, text);
        }

        [Fact]
        public void BoxWithGrowToBottomReachesTheBottomOfItsBandBesideAGrowingText()
        {
            TextBox text = Text("name", 200, 300, "GetData(\"Employees.Name\") + \" has a name that wraps over several lines\"");
            text.CanGrow = true;
            // frame is 60 high; GrowToBottom stretches it to the band's bottom, which the growing
            // name pushes past 80.
            Detail detail = Band<Detail>("detail", 0, 80, text, new TextBox { Name = "frame", Location = new Vector(600, 0), Size = new Vector(300, 60), GrowToBottom = true });
            detail.CanGrow = true;

            Page page = Slot(Template(EmployeesBand(detail)), "Employees", Employees(1)).RenderDocument().Pages[0];

            TextBox name = page.Controls.OfType<TextBox>().Single(t => t.Name == "name");
            TextBox frame = page.Controls.OfType<TextBox>().Single(t => t.Name == "frame");
            Assert.True(name.Size.Height > 80);
            Assert.Equal(name.Location.Y + name.Size.Height, frame.Location.Y + frame.Size.Height, 3);
        }

        [Fact]
        public void PdfOfAScaledDigitalTextShowsEachDigitsSegments()
        {
            // 4711 in a gauge of 600 x 300 drawn at three quarters: digits of 100 x 200 from (5, 50), 130 apart, in the gauge.
            var gauge = new Instrument { Size = new Vector(600, 300) };
            gauge.Elements.Add(new DigitalText { Text = "4711", Center = new Vector(300, 150), Size = new Vector(600, 300), Fill = new SolidFill(Color.Black) });
            var widget = new Widget { Name = "gauge", Location = new Vector(200, 0), Size = new Vector(450, 225), Instrument = gauge };
            // The 600 x 300 gauge shown in a 450 x 225 widget gives the 0.75 scale used below.
            Document result = Slot(Template(EmployeesBand(Band<Detail>("detail", 0, 300, widget))), "Employees", Employees(1)).RenderDocument();
            string pdf = Path.GetTempFileName();
            files.Add(pdf);
            new PdfExportFilter().Export(result, pdf, false);

            // At 300 dpi a pixel is a document unit.
            Process.Start(new ProcessStartInfo("pdftoppm", "-r 300 -png -singlefile \"" + pdf + "\" \"" + pdf + "\"") { UseShellExecute = false }).WaitForExit();
            files.Add(pdf + ".png");
            // At 300 dpi the widget's location in document units is also its pixel position.
            Vector at = result.Pages[0].Controls.OfType<Widget>().Single().Location;
            // The centres of the segments top, bottom, left top, right top, left bottom, right bottom and middle in a
            // digit, and the segments 4, 7 and 1 light (a bit each, in that order).
            Vector[] segments = { new Vector(50, 10), new Vector(50, 190), new Vector(10, 50), new Vector(90, 50), new Vector(10, 150), new Vector(90, 150), new Vector(50, 100) };
            int[] lit = { 0x6C, 0x29, 0x28, 0x28 };
            using (var page = new Bitmap(pdf + ".png"))
                for (int digit = 0; digit < 4; digit++)
                    for (int i = 0; i < 7; i++)
                    {
                        // For digit 1, segment 0: x = at.X + 0.75 x (5 + 130 + 50) = at.X +
                        // 138.75.
                        Color pixel = page.GetPixel((int)(at.X + 0.75 * (5 + digit * 130 + segments[i].X)), (int)(at.Y + 0.75 * (50 + segments[i].Y)));
                        // Bit i of the digit's mask chooses whether segment i must show the lit or
                        // the unlit color.
                        Color expected = (lit[digit] >> i & 1) == 1 ? Color.Lime : Color.DarkSlateGray;
                        // The sum of channel differences under 60 allows for edge smoothing.
                        Assert.True(Math.Abs(pixel.R - expected.R) + Math.Abs(pixel.G - expected.G) + Math.Abs(pixel.B - expected.B) < 60, "digit " + digit + ", segment " + i + ": " + pixel);
                    }
        }

        [Fact]
        public void UnknownFieldOrScriptLanguageReportsTheError()
        {
            // The field name is misspelled, so rendering fails in the name box's script.
            DataBand employees = EmployeesBand(Band<Detail>("detail", 0, 80, Text("name", 200, 800, "GetData(\"Employees.Nmae\")")));
            FileReportSlot slot = Slot(Template(employees), "Employees", Employees(2));
            RenderingErrorEventArgs reported = null;
            slot.RenderingError += (sender, e) => reported = e;

            var error = Assert.Throws<ApplicationException>(() => slot.RenderDocument());
            Assert.Equal("The Generate script of name failed: The data source 'Employees' has no field 'Nmae'.", error.Message);
            // The RenderingError handler receives the same exception that is thrown, and the slot
            // keeps no document.
            Assert.Same(error, reported.Exception);
            Assert.Null(slot.Document);

            // The message comes in the language of the program's RSS file.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries' directory; if no parent holds the folder,
            // GetDirectoryName reaches null and Path.Combine throws.
            while (!Directory.Exists(Path.Combine(root, "CALLAREL_so.simple")))
                root = Path.GetDirectoryName(root);
            var file = new LocalizationFile();
            file.Read(Path.Combine(root, "CALLAREL_so.simple", "Localisation", "General", "RSS-DE.xml"));
            var german = new Language();
            german.AddLocalizationFile(file);
            Language.CurrentLanguage = german;
            try
            {
                error = Assert.Throws<ApplicationException>(() => slot.RenderDocument());
                Assert.Equal("Das Generate-Skript von name ist fehlgeschlagen: Die Datenquelle 'Employees' hat kein Feld 'Nmae'.", error.Message);
            }
            finally
            {
                // A fresh Language restores the default messages for the other tests in the
                // collection.
                Language.CurrentLanguage = new Language();
            }

            // A handler that takes the error ends the run without it.
            slot.RenderingError += (sender, e) => e.Handled = true;
            // With the error handled, RenderDocument returns null instead of throwing.
            Assert.Null(slot.RenderDocument());

            // An expression that does not compile names the control and property it is in.
            Document broken = Template(EmployeesBand(Band<Detail>("detail", 0, 80, Text("name", 200, 800, "GetData(\"Employees.Name\""))));
            var script = Assert.Throws<global::SysaVel.Reporting.Rendering.ScriptException>(() => Slot(broken, "Employees", Employees(1)).RenderDocument());
            Assert.Contains("name.DataBindings[Value]", script.Message);
        }
    }
}
