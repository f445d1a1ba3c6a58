// Stands in for the Krypton workspace (ComponentFactory.Krypton.Workspace): how a workspace
// tidies its cells, and the root sequence a workspace control holds.
using System;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Workspace
{
	[Flags]
	public enum CompactFlags
	{
		None = 0,
		RemoveEmptyCells = 1,
		RemoveEmptySequences = 2,
		PromoteLeafs = 4,
		AtLeastOneVisibleCell = 8,
		All = RemoveEmptyCells | RemoveEmptySequences | PromoteLeafs | AtLeastOneVisibleCell
	}

	/// <summary>The root sequence of a workspace: its name and the control it belongs to.</summary>
	public class KryptonWorkspaceSequence
	{
		public string UniqueName { get; set; }
		public Control WorkspaceControl { get; set; }
	}
}
