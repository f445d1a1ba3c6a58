using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;

namespace CALLAREL.Brirelio
{
    /// <summary>
    /// Policy assertion that writes the client's messages to files: the request as it leaves the
    /// output pipeline (secured), and the reply as it arrives, before any other input filter.
    /// </summary>
    internal class EivAssertion : PolicyAssertion
    {
        private readonly string requestFile;
        private readonly string responseFile;

        public EivAssertion(string requestFile, string responseFile)
        {
            this.requestFile = requestFile;
            this.responseFile = responseFile;
        }

        public override SoapFilter CreateClientOutputFilter(FilterCreationContext context)
        {
            return new EivFilter(requestFile);
        }

        public override SoapFilter CreateClientInputFilter(FilterCreationContext context)
        {
            return new EivFilter(responseFile);
        }

        public override SoapFilter CreateServiceInputFilter(FilterCreationContext context)
        {
            return null;
        }

        public override SoapFilter CreateServiceOutputFilter(FilterCreationContext context)
        {
            return null;
        }
    }
}
