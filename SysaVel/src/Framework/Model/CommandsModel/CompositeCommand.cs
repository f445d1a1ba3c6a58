using System.Windows.Forms;

using SysaVel.Framework.Serialization;

namespace SysaVel.Framework.Model.CommandsModel
{
	/// <summary>
	/// Группирует <see cref="Command"/>-объекты таким образом,
	/// что они выполняют возлагаемую на них работу коллективно,
	/// а не по-одиночке.
	/// </summary>
	[ExcludeDocumentation]
	public class CompositeCommand: Command
	{
		#region	Constructors
		public CompositeCommand()
		{
		}
		#endregion

		#region	commands
		private CommandCollection commands = new CommandCollection();

		/// <summary>
		/// Возвращает группу зарегистрированных <see cref="Command"/> - объектов,
		/// которые образуют данный <see cref="CompositeCommand"/> - объект.
		/// </summary>
		public CommandCollection Commands
		{
			get { return commands; }
		}
		#endregion

		#region	Undo, Redo
		/// <summary>
		/// Отменяет действие данной команды.
		/// </summary>
		public override void Undo()
		{
			// Undo runs in reverse order, so each command is undone against the state its
			// successors left. An empty group does nothing.
			for (int i=Commands.Count-1; i>=0; i--)
			{
				Commands[i].Undo();
			}
		}

		/// <summary>
		/// Повторяет действие данной команды.
		/// </summary>
		public override void Redo()
		{
			// Redo replays in insertion order, mirroring the order the commands were added.
			for (int i=0; i<Commands.Count; ++i)
			{
				Commands[i].Redo();
			}
		}
		#endregion
	
		public override string ToString()
		{
			// Child strings are wrapped in braces, so nested composites show their grouping.
			string str = "Composite\n";
			str += "{\n";
			for (int i=0; i<commands.Count; i++) 
			{
				str += commands[i].ToString();
			}
			str += "}\n";
			return str;
		}
	}
}
