// Stand-in for WSE 3.0's MutualCertificate10Assertion: WS-Security 1.0 with a certificate on each
// side. The client signs its request with its own certificate and encrypts the body for the
// service's when the request's protection asks for it; the service does the same the other way;
// each side's input filter decrypts with its own key, verifies the signatures and requires that the
// parts the protection names for that message (body, timestamp) are signed.
using System;
using System.Security;
using Microsoft.Web.Services3.Security;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3.Design
{
	[Flags]
	public enum SignatureOptions
	{
		IncludeAddressing = 1,
		IncludeTimestamp = 2,
		IncludeSoapBody = 4
	}

	/// <summary>
	/// Only SignBeforeEncrypt exists in this stub, while WSE 3.0 also offers
	/// SignBeforeEncryptAndEncryptSignature and EncryptBeforeSign.
	/// </summary>
	public enum MessageProtectionOrder
	{
		SignBeforeEncrypt
	}

	public class MessageProtectionRequirements
	{
		public SignatureOptions SignatureOptions { get; set; }
		public bool EncryptBody { get; set; }
	}

	public class EndpointProtectionRequirements
	{
		private readonly MessageProtectionRequirements request = new MessageProtectionRequirements();
		private readonly MessageProtectionRequirements response = new MessageProtectionRequirements();
		private readonly MessageProtectionRequirements fault = new MessageProtectionRequirements();

		public MessageProtectionRequirements Request { get { return request; } }
		public MessageProtectionRequirements Response { get { return response; } }
		public MessageProtectionRequirements Fault { get { return fault; } }
	}

	public class MutualCertificate10Assertion : SecurityPolicyAssertion
	{
		private readonly EndpointProtectionRequirements protection = new EndpointProtectionRequirements();

		public MutualCertificate10Assertion()
		{
			TtlInSeconds = 300;
		}

		public X509TokenProvider ClientX509TokenProvider { get; set; }
		public X509TokenProvider ServiceX509TokenProvider { get; set; }
		public EndpointProtectionRequirements Protection { get { return protection; } }
		/// <summary>
		/// EstablishSecurityContext, RenewExpiredSecurityContext, RequireSignatureConfirmation,
		/// MessageProtectionOrder and RequireDerivedKeys are only stored, and no filter of this
		/// stub reads them. So no security context is set up, no signature confirmation is sent or
		/// required, and no derived keys are used, as WSE does when these are set.
		/// </summary>
		public bool EstablishSecurityContext { get; set; }
		public bool RenewExpiredSecurityContext { get; set; }
		public bool RequireSignatureConfirmation { get; set; }
		public MessageProtectionOrder MessageProtectionOrder { get; set; }
		public bool RequireDerivedKeys { get; set; }
		public int TtlInSeconds { get; set; }

		public override SoapFilter CreateClientOutputFilter(FilterCreationContext context)
		{
			return new SendSecurityFilter(ClientX509TokenProvider.GetToken(), ServiceX509TokenProvider.GetToken(), protection.Request, protection.Request, TtlInSeconds);
		}

		public override SoapFilter CreateClientInputFilter(FilterCreationContext context)
		{
			return new RequirementsFilter(true, ClientX509TokenProvider.GetToken(), protection.Response, protection.Fault);
		}

		public override SoapFilter CreateServiceInputFilter(FilterCreationContext context)
		{
			return new RequirementsFilter(false, ServiceX509TokenProvider.GetToken(), protection.Request, protection.Request);
		}

		public override SoapFilter CreateServiceOutputFilter(FilterCreationContext context)
		{
			return new SendSecurityFilter(ServiceX509TokenProvider.GetToken(), ClientX509TokenProvider.GetToken(), protection.Response, protection.Fault, TtlInSeconds);
		}

		/// <summary>Requires the signed parts that the protection of the received message names.</summary>
		private class RequirementsFilter : ReceiveSecurityFilter
		{
			private readonly MessageProtectionRequirements requirements;
			private readonly MessageProtectionRequirements faultRequirements;

			public RequirementsFilter(bool isClient, X509SecurityToken ownToken, MessageProtectionRequirements requirements, MessageProtectionRequirements faultRequirements)
				: base(string.Empty, isClient)
			{
				OwnTokens.Add(ownToken);
				this.requirements = requirements;
				this.faultRequirements = faultRequirements;
			}

			public override void ValidateMessageSecurity(SoapEnvelope envelope, Security.Security security)
			{
				SignatureOptions options = (SendSecurityFilter.IsFault(envelope) ? faultRequirements : requirements).SignatureOptions;
				if ((options & SignatureOptions.IncludeSoapBody) != 0 && !Signed(security, "Body", SoapEnvelope.SoapNamespace))
				{
					throw new SecurityException("The body of the message is not signed.");
				}
				if ((options & SignatureOptions.IncludeTimestamp) != 0 && !Signed(security, "Timestamp", WsNames.Wsu))
				{
					throw new SecurityException("The timestamp of the message is not signed.");
				}
			}

			private static bool Signed(Security.Security security, string pLocalName, string pNamespace)
			{
				for (int i = 0; security != null && i < security.Elements.Count; i++)
				{
					MessageSignature signature = security.Elements[i] as MessageSignature;
					if (signature != null)
					{
						foreach (SignatureReference reference in signature.SignedInfo.References)
						{
							if (reference.TargetElement.LocalName == pLocalName && reference.TargetElement.NamespaceURI == pNamespace)
							{
								return true;
							}
						}
					}
				}
				return false;
			}
		}
	}
}
