namespace WriteToFinanceLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

#if FINANCE_COM
    // The COM component itself (built only where it is installed); elsewhere stand-in/WriteToFinanceClass.cs.
    /// <summary>
    /// The component's events are sourced from the _WriteToFinance dispatch interface named here;
    /// the doubled null ends the list of source interfaces.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("WriteToFinanceLib._WriteToFinance\0\0")]
    [Guid("D94287D7-9DE0-41DE-9F5E-098B6CB0D857")]
    public class WriteToFinanceClass : _WriteToFinance, WriteToFinance, _WriteToFinance_Event
    {
        // Methods
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern int Setup([MarshalAs(UnmanagedType.BStr)] string cfirmpath, [MarshalAs(UnmanagedType.BStr)] string cpgmpath, [MarshalAs(UnmanagedType.BStr)] string cuser);
        /// <summary>
        /// WriteEntry writes the entry built by SetNewEntry and AddEntryLine; Finally is then
        /// called to close it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(19)]
        public virtual extern bool WriteEntry();
        /// <summary>
        /// Dispatch IDs must match the type library exactly: 0x12 is 18 and 0x11 is 17, so
        /// SetNewEntry and AddEntryLine sit just below WriteEntry (19).
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SetNewEntry([MarshalAs(UnmanagedType.BStr)] string cfkz, DateTime dbookingdate);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x11)]
        public virtual extern int AddEntryLine([MarshalAs(UnmanagedType.BStr)] string ccto, [MarshalAs(UnmanagedType.BStr)] string cctocred, [MarshalAs(UnmanagedType.BStr)] string cdesc1, [MarshalAs(UnmanagedType.BStr)] string cdesc2, double namount, double namounte, double nrate, [MarshalAs(UnmanagedType.BStr)] string cctocost, [MarshalAs(UnmanagedType.BStr)] string cctoindu, int ncostdeb);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(30)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Finally();
    }

#endif

    /// <summary>
    /// Calls go through IDispatch by DispId, so member order here does not matter but the DispId
    /// values and parameter order do.
    /// </summary>
    [ComImport, Guid("D6D7DE6C-CE1C-4CC6-9A7E-87257BC48D2A"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _WriteToFinance
    {
        // Methods
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        int Setup([MarshalAs(UnmanagedType.BStr)] string cfirmpath, [MarshalAs(UnmanagedType.BStr)] string cpgmpath, [MarshalAs(UnmanagedType.BStr)] string cuser);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(19)]
        bool WriteEntry();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SetNewEntry([MarshalAs(UnmanagedType.BStr)] string cfkz, DateTime dbookingdate);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x11)]
        int AddEntryLine([MarshalAs(UnmanagedType.BStr)] string ccto, [MarshalAs(UnmanagedType.BStr)] string cctocred, [MarshalAs(UnmanagedType.BStr)] string cdesc1, [MarshalAs(UnmanagedType.BStr)] string cdesc2, double namount, double namounte, double nrate, [MarshalAs(UnmanagedType.BStr)] string cctocost, [MarshalAs(UnmanagedType.BStr)] string cctoindu, int ncostdeb);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(30)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Finally();
    }

    /// <summary>
    /// These delegates are hidden from COM and are only used by the sink helper to route events.
    /// </summary>
    [ComVisible(false)]
    public delegate int _WriteToFinance_AddEntryLineEventHandler([MarshalAs(UnmanagedType.BStr)] string ccto, [MarshalAs(UnmanagedType.BStr)] string cctocred, [MarshalAs(UnmanagedType.BStr)] string cdesc1, [MarshalAs(UnmanagedType.BStr)] string cdesc2, double namount, double namounte, double nrate, [MarshalAs(UnmanagedType.BStr)] string cctocost, [MarshalAs(UnmanagedType.BStr)] string cctoindu, int ncostdeb);

    [ComVisible(false)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public delegate object _WriteToFinance_FinallyEventHandler();

    /// <summary>
    /// Receives the component's events by implementing the same dispatch interface; each method
    /// forwards to its delegate when one is set, otherwise returns a default.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _WriteToFinance_SinkHelper : _WriteToFinance
    {
        // Fields
        public _WriteToFinance_AddEntryLineEventHandler m_AddEntryLineDelegate;
        public _WriteToFinance_FinallyEventHandler m_FinallyDelegate;
        /// <summary>
        /// Holds the connection cookie; it stays 0 until a connection is made, and that value must
        /// be kept to disconnect the same sink later.
        /// </summary>
        public int m_dwCookie;
        public _WriteToFinance_SetNewEntryEventHandler m_SetNewEntryDelegate;
        public _WriteToFinance_SetupEventHandler m_SetupDelegate;
        public _WriteToFinance_WriteEntryEventHandler m_WriteEntryDelegate;

        // Methods
        internal _WriteToFinance_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_SetupDelegate = null;
            this.m_WriteEntryDelegate = null;
            this.m_SetNewEntryDelegate = null;
            this.m_AddEntryLineDelegate = null;
            this.m_FinallyDelegate = null;
        }

        public int AddEntryLine(string ccto, string cctocred, string cdesc1, string cdesc2, double namount, double namounte, double nrate, string cctocost, string cctoindu, int ncostdeb)
        {
            if (this.m_AddEntryLineDelegate != null)
            {
                return this.m_AddEntryLineDelegate(ccto, cctocred, cdesc1, cdesc2, namount, namounte, nrate, cctocost, cctoindu, ncostdeb);
            }
            // Without a handler the event answers 0, the same default as Setup.
            return 0;
        }

        public object Finally()
        {
            if (this.m_FinallyDelegate != null)
            {
                return this.m_FinallyDelegate();
            }
            return null;
        }

        public string SetNewEntry(string cfkz, DateTime dbookingdate)
        {
            if (this.m_SetNewEntryDelegate != null)
            {
                return this.m_SetNewEntryDelegate(cfkz, dbookingdate);
            }
            // Without a handler the caller receives a null string rather than an empty one.
            return null;
        }

        public int Setup(string cfirmpath, string cpgmpath, string cuser)
        {
            if (this.m_SetupDelegate != null)
            {
                return this.m_SetupDelegate(cfirmpath, cpgmpath, cuser);
            }
            return 0;
        }

        public bool WriteEntry()
        {
            // With no handler this yields false, so an unhandled WriteEntry event reads as a
            // failed write.
            return ((this.m_WriteEntryDelegate != null) && this.m_WriteEntryDelegate());
        }
    }

    [ComVisible(false)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public delegate string _WriteToFinance_SetNewEntryEventHandler([MarshalAs(UnmanagedType.BStr)] string cfkz, DateTime dbookingdate);

    [ComVisible(false)]
    public delegate int _WriteToFinance_SetupEventHandler([MarshalAs(UnmanagedType.BStr)] string cfirmpath, [MarshalAs(UnmanagedType.BStr)] string cpgmpath, [MarshalAs(UnmanagedType.BStr)] string cuser);

    [ComVisible(false)]
    public delegate bool _WriteToFinance_WriteEntryEventHandler();
}
