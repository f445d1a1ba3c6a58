using System;
using SysaVel.Framework.Localization;
using SysaVel.Reporting.DOM;

namespace SysaVel.Reporting
{
	/// <summary>Builds the exceptions of the reporting classes, with messages in the current language.</summary>
	internal static class ReportingExceptionBuilder
	{
		private static string Message(string key, string defaultValue, params object[] prms)
		{
			return Language.CurrentLanguage.GetString("Reporting.Exceptions", key, defaultValue, prms);
		}

		/// <summary>A script of the document failed in the event.</summary>
		public static Exception DocumentScriptFailed(string eventName, Exception inner)
		{
			return new ApplicationException(Message("DocumentScriptFailed", "The document's {0} script failed: {1}", eventName, inner.Message), inner);
		}

		/// <summary>A script of a control failed in the event.</summary>
		public static Exception UserScriptFailed(string eventName, ReportComponent component, Exception inner)
		{
			return new ApplicationException(Message("UserScriptFailed", "The {0} script of {1} failed: {2}", eventName, component.Name, inner.Message), inner);
		}
	}
}
