using System;
using SysaVel.Framework.Localization;
using SysaVel.Reporting.Data;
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
		public static Exception SelectionIsEmpty()
		{
			return new InvalidOperationException(Language.CurrentLanguage.GetString("Reporting.Exceptions", "SelectionIsEmpty", "Nothing is selected."));
		}

		public static Exception CanNotDeleteLastPage()
		{
			return new InvalidOperationException(Language.CurrentLanguage.GetString("Reporting.Exceptions", "CanNotDeleteLastPage", "The last page of a document can't be deleted."));
		}

		public static Exception DocumentScriptFailed(string eventName, Exception inner)
		{
			return new ApplicationException(Message("DocumentScriptFailed", "The document's {0} script failed: {1}", eventName, inner.Message), inner);
		}

		/// <summary>A script of a control failed in the event.</summary>
		public static Exception UserScriptFailed(string eventName, ReportComponent component, Exception inner)
		{
			return new ApplicationException(Message("UserScriptFailed", "The {0} script of {1} failed: {2}", eventName, component.Name, inner.Message), inner);
		}
	
		/// <summary>The record has no field of the name.</summary>
		public static Exception FieldNotFound(string field, string dataSource)
		{
			return new DataNavigationException(Message("FieldNotFound", "The data source '{1}' has no field '{0}'.", field, dataSource));
		}

		/// <summary>The field was asked of a data source that is not on a record.</summary>
		public static Exception DataSourceEmpty(string field)
		{
			return new DataNavigationException(Message("DataSourceEmpty", "The field '{0}' was read with no current record.", field));
		}

		public static Exception DataSourceEmpty(string field, Exception inner)
		{
			return new DataNavigationException(Message("DataSourceFieldFailed", "The field '{0}' could not be read: {1}", field, inner.Message), inner);
		}

		/// <summary>No data band being rendered nor data source has the name.</summary>
		public static Exception DataSourceNotFound(string dataMember)
		{
			return new DataNavigationException(Message("DataSourceNotFound", "No data source is named '{0}'.", dataMember));
		}

		public static Exception CanNotFindAggregate(string name)
		{
			return new ArgumentException(Message("CanNotFindAggregate", "There is no aggregate or total named '{0}'.", name));
		}

		public static Exception ParameterNotFound(string name)
		{
			return new ArgumentException(Message("ParameterNotFound", "The report has no parameter named '{0}'.", name));
		}

		public static Exception FactsCollectionIsEmpty()
		{
			return new InvalidOperationException(Message("FactsCollectionIsEmpty", "The pivot table has no facts."));
		}
	}
}
