// Stand-in for WSE 3.0's ReceiveSecurityFilter and the security header it reads (Security, its
// Elements, MessageSignature, SignatureReference). Processing a message: the wsse:Security header
// of the filter's actor is read in order: a timestamp past its expiry is refused, binary security
// tokens are taken, an xenc:EncryptedKey is unwrapped with a private key this side holds and the
// elements it lists are decrypted, and every ds:Signature is verified against the certificate it
// references. Then ValidateMessageSecurity decides; the processed header is removed so that the
// framework reads the message as plain SOAP.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3.Security
{
	public abstract class ReceiveSecurityFilter : SoapFilter
	{
		private readonly string actor;
		private readonly bool isClient;
		internal readonly List<X509SecurityToken> OwnTokens = new List<X509SecurityToken>();

		protected ReceiveSecurityFilter(string serviceActor, bool isClient)
		{
			this.actor = serviceActor ?? string.Empty;
			this.isClient = isClient;
		}

		public abstract void ValidateMessageSecurity(SoapEnvelope envelope, Security security);

		public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
		{
			XmlElement header = FindHeader(envelope);
			Security security = header == null ? null : Read(envelope, header);
			ValidateMessageSecurity(envelope, security);
			if (header != null)
			{
				header.ParentNode.RemoveChild(header);
			}
			return SoapFilterResult.Continue;
		}

		private XmlElement FindHeader(SoapEnvelope envelope)
		{
			if (envelope.Header == null)
			{
				return null;
			}
			foreach (XmlNode node in envelope.Header.ChildNodes)
			{
				XmlElement element = node as XmlElement;
				if (element != null && element.LocalName == "Security" && element.NamespaceURI == WsNames.Wsse
					&& element.GetAttribute("actor", SoapEnvelope.SoapNamespace) == actor)
				{
					return element;
				}
			}
			return null;
		}

		private Security Read(SoapEnvelope envelope, XmlElement header)
		{
			Security security = new Security();
			Dictionary<string, X509Certificate2> tokens = new Dictionary<string, X509Certificate2>();
			XmlNamespaceManager ns = WsNames.Manager(envelope);
			List<XmlElement> children = new List<XmlElement>();
			foreach (XmlNode node in header.ChildNodes)
			{
				if (node is XmlElement)
				{
					children.Add((XmlElement)node);
				}
			}
			foreach (XmlElement element in children)
			{
				if (element.LocalName == "Timestamp" && element.NamespaceURI == WsNames.Wsu)
				{
					XmlNode expires = element.SelectSingleNode("wsu:Expires", ns);
					// Only Expires is checked, against the local clock and with no tolerance,
					// unlike WSE, whose time tolerance setting allows for clock skew between the
					// two sides.
					if (expires != null && XmlConvert.ToDateTime(expires.InnerText, XmlDateTimeSerializationMode.Utc) < DateTime.UtcNow)
					{
						throw new SecurityException("The message has expired.");
					}
				}
				else if (element.LocalName == "BinarySecurityToken" && element.NamespaceURI == WsNames.Wsse)
				{
					tokens[element.GetAttribute("Id", WsNames.Wsu)] = new X509Certificate2(Convert.FromBase64String(element.InnerText.Trim()));
				}
				else if (element.LocalName == "EncryptedKey" && element.NamespaceURI == EncryptedXml.XmlEncNamespaceUrl)
				{
					Decrypt(envelope, new EncryptedKeyToken(element));
				}
				else if (element.LocalName == "Signature" && element.NamespaceURI == SignedXml.XmlDsigNamespaceUrl)
				{
					security.Elements.Add(Verify(envelope, element, tokens, ns));
				}
			}
			return security;
		}

		private void Decrypt(SoapEnvelope envelope, EncryptedKeyToken token)
		{
			byte[] key = token.Unwrap(OwnTokens);
			EncryptedXml xml = new EncryptedXml(envelope);
			foreach (EncryptedReference reference in token.EncryptedKey.ReferenceList)
			{
				XmlElement target = new WsuSignedXml(envelope).GetIdElement(envelope, reference.Uri.TrimStart('#'));
				if (target == null)
				{
					throw new SecurityException("The encrypted element " + reference.Uri + " is missing.");
				}
				EncryptedData data = new EncryptedData();
				data.LoadXml(target);
				xml.ReplaceData(target, xml.DecryptData(data, SendSecurityFilter.SessionAlgorithm(data.EncryptionMethod.KeyAlgorithm, key)));
			}
		}

		private static MessageSignature Verify(SoapEnvelope envelope, XmlElement element, IDictionary<string, X509Certificate2> tokens, XmlNamespaceManager ns)
		{
			WsuSignedXml signed = new WsuSignedXml(envelope);
			signed.LoadXml(element);
			XmlElement str = (XmlElement)element.SelectSingleNode("ds:KeyInfo/wsse:SecurityTokenReference", ns);
			X509Certificate2 certificate = str == null ? null : TokenResolver.FindPublic(new SecurityTokenReference(str), tokens);
			if (certificate == null)
			{
				throw new SecurityException("The certificate of the signature is unknown.");
			}
			// Passing true verifies only the signature value, so the certificate's chain and
			// validity are not checked in this stub, whereas WSE's X.509 token manager can also
			// check the certificate's trust as configured.
			if (!signed.CheckSignature(certificate, true))
			{
				throw new SecurityException("The signature of the message is not valid.");
			}
			MessageSignature signature = new MessageSignature(certificate);
			foreach (Reference reference in signed.SignedInfo.References)
			{
				signature.SignedInfo.AddReference(new SignatureReference(reference.Uri, signed.GetIdElement(envelope, reference.Uri.TrimStart('#'))));
			}
			return signature;
		}
	}

	public class Security
	{
		private readonly SecurityElementCollection elements = new SecurityElementCollection();

		public SecurityElementCollection Elements
		{
			get { return elements; }
		}
	}

	public class SecurityElementCollection
	{
		private readonly ArrayList items = new ArrayList();

		public int Count
		{
			get { return items.Count; }
		}

		public object this[int index]
		{
			get { return items[index]; }
		}

		internal void Add(object item)
		{
			items.Add(item);
		}
	}

	/// <summary>A verified signature of the message: its certificate and the elements it covers.</summary>
	public class MessageSignature
	{
		private readonly SignedInfo signedInfo = new SignedInfo();
		private readonly X509Certificate2 certificate;

		internal MessageSignature(X509Certificate2 certificate)
		{
			this.certificate = certificate;
		}

		public SignedInfo SignedInfo
		{
			get { return signedInfo; }
		}

		/// <summary>The token that signed the message: the certificate its signature verified with.</summary>
		public SecurityToken SigningToken
		{
			get { return new X509SecurityToken(certificate); }
		}
	}

	public class SignatureReference : Reference
	{
		private readonly XmlElement targetElement;

		internal SignatureReference(string uri, XmlElement targetElement) : base(uri)
		{
			this.targetElement = targetElement;
		}

		public XmlElement TargetElement
		{
			get { return targetElement; }
		}
	}
}
