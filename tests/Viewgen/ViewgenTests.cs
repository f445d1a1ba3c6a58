/*
 * Runs the command-line program as a separate process, in a new temporary folder for each test,
 * and then inspects what it produced. That output is PDFs turned into text by pdftotext, XML
 * files, or the captured stdout and stderr. TestDir, RepoRoot and Decl are static paths resolved
 * once from where the test assembly was loaded. A few tests call the library classes directly
 * instead, to check version detection, output file naming, person ranges and signature status.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using Brirelio.Elm.Viewgen.Plugin.Report.Tax;
using Brirelio.Elm.Viewgen.Plugin.Report.Tax.sd20051002;
using Brirelio.Elm.Viewgen.Shared;
using java.io;
using Xunit;
using Version = Brirelio.Elm.Viewgen.Shared.Version;

namespace CALLAREL.Tests.Viewgen
{
    /// <summary>
    /// Runs Viewgen.exe as it is started, from the folder the build puts it in with its plug-ins,
    /// on tests/data/decl.xml (two persons with tax salaries, in a SOAP envelope as part 010 writes it).
    /// </summary>
    public class ViewgenTests
    {
        /// <summary>
        /// CodeBase is a URI, and LocalPath turns it into a file path. TestDir must be declared
        /// before RepoRoot, because static initializers run in textual order and FindRepoRoot reads
        /// TestDir.
        /// </summary>
        private static readonly string TestDir = Path.GetDirectoryName(new Uri(typeof(ViewgenTests).Assembly.CodeBase).LocalPath);
        private static readonly string RepoRoot = FindRepoRoot();
        private static readonly string Decl = Path.Combine(RepoRoot, "tests", "data", "decl.xml");

        /// <summary>
        /// Walks up from the test folder to the first folder holding CALLAREL.sln, so the tests
        /// must run from somewhere below that folder.
        /// </summary>
        private static string FindRepoRoot()
        {
            DirectoryInfo dir = new DirectoryInfo(TestDir);
            while (!File.Exists(Path.Combine(dir.FullName, "CALLAREL.sln"))) dir = dir.Parent;
            return dir.FullName;
        }

        private static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Starts Viewgen.exe of the test's build configuration in the folder; gives stdout and stderr.</summary>
        private static string[] Run(string workDir, params string[] args)
        {
            // The build configuration is the name of the folder above the test folder; for
            // example, a test folder of bin/Debug/net48 gives Debug.
            string configuration = new DirectoryInfo(TestDir).Parent.Name;
            string exe = Path.Combine(RepoRoot, "Brirelio.Elm.Viewgen", "bin", configuration, "net48", "Viewgen.exe");
            // Each argument is wrapped in double quotes, so a path containing spaces stays a
            // single argument.
            string quoted = string.Join(" ", args.Select(a => "\"" + a + "\""));
            // On Mono, the exe cannot be started directly, so mono is started with the exe path as
            // its first argument.
            bool mono = Type.GetType("Mono.Runtime") != null;
            ProcessStartInfo start = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + quoted : quoted);
            start.WorkingDirectory = workDir;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            using (Process process = Process.Start(start))
            {
                // stdout is drained in the background while stderr is read to the end. This keeps
                // either pipe from filling up and stalling the child, and WaitForExit then
                // follows.
                var stdout = process.StandardOutput.ReadToEndAsync();
                string stderr = process.StandardError.ReadToEnd();
                process.WaitForExit();
                // Index 0 is stdout and index 1 is stderr. The tests look in stderr for errors and
                // usage, and in stdout for the version listing.
                return new[] { stdout.Result, stderr };
            }
        }

        private static string PdfText(string pdf)
        {
            // With "-" as the output, pdftotext writes the text to its stdout, which is read here;
            // the tool must be on the PATH.
            ProcessStartInfo start = new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (Process process = Process.Start(start))
            {
                string text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return text;
            }
        }

        [Fact]
        public void TaxReportWritesBothCertificatesIntoTheOutputFolder()
        {
            string dir = NewDir();
            // "out" is relative, so it resolves against the working folder, and the PDF takes its
            // name from the input file.
            Run(dir, "-p", "TaxAccountingReport", "-x", Decl, "-o", "out");
            string text = PdfText(Path.Combine(dir, "out", "decl.pdf"));
            Assert.Contains("Lucia Bernasconi", text);
            Assert.Contains("Olivier Favre", text);
            // In the PDF the amount carries an apostrophe as the thousands separator, while the
            // XML holds 92240.00.
            Assert.Contains("92'240.00", text);
            Assert.Contains("Voiture de service : part privée à clarifier.", text); // Vaud: French remarks
        }

        [Fact]
        public void TaxReportWritesOnePdfPerPersonNamedByEmployeeNumber()
        {
            string dir = NewDir();
            // Plug-in options first: only -p, -x, -a, --log and --version go to the main parser.
            Run(dir, "-m", "-o", "out", "-p", "TaxAccountingReport", "-x", Decl);
            // With -m, each person gets a file made of the input name, an index part and the
            // employee number. Sorting makes the comparison independent of directory order.
            Assert.Equal(new[] { "decl_I1_pers_A-173.pdf", "decl_I2_pers_2044.pdf" },
                Directory.GetFiles(Path.Combine(dir, "out")).Select(Path.GetFileName).OrderBy(n => n));
            string first = PdfText(Path.Combine(dir, "out", "decl_I1_pers_A-173.pdf"));
            Assert.Contains("Bernasconi", first);
            Assert.DoesNotContain("Favre", first);
        }

        [Fact]
        public void PlainDeclarationGivesTheSameCertificatesAsTheEnvelope()
        {
            // decl.xml with a third person, in its envelope and as a plain declaration (root sd:SalaryDeclaration).
            XmlDocument envelope = new XmlDocument();
            envelope.Load(Decl);
            XmlNamespaceManager ns = new XmlNamespaceManager(envelope.NameTable);
            ns.AddNamespace("sd", VersionUtils.GetSalaryDeclarationNS(Version.sd20051002));
            // Copies the second person, gives it a new last name and employee number, and appends
            // it to Staff, so the envelope now holds three persons.
            XmlNode third = envelope.SelectSingleNode("//sd:Person[2]", ns).CloneNode(true);
            third.SelectSingleNode(".//sd:Lastname", ns).InnerText = "Keller";
            third.SelectSingleNode(".//sd:EmployeeNumber", ns).InnerText = "3001";
            envelope.SelectSingleNode("//sd:Staff", ns).AppendChild(third);
            XmlDocument plain = new XmlDocument();
            // ImportNode is needed because the Company node belongs to the other XmlDocument. The
            // new root element is placed in the same namespace as the envelope's declaration
            // elements.
            plain.AppendChild(plain.CreateElement("sd", "SalaryDeclaration", ns.LookupNamespace("sd")))
                .AppendChild(plain.ImportNode(envelope.SelectSingleNode("//sd:Company", ns), true));

            string[][] certificates = new[] { envelope, plain }.Select(doc =>
            {
                string dir = NewDir();
                doc.Save(Path.Combine(dir, "decl.xml"));
                Run(dir, "-m", "-o", "out", "-p", "TaxAccountingReport", "-x", "decl.xml");
                // Each entry joins the file name with its PDF text, so the comparison covers both
                // naming and content in sorted order.
                return Directory.GetFiles(Path.Combine(dir, "out")).OrderBy(f => f).Select(f => Path.GetFileName(f) + PdfText(f)).ToArray();
            }).ToArray();
            // Three persons give three files, and the third in sorted order belongs to the added
            // person.
            Assert.Equal(3, certificates[1].Length);
            Assert.Contains("Olivier Keller", certificates[1][2]);
            Assert.Equal(certificates[0], certificates[1]);
        }

        [Fact]
        public void MissingXmlFileIsReported()
        {
            string dir = NewDir();
            string[] output = Run(dir, "-p", "TaxAccountingReport", "-x", "nothere.xml");
            Assert.Contains("ERROR: XML-File 'nothere.xml' does not exist!", output[1]);
            // When the input file is missing, the error goes to stderr and nothing is written into
            // the working folder.
            Assert.Empty(Directory.GetFiles(dir));
        }

        [Fact]
        public void AnonymizerWritesAnonymizedCopyIntoTheCurrentFolder()
        {
            string dir = NewDir();
            Run(dir, "-p", "Anonymizer", "-x", Decl);
            // The anonymized copy goes into the working folder, named after the input with
            // -anonymized added.
            string xml = File.ReadAllText(Path.Combine(dir, "decl-anonymized.xml"));
            foreach (string personal in new[] { "Bernasconi", "Lucia", "Seestrasse", "1979-05-14", "756.1234.5678.97" })
                Assert.DoesNotContain(personal, xml);
            // Names are replaced by numbered placeholders and the personal number by zero digits
            // in the same pattern, while amounts are left as they were.
            Assert.Contains(">Person 2<", xml);
            Assert.Contains(">000.0000.0000.00<", xml);
            Assert.Contains(">92240.00<", xml);
        }

        [Fact]
        public void AnonymizeSwitchAppliesBeforeTheReportOfTheChosenPersons()
        {
            string dir = NewDir();
            // -s 2 -e 2 selects only the second person, and -a anonymizes before the report, so
            // neither the other person nor the first placeholder name appears.
            Run(dir, "-a", "-p", "TaxAccountingReport", "-x", Decl, "-s", "2", "-e", "2");
            string text = PdfText(Path.Combine(dir, "decl.pdf"));
            Assert.Contains("Anonym Person 2", text);
            Assert.DoesNotContain("Favre", text);
            Assert.DoesNotContain("Person 1", text);
        }

        [Fact]
        public void HelpShowsEveryPluginsUsageAndVersionListsAssemblies()
        {
            string dir = NewDir();
            // Usage goes to stderr and the assembly listing to stdout.
            string usage = Run(dir, "--help")[1];
            Assert.Contains("Viewgen.NET, version", usage);
            Assert.Contains("Plug-In Anonymizer (Anonymizer)", usage);
            Assert.Contains("Plug-In Tax Accounting report (TaxAccountingReport)", usage);
            Assert.Contains("-m, --multipleOutputFiles", usage);
            string versions = Run(dir, "--version")[0];
            Assert.Contains("Assembly: Brirelio.Elm.Viewgen.Shared", versions);
            Assert.Contains("Assembly: Viewgen", versions);
        }

        [Fact]
        public void BadArgumentsShowTheUsage()
        {
            string dir = NewDir();
            // A value switch without its value, and a plug-in that is not there.
            Assert.Contains("Required. Input xml document", Run(dir, "-p", "TaxAccountingReport", "-x")[1]);
            Assert.Contains("Plug-In Anonymizer", Run(dir, "-p", "NoSuchPlugin", "-x", Decl)[1]);
            Assert.Empty(Directory.GetFiles(dir));
        }

        [Fact]
        public void VersionIsToldByTheDeclarationNamespace()
        {
            string dir = NewDir();
            // Each call overwrites v.xml in the same folder and reads back the version detected
            // from it.
            Func<string, Version> version = xml =>
            {
                string file = Path.Combine(dir, "v.xml");
                File.WriteAllText(file, xml);
                return new ViewgenDocument(file).GetVersion;
            };
            Assert.Equal(Version.sd20051002, new ViewgenDocument(Decl).GetVersion);
            Assert.Equal(2, new ViewgenDocument(Decl).GetNumberOfPersons());
            Assert.Equal(Version.VERSION_2009, version("<SalaryDeclaration xmlns='http://www.brirelio.ch/schema/sd/20090803/SalaryDeclaration'/>"));
            // An unrecognised namespace yields UNKNOWN rather than an exception.
            Assert.Equal(Version.UNKNOWN, version("<SalaryDeclaration xmlns='urn:other'/>"));
        }

        [Fact]
        public void OutputFileIsNamedAfterTheDeclaration()
        {
            ViewgenDocument vd = new ViewgenDocument(Decl);
            TaxAccountingReportFacade facade = new TaxAccountingReportFacade();
            // By default the output is the input name with .pdf in the current folder. A bare
            // folder name gets that same file name inside it, and a value naming a file, here
            // pdfs/x.PDF, is returned unchanged.
            Assert.Equal("./decl.pdf", facade.GetOutputFilename(new TaxAccountingOptions(), vd));
            Assert.Equal(Path.Combine("pdfs", "decl.pdf"), facade.GetOutputFilename(new TaxAccountingOptions { OutputFilename = "pdfs" }, vd));
            Assert.Equal("pdfs/x.PDF", facade.GetOutputFilename(new TaxAccountingOptions { OutputFilename = "pdfs/x.PDF" }, vd));
            Assert.Equal("/a/b", Utils.slashToBackslash("/a/b"));
        }

        [Fact]
        public void PersonRangeMustLieWithinTheDeclaration()
        {
            ViewgenDocument vd = new ViewgenDocument(Decl);
            TaxAccountingReport report = new TaxAccountingReport();
            // The declaration has two persons, and the valid range is 1 to 2. The failures are: a
            // start past the count, an end past the count, a start below 1, and an end before the
            // start.
            Action<int, int> generate = (start, end) =>
                report.GenerateAsPdf(vd, new ReportInfo { StartIndex = start, EndIndex = end }, new ByteArrayOutputStream());
            Assert.Contains("range of 1-2", Assert.Throws<ArgumentException>(() => generate(3, -1)).Message);
            Assert.Contains("range of 1-2", Assert.Throws<ArgumentException>(() => generate(1, 3)).Message);
            Assert.Throws<ArgumentException>(() => generate(0, 2));
            Assert.Throws<ArgumentException>(() => generate(2, 1));

            string file = Path.Combine(NewDir(), "none.xml");
            XmlDocument doc = new XmlDocument();
            doc.Load(Decl);
            // local-name() removes every TaxSalaries element whatever its namespace, leaving no
            // salary data to report.
            foreach (XmlNode salaries in doc.SelectNodes("//*[local-name()='TaxSalaries']")) salaries.ParentNode.RemoveChild(salaries);
            doc.Save(file);
            // Assert.Throws matches the exact type, so the report must throw Exception itself and
            // not a subclass.
            Exception none = Assert.Throws<Exception>(() =>
                report.GenerateAsPdf(new ViewgenDocument(file), new ReportInfo(), new ByteArrayOutputStream()));
            Assert.Equal("No salary or annuity information available!", none.Message);
        }

        [Fact]
        public void SignatureStatusIsCheckedOnTheDocument()
        {
            // The plain sample has no signature. The signed sample verifies and reports its
            // certificate subject. Changing an amount inside the signed content turns the status
            // into Error.
            Assert.Equal(SignatureCheckerResult.Status.NoSignature, SignatureChecker.CheckSignature(new ViewgenDocument(Decl)).SignatureStatus);
            // tests/data/signed.xml: enveloped signature with a self-signed certificate.
            string signed = Path.Combine(RepoRoot, "tests", "data", "signed.xml");
            SignatureCheckerResult result = SignatureChecker.CheckSignature(new ViewgenDocument(signed));
            Assert.Equal(SignatureCheckerResult.Status.OK, result.SignatureStatus);
            Assert.Equal("CN=Beispiel Treuhand AG", result.Subject);
            string tampered = Path.Combine(NewDir(), "tampered.xml");
            File.WriteAllText(tampered, File.ReadAllText(signed).Replace("50000.00", "59000.00"));
            Assert.Equal(SignatureCheckerResult.Status.Error, SignatureChecker.CheckSignature(new ViewgenDocument(tampered)).SignatureStatus);
        }
    }
}
