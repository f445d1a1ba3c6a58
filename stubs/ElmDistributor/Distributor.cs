// Stand-in for the salary-declaration distributor (web service sd/20051002) that part 010 talks to:
// a small HTTP server on 127.0.0.1 answering Ping, CheckInteroperability, DeclareSalaryDeferred and
// GetStatusFromDeferredDeclaration. Secured calls are checked as WS-Security 1.0 with certificates
// (the request must be signed on body and timestamp; an encrypted body is decrypted with the
// distributor's test key receiver.p12) and answered signed (encrypted for the client when the request
// was). A declaration is checked against the schemas and kept as a job; its status lists the domains
// of the job's addressees: processed (Success) or not (Ignored). Faults carry a
// SalaryDeclarationFault: NOT_valid for a message that is not secured or not valid, NOT_found for an
// unknown job.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security.Tokens;

namespace ElmDistributor
{
	public class Distributor
	{
		private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
		private static readonly XNamespace Ct = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer";
		private static readonly XNamespace Sd = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration";
		private static readonly XNamespace St = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes";
		private const string Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
		private static readonly string[] Domains = { "AHV-AVS", "UVG-LAA", "UVGZ-LAAC", "KTG-AMC", "BVG-LPP", "FAK-CAF" };

		private readonly X509Certificate2 receiver;
		private readonly XmlSchemaSet schemas = new XmlSchemaSet();
		private readonly Dictionary<string, XElement> jobs = new Dictionary<string, XElement>();

		public static void Main(string[] args)
		{
			int port = int.Parse(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Port"]);
			string folder = AppDomain.CurrentDomain.BaseDirectory;
			string schemas = ConfigurationManager.AppSettings["SchemaFolder"];
			if (string.IsNullOrEmpty(schemas))
			{
				DirectoryInfo dir = new DirectoryInfo(folder);
				while (!Directory.Exists(Path.Combine(dir.FullName, "CALLAREL_so.simple")))
				{
					dir = dir.Parent;
				}
				schemas = Path.Combine(dir.FullName, "CALLAREL_so.simple", "Scripts", "Salary", "Brirelio");
			}
			Distributor distributor = new Distributor(new X509Certificate2(Path.Combine(folder, "receiver.p12"), "receiver", X509KeyStorageFlags.Exportable), schemas);
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			Console.WriteLine("ELM distributor stand-in on http://127.0.0.1:" + port + "/");
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				try
				{
					distributor.Answer(context);
				}
				catch (Exception e)
				{
					Console.Error.WriteLine(e);
					context.Response.StatusCode = 500;
					context.Response.Close();
				}
			}
		}

		public Distributor(X509Certificate2 receiver, string schemaFolder)
		{
			this.receiver = receiver;
			foreach (string file in Directory.GetFiles(schemaFolder, "*.xsd"))
			{
				schemas.Add(null, file);
			}
		}

		private void Answer(HttpListenerContext context)
		{
			SoapEnvelope request = new SoapEnvelope();
			request.Load(context.Request.InputStream);
			XElement reply;
			MutualCertificate10Assertion security = null;
			try
			{
				if (FirstElement(request.Body).LocalName != "Ping")
				{
					security = Security(request);
					security.CreateServiceInputFilter(new FilterCreationContext()).ProcessMessage(request);
				}
				string operation = FirstElement(request.Body).LocalName;
				XElement call = XElement.Parse(FirstElement(request.Body).OuterXml);
				switch (operation)
				{
					case "Ping":
						reply = new XElement(Ct + "PingResponse", new XElement(Ct + "Text", (string)call.Element(Ct + "Text")));
						break;
					case "CheckInteroperability":
						reply = CheckInteroperability(call);
						break;
					case "DeclareSalaryDeferred":
						reply = Declare(request, call);
						break;
					case "GetStatusFromDeferredDeclaration":
						reply = Status(call);
						break;
					default:
						throw new FaultException("NOT_valid", "Unknown operation " + operation + ".");
				}
			}
			catch (FaultException e)
			{
				reply = Fault(e.Code, e.Message);
			}
			catch (Exception e)
			{
				reply = Fault("NOT_valid", e.Message);
			}

			SoapEnvelope response = new SoapEnvelope();
			XmlElement body = response.CreateBody();
			XmlReader replyReader = reply.CreateReader();
			replyReader.MoveToContent();
			body.AppendChild(response.ReadNode(replyReader));
			response.Envelope.AppendChild(body);
			if (security != null)
			{
				security.CreateServiceOutputFilter(new FilterCreationContext()).ProcessMessage(response);
			}
			byte[] bytes = Encoding.UTF8.GetBytes(response.OuterXml);
			context.Response.StatusCode = reply.Name == Soap + "Fault" ? 500 : 200;
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		/// <summary>The policy of a secured call: the client is the certificate the request carries; the reply is encrypted when the request was.</summary>
		private MutualCertificate10Assertion Security(SoapEnvelope request)
		{
			XmlNodeList tokens = request.GetElementsByTagName("BinarySecurityToken", Wsse);
			if (tokens.Count == 0)
			{
				throw new FaultException("NOT_valid", "The message is not signed.");
			}
			MutualCertificate10Assertion security = new MutualCertificate10Assertion();
			security.ServiceX509TokenProvider = new TokenProvider(receiver);
			security.ClientX509TokenProvider = new TokenProvider(new X509Certificate2(Convert.FromBase64String(tokens[0].InnerText.Trim())));
			security.Protection.Request.SignatureOptions = SignatureOptions.IncludeTimestamp | SignatureOptions.IncludeSoapBody;
			security.Protection.Response.SignatureOptions = SignatureOptions.IncludeAddressing | SignatureOptions.IncludeTimestamp | SignatureOptions.IncludeSoapBody;
			security.Protection.Response.EncryptBody = request.GetElementsByTagName("EncryptedData", "http://www.w3.org/2001/04/xmlenc#").Count > 0;
			return security;
		}

		private static XElement CheckInteroperability(XElement call)
		{
			decimal operand1 = (decimal)call.Element(Ct + "Operand1");
			decimal operand2 = (decimal)call.Element(Ct + "Operand2");
			return new XElement(Ct + "CheckInteroperabilityResponse",
				new XElement(Ct + "Result", true),
				new XElement(Ct + "Text", (string)call.Element(Ct + "Text")),
				new XElement(Ct + "Date", (string)call.Element(Ct + "Date")),
				new XElement(Ct + "Operand1Valid", operand1 == 999000000000.00m),
				new XElement(Ct + "Sum", operand1 + operand2),
				new XElement(Ct + "Difference", operand1 - operand2));
		}

		private XElement Declare(SoapEnvelope request, XElement call)
		{
			XmlReaderSettings settings = new XmlReaderSettings { ValidationType = ValidationType.Schema, Schemas = schemas };
			try
			{
				using (XmlReader reader = XmlReader.Create(new XmlNodeReader(FirstElement(request.Body)), settings))
				{
					while (reader.Read())
					{
					}
				}
			}
			catch (XmlSchemaValidationException e)
			{
				throw new FaultException("NOT_valid", e.Message);
			}
			string jobId = Guid.NewGuid().ToString();
			jobs[jobId] = call;
			return new XElement(Ct + "DeclareSalaryDeferredResponse",
				ResponseContext(call, "D-" + jobId),
				new XElement(Ct + "JobID", jobId));
		}

		private XElement Status(XElement call)
		{
			string jobId = (string)call.Element(Ct + "JobID");
			XElement job;
			if (jobId == null || !jobs.TryGetValue(jobId, out job))
			{
				throw new FaultException("NOT_found", "No declaration with the job " + jobId + ".");
			}
			XElement addressees = job.Element(Ct + "Job").Element(Ct + "Addressees");
			bool test = job.Element(Ct + "RequestContext").Element(Ct + "TestCase") != null;
			XElement state = new XElement(Ct + "JobState");
			foreach (string domain in Domains)
			{
				foreach (XElement addressee in addressees.Elements(Ct + domain))
				{
					state.Add(new XElement(Ct + domain, new XAttribute("institutionIDRef", (string)addressee.Attribute("institutionIDRef")), WorkingState(addressee, test)));
				}
			}
			foreach (string office in new[] { "CantonalTaxAdministration", "SwissFederalStatisticalOffice" })
			{
				XElement addressee = addressees.Element(Ct + office);
				if (addressee != null)
				{
					state.Add(new XElement(Ct + office, WorkingState(addressee, test)));
				}
			}
			int persons = job.Descendants(Sd + "Person").Count();
			return new XElement(Ct + "GetStatusFromDeferredDeclarationResponse",
				ResponseContext(job, "R-" + jobId),
				new XElement(Ct + "PlausibilityState",
					new XElement(Ct + "Plausible",
						new XElement(Ct + "Info", Notification("1", persons + " persons declared.")),
						state)),
				new XElement(Ct + "Accepted", true));
		}

		private static XElement WorkingState(XElement addressee, bool test)
		{
			if (!(bool)addressee.Element(Ct + "ProcessByDistributor"))
			{
				return new XElement(Ct + "Ignored");
			}
			return new XElement(Ct + "Success",
				new XElement(Ct + "ResponseState", new XElement(Ct + "Info", Notification("2", "Received by the distributor."))),
				new XElement(Ct + "AddresseeContext", test ? new XElement(Ct + "TestCase") : null));
		}

		private static XElement Notification(string code, string text)
		{
			return new XElement(Ct + "Notification", new XElement(Ct + "DescriptionCode", code), new XElement(Ct + "Description", text));
		}

		private static XElement ResponseContext(XElement call, string responseId)
		{
			XElement context = call.Element(Ct + "RequestContext");
			return new XElement(Ct + "ResponseContext",
				new XElement(Ct + "InstitutionName", "ELM distributor stand-in"),
				new XElement(Ct + "TransmissionDate", XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local)),
				new XElement(Ct + "ResponseID", responseId),
				new XElement(Ct + "RequestID", context == null ? null : (string)context.Element(Ct + "RequestID")),
				context != null && context.Element(Ct + "TestCase") != null ? new XElement(Ct + "TestCase") : null);
		}

		private static XElement Fault(string code, string message)
		{
			return new XElement(Soap + "Fault",
				new XElement("faultcode", "soap:Client"),
				new XElement("faultstring", message),
				new XElement("detail",
					new XElement(St + "SalaryDeclarationFault",
						new XElement(St + "FaultState",
							new XElement(St + "Code", code),
							new XElement(St + "Error", new XElement(St + "Description", message))))));
		}

		private static XmlElement FirstElement(XmlElement parent)
		{
			if (parent != null)
			{
				foreach (XmlNode node in parent.ChildNodes)
				{
					if (node is XmlElement)
					{
						return (XmlElement)node;
					}
				}
			}
			throw new FaultException("NOT_valid", "The message has no body.");
		}

		private class FaultException : Exception
		{
			public readonly string Code;

			public FaultException(string code, string message) : base(message)
			{
				Code = code;
			}
		}

		private class TokenProvider : X509TokenProvider
		{
			private readonly X509Certificate2 certificate;

			public TokenProvider(X509Certificate2 certificate)
			{
				this.certificate = certificate;
			}

			public override X509SecurityToken GetToken()
			{
				return new X509SecurityToken(certificate);
			}
		}
	}
}
