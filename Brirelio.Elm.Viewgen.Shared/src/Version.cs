namespace Brirelio.Elm.Viewgen.Shared
{
	/// <summary>
	/// The salary declaration standard a document follows. The plug-ins name the two standards
	/// in two spellings (VERSION_2005 = sd20051002, VERSION_2009 = sd20090803).
	/// </summary>
	public enum Version
	{
		UNKNOWN,
		sd20051002,
		sd20090803,
		VERSION_2005 = sd20051002,
		VERSION_2009 = sd20090803
	}

	public static class VersionUtils
	{
		/// <summary>The package (resource folder) name of a standard, e.g. "sd20051002".</summary>
		public static string PackageFromVersion(Version version)
		{
			switch (version) {
				case Version.sd20051002: return "sd20051002";
				case Version.sd20090803: return "sd20090803";
				default: return null;
			}
		}

		/// <summary>The namespace of the salary declaration elements of a standard.</summary>
		public static string GetSalaryDeclarationNS(Version version)
		{
			string package = PackageFromVersion(version);
			return package == null ? null : "http://www.brirelio.ch/schema/sd/" + package.Substring(2) + "/SalaryDeclaration";
		}
	}
}
