/*
 * Connects a rendering run to a report slot and to a progress window shown on the owner form's UI
 * thread. The renderer calls ProgressStart, then ShowProgress, then ProgressEnd. Each call is
 * passed through OwnerForm.Invoke, so the progress form is created, updated and closed on the
 * thread that owns the owner form. The Cancel button on the progress form raises the CancelRender
 * event. DocumentCompleted hands the finished document to the slot. HandleException decides, by
 * the exception mode captured at ProgressStart, whether a rendering exception is asked about,
 * ignored or rethrown.
 */
#region Using directives
using System;
using System.Windows.Forms;
using SysaVel.Framework;
using SysaVel.Reporting.Components.Internal;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.Rendering;
using SysaVel.Reporting.Windows.Forms;

#endregion

namespace SysaVel.Reporting.Components
{
    [ExcludeDocumentation]
	public class ReportSlotRenderSite : IRenderSite
	{
		#region Fields

		private ReportSlot reportSlot;
		private RenderProgressForm progressForm;
		private EventHandler cancelRender;
		/// <summary>
		/// Working copy of exceptionMode, refreshed at each ProgressStart. HandleException may
		/// change it to Fail or Ignore for the current run without altering the configured
		/// ExceptionMode.
		/// </summary>
		private ExceptionMode currentExceptionMode = ExceptionMode.Fail;
		private ExceptionMode exceptionMode = ExceptionMode.Fail;

		public Form OwnerForm
		{
			// When the slot has no Manager this is null, and every progress call does nothing, so
			// no progress form ever exists.
			get{ if( this.reportSlot.Manager != null ) return this.reportSlot.Manager.OwnerForm;else return null; }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ReportSlotRenderSite"/> class.
		/// </summary>
		/// <param name="reportSlot">The <see cref="ReportSlot"/> instance.</param>
        public ReportSlotRenderSite(ReportSlot reportSlot)
        {
            // The slot is used by almost every member, so a null slot makes OwnerForm and
            // DocumentCompleted throw on first use.
            this.reportSlot = reportSlot;
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Creates progress form.
		/// </summary>
		private void CreateProgressForm()
		{
			progressForm = new RenderProgressForm();
			progressForm.TopMost = false;
			// Forwards the form's cancel click through CancelPrepare to subscribers of
			// IRenderSite.CancelRender.
			progressForm.CancelClick += new EventHandler( this.CancelPrepare );
		}
		#endregion

		#region IRenderSite Members

		/// <summary>
		/// Starts the start process.
		/// </summary>
		public void ProgressStart()
		{
			// Taking the snapshot here means an Abort or Ignore All choice made during one render
			// does not carry over to the next one.
			this.currentExceptionMode = this.exceptionMode;
			// Control.Invoke runs DoProgressStart on the owner form's thread and blocks until it
			// returns, so the form is built on the UI thread even when this is called from another
			// thread.
			if( OwnerForm != null )
				OwnerForm.Invoke( new MethodInvoker( this.DoProgressStart ) );
		}

		private void DoProgressStart()
		{
			this.CreateProgressForm();
			// Show is used rather than ShowDialog so that Invoke returns and rendering continues
			// while the window stays open.
			progressForm.Show();
		}

		/// <summary>
		/// Called when the end process starts.
		/// </summary>
		public void ProgressEnd()
		{
			if( OwnerForm != null )
			OwnerForm.Invoke( new MethodInvoker( this.DoProgressEnd ) );
		}

		private void DoProgressEnd()
		{
			// With no open form, for example on a second ProgressEnd, this does nothing.
			if( progressForm != null )
			{
				progressForm.Close();
				// Clearing the field makes ShowProgress, ShowError and HandleException treat the
				// window as gone.
				progressForm = null;
			}
		}

		/// <summary>
		/// Shows the progress.
		/// </summary>
		/// <param name="state">The state.</param>
		/// <param name="subState">State of the sub.</param>
		public void ShowProgress( string state, string subState )
		{
			if( OwnerForm != null )
			OwnerForm.Invoke( new ShowProgressInvoker( this.DoShowProgress ), new object[] { state, subState } );
		}

		/// <summary>
		/// Do show progress.
		/// </summary>
		/// <param name="state">The state.</param>
		/// <param name="subState">State of the sub.</param>
		private void DoShowProgress( string state, string subState )
		{
			if( progressForm != null )
			{
				progressForm.UpdateProgress( state, subState );
			}
		}

		/// <summary>
		/// Shows the error.
		/// </summary>
		/// <param name="e">Exception.</param>
		public void ShowError( System.Exception e )
		{
            // Errors are shown only while the progress form is open, on the form's own thread.
            RenderProgressForm form = progressForm;
            // On a foreign thread the method calls itself again on the form's thread, and on that
            // second pass InvokeRequired is false.
            if (form != null && form.InvokeRequired)
            {
                form.Invoke(new ShowErrorInvoker(this.ShowError), new object[] { e });
                return;
            }
            if (progressForm != null)
			{
                // A script exception is listed in a dialog owned by the progress form. Any other
                // exception gets a plain message box.
                if (e is ScriptException && progressForm != null)
                {
                    using (ScriptErrorsListForm dlg = ScriptErrorsListForm.Create(progressForm))
                    {
                        dlg.ShowException((ScriptException)e, this.OwnerForm);
                    }
                }
                else
                {
                    MessageBox.Show(e.Message, "Report Sharp-Shooter", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
			}
		}

		/// <summary>
		/// Notify there is a new update in the document.
		/// </summary>
		/// <param name="document">Document.</param>
		public void DocumentCompleted( SysaVel.Reporting.DOM.Document document )
		{
			// A document with zero pages counts as no result. For example, a document with
			// Pages.Count 0 leaves the slot's Document as null.
			if( document != null && document.Pages.Count > 0 )
				this.reportSlot.Document = document;
			else
				this.reportSlot.Document = null;

            // Raised in both cases, after Document is set, so handlers read the final value.
            this.reportSlot.OnRenderCompleted();
		}

		event EventHandler IRenderSite.CancelRender
		{
			// Explicit implementation, so handlers can subscribe only through an IRenderSite
			// reference.
			add{ this.cancelRender += value; }
			remove{ this.cancelRender -= value; }
		}
		#endregion
		
		#region Private methods

		private delegate ExceptionDialog CreateExceptionDialogInvoker();

		private ExceptionDialog CreateExceptionDialog()
		{
			return new ExceptionDialog();
		}

		public ExceptionMode ExceptionMode 
		{
			get{ return this.exceptionMode; }
			set{ this.exceptionMode = value; }
		}

		public void HandleException( Exception e )
		{
			// The user is asked only in Warning mode while a progress form is open. The dialog is
			// constructed on the form's thread through Invoke.
			if( this.currentExceptionMode == ExceptionMode.Warning && progressForm != null )
			{
				using( ExceptionDialog dlg = (ExceptionDialog)this.progressForm
                    .Invoke( new CreateExceptionDialogInvoker( CreateExceptionDialog ) ) )
				{
					// Abort switches to Fail, so this exception and later ones are rethrown.
					// Ignore All switches to Ignore, so no further dialogs appear. Any other
					// answer keeps Warning, which swallows this exception and asks again next
					// time.
					switch( dlg.ShowException( e, this.progressForm ) )
					{
						case ExceptionQueryResult.Abort:
							this.currentExceptionMode = ExceptionMode.Fail;
							break;
						case ExceptionQueryResult.IgnoreAll:
							this.currentExceptionMode = ExceptionMode.Ignore;
							break;
					}
				}
			}
			
			// Only Fail rethrows. In Ignore or Warning mode the method returns normally.
			if( this.currentExceptionMode == ExceptionMode.Fail )
				throw e;
		}

		public bool HandleRenderingException( Exception e )
		{
			RenderingErrorEventArgs eventArgs = new RenderingErrorEventArgs( e );
			// Handled starts false, so the method returns true only if a RenderingError handler on
			// the slot sets it.
			eventArgs.Handled = false;
			this.reportSlot.OnRenderingError( eventArgs );
			return eventArgs.Handled;
		}

        public void NotifyCancelRendering()
        {
            this.reportSlot.OnRenderCanceled(EventArgs.Empty);
        }
		#endregion

		#region Event handling

		private delegate void ShowProgressInvoker( string state, string subState );

		private delegate void ShowErrorInvoker( System.Exception e );

		private void CancelPrepare( object sender, EventArgs e )
		{
			// The delegate is null when nobody has subscribed.
			if( cancelRender != null )
				cancelRender( this, e );
		}
		#endregion
	}
}
