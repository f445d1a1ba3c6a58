/*
 * Verifies the first XML-DSig Signature in a ViewgenDocument and reports OK, Error, Exception or
 * NoSignature, along with the signing certificate's subject and issuer. The certificate is taken
 * from the signature's KeyInfo, or else from the first BinarySecurityToken. WsuSignedXml widens
 * the reference lookup so that signed parts marked with wsu:Id also resolve.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace Brirelio.Elm.Viewgen.Shared
{
	public class SignatureCheckerResult
	{
		public enum Status
		{
			OK,
			Error,
			Exception,
			NoSignature
		}

		public Status SignatureStatus;
		/// <summary>Subject of the signing certificate.</summary>
		public string Subject;
		/// <summary>Issuer of the signing certificate.</summary>
		public string Issuer;
	}

	/// <summary>
	/// Checks the document's XML signature, also the WS-Security one of a SOAP envelope (references
	/// by wsu:Id, certificate in a BinarySecurityToken).
	/// </summary>
	public static class SignatureChecker
	{
		private const string WsuNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
		private const string WsseNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";

		public static SignatureCheckerResult CheckSignature(ViewgenDocument vd)
		{
			SignatureCheckerResult result = new SignatureCheckerResult();
			XmlNodeList signatures = vd.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
			if (signatures.Count == 0) {
				result.SignatureStatus = SignatureCheckerResult.Status.NoSignature;
				return result;
			}
			try {
				SignedXml signedXml = new WsuSignedXml(vd);
				signedXml.LoadXml((XmlElement) signatures[0]);
				X509Certificate2 certificate = null;
				foreach (KeyInfoClause clause in signedXml.KeyInfo) {
					if (clause is KeyInfoX509Data && ((KeyInfoX509Data) clause).Certificates.Count > 0) {
						// The loop does not stop at the first hit, so when several X509Data
						// clauses carry certificates, the last one wins.
						certificate = (X509Certificate2) ((KeyInfoX509Data) clause).Certificates[0];
					}
				}
				XmlNodeList tokens = vd.GetElementsByTagName("BinarySecurityToken", WsseNamespace);
				if (certificate == null && tokens.Count > 0) {
					certificate = new X509Certificate2(Convert.FromBase64String(tokens[0].InnerText.Trim()));
				}
				if (certificate != null) {
					result.Subject = certificate.Subject;
					result.Issuer = certificate.Issuer;
				}
				// With a certificate, verifySignatureOnly true checks the signature against its
				// public key without validating the certificate chain. Without one, the
				// parameterless overload takes the key from KeyInfo.
				bool valid = certificate != null ? signedXml.CheckSignature(certificate, true) : signedXml.CheckSignature();
				result.SignatureStatus = valid ? SignatureCheckerResult.Status.OK : SignatureCheckerResult.Status.Error;
			} catch (Exception) {
				// Subject and Issuer may already be set when verification throws, so an Exception
				// result can still name the certificate.
				result.SignatureStatus = SignatureCheckerResult.Status.Exception;
			}
			return result;
		}

		private class WsuSignedXml : SignedXml
		{
			public WsuSignedXml(XmlDocument document) : base(document)
			{
			}

			public override XmlElement GetIdElement(XmlDocument document, string idValue)
			{
				XmlElement element = base.GetIdElement(document, idValue);
				if (element == null) {
					// The XPath picks every element with any attribute whose local name is Id.
					// GetAttribute then matches only the wsu-namespaced one, and the first match
					// in document order is returned.
					foreach (XmlElement candidate in document.SelectNodes("//*[@*[local-name()='Id']]")) {
						if (candidate.GetAttribute("Id", WsuNamespace) == idValue) return candidate;
					}
				}
				return element;
			}
		}
	}
}
