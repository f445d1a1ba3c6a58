namespace WriteToFinanceLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The component's coclass interface: the default dispatch interface and its events.
    /// </summary>
    [ComImport, Guid("D6D7DE6C-CE1C-4CC6-9A7E-87257BC48D2A"), CoClass(typeof(WriteToFinanceClass))]
    public interface WriteToFinance : _WriteToFinance, _WriteToFinance_Event
    {
    }

    /// <summary>
    /// The component's event source (_WriteToFinance, IID 6CDED7D6-...), subscribed to through
    /// _WriteToFinance_EventProvider, one add/remove pair per event.
    /// </summary>
    [ComVisible(false), ComEventInterface(typeof(_WriteToFinance), typeof(_WriteToFinance_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _WriteToFinance_Event
    {
        void add_Setup(_WriteToFinance_SetupEventHandler SetupEvent);
        void remove_Setup(_WriteToFinance_SetupEventHandler SetupEvent);
        void add_WriteEntry(_WriteToFinance_WriteEntryEventHandler WriteEntryEvent);
        void remove_WriteEntry(_WriteToFinance_WriteEntryEventHandler WriteEntryEvent);
        void add_SetNewEntry(_WriteToFinance_SetNewEntryEventHandler SetNewEntryEvent);
        void remove_SetNewEntry(_WriteToFinance_SetNewEntryEventHandler SetNewEntryEvent);
        void add_AddEntryLine(_WriteToFinance_AddEntryLineEventHandler AddEntryLineEvent);
        void remove_AddEntryLine(_WriteToFinance_AddEntryLineEventHandler AddEntryLineEvent);
        void add_Finally(_WriteToFinance_FinallyEventHandler FinallyEvent);
        void remove_Finally(_WriteToFinance_FinallyEventHandler FinallyEvent);
    }
}
