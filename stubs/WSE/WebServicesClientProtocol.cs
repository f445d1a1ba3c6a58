// Stand-in for WSE 3.0's WebServicesClientProtocol: the framework's SOAP client
// (SoapHttpClientProtocol) whose messages pass the policy's filter pipeline. Each call's request is
// taken as a SoapEnvelope, run through the output filters and then sent; the reply (also a fault)
// runs through the input filters before the framework reads it.
// Endpoint: a URL whose host is not this machine is sent to the endpoint of the setting
// "WSE_ENDPOINT" (environment variable, else app setting), path kept; with no setting it is refused,
// so that no call leaves the machine.
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Web.Services.Protocols;
using Microsoft.Web.Services3.Design;

namespace Microsoft.Web.Services3
{
	/// <summary>
	/// On GetResponse, the request body the framework wrote, held in memory, is parsed into an
	/// envelope. It gets the SOAPAction header without quotes as Action, the URL asked for (not the
	/// redirected one) as To and a fresh uuid MessageID, then passes the output filters and is sent
	/// with its new length. An HTTP error whose reply is XML, such as a fault, is read rather than
	/// thrown. The reply passes the input filters, which fail as ResponseProcessingException
	/// holding the reply, and is handed back as bytes.
	/// </summary>
	public class WebServicesClientProtocol : SoapHttpClientProtocol
	{
		private Pipeline pipeline = new Pipeline();

		public Pipeline Pipeline
		{
			get { return pipeline; }
		}

		public void SetPolicy(Policy policy)
		{
			pipeline = new Pipeline(policy);
		}

		protected override WebRequest GetWebRequest(Uri uri)
		{
			return new SoapWebRequest(this, uri, (HttpWebRequest)base.GetWebRequest(LocalEndpoint(uri)));
		}

		private static Uri LocalEndpoint(Uri uri)
		{
			if (uri.IsLoopback)
			{
				return uri;
			}
			string endpoint = Environment.GetEnvironmentVariable("WSE_ENDPOINT");
			if (string.IsNullOrEmpty(endpoint))
			{
				endpoint = ConfigurationManager.AppSettings["WSE_ENDPOINT"];
			}
			if (string.IsNullOrEmpty(endpoint))
			{
				throw new WebException("No call leaves this machine: set WSE_ENDPOINT to the local service that stands in for " + uri.Host + ".");
			}
			Uri local = new Uri(endpoint);
			return new UriBuilder(local.Scheme, local.Host, local.Port, uri.AbsolutePath).Uri;
		}

		/// <summary>The request the framework writes into; sending runs the pipeline.</summary>
		private class SoapWebRequest : WebRequest
		{
			private readonly WebServicesClientProtocol protocol;
			private readonly Uri address;
			private readonly HttpWebRequest inner;
			private readonly MemoryStream content = new MemoryStream();

			public SoapWebRequest(WebServicesClientProtocol protocol, Uri address, HttpWebRequest inner)
			{
				this.protocol = protocol;
				this.address = address;
				this.inner = inner;
			}

			public override string Method { get { return inner.Method; } set { inner.Method = value; } }
			public override string ContentType { get { return inner.ContentType; } set { inner.ContentType = value; } }
			public override WebHeaderCollection Headers { get { return inner.Headers; } set { inner.Headers = value; } }
			public override Uri RequestUri { get { return address; } }
			public override int Timeout { get { return inner.Timeout; } set { inner.Timeout = value; } }
			public override ICredentials Credentials { get { return inner.Credentials; } set { inner.Credentials = value; } }
			public override bool PreAuthenticate { get { return inner.PreAuthenticate; } set { inner.PreAuthenticate = value; } }
			public override string ConnectionGroupName { get { return inner.ConnectionGroupName; } set { inner.ConnectionGroupName = value; } }
			public override IWebProxy Proxy { get { return inner.Proxy; } set { inner.Proxy = value; } }

			public override Stream GetRequestStream()
			{
				return content;
			}

			public override void Abort()
			{
				inner.Abort();
			}

			public override WebResponse GetResponse()
			{
				SoapEnvelope request = new SoapEnvelope();
				request.Load(new MemoryStream(content.ToArray()));
				string action = inner.Headers["SOAPAction"];
				request.Context.Addressing.Action = action == null ? null : action.Trim('"');
				request.Context.Addressing.To = address.AbsoluteUri;
				request.Context.Addressing.MessageID = "uuid:" + Guid.NewGuid();
				protocol.Pipeline.ProcessOutputMessage(request);

				MemoryStream message = new MemoryStream();
				request.Save(message);
				inner.ContentLength = message.Length;
				using (Stream stream = inner.GetRequestStream())
				{
					message.WriteTo(stream);
				}

				WebResponse response;
				try
				{
					response = inner.GetResponse();
				}
				catch (WebException e)
				{
					if (e.Response == null || !IsXml(e.Response.ContentType))
					{
						throw;
					}
					response = e.Response;
				}
				SoapEnvelope reply = new SoapEnvelope();
				string contentType = response.ContentType;
				Uri responseUri = response.ResponseUri;
				using (response)
				using (Stream stream = response.GetResponseStream())
				{
					reply.Load(stream);
				}
				try
				{
					protocol.Pipeline.ProcessInputMessage(reply);
				}
				catch (ResponseProcessingException)
				{
					throw;
				}
				catch (Exception e)
				{
					throw new ResponseProcessingException(e.Message, e, reply);
				}
				MemoryStream processed = new MemoryStream();
				reply.Save(processed);
				return new SoapWebResponse(processed.ToArray(), contentType, responseUri);
			}

			private static bool IsXml(string contentType)
			{
				return contentType != null && contentType.IndexOf("xml", StringComparison.OrdinalIgnoreCase) >= 0;
			}
		}

		/// <summary>The reply as the input filters left it.</summary>
		private class SoapWebResponse : WebResponse
		{
			private readonly byte[] content;
			private readonly string contentType;
			private readonly Uri uri;

			public SoapWebResponse(byte[] content, string contentType, Uri uri)
			{
				this.content = content;
				this.contentType = contentType;
				this.uri = uri;
			}

			public override string ContentType { get { return contentType; } set { } }
			public override long ContentLength { get { return content.Length; } set { } }
			public override Uri ResponseUri { get { return uri; } }
			public override WebHeaderCollection Headers { get { return new WebHeaderCollection(); } }

			public override Stream GetResponseStream()
			{
				return new MemoryStream(content);
			}
		}
	}
}
