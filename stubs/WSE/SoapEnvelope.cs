// Stand-in for WSE 3.0's SoapEnvelope, SoapContext and AddressingHeaders: a SOAP 1.1 envelope as an
// XmlDocument (whitespace kept, so that a signed envelope saved to a file still verifies), with the
// WS-Addressing values the client protocol sets for each call.
using System;
using System.Xml;
using Microsoft.Web.Services3.Addressing;

namespace Microsoft.Web.Services3
{
	public class SoapEnvelope : XmlDocument
	{
		internal const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

		private readonly SoapContext context = new SoapContext();

		public SoapEnvelope()
		{
			PreserveWhitespace = true;
			AppendChild(CreateElement("soap", "Envelope", SoapNamespace));
		}

		public SoapContext Context
		{
			get { return context; }
		}

		public XmlElement Envelope
		{
			get { return DocumentElement; }
		}

		public XmlElement Header
		{
			get { return Child("Header"); }
		}

		public XmlElement Body
		{
			get { return Child("Body"); }
		}

		public XmlElement CreateBody()
		{
			return CreateElement(DocumentElement.Prefix, "Body", SoapNamespace);
		}

		/// <summary>The header, made before the body when the envelope has none.</summary>
		internal XmlElement EnsureHeader()
		{
			XmlElement header = Header;
			if (header == null)
			{
				header = CreateElement(DocumentElement.Prefix, "Header", SoapNamespace);
				DocumentElement.PrependChild(header);
			}
			return header;
		}

		private XmlElement Child(string pLocalName)
		{
			foreach (XmlNode node in DocumentElement.ChildNodes)
			{
				if (node.NodeType == XmlNodeType.Element && node.LocalName == pLocalName && node.NamespaceURI == SoapNamespace)
				{
					return (XmlElement)node;
				}
			}
			return null;
		}
	}

	public class SoapContext
	{
		private readonly AddressingHeaders addressing = new AddressingHeaders();

		public AddressingHeaders Addressing
		{
			get { return addressing; }
		}
	}
}

namespace Microsoft.Web.Services3.Addressing
{
	/// <summary>
	/// The WS-Addressing headers of a message (action, destination, message id). The security
	/// output filter writes the ones that are set into the header and signs them when asked to.
	/// </summary>
	public class AddressingHeaders
	{
		internal const string Namespace = "http://schemas.xmlsoap.org/ws/2004/08/addressing";

		internal string Action;
		internal string To;
		internal string MessageID;

		public void Clear()
		{
			Action = null;
			To = null;
			MessageID = null;
		}
	}
}
