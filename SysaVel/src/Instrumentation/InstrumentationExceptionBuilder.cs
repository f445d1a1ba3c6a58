using System;
using SysaVel.Framework.Localization;

namespace SysaVel.Instrumentation
{
	/// <summary>The exceptions of the gauge library, with messages of the current language.</summary>
	internal static class InstrumentationExceptionBuilder
	{
		public static Exception WrongInheritorType(string typeName, string ownerTypeName)
		{
			return new ArgumentException(Language.CurrentLanguage.GetString("Instrumentation.Exceptions", "WrongInheritorType",
				"Type {0} is neither {1} nor derived from it.", typeName, ownerTypeName));
		}
	}
}
