// Stand-in for WSE 3.0's sending side of WS-Security 1.0 with X.509 certificates: adds the
// wsse:Security header with a timestamp and the sender's certificate (BinarySecurityToken), signs
// (RSA-SHA1, exclusive canonicalization) the parts the protection requirements name (body,
// timestamp, addressing headers) and then, when asked, encrypts the body's content for the
// receiver's certificate: a session key of the token manager's session algorithm, wrapped in an
// xenc:EncryptedKey (RSA 1.5 or OAEP) that references the receiver's key identifier.
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3.Security
{
	/// <summary>
	/// WSE's SendSecurityFilter is public and abstract, and a subclass adds tokens and signatures
	/// in SecureMessage; this stub is internal and concrete and builds the whole header itself in
	/// ProcessMessage.
	/// </summary>
	internal class SendSecurityFilter : SoapFilter
	{
		private readonly X509SecurityToken signToken;
		private readonly X509SecurityToken encryptToken;
		private readonly MessageProtectionRequirements requirements;
		private readonly MessageProtectionRequirements faultRequirements;
		private readonly int ttlInSeconds;

		public SendSecurityFilter(X509SecurityToken signToken, X509SecurityToken encryptToken, MessageProtectionRequirements requirements, MessageProtectionRequirements faultRequirements, int ttlInSeconds)
		{
			this.signToken = signToken;
			this.encryptToken = encryptToken;
			this.requirements = requirements;
			this.faultRequirements = faultRequirements;
			this.ttlInSeconds = ttlInSeconds;
		}

		public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
		{
			MessageProtectionRequirements protection = IsFault(envelope) ? faultRequirements : requirements;
			XmlElement header = envelope.EnsureHeader();
			SignedXml signed = new WsuSignedXml(envelope);

			AddressingHeaders addressing = envelope.Context.Addressing;
			AddAddressing(envelope, header, "Action", addressing.Action, signed, protection);
			AddAddressing(envelope, header, "MessageID", addressing.MessageID, signed, protection);
			AddAddressing(envelope, header, "To", addressing.To, signed, protection);

			XmlElement security = envelope.CreateElement("wsse", "Security", WsNames.Wsse);
			XmlAttribute mustUnderstand = envelope.CreateAttribute(envelope.DocumentElement.Prefix, "mustUnderstand", SoapEnvelope.SoapNamespace);
			mustUnderstand.Value = "1";
			security.Attributes.Append(mustUnderstand);
			header.AppendChild(security);

			DateTime created = DateTime.UtcNow;
			XmlElement timestamp = Element(envelope, security, "wsu", "Timestamp", WsNames.Wsu, null);
			Element(envelope, timestamp, "wsu", "Created", WsNames.Wsu, XmlConvert.ToString(created, "yyyy-MM-ddTHH:mm:ss.fffZ"));
			Element(envelope, timestamp, "wsu", "Expires", WsNames.Wsu, XmlConvert.ToString(created.AddSeconds(ttlInSeconds), "yyyy-MM-ddTHH:mm:ss.fffZ"));
			if ((protection.SignatureOptions & SignatureOptions.IncludeTimestamp) != 0)
			{
				AddReference(signed, WsNames.Id(timestamp, "Timestamp"));
			}
			if ((protection.SignatureOptions & SignatureOptions.IncludeSoapBody) != 0)
			{
				AddReference(signed, WsNames.Id(envelope.Body, "Id"));
			}

			if (signed.SignedInfo.References.Count > 0)
			{
				XmlElement token = Element(envelope, security, "wsse", "BinarySecurityToken", WsNames.Wsse, Convert.ToBase64String(signToken.Certificate.RawData));
				token.SetAttribute("ValueType", SecurityTokenManager.X509v3);
				token.SetAttribute("EncodingType", WsNames.Base64Binary);
				string tokenId = WsNames.Id(token, "SecurityToken");

				signed.SigningKey = signToken.Certificate.GetRSAPrivateKey();
				signed.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;
				signed.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;
				signed.KeyInfo.AddClause(new KeyInfoNode(new SecurityTokenReference(null, "#" + tokenId).GetXml(envelope)));
				signed.ComputeSignature();
				security.AppendChild(envelope.ImportNode(signed.GetXml(), true));
			}

			if (protection.EncryptBody && encryptToken != null)
			{
				EncryptBody(envelope, security);
			}
			return SoapFilterResult.Continue;
		}

		private void EncryptBody(SoapEnvelope envelope, XmlElement security)
		{
			X509SecurityTokenManager manager = SecurityTokenManager.X509;
			using (SymmetricAlgorithm session = SessionAlgorithm(SessionAlgorithmUrl(manager.DefaultSessionKeyAlgorithm), null))
			{
				EncryptedData data = new EncryptedData();
				data.Type = EncryptedXml.XmlEncElementContentUrl;
				data.Id = "EncryptedContent-" + Guid.NewGuid();
				data.EncryptionMethod = new EncryptionMethod(SessionAlgorithmUrl(manager.DefaultSessionKeyAlgorithm));
				data.CipherData.CipherValue = new EncryptedXml(envelope).EncryptData(envelope.Body, session, true);

				bool oaep = manager.DefaultKeyAlgorithm != "RSA15";
				EncryptedKey key = new EncryptedKey();
				key.EncryptionMethod = new EncryptionMethod(oaep ? EncryptedXml.XmlEncRSAOAEPUrl : EncryptedXml.XmlEncRSA15Url);
				key.CipherData.CipherValue = EncryptedXml.EncryptKey(session.Key, encryptToken.Certificate.GetRSAPublicKey(), oaep);
				key.KeyInfo.AddClause(new KeyInfoNode(new SecurityTokenReference(encryptToken.KeyIdentifier, null).GetXml(envelope)));
				key.AddReference(new DataReference("#" + data.Id));

				EncryptedXml.ReplaceElement(envelope.Body, data, true);
				XmlNode before = security.SelectSingleNode("ds:Signature", WsNames.Manager(envelope));
				security.InsertBefore(envelope.ImportNode(key.GetXml(), true), before);
			}
		}

		private static string SessionAlgorithmUrl(string pName)
		{
			switch (pName)
			{
				case "AES256": return EncryptedXml.XmlEncAES256Url;
				case "AES192": return EncryptedXml.XmlEncAES192Url;
				case "TripleDES": return EncryptedXml.XmlEncTripleDESUrl;
				default: return EncryptedXml.XmlEncAES128Url;
			}
		}

		/// <summary>The cipher of an encryption method URL, with the given key or a new one.</summary>
		internal static SymmetricAlgorithm SessionAlgorithm(string pUrl, byte[] pKey)
		{
			SymmetricAlgorithm algorithm;
			if (pUrl == EncryptedXml.XmlEncTripleDESUrl)
			{
				algorithm = TripleDES.Create();
			}
			else
			{
				algorithm = Aes.Create();
				algorithm.KeySize = pUrl == EncryptedXml.XmlEncAES256Url ? 256 : pUrl == EncryptedXml.XmlEncAES192Url ? 192 : 128;
			}
			if (pKey != null)
			{
				algorithm.Key = pKey;
			}
			return algorithm;
		}

		private static void AddAddressing(SoapEnvelope envelope, XmlElement header, string pName, string pValue, SignedXml signed, MessageProtectionRequirements protection)
		{
			if (pValue == null)
			{
				return;
			}
			XmlElement element = Element(envelope, header, "wsa", pName, AddressingHeaders.Namespace, pValue);
			string id = WsNames.Id(element, pName);
			if ((protection.SignatureOptions & SignatureOptions.IncludeAddressing) != 0)
			{
				AddReference(signed, id);
			}
		}

		private static void AddReference(SignedXml signed, string pId)
		{
			Reference reference = new Reference("#" + pId);
			reference.DigestMethod = SignedXml.XmlDsigSHA1Url;
			reference.AddTransform(new XmlDsigExcC14NTransform());
			signed.AddReference(reference);
		}

		private static XmlElement Element(XmlDocument document, XmlElement parent, string prefix, string name, string ns, string text)
		{
			XmlElement element = document.CreateElement(prefix, name, ns);
			if (text != null)
			{
				element.InnerText = text;
			}
			parent.AppendChild(element);
			return element;
		}

		internal static bool IsFault(SoapEnvelope envelope)
		{
			if (envelope.Body != null)
			{
				foreach (XmlNode node in envelope.Body.ChildNodes)
				{
					if (node.NodeType == XmlNodeType.Element)
					{
						return node.LocalName == "Fault" && node.NamespaceURI == SoapEnvelope.SoapNamespace;
					}
				}
			}
			return false;
		}
	}
}
