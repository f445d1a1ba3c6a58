using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security.Tokens;

namespace CALLAREL.Brirelio
{
    /// <summary>
    /// Security policy assertion that only provides a client input filter.
    /// </summary>
    internal class SecurityAssertion : SecurityPolicyAssertion
    {
        private readonly bool forceResponseSignature;
        private readonly X509SecurityToken sigToken;
        private readonly X509SecurityToken encToken;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="sigToken"></param>
        /// <param name="encToken"></param>
        /// <param name="forceResponseSignature"></param>
        public SecurityAssertion(X509SecurityToken sigToken, X509SecurityToken encToken, bool forceResponseSignature)
        {
            // The tokens are kept here because the input filter needs them for every reply.
            this.sigToken = sigToken;
            this.encToken = encToken;
            this.forceResponseSignature = forceResponseSignature;
        }

        /// <inheritdoc />
        public override SoapFilter CreateClientInputFilter(FilterCreationContext context)
        {
            // we have to pass the certificates to the filter
            return new ClientInputFilter(string.Empty, true, sigToken, encToken, forceResponseSignature); 
        }

        /// <inheritdoc />
        public override SoapFilter CreateClientOutputFilter(FilterCreationContext context)
        {
            // Returning null here adds no filter for that direction, so this assertion affects
            // only incoming replies on the client.
            return null;
        }

        /// <inheritdoc />
        public override SoapFilter CreateServiceInputFilter(FilterCreationContext context)
        {
            return null;
        }

        /// <inheritdoc />
        public override SoapFilter CreateServiceOutputFilter(FilterCreationContext context)
        {
            return null;
        }
    }
}
