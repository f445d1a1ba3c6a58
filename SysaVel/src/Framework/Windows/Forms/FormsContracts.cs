/*
 * Windows Forms contracts: a disposable form abstraction with Show, ShowDialog and Close, with or
 * without an owner window, plus handlers for sub-item editing events.
 */
using System;
using System.Windows.Forms;

namespace SysaVel.Framework.Windows.Forms
{
    public interface IFormBase : IDisposable
    {
        DialogResult ShowDialog();
        DialogResult ShowDialog(IWin32Window owner);
        void Show();
        void Show(IWin32Window owner);
        void Close();
    }

    [ExcludeDocumentation]
    public delegate void SubItemEndEditingEventHandler(object sender, SubItemEndEditingEventArgs e);

    [ExcludeDocumentation]
    public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);
}
