using System;
using System.ComponentModel;

namespace SysaVel.Reporting.Licensing
{
	/// <summary>
	/// The licence provider of the reporting classes. No licence is registered with this build,
	/// so it grants none: licensed classes refuse to start through LicenseManager.Validate, and
	/// rendered pages carry the "unregistered" mark.
	/// </summary>
	public class ReportLicenseProvider : LicenseProvider
	{
		/// <summary>Whether a licence is registered: never in this build.</summary>
		public static bool RssRegistered
		{
			get { return false; }
		}

		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			if (allowExceptions)
				throw new LicenseException(type, instance);
			return null;
		}
	}
}
