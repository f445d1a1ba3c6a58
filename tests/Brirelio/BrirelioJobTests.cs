/*
 * Runs BrirelioLogic jobs from start to finish against a freshly prepared demo mandate. Each test
 * opens an ElmDemoMandate, builds the logic the way the screen does, and runs one job: an offline
 * file, an online send with a status read-back, a ping with an interoperability check, or a
 * certificate PDF. It then inspects the file, result table, archive or printed text that the job
 * produced. OpenScreen must run after the mandate is created, because GetAllRecords and LoadRecord
 * read that mandate's data. The database collection keeps two tests from restoring or dropping the
 * demo mandate at the same time.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using Brirelio.Elm.Viewgen.Shared;
using CALLAREL.Brirelio;
using Xunit;

namespace CALLAREL.Tests.Brirelio
{
    /// <summary>The jobs of the salary declaration, called as the Brirelio screen and the yearly reports call them.</summary>
    [Collection("Database")]
    public class BrirelioJobTests
    {
        /// <summary>As BrirelioControl: the period loaded, the tax and pension jobs unticked, the contact given.</summary>
        private static BrirelioLogic OpenScreen()
        {
            BrirelioLogic logic = new BrirelioLogic();
            logic.GetAllRecords();
            // LoadRecord(0) picks the first of the records that GetAllRecords just read, so these
            // two calls must stay in this order.
            logic.LoadRecord(0);
            foreach (DataRowView row in logic.GetJobDataview())
            {
                // Only rows whose job order is 6 or 2 are unticked; every other job keeps the flag
                // it was loaded with.
                if ((int)row[logic.ColumnJobOrder] == 6 || (int)row[logic.ColumnJobOrder] == 2)
                {
                    row[logic.ColumnJobElaborate] = false;
                }
            }
            logic.ResponsableEmail = "anna.muster@muster.ch";
            logic.ResponsablePerson = "Anna Muster";
            logic.ResponsablePhone = "044 123 45 67";
            return logic;
        }

        private static string[] Lastnames(XmlDocument pDocument)
        {
            // Collects every Lastname element in the declaration namespace at any depth and sorts
            // the texts, so the assertions do not depend on the order of elements in the envelope.
            return pDocument.GetElementsByTagName("Lastname", "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration").Cast<XmlNode>().Select(n => n.InnerText).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void CreatesTheSignedOfflineElmFileOfTheDemoMandate()
        {
            using (ElmDemoMandate mandate = new ElmDemoMandate(false))
            {
                BrirelioLogic logic = OpenScreen();
                // The output goes into the mandate's temp folder, so Dispose deletes it together
                // with the mandate.
                string file = Path.Combine(mandate.Dir(), "ELM with Brirelio cert 2.2");
                // With OfflineMode and FilePath set, Send writes the envelope to disk instead of
                // contacting a distributor, which is why this mandate is built without one.
                logic.OfflineMode = true;
                logic.FilePath = file;
                logic.Send(logic.MinDate, logic.MaxDate, string.Empty);

                ViewgenDocument envelope = new ViewgenDocument(file);
                Assert.Equal("Envelope", envelope.DocumentElement.LocalName);
                // The signature is checked on the file as written, so any change to the envelope
                // after signing would fail this assertion.
                Assert.Equal(SignatureCheckerResult.Status.OK, SignatureChecker.CheckSignature(envelope).SignatureStatus);
                // One last name comes back for each of the three demo employees whose January
                // wages were posted.
                Assert.Equal(new[] { "Beispiel", "Muster", "Rossi" }, Lastnames(envelope));
                Assert.True(logic.IsJobFinished());
                DataView archive = logic.GetSentItems();
                Assert.Equal(1, archive.Count);
                // The archive keeps the exact request text, so the stored column must equal the
                // file content as read back.
                Assert.Equal(File.ReadAllText(file), archive[0][logic.ColumnBrirelioRequestFile]);
            }
        }

        [Fact]
        public void SendsTheDeclarationToTheDistributorAndReadsItsStatus()
        {
            using (ElmDemoMandate mandate = new ElmDemoMandate(true))
            {
                BrirelioLogic logic = OpenScreen();
                logic.OfflineMode = false;
                // With OfflineMode off, Send goes to the endpoint that the mandate published in
                // WSE_ENDPOINT.
                logic.EncryptionRequired = true;
                logic.Send(logic.MinDate, logic.MaxDate, string.Empty);
                // The status is read only after Send, since it concerns the last declaration that
                // was sent.
                logic.GetLastSentStatus();

                Assert.True(logic.IsJobFinished());
                DataTable results = logic.GetResults();
                // Picks the first result row whose institute column equals the given text and
                // returns its result; if no row matches, indexing the empty array throws.
                string Result(string pInstitute) => (string)results.Select(logic.ColumnResultInstitute + " = '" + pInstitute + "'")[0][logic.ColumnResultResult];
                Assert.Equal(logic.ResultSuccess + "/Test", Result("010.000"));
                Assert.Equal(logic.ResultSuccess + "/Test", Result("SUVA"));
                // Four institutes answer in total, although only two are checked by name.
                Assert.Equal(4, results.Rows.Count);
                Assert.Contains("3 persons", logic.ResultGeneralInfo);
                // One online send leaves two archive entries, against the single entry that the
                // offline send leaves.
                Assert.Equal(2, logic.GetSentItems().Count);
            }
        }

        [Fact]
        public void PingsTheDistributorAndChecksTheInteroperability()
        {
            using (ElmDemoMandate mandate = new ElmDemoMandate(true))
            {
                BrirelioLogic logic = OpenScreen();
                // Both calls need the distributor, so the mandate is created with one.
                Assert.True(logic.Ping("Hello"));
                Assert.True(logic.CheckInteroperability(10.50m, true));
            }
        }

        [Fact]
        public void PrintsTheWageCertificateThroughViewgen()
        {
            using (ElmDemoMandate mandate = new ElmDemoMandate(false))
            {
                BrirelioLogic logic = new BrirelioLogic();
                // Only employees 1 and 3 are selected, and the assertions check that the third
                // posted name is absent from the printed text.
                logic.SelectedEmployees = new ArrayList { 1, 3 };
                // FillXml builds the declaration directly, without OpenScreen; the contact is
                // passed as arguments and the three dates span one calendar year.
                logic.FillXml("Anna Muster", "044 123 45 67", new DateTime(2025, 12, 31), new DateTime(2025, 1, 1), new DateTime(2025, 12, 31));
                string pdf = Path.Combine(mandate.Dir(), "certificate.pdf");
                logic.GenerateWageCertificate(pdf, string.Empty);

                // With "-" as the output, pdftotext writes the extracted text to standard output,
                // which is read back below; the tool must be on the PATH.
                ProcessStartInfo start = new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -");
                start.UseShellExecute = false;
                start.RedirectStandardOutput = true;
                using (Process process = Process.Start(start))
                {
                    // The output is read to the end before the process is disposed, so the child
                    // cannot block on a full pipe.
                    string text = process.StandardOutput.ReadToEnd();
                    Assert.Contains("Muster", text);
                    Assert.Contains("Rossi", text);
                    Assert.DoesNotContain("Beispiel", text);
                }
            }
        }
    }
}
