// Stand-in for WSE 3.0's X.509 and encrypted-key tokens and their managers: SecurityToken, X509SecurityToken (a
// certificate, known by its subject key identifier), SecurityTokenManager with its
// X509SecurityTokenManager (the key-wrap and session-key algorithms the send filter uses),
// EncryptedKeyToken (an xenc:EncryptedKey of a message) and EncryptedKeyTokenManager (verifies that
// this side holds the private key the key was encrypted for, and unwraps it).
using System;
using System.Collections.Generic;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace Microsoft.Web.Services3.Security.Tokens
{
	/// <summary>A token of a message: the base of the certificate token.</summary>
	public abstract class SecurityToken
	{
	}

	public class X509SecurityToken : SecurityToken
	{
		private readonly X509Certificate2 certificate;

		public X509SecurityToken(X509Certificate2 certificate)
		{
			this.certificate = certificate;
		}

		public X509Certificate2 Certificate
		{
			get { return certificate; }
		}

		/// <summary>The subject key identifier (base64): the certificate's extension, else the SHA-1 of its public key.</summary>
		public KeyIdentifier KeyIdentifier
		{
			get { return new KeyIdentifier(Convert.ToBase64String(SubjectKeyIdentifier(certificate))); }
		}

		internal static byte[] SubjectKeyIdentifier(X509Certificate2 pCertificate)
		{
			foreach (X509Extension extension in pCertificate.Extensions)
			{
				X509SubjectKeyIdentifierExtension ski = extension as X509SubjectKeyIdentifierExtension;
				if (ski != null)
				{
					string hex = ski.SubjectKeyIdentifier;
					byte[] bytes = new byte[hex.Length / 2];
					for (int i = 0; i < bytes.Length; i++)
					{
						bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
					}
					return bytes;
				}
			}
			using (SHA1 sha = SHA1.Create())
			{
				return sha.ComputeHash(pCertificate.GetPublicKey());
			}
		}
	}

	public class SecurityTokenManager
	{
		internal const string X509v3 = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-x509-token-profile-1.0#X509v3";

		private static readonly Dictionary<string, SecurityTokenManager> managers = new Dictionary<string, SecurityTokenManager>
		{
			{ X509v3, new X509SecurityTokenManager() }
		};

		public static SecurityTokenManager GetSecurityTokenManagerByTokenType(string tokenType)
		{
			SecurityTokenManager manager;
			return managers.TryGetValue(tokenType, out manager) ? manager : null;
		}

		internal static X509SecurityTokenManager X509
		{
			get { return (X509SecurityTokenManager)managers[X509v3]; }
		}
	}

	public class X509SecurityTokenManager : SecurityTokenManager
	{
		private string keyAlgorithm = "RSAOAEP";
		private string sessionKeyAlgorithm = "AES128";

		/// <summary>"RSA15" or "RSAOAEP": how the session key is wrapped for the receiver.</summary>
		public string DefaultKeyAlgorithm
		{
			get { return keyAlgorithm; }
			set { keyAlgorithm = value; }
		}

		/// <summary>"AES128", "AES192", "AES256" or "TripleDES": the cipher of the encrypted body.</summary>
		public string DefaultSessionKeyAlgorithm
		{
			get { return sessionKeyAlgorithm; }
			set { sessionKeyAlgorithm = value; }
		}
	}

	public class EncryptedKeyToken
	{
		private readonly XmlElement element;
		private readonly EncryptedKey encryptedKey = new EncryptedKey();

		public EncryptedKeyToken(XmlElement element)
		{
			this.element = element;
			encryptedKey.LoadXml(element);
		}

		internal EncryptedKey EncryptedKey
		{
			get { return encryptedKey; }
		}

		/// <summary>The token reference in the key's KeyInfo (null when it has none).</summary>
		internal SecurityTokenReference Reference
		{
			get
			{
				XmlNamespaceManager ns = WsNames.Manager(element.OwnerDocument);
				XmlElement str = (XmlElement)element.SelectSingleNode("ds:KeyInfo/wsse:SecurityTokenReference", ns);
				return str == null ? null : new SecurityTokenReference(str);
			}
		}

		/// <summary>The session key, unwrapped with the private key of one of the tokens or of the stores.</summary>
		internal byte[] Unwrap(IEnumerable<X509SecurityToken> pOwnTokens)
		{
			SecurityTokenReference reference = Reference;
			X509Certificate2 certificate = reference == null ? null : TokenResolver.FindPrivate(reference, pOwnTokens);
			if (certificate == null)
			{
				throw new SecurityException("The message is encrypted for a key this side does not hold.");
			}
			bool oaep = encryptedKey.EncryptionMethod.KeyAlgorithm == EncryptedXml.XmlEncRSAOAEPUrl;
			return EncryptedXml.DecryptKey(encryptedKey.CipherData.CipherValue, certificate.GetRSAPrivateKey(), oaep);
		}
	}

	public class EncryptedKeyTokenManager : SecurityTokenManager
	{
		public void VerifyToken(EncryptedKeyToken token)
		{
			token.Unwrap(new X509SecurityToken[0]);
		}
	}

	/// <summary>Finds the certificate a token reference names: among given tokens, the message's own tokens, then in the stores.</summary>
	internal static class TokenResolver
	{
		private static readonly StoreName[] privateStores = { StoreName.My };
		private static readonly StoreName[] publicStores = { StoreName.My, StoreName.TrustedPeople, StoreName.AddressBook };

		public static X509Certificate2 FindPrivate(SecurityTokenReference pReference, IEnumerable<X509SecurityToken> pOwnTokens)
		{
			foreach (X509SecurityToken token in pOwnTokens)
			{
				if (token.Certificate.HasPrivateKey && Matches(token.Certificate, pReference))
				{
					return token.Certificate;
				}
			}
			return FindInStores(pReference, privateStores, true);
		}

		public static X509Certificate2 FindPublic(SecurityTokenReference pReference, IDictionary<string, X509Certificate2> pMessageTokens)
		{
			X509Certificate2 certificate;
			if (pReference.Uri != null && pMessageTokens.TryGetValue(pReference.Uri.TrimStart('#'), out certificate))
			{
				return certificate;
			}
			foreach (X509Certificate2 token in pMessageTokens.Values)
			{
				if (Matches(token, pReference))
				{
					return token;
				}
			}
			return FindInStores(pReference, publicStores, false);
		}

		private static bool Matches(X509Certificate2 pCertificate, SecurityTokenReference pReference)
		{
			return pReference.KeyIdentifier != null
				&& pReference.KeyIdentifier.Identifier == Convert.ToBase64String(X509SecurityToken.SubjectKeyIdentifier(pCertificate));
		}

		private static X509Certificate2 FindInStores(SecurityTokenReference pReference, StoreName[] pNames, bool pPrivate)
		{
			foreach (StoreLocation location in new[] { StoreLocation.CurrentUser, StoreLocation.LocalMachine })
			{
				foreach (StoreName name in pNames)
				{
					X509Store store = new X509Store(name, location);
					try
					{
						store.Open(OpenFlags.ReadOnly);
						foreach (X509Certificate2 certificate in store.Certificates)
						{
							if ((!pPrivate || certificate.HasPrivateKey) && Matches(certificate, pReference))
							{
								return certificate;
							}
						}
					}
					catch (CryptographicException)
					{
					}
					finally
					{
						store.Close();
					}
				}
			}
			return null;
		}
	}
}
