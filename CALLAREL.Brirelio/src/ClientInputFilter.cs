/*
 * Checks incoming client responses for WS-Security. ProcessMessage first rewrites the key
 * reference inside the first EncryptedKey in the header so it carries sigToken's key identifier.
 * It then builds an EncryptedKeyToken from that element and verifies it, and passes the envelope
 * to the base receive filter. ValidateMessageSecurity applies only when forceResponseSignature is
 * set and the body is not a SOAP fault. It then requires that signatures made with encToken's
 * certificate cover both the envelope's Body and a wsu Timestamp, and throws
 * ResponseProcessingException otherwise. All three settings are fixed at construction.
 */
using System;
using System.Collections;
using System.Xml;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Security;
using Microsoft.Web.Services3.Security.Tokens;

namespace CALLAREL.Brirelio
{
	/// <summary>
	/// SOAP input processing.
	/// </summary>
	internal class ClientInputFilter : ReceiveSecurityFilter
	{
		/// <summary>
		/// When false, ValidateMessageSecurity checks nothing; when true, every non-fault response
		/// must have a signed Body and a signed Timestamp.
		/// </summary>
		private readonly bool forceResponseSignature;
        /// <summary>
        /// Only its key identifier is used, and it is written into the incoming EncryptedKey's
        /// token reference.
        /// </summary>
        private readonly X509SecurityToken sigToken;
        /// <summary>
        /// Only its certificate is used, as the one a response signature must be made with to
        /// count.
        /// </summary>
        private readonly X509SecurityToken encToken;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serviceActor">Service actor.</param>
        /// <param name="isClient">Is client?</param>
        /// <param name="sigToken"></param>
        /// <param name="encToken"></param>
        /// <param name="forceResponseSignature"></param>
        public ClientInputFilter(string serviceActor, bool isClient, X509SecurityToken sigToken, X509SecurityToken encToken, bool forceResponseSignature) : base(serviceActor, isClient)
        {
            this.sigToken = sigToken;
            this.encToken = encToken;
            this.forceResponseSignature = forceResponseSignature;
        }

	    /// <summary>
		/// Processes input SOAP envelope.
		/// </summary>
		/// <param name="envelope">SOAP envelope.</param>
		/// <returns>Returns SOAP filter result.</returns>
		public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
		{
            // The prefixes are bound on the envelope's own name table, so the XPath queries below
            // can resolve them.
            XmlNamespaceManager xmlns = new XmlNamespaceManager(envelope.NameTable);
            xmlns.AddNamespace("wsse", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
            xmlns.AddNamespace("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
            xmlns.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");
            xmlns.AddNamespace("soapenc", "http://schemas.xmlsoap.org/soap/encoding/");
            xmlns.AddNamespace("e", "http://www.w3.org/2001/04/xmlenc#");

            // Only the first EncryptedKey's KeyInfo is handled; if the header has none, the
            // envelope reaches the base filter unchanged.
            XmlNodeList nsec = envelope.SelectNodes("/soapenv:Envelope/soapenv:Header/wsse:Security/e:EncryptedKey/ds:KeyInfo", xmlns);
            if (nsec.Count > 0)
            {
                XmlNodeList nodes = nsec[0].SelectNodes("wsse:SecurityTokenReference", xmlns);
                XmlNodeList encKeyNode = envelope.SelectNodes("/soapenv:Envelope/soapenv:Header/wsse:Security/e:EncryptedKey", xmlns);

                // The existing reference element is parsed, and its key identifier is replaced
                // with sigToken's whatever the sender put there.
                SecurityTokenReference secTokenRef = new SecurityTokenReference((XmlElement)nodes[0]);
                KeyIdentifier keyIdentifier = new KeyIdentifier(sigToken.KeyIdentifier.Identifier);
                secTokenRef.KeyIdentifier = keyIdentifier;

                // RemoveAll clears KeyInfo's children and attributes, so the rebuilt reference
                // becomes its only content; this must happen before the base filter reads the
                // header.
                nsec[0].RemoveAll();
                nsec[0].AppendChild(secTokenRef.GetXml(envelope));

                // The token is built after the rewrite, so it sees sigToken's identifier rather
                // than the sender's.
                EncryptedKeyToken encKeyToken = new EncryptedKeyToken((XmlElement)encKeyNode[0]);
                EncryptedKeyTokenManager keyTokenManager = new EncryptedKeyTokenManager();
                keyTokenManager.VerifyToken(encKeyToken);
            }

            return base.ProcessMessage(envelope);
		}


        /// <summary>
        /// Validates message security.
        /// </summary>
        /// <param name="envelope">SOAP envelope.</param>
        /// <param name="security">WS-Security element.</param>
        /// <exception cref="ResponseProcessingException">Thrown if response is not valid.</exception>
        public override void ValidateMessageSecurity(SoapEnvelope envelope, Security security)
        {
            // Fault responses are exempt: a Body whose first element is soapenv:Fault passes with
            // no signature at all.
            if (forceResponseSignature && !IsFaultResponse(envelope))
            {
                bool bodySigned = false;
                bool timestampSigned = false;
                // A null security header leaves both flags false, so the check below throws.
                if (security != null)
                {
                    SecurityElementCollection secColl = security.Elements;
                    for (int i = 0; i < secColl.Count; i++)
                    {
                        // Signatures made with any other certificate are ignored, even if they
                        // cover the Body.
                        if (secColl[i] is MessageSignature && IsExpectedSigner(((MessageSignature)secColl[i]).SigningToken))
                        {
                            ArrayList refList = ((MessageSignature)secColl[i]).SignedInfo.References;
                            for (int j = 0; j < refList.Count; j++)
                            {
                                SignatureReference signRef = (SignatureReference)refList[j];
                                // The body reference must resolve to the envelope's own Body; the
                                // timestamp is matched by local name and namespace; the signature's
                                // own validity is left to the base filter.
                                if (ReferenceEquals(signRef.TargetElement, envelope.Body))
                                {
                                    bodySigned = true;
                                }
                                // The two flags may be set by different signatures, as long as
                                // each signature's signer matches.
                                if (signRef.TargetElement.LocalName.Equals("Timestamp") && signRef.TargetElement.NamespaceURI.Equals("http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd"))
                                {
                                    timestampSigned = true;
                                }
                            }
                        }
                    }
                }
                // Both flags are needed; for example, a signature over the Body alone still
                // throws.
                if (!(bodySigned && timestampSigned))
                {
                    throw new ResponseProcessingException("Response was not signed or not all required elements are signed!", null, envelope);
                }
            }
        }

        /// <summary>
        /// True when the signature's certificate is the server's.
        /// </summary>
        private bool IsExpectedSigner(SecurityToken token)
        {
            X509SecurityToken x509 = token as X509SecurityToken;
            // A null encToken makes no signer match, so a forced check on a non-fault response
            // always throws.
            return x509 != null && encToken != null && x509.Certificate.Equals(encToken.Certificate);
        }

        /// <summary>
        /// Determines whether the SOAP body carries a fault as its payload.
        /// </summary>
        /// <param name="envelope">SOAP envelope.</param>
        /// <returns>True if the first element in the body is a SOAP fault.</returns>
        private static bool IsFaultResponse(SoapEnvelope envelope)
        {
            XmlElement body = envelope.Body;
            if (body == null)
            {
                return false;
            }
            // Whitespace, text and comments are skipped, and only the first element decides the
            // result: a payload element followed by a Fault returns false.
            foreach (XmlNode child in body.ChildNodes)
            {
                if (child.NodeType == XmlNodeType.Element)
                {
                    return child.LocalName.Equals("Fault") && child.NamespaceURI.Equals("http://schemas.xmlsoap.org/soap/envelope/");
                }
            }
            // An empty Body counts as a non-fault, so a forced check then requires signatures.
            return false;
        }

	}
}
