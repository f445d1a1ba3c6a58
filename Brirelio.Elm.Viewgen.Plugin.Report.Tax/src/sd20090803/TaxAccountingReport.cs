/*
 * Reuses the whole sd20051002 tax accounting report for the sd20090803 format. It changes only the
 * reported version and the barcode generator instance that GenerateAsPdf obtains through
 * GetGenerator.
 */
using System;
using System.Drawing.Imaging;
using java.io;
using Brirelio.Elm.Viewgen.Shared;
using Brirelio.Elm.Viewgen.Plugin.Report.Tax.sd20051002;


namespace Brirelio.Elm.Viewgen.Plugin.Report.Tax.sd20090803
{
	/// <summary>
	/// The tax accounting report.
	/// </summary>
	public class TaxAccountingReport: Brirelio.Elm.Viewgen.Plugin.Report.Tax.sd20051002.
	TaxAccountingReport
	{
		/// <summary>
		/// Returns version component.
		/// </summary>
		/// <returns>SD Version 2</returns>
		public override Brirelio.Elm.Viewgen.Shared.Version GetSupportedVersion()
		{
			return Brirelio.Elm.Viewgen.Shared.Version.sd20090803;
		}

		protected override Brirelio.Elm.Viewgen.Plugin.Report.Tax.sd20051002.BarcodeGenerator
			GetGenerator() {           
			// If this namespace declares its own BarcodeGenerator, the unqualified name resolves
			// to it ahead of the imported sd20051002 type.
			return new BarcodeGenerator();
		}
	}
}
