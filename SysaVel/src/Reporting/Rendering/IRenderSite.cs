using System;
using SysaVel.Reporting.DOM;

namespace SysaVel.Reporting.Rendering
{
	/// <summary>
	/// What a rendering run reports to the one who started it: progress, errors (and whether the
	/// run goes on after one), the finished document, cancellation.
	/// </summary>
	public interface IRenderSite
	{
		void ProgressStart();
		void ProgressEnd();
		void ShowProgress(string state, string subState);
		void ShowError(Exception e);
		void DocumentCompleted(Document document);
		/// <summary>Raised when the user asks to stop the run.</summary>
		event EventHandler CancelRender;
		/// <summary>Decides what an error met while rendering does: it throws to stop the run, or returns to go on.</summary>
		void HandleException(Exception e);
		/// <summary>Offers an error that stopped the run to the application; true when it was handled.</summary>
		bool HandleRenderingException(Exception e);
		void NotifyCancelRendering();
	}
}
