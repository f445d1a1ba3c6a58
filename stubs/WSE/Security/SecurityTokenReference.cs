// Stand-in for WSE 3.0's wsse:SecurityTokenReference and KeyIdentifier: a reference to a token by
// its subject key identifier or by the URI of a token in the message. WsNames holds the namespaces
// of WS-Security and the element helpers the filters share.
using System;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace Microsoft.Web.Services3.Security
{
	public class KeyIdentifier
	{
		private readonly string identifier;

		public KeyIdentifier(string identifier)
		{
			this.identifier = identifier;
		}

		public string Identifier
		{
			get { return identifier; }
		}
	}

	public class SecurityTokenReference
	{
		private KeyIdentifier keyIdentifier;
		private string uri;

		public SecurityTokenReference(XmlElement element)
		{
			XmlNamespaceManager ns = WsNames.Manager(element.OwnerDocument);
			XmlElement key = (XmlElement)element.SelectSingleNode("wsse:KeyIdentifier", ns);
			if (key != null)
			{
				keyIdentifier = new KeyIdentifier(key.InnerText.Trim());
			}
			XmlElement reference = (XmlElement)element.SelectSingleNode("wsse:Reference", ns);
			if (reference != null)
			{
				uri = reference.GetAttribute("URI");
			}
		}

		internal SecurityTokenReference(KeyIdentifier keyIdentifier, string uri)
		{
			this.keyIdentifier = keyIdentifier;
			this.uri = uri;
		}

		/// <summary>Setting the key identifier makes the reference name the token by it alone.</summary>
		public KeyIdentifier KeyIdentifier
		{
			get { return keyIdentifier; }
			set
			{
				keyIdentifier = value;
				uri = null;
			}
		}

		internal string Uri
		{
			get { return uri; }
		}

		public XmlElement GetXml(XmlDocument document)
		{
			XmlElement element = document.CreateElement("wsse", "SecurityTokenReference", WsNames.Wsse);
			if (uri != null)
			{
				XmlElement reference = document.CreateElement("wsse", "Reference", WsNames.Wsse);
				reference.SetAttribute("URI", uri);
				reference.SetAttribute("ValueType", Tokens.SecurityTokenManager.X509v3);
				element.AppendChild(reference);
			}
			else if (keyIdentifier != null)
			{
				XmlElement key = document.CreateElement("wsse", "KeyIdentifier", WsNames.Wsse);
				key.SetAttribute("ValueType", WsNames.SubjectKeyIdentifier);
				key.SetAttribute("EncodingType", WsNames.Base64Binary);
				key.InnerText = keyIdentifier.Identifier;
				element.AppendChild(key);
			}
			return element;
		}
	}

	internal static class WsNames
	{
		public const string Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
		public const string Wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
		public const string SubjectKeyIdentifier = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-x509-token-profile-1.0#X509SubjectKeyIdentifier";
		public const string Base64Binary = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-soap-message-security-1.0#Base64Binary";

		public static XmlNamespaceManager Manager(XmlDocument pDocument)
		{
			XmlNamespaceManager ns = new XmlNamespaceManager(pDocument.NameTable);
			ns.AddNamespace("soap", SoapEnvelope.SoapNamespace);
			ns.AddNamespace("wsse", Wsse);
			ns.AddNamespace("wsu", Wsu);
			ns.AddNamespace("ds", SignedXml.XmlDsigNamespaceUrl);
			ns.AddNamespace("xenc", EncryptedXml.XmlEncNamespaceUrl);
			return ns;
		}

		/// <summary>The element's wsu:Id, given one when it has none.</summary>
		public static string Id(XmlElement pElement, string pPrefix)
		{
			string id = pElement.GetAttribute("Id", Wsu);
			if (id.Length == 0)
			{
				id = pPrefix + "-" + Guid.NewGuid();
				XmlAttribute attribute = pElement.OwnerDocument.CreateAttribute("wsu", "Id", Wsu);
				attribute.Value = id;
				pElement.Attributes.Append(attribute);
			}
			return id;
		}
	}

	/// <summary>A SignedXml that finds the elements its references name by their wsu:Id.</summary>
	internal class WsuSignedXml : SignedXml
	{
		public WsuSignedXml(XmlDocument document) : base(document)
		{
		}

		public override XmlElement GetIdElement(XmlDocument document, string idValue)
		{
			XmlElement element = base.GetIdElement(document, idValue);
			// SignedXml itself finds only an unqualified Id, id or ID attribute, so a reference
			// that names a wsu:Id is resolved here instead, by scanning the document for an
			// element whose Id in the wsu namespace has that value.
			if (element == null)
			{
				foreach (XmlNode node in document.SelectNodes("//*[@*[local-name()='Id']]"))
				{
					if (((XmlElement)node).GetAttribute("Id", WsNames.Wsu) == idValue)
					{
						return (XmlElement)node;
					}
				}
			}
			return element;
		}
	}
}
