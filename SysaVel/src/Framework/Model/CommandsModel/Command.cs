using System;
using System.Collections;

namespace SysaVel.Framework.Model.CommandsModel
{
	/// <summary>
	/// A change that has been made and can be undone and made again. Commands are recorded after
	/// the change is done, so creating one does not apply it.
	/// </summary>
	public abstract class Command
	{
		public abstract void Undo();
		public abstract void Redo();
	}

	/// <summary>An item that was inserted into a list at an index.</summary>
	public class AddCommand : Command
	{
		private readonly object item;
		private readonly IList list;
		private readonly int index;

		public AddCommand(object item, IList list, int index)
		{
			this.item = item;
			this.list = list;
			this.index = index;
		}

		public override void Undo()
		{
			list.Remove(item);
		}

		public override void Redo()
		{
			list.Insert(Math.Min(index, list.Count), item);
		}

		public override string ToString()
		{
			return "Add(" + item + ", " + index + ");\n";
		}
	}

	/// <summary>An item that was removed from a list at an index.</summary>
	public class DeleteCommand : Command
	{
		private readonly object item;
		private readonly IList list;
		private readonly int index;

		public DeleteCommand(object item, IList list, int index)
		{
			this.item = item;
			this.list = list;
			this.index = index;
		}

		public override void Undo()
		{
			list.Insert(Math.Min(index, list.Count), item);
		}

		public override void Redo()
		{
			list.Remove(item);
		}

		public override string ToString()
		{
			return "Delete(" + item + ", " + index + ");\n";
		}
	}

	/// <summary>What changed on an undo stack.</summary>
	public class CommandStackEventArgs : EventArgs
	{
		private readonly ChangeType changeType;

		public CommandStackEventArgs(ChangeType changeType)
		{
			this.changeType = changeType;
		}

		public ChangeType ChangeType
		{
			get { return changeType; }
		}
	}
}
