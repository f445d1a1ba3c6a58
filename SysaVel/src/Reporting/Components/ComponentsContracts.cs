/*
 * Report component contracts: a report source prepares and renders a DOM.Document and raises
 * events for completion, cancellation, rendering errors, hyperlink clicks and parameter requests;
 * other delegates cover errors, template names, data source and subreport resolution, and
 * progress.
 */
using System;

namespace SysaVel.Reporting.Components
{
    public delegate void ErrorEventHandler(object sender, ErrorEventArgs args);

    public delegate void GetAvailableTemplateNamesEventHandler(object sender, GetAvailableTemplateNamesEventArgs args);

    public delegate void GetReportParameterEventHandler(object sender, GetReportParameterEventArgs e);

    public delegate void HyperlinkEventHandler(object sender, HyperlinkEventArgs e);

    /// <summary>
    /// Each event here has a matching On method, and interface members are public, so code outside
    /// the source can raise them through the interface.
    /// </summary>
    public interface IReportSource
    {
        void Prepare();
        DOM.Document RenderDocument();
        event EventHandler RenderCompleted;
        void OnRenderCompleted();
        event HyperlinkEventHandler HyperlinkClick;
        void OnHyperlinkClick(HyperlinkEventArgs e);
        event GetReportParameterEventHandler GetReportParameter;
        void OnGetReportParameter(GetReportParameterEventArgs e);
        DOM.Document Document { get; set; }
        event EventHandler RenderCanceled;
        void OnRenderCanceled(EventArgs e);
        event EventHandler<RenderingErrorEventArgs> RenderingError;
        void OnRenderingError(RenderingErrorEventArgs e);
    }

    public interface IResolveDataSource
    {
        /// <summary>
        /// The resolved data source is returned as object, so it can be of any type.
        /// </summary>
        object ResolveDataSource(ResolveDataSourceEventArgs e);
    }

    public delegate void ResolveDataSourceEventHandler(object sender, ResolveDataSourceEventArgs args);

    public delegate void ResolveSubReportEventHandler(object sender, ResolveSubReportEventArgs args);

    public delegate void ResolveSubReportSourceEventHandler(object sender, ResolveSubReportSourceEventArgs args);

    public delegate void ShowProgressDelegate(string state, string substate);
}
