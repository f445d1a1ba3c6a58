using System;

namespace SysaVel.Reporting.Designer
{
	/// <summary>A mouse event of the report designer.</summary>
	public class DesignerMouseEventArgs : EventArgs
	{
	}

	/// <summary>The arguments of the event raised after the designer added an element.</summary>
	public class ElementAddedEventArgs : EventArgs
	{
	}

	/// <summary>The arguments of the event raised before the designer adds an element.</summary>
	public class ElementAddingEventArgs : EventArgs
	{
	}

	/// <summary>What a designer tool is told to update.</summary>
	public class DesignerToolArgs : EventArgs
	{
	}

	/// <summary>The arguments of the event raised when the designer moves a page.</summary>
	internal class PageOrderEventArgs : EventArgs
	{
	}
}
