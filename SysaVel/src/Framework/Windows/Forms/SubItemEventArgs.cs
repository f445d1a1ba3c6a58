using System;

namespace SysaVel.Framework.Windows.Forms
{
	/// <summary>The arguments of a sub-item event.</summary>
	public class SubItemEventArgs : EventArgs
	{
	}

	/// <summary>The arguments of the event raised when a sub-item edit ends.</summary>
	public class SubItemEndEditingEventArgs : EventArgs
	{
	}
}
