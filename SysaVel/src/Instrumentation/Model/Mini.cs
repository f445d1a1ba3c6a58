using SysaVel.Framework;
using SysaVel.Framework.Model.CommandsModel;
using SysaVel.Framework.Model.Mini;

namespace SysaVel.Instrumentation.Model.Mini
{
	/// <summary>An instrument as the designer's tool strip edits it, by property name.</summary>
	[ExcludeDocumentation]
	public class Instrument : DataElement
	{
		public Instrument(SysaVel.Instrumentation.Model.Instrument instrument, IUndoStack undoStack) : base(instrument, undoStack)
		{
		}
	}
}
