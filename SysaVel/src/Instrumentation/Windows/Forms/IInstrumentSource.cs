/*
 * Internal contract for objects that expose a read-only Instrument property.
 */
using SysaVel.Instrumentation.Model;

namespace SysaVel.Instrumentation.Windows.Forms
{
    internal interface IInstrumentSource
    {
        Instrument Instrument { get; }
    }
}
