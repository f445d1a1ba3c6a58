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

	/// <summary>The arguments of the event raised when rendering meets an error.</summary>
	public class RenderingErrorEventArgs : EventArgs
	{
	}

	/// <summary>The arguments of the event asking for a data source by name.</summary>
	public class ResolveDataSourceEventArgs : EventArgs
	{
	}

	/// <summary>The arguments of the event asking for a sub-report's template.</summary>
	public class ResolveSubReportEventArgs : EventArgs
	{
	}

	/// <summary>The arguments of the event asking for a sub-report's source.</summary>
	public class ResolveSubReportSourceEventArgs : EventArgs
	{
	}

	/// <summary>Gives the names of the report templates a manager can load as sub-reports.</summary>
	public interface IResolveSubReport
	{
		string[] GetAvailableTemplateNames();
	}
}
