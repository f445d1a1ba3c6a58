/*
 * Instrument wizard contract: RunWizard returns a DialogResult, GetInstrument an Instrument, and
 * Path is read-write.
 */
using System.Windows.Forms;
using SysaVel.Framework;
using SysaVel.Instrumentation.Model;

namespace SysaVel.Instrumentation.Windows.Forms.Design
{
    [ExcludeDocumentation]
    public interface IWizard
    {
        Instrument GetInstrument();
        string Path { get; set; }
        DialogResult RunWizard();
    }
}
