/*
 * Undo and redo contracts: commands go onto an undo stack that offers transactions, undo, redo,
 * clearing and a modified check, and a property-grid service is told each old and new value before
 * changes are committed.
 */
using System.ComponentModel;

namespace SysaVel.Framework.Model.CommandsModel
{
    [ExcludeDocumentation]
    public enum ChangeType
    {
        AddCommand = 0,
        Undo = 1,
        Redo = 2
    }

    [ExcludeDocumentation]
    public delegate void CommandStackEventHandler(object sender, CommandStackEventArgs e);

    [ExcludeDocumentation]
    public interface IPropertyGridUndoService
    {
        void NotifyChanged(object component, PropertyDescriptor descriptor, object oldValue, object newValue);
        void CommitChanges();
    }

    [ExcludeDocumentation]
    public interface IUndoStack
    {
        void AddCommand(Command command);
        /// <summary>
        /// Transactions are opened by BeginTransaction and closed by Commit or Rollback.
        /// </summary>
        void BeginTransaction();
        void Commit();
        void Rollback();
        bool CanUndo();
        void Undo();
        bool CanRedo();
        void Redo();
        void Clear();
        bool IsModified();
        event CommandStackEventHandler CommandStackChanged;
    }
}
