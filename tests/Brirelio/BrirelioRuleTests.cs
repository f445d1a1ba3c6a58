using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Xml;
using CALLAREL.Brirelio;
using CALLAREL.Data.Salary;
using CALLAREL.Library;
using CALLAREL.Tests.Data;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security.Tokens;
using Xunit;

namespace CALLAREL.Tests.Brirelio
{
    /// <summary>The rules the declaration jobs rest on: the generator's totals and the checks of the client's input filter.</summary>
    [Collection("Database")]
    public class BrirelioRuleTests
    {
        private const string Sd = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration";

        private static decimal Amount(XmlNode pParent, string pName)
        {
            XmlNode node = pParent.SelectSingleNode(".//*[local-name()='" + pName + "']");
            return node == null ? 0m : XmlConvert.ToDecimal(node.InnerText);
        }

        [Fact]
        public void GeneratorTotalsTheDeclaration()
        {
            using (ElmDemoMandate mandate = new ElmDemoMandate(false))
            {
                SalaryDataset ds = new SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, Globals.Mandate.Language, Globals.Mandate.User.UserID);
                ds.FillInsuranceTableByPeriod(ds.Period);
                XmlGenerator generator = new XmlGenerator(ds);
                generator.Fill(new DateTime(2025, 1, 1), new DateTime(2025, 12, 31), new ArrayList(), string.Empty, ",AHV,");
                string file = Path.Combine(mandate.Dir(), "declaration.xml");
                // The amounts are schema decimals also where the user's culture writes a decimal comma.
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    generator.GenerateXmlFileAsDeclareSalary(file);
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }
                XmlDocument declaration = new XmlDocument();
                declaration.Load(file);

                // Model employees and employees without entries are left out; each person's tax salary: gross is
                // the sum of fields 1 to 7, net is gross less the contributions.
                XmlNodeList persons = declaration.GetElementsByTagName("Person", Sd);
                Assert.Equal(3, persons.Count);
                decimal ahvTotal = 0;
                foreach (XmlNode person in persons)
                {
                    XmlNode tax = person.SelectSingleNode(".//*[local-name()='TaxSalary']");
                    Assert.Equal(Amount(tax, "Income"), Amount(tax, "GrossIncome"));
                    Assert.Equal(Amount(tax, "GrossIncome") - Amount(tax, "AHV-ALV-NBUV-AVS-AC-AANP-Contribution"), Amount(tax, "NetIncome"));
                    Assert.True(Amount(tax, "AHV-ALV-NBUV-AVS-AC-AANP-Contribution") > 0);
                    foreach (XmlNode salary in person.SelectNodes(".//*[local-name()='AHV-AVS-Income']"))
                    {
                        ahvTotal += XmlConvert.ToDecimal(salary.InnerText);
                    }
                }
                Assert.Equal(6500m, Amount(persons[0].SelectSingleNode(".//*[local-name()='TaxSalary']"), "Income"));

                // Company totals and counters add up the persons' salaries and tags.
                Assert.Equal(ahvTotal, Amount(declaration, "Total-AHV-AVS-Incomes"));
                Assert.Equal(persons.Count, (int)Amount(declaration, "NumberOf-TaxSalary-Tags"));
                Assert.Equal(declaration.GetElementsByTagName("AHV-AVS-Salary", Sd).Count, (int)Amount(declaration, "NumberOf-AHV-AVS-Salary-Tags"));

                // Only the listed domains are processed by the distributor; the demo mandate's insurers are masked.
                XmlNode addressees = declaration.SelectSingleNode("//*[local-name()='Addressees']");
                Assert.Equal("true", addressees.SelectSingleNode("*[local-name()='AHV-AVS']/*[local-name()='ProcessByDistributor']").InnerText);
                Assert.Equal("false", addressees.SelectSingleNode("*[local-name()='CantonalTaxAdministration']/*[local-name()='ProcessByDistributor']").InnerText);
                Assert.Equal("999.999", declaration.GetElementsByTagName("AK-CC-BranchNumber", Sd)[0].InnerText);
                Assert.Equal("302-15096.6", declaration.GetElementsByTagName("SuvaCustomerNumber", Sd)[0].InnerText);
            }
        }

        /// <summary>A certificate of a file as the token of one side.</summary>
        private class FileTokenProvider : X509TokenProvider
        {
            private readonly X509Certificate2 certificate;

            public FileTokenProvider(X509Certificate2 certificate)
            {
                this.certificate = certificate;
            }

            public override X509SecurityToken GetToken()
            {
                return new X509SecurityToken(certificate);
            }
        }

        [Fact]
        public void ClientInputFilterChecksTheReply()
        {
            ElmDemoMandate.ImportDemoKey();
            string certificates = Path.Combine(TestServer.RootPath, "Scripts", "Salary", "Brirelio");
            X509Certificate2 client = new X509Certificate2(Path.Combine(certificates, "test.p12"), "<DEMO_CERTIFICATE_PASSWORD>");
            X509Certificate2 receiver = new X509Certificate2(Path.Combine(TestServer.RepoRoot, "stubs", "ElmDistributor", "receiver.p12"), "receiver");
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(client);
            store.Close();

            // The distributor's reply, made by the service side of the policy.
            Func<SignatureOptions, bool, string, SoapEnvelope> reply = (options, encrypt, body) =>
            {
                MutualCertificate10Assertion service = new MutualCertificate10Assertion();
                service.ServiceX509TokenProvider = new FileTokenProvider(receiver);
                service.ClientX509TokenProvider = new FileTokenProvider(new X509Certificate2(client.RawData));
                service.Protection.Response.SignatureOptions = options;
                service.Protection.Response.EncryptBody = encrypt;
                SoapEnvelope envelope = new SoapEnvelope();
                envelope.LoadXml("<soap:Envelope xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body>" + body + "</soap:Body></soap:Envelope>");
                service.CreateServiceOutputFilter(new FilterCreationContext()).ProcessMessage(envelope);
                return envelope;
            };
            SoapFilter filter = (SoapFilter)Activator.CreateInstance(typeof(XmlGenerator).Assembly.GetType("CALLAREL.Brirelio.ClientInputFilter"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new object[] { string.Empty, true, new X509SecurityToken(client), new X509SecurityToken(receiver), true }, null);
            const string Status = "<Status xmlns='urn:elm'>accepted</Status>";
            SignatureOptions both = SignatureOptions.IncludeTimestamp | SignatureOptions.IncludeSoapBody;

            // Signed on body and timestamp: passes, the security header is consumed.
            SoapEnvelope signed = reply(both, false, Status);
            filter.ProcessMessage(signed);
            Assert.Null(signed.SelectSingleNode("//*[local-name()='Security']"));

            // Not signed, or the timestamp left out of the signature: refused.
            Assert.Throws<ResponseProcessingException>(() => filter.ProcessMessage(reply(default(SignatureOptions), false, Status)));
            Assert.Throws<ResponseProcessingException>(() => filter.ProcessMessage(reply(SignatureOptions.IncludeSoapBody, false, Status)));

            // A body changed after signing: the signature does not verify.
            SoapEnvelope changed = reply(both, false, Status);
            changed.Body.FirstChild.InnerText = "rejected";
            Assert.ThrowsAny<Exception>(() => filter.ProcessMessage(changed));

            // A fault needs no signature.
            filter.ProcessMessage(reply(default(SignatureOptions), false, "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>NOT_valid</faultstring></soap:Fault>"));

            // Encrypted for the client, the key named by another reference: the filter names it by the client's
            // key identifier, then the body is decrypted and its signature verified.
            SoapEnvelope encrypted = reply(both, true, Status);
            XmlElement reference = (XmlElement)encrypted.SelectSingleNode("//*[local-name()='EncryptedKey']/*[local-name()='KeyInfo']/*[local-name()='SecurityTokenReference']");
            reference.InnerXml = "<wsse:Reference xmlns:wsse='" + reference.NamespaceURI + "' URI='#unknown'/>";
            filter.ProcessMessage(encrypted);
            Assert.Equal("accepted", encrypted.Body.FirstChild.InnerText);
        }
    }
}
