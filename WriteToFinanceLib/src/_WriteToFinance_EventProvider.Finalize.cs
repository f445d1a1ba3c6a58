using System;
using System.Runtime.InteropServices;
using System.Threading;
namespace WriteToFinanceLib
{
	// The other half of _WriteToFinance_EventProvider: the clean-up that Dispose runs.
	internal sealed partial class _WriteToFinance_EventProvider
	{
		// Unadvises every sink still connected and releases the connection point.
		public new void Finalize()
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint != null)
				{
					foreach (_WriteToFinance_SinkHelper sink in this.m_aEventSinkHelpers)
						this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
					Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
	}
}
