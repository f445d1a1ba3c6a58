using System;
using SysaVel.Reporting.DOM;

namespace SysaVel.Reporting.Components
{
	/// <summary>Asks the application for the values of a report's parameters.</summary>
	public class GetReportParameterEventArgs : EventArgs
	{
		private readonly ParameterCollection parameters = new ParameterCollection();

		/// <summary>The values the handler gives, by parameter name.</summary>
		public ParameterCollection Parameters
		{
			get { return parameters; }
		}
	}

	/// <summary>The arguments of the error event of a report component.</summary>
	public class ErrorEventArgs : EventArgs
	{
	}

	/// <summary>The arguments of the event asking for the names of the templates a manager knows.</summary>
	public class GetAvailableTemplateNamesEventArgs : EventArgs
	{
	}

	/// <summary>The arguments of a click on a hyperlink of a rendered report.</summary>
	public class HyperlinkEventArgs : EventArgs
	{
	}

	/// <summary>The arguments of the event raised when rendering meets an error: a handler that deals with it sets Handled.</summary>
	public class RenderingErrorEventArgs : EventArgs
	{
		private readonly Exception exception;

		public RenderingErrorEventArgs(Exception exception)
		{
			this.exception = exception;
		}

		public Exception Exception
		{
			get { return exception; }
		}

		public bool Handled { get; set; }
	}

	/// <summary>The arguments of the event asking for a data source by name; the handler sets DataSource.</summary>
	public class ResolveDataSourceEventArgs : EventArgs
	{
		private readonly string name;

		public ResolveDataSourceEventArgs(string name)
		{
			this.name = name;
		}

		public string Name
		{
			get { return name; }
		}

		public object DataSource { get; set; }
	}

	/// <summary>The arguments of the event asking for a sub-report's template; the handler sets Template.</summary>
	public class ResolveSubReportEventArgs : EventArgs
	{
		private readonly string templateName;

		public ResolveSubReportEventArgs(string templateName)
		{
			this.templateName = templateName;
		}

		public string TemplateName
		{
			get { return templateName; }
		}

		public Document Template { get; set; }
	}

	/// <summary>The arguments of the event asking for a sub-report's source; the handler sets ReportSource.</summary>
	public class ResolveSubReportSourceEventArgs : EventArgs
	{
		private readonly string templateName;

		public ResolveSubReportSourceEventArgs(string templateName)
		{
			this.templateName = templateName;
		}

		public string TemplateName
		{
			get { return templateName; }
		}

		public IReportSource ReportSource { get; set; }
	}

	/// <summary>Gives the report templates (and their sources) a manager can load as sub-reports.</summary>
	public interface IResolveSubReport
	{
		System.Collections.Specialized.StringCollection GetAvailableTemplateNames();
		DOM.Document GetSubReportTemplate(string templateName);
		IReportSource GetSubReportSource(string templateName);
	}
}
