/*
 * Defines the commands behind the report designer's context menu and hot keys. Each action is
 * identified by its Name, and other code looks actions up by that name (the designer form's font
 * buttons look up "BoldFontStyleChange"). IsLegalControl decides, control by control, whether the
 * action applies to the selection, and IsGroupAction and IsTypeSpecific add conditions on the
 * selection as a whole. Most constructors subscribe Action_Execute to Execute and call Localize.
 * The work itself is handed to designer services (arrange, font, property assigner, insert), which
 * act on the designer's current selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Reporting.Designer.Services;
using SysaVel.Reporting.DOM;
using IContainerControl = SysaVel.Reporting.DOM.IContainerControl;
using SysaVel.Reporting.DOM.Olap;

namespace SysaVel.Reporting.Designer.Actions
{
	/// <summary>
	/// A command of the designer's context menu and hot keys that acts on the selected controls:
	/// the selection listener enables it when every selected control is legal for it.
	/// </summary>
	public abstract class ReportAction : SysaVel.Reporting.Windows.Forms.Action, IReportAction
	{
		private bool isTypeSpecific;
		private bool isGroupAction;

		/// <summary>Whether all the selected controls must be of one type.</summary>
		public bool IsTypeSpecific
		{
			get { return isTypeSpecific; }
			set { isTypeSpecific = value; }
		}

		/// <summary>Whether the action needs two selected controls or more.</summary>
		public bool IsGroupAction
		{
			get { return isGroupAction; }
			set { isGroupAction = value; }
		}

		/// <summary>
		/// Called once for each selected control; a single false leaves the action disabled.
		/// </summary>
		public abstract bool IsLegalControl(ReportControl rc);

		/// <summary>
		/// Most subclasses subscribe this to Execute in their constructors; ShowPropetiesAction
		/// does not, and its body is empty.
		/// </summary>
		public abstract void Action_Execute(object sender, EventArgs e);

		/// <summary>
		/// Sets Text and ToolTip from the current language. Several actions leave it empty and set
		/// no text of their own.
		/// </summary>
		public abstract void Localize();

		/// <summary>Sets Checked from the selection (for actions that show a check).</summary>
		public virtual void UpdateCheckState()
		{
		}

		/// <summary>
		/// Looks the key up in the "Reporting.Designer.ContextMenuModel" strings of the current
		/// language, passing the English text along with the key.
		/// </summary>
		protected static string GetString(string key, string text)
		{
			return Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel", key, text);
		}
	}

	/// <summary>Shows the property window (the form hooks its Execute).</summary>
	internal class ShowPropetiesAction : ReportAction
	{
		public ShowPropetiesAction()
		{
			Name = "Properties";
			Localize();
		}

		public override bool IsLegalControl(ReportControl rc)
		{
			// Legal for any control, pages included.
			return true;
		}

		public override void Action_Execute(object sender, EventArgs e)
		{
		}

		public override void Localize()
		{
			Text = GetString("PropertiesText", "Properties");
			ToolTip = GetString("PropertiesToolTip", "Show the properties");
		}
	}

	/// <summary>Clears the text of the selected text boxes and the bindings of the selected controls.</summary>
	internal class CleanAction : ReportAction
	{
		private readonly PropertyAssignerService service;
		private readonly ReportDesigner designer;

		public CleanAction(PropertyAssignerService service, ReportDesigner designer)
		{
			this.service = service;
			this.designer = designer;
			Name = "Clean";
			Execute += Action_Execute;
			Localize();
		}

		public override bool IsLegalControl(ReportControl rc)
		{
			// Only text boxes (TextBox in the DOM namespace, not the Windows Forms one) and bar
			// codes qualify.
			return rc is DOM.TextBox || rc is BarCode;
		}

		public override void Action_Execute(object sender, EventArgs e)
		{
			// BeginCommand and EndCommand bracket both assignments, so they form one command in
			// the designer.
			designer.BeginCommand();
			// Both properties are set across the whole selection with a fixed empty value and no
			// value delegate.
			service.SetSelectionPropertyValue("Text", typeof(string), null, designer, string.Empty);
			service.SetSelectionPropertyValue("Code", typeof(string), null, designer, string.Empty);
			designer.EndCommand();
		}

		public override void Localize()
		{
			Text = GetString("CleanText", "Clean");
			ToolTip = GetString("CleanToolTip", "Clear the text");
		}
	}

	/// <summary>Aligns the selected controls with the main one (left, centre, right, top, middle, bottom).</summary>
	internal class AlignmentAction : ReportAction
	{
		private readonly ArrangeService service;
		private readonly AlignAction align;
		private readonly Direction direction;
		private readonly ReportDesigner designer;

		public AlignmentAction(ArrangeService service, AlignAction align, Direction direction, ReportDesigner designer)
		{
			this.service = service;
			this.align = align;
			this.direction = direction;
			this.designer = designer;
			// Index 0 is an empty name. If (int)align is 3 and direction is X, Name is
			// "RightAlignment"; if (int)align is 2 and direction is Y, Name is "MiddleAlignment".
			string[] names = direction == Direction.X ? new string[] { "", "Left", "Center", "Right" } : new string[] { "", "Top", "Middle", "Bottom" };
			Name = names[(int)align] + "Alignment";
			// Needs two selected controls or more.
			IsGroupAction = true;
			Execute += Action_Execute;
			Localize();
		}

		public override bool IsLegalControl(ReportControl rc)
		{
			// Every control except a page can be aligned.
			return !(rc is Page);
		}

		public override void Action_Execute(object sender, EventArgs e)
		{
			service.Align(designer, align, direction);
		}

		public override void Localize()
		{
			// For "CenterAlignment" the keys are "CenterAlignmentText" and
			// "CenterAlignmentToolTip", with "Center" and "Align center" as the English texts.
			Text = GetString(Name + "Text", Name.Replace("Alignment", string.Empty));
			ToolTip = GetString(Name + "ToolTip", "Align " + Name.Replace("Alignment", string.Empty).ToLower());
		}
	}

	/// <summary>Spaces the selected controls evenly.</summary>
	internal class DistributeDistanceAction : ReportAction
	{
		private readonly ArrangeService service;
		private readonly ReportDesigner designer;
		private readonly Direction direction;

		public DistributeDistanceAction(ArrangeService service, ReportDesigner designer, Direction direction)
		{
			this.service = service;
			this.designer = designer;
			this.direction = direction;
			// One action per axis; direction decides both the name and the axis passed to
			// Distribute.
			Name = direction == Direction.X ? "DistributeHorizontally" : "DistributeVertically";
			IsGroupAction = true;
			Execute += Action_Execute;
			Localize();
		}

		public override bool IsLegalControl(ReportControl rc)
		{
			return !(rc is Page);
		}

		public override void Action_Execute(object sender, EventArgs e)
		{
			service.Distribute(designer, direction);
		}

		public override void Localize()
		{
			// ToolTip copies Text after it has been localized, so the two always match.
			Text = GetString(Name + "Text", direction == Direction.X ? "Distribute horizontally" : "Distribute vertically");
			ToolTip = Text;
		}
	}

	/// <summary>Gives the selected controls the height, width or size of the main one; its text names it ({0}).</summary>
	internal class SameSizeAction : ReportAction
	{
		private readonly ArrangeService service;
		private readonly ReportDesigner designer;
		private readonly ArrangeService.ResizeMode mode;

		public SameSizeAction(ArrangeService service, ReportDesigner designer, ArrangeService.ResizeMode mode)
		{
			this.service = service;
			this.designer = designer;
			this.mode = mode;
			// The enum member's name is the action's name and its key prefix; SameHeight gives the
			// key "SameHeightText".
			Name = mode.ToString();
			IsGroupAction = true;
			Execute += Action_Execute;
			Localize();
		}

		public override bool IsLegalControl(ReportControl rc)
		{
			return !(rc is Page);
		}

		public override void Action_Execute(object sender, EventArgs e)
		{
			service.Resize(designer, mode);
		}

		public override void Localize()
		{
			// Any mode other than SameHeight or SameWidth is worded as "size".
			string what = mode == ArrangeService.ResizeMode.SameHeight ? "height" : mode == ArrangeService.ResizeMode.SameWidth ? "width" : "size";
			// The {0} placeholder stays in Text, and also in ToolTip because ToolTip copies Text.
			Text = GetString(Name + "Text", "Same " + what + " as {0}");
			ToolTip = Text;
		}
	}

	/// <summary>Turns bold, italic or underline on or off.</summary>
	internal class FontStyleChangeAction : ReportAction
	{
		private readonly ReportDesigner designer;
		private readonly FontService service;
		private readonly FontStyle style;

		public FontStyleChangeAction(ReportDesigner designer, FontService service, FontStyle style)
		{
			this.designer = designer;
			this.service = service;
			this.style = style;
			// Gives names such as "BoldFontStyleChange", the keys the designer form uses to run
			// these actions from its font buttons.
			Name = style.ToString() + "FontStyleChange";
			// Localize is not called; this action keeps no text of its own.
			Execute += Action_Execute;
		}

		public override bool IsLegalControl(ReportControl rc)
		{
			// Legal for any control that has a Font property of type FontDescriptor.
			return PropertyAssignerService.FindProperty(rc, "Font", typeof(FontDescriptor)) != null;
		}

		public override void Action_Execute(object sender, EventArgs e)
		{
			// The style change goes through the designer's own assigner service, not one given to
			// this action.
			service.ApplyFontStyle(designer, style, designer.AssignerService);
		}

		public override void Localize()
		{
		}
	}

	/// <summary>Turns the selected controls by 90 degrees.</summary>
	internal class RotateAction : ReportAction
	{
		private readonly ReportDesigner designer;
		private readonly PropertyAssignerService service;
		private readonly bool clockwise;

		public RotateAction(ReportDesigner designer, PropertyAssignerService service, bool clockwise)
		{
			this.designer = designer;
			this.service = service;
			this.clockwise = clockwise;
			Name = clockwise ? "Clockwise" : "CounterClockwise";
			Execute += Action_Execute;
		}

		public override bool IsLegalControl(ReportControl rc)
		{
			// Legal for any control that has an int Angle property.
			return PropertyAssignerService.FindProperty(rc, "Angle", typeof(int)) != null;
		}

		public override void Action_Execute(object sender, EventArgs e)
		{
			// Computed per control from its old angle, where a non-int value counts as 0.
			// Clockwise adds 270 and counterclockwise adds 90, and the double modulo keeps the
			// result in 0..359 even for negative angles: -100 clockwise gives 170, and -400
			// counterclockwise gives (-310 + 360) % 360 = 50.
			service.SetSelectionPropertyValue("Angle", typeof(int), delegate(object oldValue, object newValue)
			{
				int angle = oldValue is int ? (int)oldValue : 0;
				return ((angle + (clockwise ? 270 : 90)) % 360 + 360) % 360;
			}, designer, null);
		}

		public override void Localize()
		{
		}
	}

	/// <summary>Selects every control of the page shown.</summary>
	internal class SelectAllAction : ReportAction
	{
		private readonly ReportDesigner designer;

		public SelectAllAction(ReportDesigner designer)
		{
			this.designer = designer;
			Name = "SelectAll";
			Execute += Action_Execute;
		}

		public override bool IsLegalControl(ReportControl rc)
		{
			return true;
		}

		public override void Action_Execute(object sender, EventArgs e)
		{
			// With no page shown, the selection is left as it is.
			if (designer.CurrentPage == null)
				return;
			List<ReportControl> controls = new List<ReportControl>();
			foreach (ReportControl c in designer.CurrentPage.Controls)
				controls.Add(c);
			// Clearing first makes the page's controls replace the selection rather than add to
			// it.
			designer.Selection.Clear();
			designer.Selection.AddRange(controls.ToArray());
			// The view is refreshed so the new selection shows.
			designer.UpdateView();
		}

		public override void Localize()
		{
		}
	}

	/// <summary>Shows the next or the previous page.</summary>
	internal class ChangeDocumentPageAction : ReportAction
	{
		private readonly ReportDesigner designer;
		private readonly bool next;

		public ChangeDocumentPageAction(ReportDesigner designer, bool next)
		{
			this.designer = designer;
			this.next = next;
			// These names are the keys by which the action is found.
			Name = next ? "NextDocumentPage" : "PredDocumentPage";
			Execute += Action_Execute;
		}

		public override bool IsLegalControl(ReportControl rc)
		{
			return true;
		}

		public override void Action_Execute(object sender, EventArgs e)
		{
			if (designer.Document == null)
				return;
			// Page numbers are zero-based. At either end the move is ignored: with 3 pages and
			// PageNumber 2, "next" gives 3, which fails the check.
			int page = designer.PageNumber + (next ? 1 : -1);
			if (page >= 0 && page < designer.Document.Pages.Count)
				designer.PageNumber = page;
		}

		public override void Localize()
		{
		}
	}

	/// <summary>Puts copies of the selected controls on a new page.</summary>
	internal class InsertIntoNewPageAction : ReportAction
	{
		private readonly ReportDesigner designer;
		private readonly InsertElementsService service;

		public InsertIntoNewPageAction(ReportDesigner designer, InsertElementsService service)
		{
			this.designer = designer;
			this.service = service;
			Name = "InsertIntoNewPage";
			Execute += Action_Execute;
		}

		public override bool IsLegalControl(ReportControl rc)
		{
			// Any selection without a page can be copied to a new page.
			return !(rc is Page);
		}

		public override void Action_Execute(object sender, EventArgs e)
		{
			service.InsertIntoNewPage(designer);
		}

		public override void Localize()
		{
		}
	}

	/// <summary>Edits a property of a control in a text editor dialog (the edit actions of the context menu).</summary>
	internal class TextPropertyEditAction : ShowDialogAction
	{
		/// <summary>
		/// There is no base call, so ShowDialogAction's parameterless constructor runs and its
		/// fields are filled here.
		/// </summary>
		public TextPropertyEditAction(ReportDesigner designer, DialogService dialogService, PropertyAssignerService assignService,
			string name, Type controlType, string propertyName)
		{
			this.dialogService = dialogService;
			assignerService = assignService;
			this.designer = designer;
			Name = name;
			// Only controls of exactly this one type are allowed.
			allowedTypes = new Type[] { controlType };
			// Both delegates return their input unchanged.
			newValueMethod = delegate(object oldValue, object newValue) { return newValue; };
			oldValueMethod = delegate(object oldValue) { return oldValue; };
			// The dialog's string ResultText property is paired with the control's string property
			// named by propertyName.
			dialogPropertyName = "ResultText";
			dialogPropertyType = typeof(string);
			controlPropertyName = propertyName;
			controlPropertyType = typeof(string);
			// The dialog form comes from this delegate: a TextEditorForm.
			CreateFormDelegate = delegate { return new SysaVel.Reporting.DOM.Design.TextEditorForm(); };
			Localize();
		}

		public override void Localize()
		{
			Text = GetString("EditText", "Edit");
			ToolTip = GetString("EditToolTip", "Edit");
		}
	}

	/// <summary>Edits an advanced text's text.</summary>
	internal class AdvancedTextEditAction : TextPropertyEditAction
	{
		/// <summary>
		/// Edits the Text property of AdvancedText controls, under the name "EditAdvancedText".
		/// </summary>
		public AdvancedTextEditAction(ReportDesigner designer, DialogService dialogService, PropertyAssignerService assignService)
			: base(designer, dialogService, assignService, "EditAdvancedText", typeof(AdvancedText), "Text")
		{
		}
	}

	/// <summary>Edits a rich text's text.</summary>
	internal class RichTextEditAction : TextPropertyEditAction
	{
		/// <summary>
		/// Edits the Text property of RichText controls, under the name "EditRichText".
		/// </summary>
		public RichTextEditAction(ReportDesigner designer, DialogService dialogService, PropertyAssignerService assignService)
			: base(designer, dialogService, assignService, "EditRichText", typeof(RichText), "Text")
		{
		}
	}

	/// <summary>Runs the property designer of a control (picture, chart, pivot table, gauge) that has one.</summary>
	internal class ControlDesignerAction : ReportAction
	{
		private readonly ReportDesigner designer;
		private readonly Type controlType;

		public ControlDesignerAction(ReportDesigner designer, string name, Type controlType)
		{
			this.designer = designer;
			this.controlType = controlType;
			Name = name;
			Execute += Action_Execute;
			Localize();
		}

		public override bool IsLegalControl(ReportControl rc)
		{
			// Exact type match: a control whose type derives from controlType is not legal.
			return rc.GetType() == controlType;
		}

		public override void Action_Execute(object sender, EventArgs e)
		{
			// Only the main control's designer runs, even when more controls are selected.
			if (designer.Selection.Main != null)
			{
				designer.Selection.Main.RunPropertyDesigner(designer);
				designer.UpdateView();
			}
		}

		public override void Localize()
		{
			Text = GetString("EditText", "Edit");
			ToolTip = GetString("EditToolTip", "Edit");
		}
	}

	/// <summary>
	/// Runs the designer of Picture controls, under the name "EditPicture".
	/// </summary>
	internal class PictureEditAction : ControlDesignerAction
	{
		public PictureEditAction(ReportDesigner designer, DialogService dialogService, PropertyAssignerService assignService)
			: base(designer, "EditPicture", typeof(Picture))
		{
		}
	}

	/// <summary>
	/// Runs the designer of ChartControl controls, under the name "EditChart".
	/// </summary>
	internal class ChartEditAction : ControlDesignerAction
	{
		public ChartEditAction(ReportDesigner designer, DialogService dialogService, PropertyAssignerService assignService)
			: base(designer, "EditChart", typeof(ChartControl))
		{
		}
	}

	/// <summary>
	/// Runs the designer of PivotTable controls, under the name "EditPivotTable".
	/// </summary>
	internal class PivotTableEditAction : ControlDesignerAction
	{
		public PivotTableEditAction(ReportDesigner designer, DialogService dialogService, PropertyAssignerService assignService)
			: base(designer, "EditPivotTable", typeof(PivotTable))
		{
		}
	}

	/// <summary>
	/// Runs the designer of Widget controls, under the name "EditInstrument".
	/// </summary>
	internal class InstrumentEditAction : ControlDesignerAction
	{
		public InstrumentEditAction(ReportDesigner designer, DialogService dialogService, PropertyAssignerService assignService)
			: base(designer, "EditInstrument", typeof(Widget))
		{
		}
	}

	/// <summary>Selects the controls beside the selected one (its parent's other children), or its parent when they are selected already.</summary>
	internal class SelectBrothersSelectParentAction : ReportAction
	{
		private readonly ReportDesigner designer;

		public SelectBrothersSelectParentAction(ReportDesigner designer)
		{
			this.designer = designer;
			Name = "SelectBrothersSelectParent";
			Execute += Action_Execute;
		}

		public override bool IsLegalControl(ReportControl rc)
		{
			// Legal only for a control whose parent is a container, since the container's children
			// are what get selected.
			return rc.Parent is IContainerControl;
		}

		public override void Action_Execute(object sender, EventArgs e)
		{
			ReportControl main = designer.Selection.Main;
			if (main == null || !(main.Parent is IContainerControl))
				return;
			IContainerControl parent = (IContainerControl)main.Parent;
			// Decided by count alone. In a parent with 4 children, selecting 1 then running the
			// action selects all 4, and running it again selects the parent.
			if (designer.Selection.Selection.Count >= parent.Controls.Count)
				designer.Selection.Select(main.Parent);
			else
			{
				List<ReportControl> brothers = new List<ReportControl>();
				foreach (ReportControl c in parent.Controls)
					brothers.Add(c);
				designer.Selection.Clear();
				designer.Selection.AddRange(brothers.ToArray());
			}
			designer.UpdateView();
		}

		public override void Localize()
		{
		}
	}
}
