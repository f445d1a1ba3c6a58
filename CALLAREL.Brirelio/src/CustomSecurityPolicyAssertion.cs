/*
 * Mutual-certificate policy whose client side secures outgoing requests only when the constructor
 * flag is set, and which adds nothing to incoming responses.
 */
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;

namespace CALLAREL.Brirelio
{
    /// <summary>
    /// Custom security policy assertion.
    /// </summary>
    public class CustomSecurityPolicyAssertion : MutualCertificate10Assertion
    {
        private readonly bool outputSecEnabled;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="outputSecEnabled"></param>
        public CustomSecurityPolicyAssertion(bool outputSecEnabled)
        {
            this.outputSecEnabled = outputSecEnabled;
        }

        /// <inheritdoc />
        public override SoapFilter CreateClientOutputFilter(FilterCreationContext context)
        {
            // When the flag is false, returning null leaves outgoing messages without a security
            // filter.
            if (outputSecEnabled)
            {
                return base.CreateClientOutputFilter(context);
            }
            return null;
        }

        /// <inheritdoc />
        public override SoapFilter CreateClientInputFilter(FilterCreationContext context)
        {
            // Always null, so this assertion never processes responses.
            return null;
        }
    }
}
