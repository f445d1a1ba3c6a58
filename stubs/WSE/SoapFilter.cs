// Stand-in for WSE 3.0's filter pipeline: SoapFilter, SoapFilterResult, Pipeline (the client output
// filters of a policy run in the order of its assertions, the input filters in the reverse order)
// and ResponseProcessingException (a reply that an input filter rejected).
using System;
using System.Collections.Generic;
using System.Net;

namespace Microsoft.Web.Services3
{
	public enum SoapFilterResult
	{
		Continue,
		Terminate
	}

	public abstract class SoapFilter
	{
		public abstract SoapFilterResult ProcessMessage(SoapEnvelope envelope);
	}

	public class Pipeline
	{
		private readonly List<SoapFilter> outputFilters = new List<SoapFilter>();
		private readonly List<SoapFilter> inputFilters = new List<SoapFilter>();

		internal Pipeline()
		{
		}

		internal Pipeline(Design.Policy policy)
		{
			Design.FilterCreationContext context = new Design.FilterCreationContext();
			foreach (Design.PolicyAssertion assertion in policy.Assertions)
			{
				SoapFilter output = assertion.CreateClientOutputFilter(context);
				if (output != null)
				{
					outputFilters.Add(output);
				}
				SoapFilter input = assertion.CreateClientInputFilter(context);
				if (input != null)
				{
					inputFilters.Insert(0, input);
				}
			}
		}

		public void ProcessOutputMessage(SoapEnvelope envelope)
		{
			Run(outputFilters, envelope);
		}

		public void ProcessInputMessage(SoapEnvelope envelope)
		{
			Run(inputFilters, envelope);
		}

		private static void Run(List<SoapFilter> filters, SoapEnvelope envelope)
		{
			foreach (SoapFilter filter in filters)
			{
				if (filter.ProcessMessage(envelope) == SoapFilterResult.Terminate)
				{
					break;
				}
			}
		}
	}

	public class ResponseProcessingException : WebException
	{
		private readonly SoapEnvelope envelope;

		public ResponseProcessingException(string message, Exception innerException, SoapEnvelope envelope)
			: base(message, innerException)
		{
			this.envelope = envelope;
		}

		public SoapEnvelope Envelope
		{
			get { return envelope; }
		}
	}
}
