using System;
using System.Windows.Forms;
using SysaVel.Reporting.DOM;

namespace SysaVel.Reporting.Designer
{
	/// <summary>A mouse press on the designer's page: the control under it and the mouse mode; set Handled to stop the mode acting.</summary>
	public class DesignerMouseEventArgs : EventArgs
	{
		private readonly ReportControl control;
		private readonly string mouseMode;
		private readonly MouseEventArgs mouse;

		public DesignerMouseEventArgs(ReportControl control, string mouseMode, MouseEventArgs mouse)
		{
			this.control = control;
			this.mouseMode = mouseMode;
			this.mouse = mouse;
		}

		public ReportControl Control { get { return control; } }
		public string MouseMode { get { return mouseMode; } }
		public MouseEventArgs MouseEventArgs { get { return mouse; } }
		public bool Handled { get; set; }
	}

	/// <summary>The arguments of the event raised after the designer added an element.</summary>
	public class ElementAddedEventArgs : EventArgs
	{
		private readonly ReportControl element;

		public ElementAddedEventArgs(ReportControl element)
		{
			this.element = element;
		}

		public ReportControl Element { get { return element; } }
	}

	/// <summary>The arguments of the event raised before the designer adds an element; set Handled to stop it.</summary>
	public class ElementAddingEventArgs : EventArgs
	{
		private readonly ReportControl element;

		public ElementAddingEventArgs(ReportControl element)
		{
			this.element = element;
		}

		public ReportControl Element { get { return element; } }
		public bool Handled { get; set; }
	}

	/// <summary>What the designer's tools (its form, tool windows) are told to update.</summary>
	public class DesignerToolArgs : EventArgs
	{
		public bool Init;
		public bool DocumentChanged;
		public bool SelectionChange;
		public bool UpdateView;
		public bool UpdateActions;
		public bool UpdateErrorList;
	}

	/// <summary>The arguments of the event raised when the designer moves a page.</summary>
	internal class PageOrderEventArgs : EventArgs
	{
		private readonly int oldPosition;
		private readonly int newPosition;

		public PageOrderEventArgs(int oldPosition, int newPosition)
		{
			this.oldPosition = oldPosition;
			this.newPosition = newPosition;
		}

		public int OldPosition { get { return oldPosition; } }
		public int NewPosition { get { return newPosition; } }
	}
}
