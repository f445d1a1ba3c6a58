using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using SysaVel.Reporting.Designer.Actions;
using SysaVel.Reporting.DOM;
using IContainerControl = SysaVel.Reporting.DOM.IContainerControl;

namespace SysaVel.Reporting.Designer.ContextMenuModel
{
	/// <summary>
	/// A node of the designer's context menu model: an item bound to an action, a container of
	/// items, an information line, or an item hosting a control. Nodes of other types are
	/// separators.
	/// </summary>
	internal class ContextMenuItemModel : TreeNode
	{
		private SysaVel.Reporting.Windows.Forms.Action actionMenuItem;
		private Image imageContextMenuItem;
		private Control userControl;
		private bool isInfoItem;

		/// <summary>The root of a menu.</summary>
		public ContextMenuItemModel()
		{
		}

		/// <summary>An item running the action, showing its text and tool tip.</summary>
		public ContextMenuItemModel(SysaVel.Reporting.Windows.Forms.Action action, Image image)
		{
			actionMenuItem = action;
			imageContextMenuItem = image;
			if (action != null)
			{
				Name = action.Name;
				Text = action.Text;
				ToolTipText = action.ToolTip;
			}
		}

		/// <summary>A container or an information line.</summary>
		public ContextMenuItemModel(Image image, string name, string toolTipText, string text)
		{
			imageContextMenuItem = image;
			Name = name;
			ToolTipText = toolTipText;
			Text = text;
		}

		public SysaVel.Reporting.Windows.Forms.Action ActionMenuItem
		{
			get { return actionMenuItem; }
		}

		public Image ImageContextMenuItem
		{
			get { return imageContextMenuItem; }
		}

		/// <summary>A control shown in the menu instead of the item (the alignment picker).</summary>
		public Control UserControl
		{
			get { return userControl; }
			set { userControl = value; }
		}

		/// <summary>Whether the item only shows information (the selected control's name).</summary>
		public bool IsInfoItem
		{
			get { return isInfoItem; }
			set { isInfoItem = value; }
		}
	}
}

namespace SysaVel.Reporting.Designer
{
	/// <summary>The controls copied to the clipboard, written there as XML.</summary>
	public class ReportClipboard
	{
		private readonly ReportControlCollection controls = new ReportControlCollection();

		[XSerializable]
		public ReportControlCollection Controls
		{
			get { return controls; }
		}
	}

	/// <summary>A node of the document tree dropped on another: the control dragged, the one it is dropped on and whether it goes after it.</summary>
	public class DragDropHelper
	{
		private readonly ReportControl draggedControl;
		private readonly ReportControl targetControl;
		private readonly bool after;

		public DragDropHelper(ReportControl draggedControl, ReportControl targetControl, bool after)
		{
			this.draggedControl = draggedControl;
			this.targetControl = targetControl;
			this.after = after;
		}

		public ReportControl DraggedControl { get { return draggedControl; } }
		public ReportControl TargetControl { get { return targetControl; } }

		/// <summary>
		/// Where the dragged control goes: into the target when the target is a container (a page
		/// dropped on a page goes into the document), else beside the target in its container.
		/// </summary>
		public ReportComponent GetTargetContainer()
		{
			if (draggedControl is Page)
				return targetControl is Page ? targetControl.Document : null;
			if (targetControl is IContainerControl && ((IContainerControl)targetControl).IsValidChild(draggedControl))
				return targetControl;
			return targetControl == null ? null : targetControl.Parent;
		}

		/// <summary>The index in the container for a drop on the control at the index.</summary>
		public int GetTargetPosition(int targetIndex)
		{
			return after ? targetIndex + 1 : targetIndex;
		}
	}

	/// <summary>The tool window that aligns the selected controls (the align actions as buttons).</summary>
	internal class AlignForm : Form
	{
		public AlignForm(ReportDesigner designer)
		{
			Text = Language.CurrentLanguage.GetString("Reporting.Designer.AlignForm", "Caption", "Align");
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			ShowInTaskbar = false;
			FlowLayoutPanel panel = new FlowLayoutPanel();
			panel.Dock = DockStyle.Fill;
			string[] names = { "LeftAlignment", "CenterAlignment", "RightAlignment", "TopAlignment", "MiddleAlignment", "BottomAlignment",
				"DistributeHorizontally", "DistributeVertically", "SameWidth", "SameHeight", "SameSize" };
			foreach (string name in names)
			{
				ReportAction action = designer.ActionByItem[name];
				Button button = new Button();
				button.Text = action.Text.Replace("{0}", string.Empty).Trim();
				button.Width = 150;
				action.BindControl(button);
				panel.Controls.Add(button);
			}
			Controls.Add(panel);
			ClientSize = new Size(320, 200);
		}
	}

	/// <summary>Registers the report control types of an assembly (those with a toolbox image) so the designer offers them.</summary>
	public static class Initializator
	{
		public static void InitializeAssembly(Assembly assembly)
		{
			foreach (Type type in assembly.GetTypes())
				if (type.IsPublic && !type.IsAbstract && type.IsSubclassOf(typeof(ReportControl)) && !(type.IsSubclassOf(typeof(Page)) || type == typeof(Page))
					&& type.IsDefined(typeof(ToolboxImageAttribute), false) && !ReportControl.ControlTypes.Contains(type))
					ReportControl.RegisterControlType(type);
		}
	}
}
