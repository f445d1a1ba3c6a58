using System;
using java.io;
using System.Drawing.Imaging;
using CommandLine;
using CommandLine.Text;
using Brirelio.Elm.Viewgen.Shared;

namespace Brirelio.Elm.Viewgen.Plugin.Report.Tax.sd20090803
{
	/// <summary>
	///A report facade to generate a Tax accounting report.
	/// </summary>
	public class TaxAccountingReportFacade : Brirelio.Elm.Viewgen.Plugin.Report.Tax.sd20051002.TaxAccountingReportFacade
	{
		/// <summary>
		/// Returns a TaxAccountingReport object.
		/// </summary>
		/// <returns>TaxAccountingReport object.</returns>
		protected override AbstractReport GetReport()
		{
			// Returns the sd20090803 report so only the version-specific parts differ from the
			// base facade.
			return new TaxAccountingReport();
		}

		/// <summary>
		/// Returns version component.
		/// </summary>
		/// <returns>SD Version 2</returns>
		public override Brirelio.Elm.Viewgen.Shared.Version GetSupportedVersion() {
			// Determines the declaration namespace used for lookups and in the usage text.
			return Brirelio.Elm.Viewgen.Shared.Version.sd20090803;
		}
	}
}
