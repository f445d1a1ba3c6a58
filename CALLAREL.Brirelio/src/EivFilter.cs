using Microsoft.Web.Services3;

namespace CALLAREL.Brirelio
{
    /// <summary>
    /// A filter to write the EIV request input stream to a file.
    /// </summary>
    internal class EivFilter : SoapFilter
    {
        private readonly string filename;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="filename"></param>
        public EivFilter(string filename)
        {
            this.filename = filename;
        }

        /// <summary>
        /// Processes input SOAP envelope.
        /// </summary>
        /// <param name="envelope">SOAP envelope.</param>
        /// <returns>Returns SOAP filter result.</returns>
        public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
        {
            // Save overwrites an existing file at this path with each message; a write failure
            // throws and stops the pipeline.
            envelope.Save(filename);
            // The envelope is passed on unchanged.
            return SoapFilterResult.Continue;
        }
    }
}
