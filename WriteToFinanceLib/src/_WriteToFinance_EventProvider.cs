/*
 * Bridges .NET delegates to the events that a COM object raises through a connection point. The
 * constructor keeps the object as an IConnectionPointContainer. The first add call runs Init,
 * which looks up the connection point by interface ID and creates the helper list. Each add call
 * creates its own sink helper, advises it and records its cookie and delegate. Each remove call
 * unadvises the first helper whose delegate matches. When the last helper of any event is removed,
 * the connection point is released, so the next add starts over with Init.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
using System.Threading;
namespace WriteToFinanceLib
{
	// Provides an implementation of interface _WriteToFinance_Event
	internal sealed partial class _WriteToFinance_EventProvider : _WriteToFinance_Event, IDisposable
	{
		// Methods

		public _WriteToFinance_EventProvider(object RCW)
		{
			// The cast throws InvalidCastException if the object does not expose
			// IConnectionPointContainer; the connection point itself is not looked up until the
			// first handler is added.
			this.m_ConnectionPointContainer = (IConnectionPointContainer)RCW;
		}

		/// <summary>
		/// Runs the finalizer's cleanup directly, then suppresses finalization so the garbage
		/// collector does not run it a second time.
		/// </summary>
		public void Dispose()
		{
			this.Finalize();
			GC.SuppressFinalize(this);
		}

		// Provide the implementation of the member _WriteToFinance_Event_add_Setup
		public void add_Setup(_WriteToFinance_SetupEventHandler SetupEvent)
		{
			// Locking on this instance makes adds and removes of all five events, and the lazy
			// Init, run one at a time.
			Monitor.Enter(this);
			try
			{
				// A null connection point means no handler has been added yet or the last one was
				// removed, so the lookup is redone here.
				if (null == this.m_ConnectionPoint)
				{
					this.Init();
				}
				// Every subscription gets its own helper and its own Advise call, so adding the
				// same delegate twice produces two helpers with two cookies.
				_WriteToFinance_SinkHelper _WriteToFinance_SinkHelper1 = new _WriteToFinance_SinkHelper();
				int pdwCookie = 0;
				// If Advise throws, the helper never reaches the list, and the lock is still
				// released by the finally block.
				this.m_ConnectionPoint.Advise(_WriteToFinance_SinkHelper1, out pdwCookie);
				// The cookie is stored because Unadvise needs it later to identify this
				// connection.
				_WriteToFinance_SinkHelper1.m_dwCookie = pdwCookie;
				// Only this one delegate field is set on the helper, which lets the remove methods
				// of the other events pass over it.
				_WriteToFinance_SinkHelper1.m_SetupDelegate = SetupEvent;
				this.m_aEventSinkHelpers.Add(_WriteToFinance_SinkHelper1);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		// Provide the implementation of the member _WriteToFinance_Event_remove_Setup
		public void remove_Setup(_WriteToFinance_SetupEventHandler SetupEvent)
		{
			Monitor.Enter(this);
			try
			{
				// A null list means nothing is subscribed, so removing a handler that was never
				// added does nothing.
				if (this.m_aEventSinkHelpers != null)
				{
					// The count covers helpers of all five events, not only Setup handlers.
					int count = this.m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						_WriteToFinance_SinkHelper _WriteToFinance_SinkHelper1 = (_WriteToFinance_SinkHelper)this.m_aEventSinkHelpers[index];
						// Equals compares the delegates' targets and methods, and the loop stops
						// at the first match, so a handler added twice needs two removals.
						if (((_WriteToFinance_SinkHelper1.m_SetupDelegate != null) && _WriteToFinance_SinkHelper1.m_SetupDelegate.Equals((Delegate)SetupEvent)))
						{
							// The helper leaves the list before Unadvise, so if Unadvise throws,
							// the list no longer holds it.
							this.m_aEventSinkHelpers.RemoveAt(index);
							this.m_ConnectionPoint.Unadvise(_WriteToFinance_SinkHelper1.m_dwCookie);
							// With three helpers subscribed, count is 3, the match is removed and
							// the loop breaks, leaving two helpers and the connection point in
							// place; with count 1 the code falls through and releases it.
							if (1 < count)
							{
								break;
							}
							// Releasing and nulling both fields returns the provider to its
							// starting state, so the next add calls Init and gets a fresh
							// connection point.
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		// Provide the implementation of the member _WriteToFinance_Event_add_WriteEntry
		public void add_WriteEntry(_WriteToFinance_WriteEntryEventHandler WriteEntryEvent)
		{
			// Same steps as add_Setup, but the helper carries the WriteEntry delegate.
			Monitor.Enter(this);
			try
			{
				if (null == this.m_ConnectionPoint)
				{
					this.Init();
				}
				_WriteToFinance_SinkHelper _WriteToFinance_SinkHelper1 = new _WriteToFinance_SinkHelper();
				int pdwCookie = 0;
				this.m_ConnectionPoint.Advise(_WriteToFinance_SinkHelper1, out pdwCookie);
				_WriteToFinance_SinkHelper1.m_dwCookie = pdwCookie;
				_WriteToFinance_SinkHelper1.m_WriteEntryDelegate = WriteEntryEvent;
				this.m_aEventSinkHelpers.Add(_WriteToFinance_SinkHelper1);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		// Provide the implementation of the member _WriteToFinance_Event_remove_WriteEntry
		public void remove_WriteEntry(_WriteToFinance_WriteEntryEventHandler WriteEntryEvent)
		{
			// Same matching and release rules as remove_Setup, applied to WriteEntry delegates.
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						_WriteToFinance_SinkHelper _WriteToFinance_SinkHelper1 = (_WriteToFinance_SinkHelper)this.m_aEventSinkHelpers[index];
						if (((_WriteToFinance_SinkHelper1.m_WriteEntryDelegate != null) && _WriteToFinance_SinkHelper1.m_WriteEntryDelegate.Equals((Delegate)WriteEntryEvent)))
						{
							this.m_aEventSinkHelpers.RemoveAt(index);
							this.m_ConnectionPoint.Unadvise(_WriteToFinance_SinkHelper1.m_dwCookie);
							if (1 < count)
							{
								break;
							}
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		// Provide the implementation of the member _WriteToFinance_Event_add_SetNewEntry
		public void add_SetNewEntry(_WriteToFinance_SetNewEntryEventHandler SetNewEntryEvent)
		{
			// Same steps as add_Setup, but the helper carries the SetNewEntry delegate.
			Monitor.Enter(this);
			try
			{
				if (null == this.m_ConnectionPoint)
				{
					this.Init();
				}
				_WriteToFinance_SinkHelper _WriteToFinance_SinkHelper1 = new _WriteToFinance_SinkHelper();
				int pdwCookie = 0;
				this.m_ConnectionPoint.Advise(_WriteToFinance_SinkHelper1, out pdwCookie);
				_WriteToFinance_SinkHelper1.m_dwCookie = pdwCookie;
				_WriteToFinance_SinkHelper1.m_SetNewEntryDelegate = SetNewEntryEvent;
				this.m_aEventSinkHelpers.Add(_WriteToFinance_SinkHelper1);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		// Provide the implementation of the member _WriteToFinance_Event_remove_SetNewEntry
		public void remove_SetNewEntry(_WriteToFinance_SetNewEntryEventHandler SetNewEntryEvent)
		{
			// Same matching and release rules as remove_Setup, applied to SetNewEntry delegates.
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						_WriteToFinance_SinkHelper _WriteToFinance_SinkHelper1 = (_WriteToFinance_SinkHelper)this.m_aEventSinkHelpers[index];
						if (((_WriteToFinance_SinkHelper1.m_SetNewEntryDelegate != null) && _WriteToFinance_SinkHelper1.m_SetNewEntryDelegate.Equals((Delegate)SetNewEntryEvent)))
						{
							this.m_aEventSinkHelpers.RemoveAt(index);
							this.m_ConnectionPoint.Unadvise(_WriteToFinance_SinkHelper1.m_dwCookie);
							if (1 < count)
							{
								break;
							}
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		// Provide the implementation of the member _WriteToFinance_Event_add_AddEntryLine
		public void add_AddEntryLine(_WriteToFinance_AddEntryLineEventHandler AddEntryLineEvent)
		{
			// Same steps as add_Setup, but the helper carries the AddEntryLine delegate.
			Monitor.Enter(this);
			try
			{
				if (null == this.m_ConnectionPoint)
				{
					this.Init();
				}
				_WriteToFinance_SinkHelper _WriteToFinance_SinkHelper1 = new _WriteToFinance_SinkHelper();
				int pdwCookie = 0;
				this.m_ConnectionPoint.Advise(_WriteToFinance_SinkHelper1, out pdwCookie);
				_WriteToFinance_SinkHelper1.m_dwCookie = pdwCookie;
				_WriteToFinance_SinkHelper1.m_AddEntryLineDelegate = AddEntryLineEvent;
				this.m_aEventSinkHelpers.Add(_WriteToFinance_SinkHelper1);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		// Provide the implementation of the member _WriteToFinance_Event_remove_AddEntryLine
		public void remove_AddEntryLine(_WriteToFinance_AddEntryLineEventHandler AddEntryLineEvent)
		{
			// Same matching and release rules as remove_Setup, applied to AddEntryLine delegates.
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						_WriteToFinance_SinkHelper _WriteToFinance_SinkHelper1 = (_WriteToFinance_SinkHelper)this.m_aEventSinkHelpers[index];
						if (((_WriteToFinance_SinkHelper1.m_AddEntryLineDelegate != null) && _WriteToFinance_SinkHelper1.m_AddEntryLineDelegate.Equals((Delegate)AddEntryLineEvent)))
						{
							this.m_aEventSinkHelpers.RemoveAt(index);
							this.m_ConnectionPoint.Unadvise(_WriteToFinance_SinkHelper1.m_dwCookie);
							if (1 < count)
							{
								break;
							}
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		// Provide the implementation of the member _WriteToFinance_Event_add_Finally
		public void add_Finally(_WriteToFinance_FinallyEventHandler FinallyEvent)
		{
			// Same steps as add_Setup, but the helper carries the Finally delegate.
			Monitor.Enter(this);
			try
			{
				if (null == this.m_ConnectionPoint)
				{
					this.Init();
				}
				_WriteToFinance_SinkHelper _WriteToFinance_SinkHelper1 = new _WriteToFinance_SinkHelper();
				int pdwCookie = 0;
				this.m_ConnectionPoint.Advise(_WriteToFinance_SinkHelper1, out pdwCookie);
				_WriteToFinance_SinkHelper1.m_dwCookie = pdwCookie;
				_WriteToFinance_SinkHelper1.m_FinallyDelegate = FinallyEvent;
				this.m_aEventSinkHelpers.Add(_WriteToFinance_SinkHelper1);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		// Provide the implementation of the member _WriteToFinance_Event_remove_Finally
		public void remove_Finally(_WriteToFinance_FinallyEventHandler FinallyEvent)
		{
			// Same matching and release rules as remove_Setup, applied to Finally delegates.
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						_WriteToFinance_SinkHelper _WriteToFinance_SinkHelper1 = (_WriteToFinance_SinkHelper)this.m_aEventSinkHelpers[index];
						if (((_WriteToFinance_SinkHelper1.m_FinallyDelegate != null) && _WriteToFinance_SinkHelper1.m_FinallyDelegate.Equals((Delegate)FinallyEvent)))
						{
							this.m_aEventSinkHelpers.RemoveAt(index);
							this.m_ConnectionPoint.Unadvise(_WriteToFinance_SinkHelper1.m_dwCookie);
							if (1 < count)
							{
								break;
							}
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Called only from the add methods, while the lock is held and the connection point is
		/// null.
		/// </summary>
		private void Init()
		{
			IConnectionPoint ppCP = null;
			// These sixteen bytes form the interface ID requested from the container; it must name
			// an outgoing interface the source supports, or the lookup fails.
			Guid riid = new Guid(new byte[] {
	108,
	222,
	215,
	214,
	28,
	206,
	198,
	76,
	154,
	126,
	135,
	37,
	123,
	196,
	141,
	42
});
			// A failing result surfaces as an exception, which leaves both fields unchanged and
			// propagates out of the add call that triggered Init.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
			this.m_ConnectionPoint = (IConnectionPoint)ppCP;
			// A new list is created on each Init so that helpers tied to a released connection
			// point are never mixed with new ones.
			this.m_aEventSinkHelpers = new ArrayList();
		}


		// Fields
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per active subscription across all five events; it is null before
		/// the first add and after the last remove.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Shared by all five events; its null state is the signal the add methods use to decide
		/// whether Init must run.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
	}
}
