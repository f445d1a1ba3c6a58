/*
 * Property-grid editors that open modal dialogs. TextEditor builds a throwaway form with a
 * monospaced multi-line box and returns the new text only on OK. StyleSheetEditor hands a sheet's
 * style collection to DesignerCollectionEditor, which works out the item type from the
 * collection's typed integer indexer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace SysaVel.Reporting.DOM.Design
{
	/// <summary>Edits a text property in a dialog with a multi-line box.</summary>
	public class TextEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// Without a provider or editor service the dialog is shown as an ordinary modal form.
			IWindowsFormsEditorService service = provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			using (Form form = new Form())
			using (System.Windows.Forms.TextBox box = new System.Windows.Forms.TextBox())
			using (Button ok = new Button())
			using (Button cancel = new Button())
			{
				// The title is the edited property's display name, or empty without a context.
				form.Text = context != null && context.PropertyDescriptor != null ? context.PropertyDescriptor.DisplayName : string.Empty;
				form.ClientSize = new Size(480, 320);
				form.StartPosition = FormStartPosition.CenterParent;
				box.Multiline = true;
				box.AcceptsReturn = true;
				box.AcceptsTab = true;
				box.ScrollBars = ScrollBars.Both;
				box.WordWrap = false;
				box.Font = new Font(FontFamily.GenericMonospace, 9);
				// A value that is not a string shows as an empty box; pressing OK then returns a
				// string in its place.
				box.Text = value as string ?? string.Empty;
				// With the 480 by 320 client area this leaves an 8-pixel margin at the top, left
				// and right; the buttons at y 286 end 9 pixels above the bottom, and the anchors
				// keep these margins when resized.
				box.SetBounds(8, 8, 464, 268);
				box.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				ok.SetBounds(316, 286, 75, 25);
				ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
				cancel.Text = "Cancel";
				cancel.DialogResult = DialogResult.Cancel;
				cancel.SetBounds(397, 286, 75, 25);
				cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
				form.Controls.AddRange(new Control[] { box, ok, cancel });
				// No accept button, so Enter and, through AcceptsTab, Tab are typed into the box;
				// Escape cancels.
				form.AcceptButton = null;
				form.CancelButton = cancel;
				DialogResult result = service != null ? service.ShowDialog(form) : form.ShowDialog();
				// On Cancel the original object comes back unchanged.
				return result == DialogResult.OK ? box.Text : value;
			}
		}
	}

	/// <summary>Edits the code of a script property.</summary>
	public class ScriptEditor : TextEditor
	{
	}

	/// <summary>Edits the styles of a style sheet.</summary>
	public class StyleSheetEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			StyleSheet sheet = value as StyleSheet;
			if (sheet != null)
				new DesignerCollectionEditor(typeof(StyleCollection)).EditValue(context, provider, sheet.Styles);
			return value;
		}
	}

	/// <summary>Edits a collection of template objects in the standard collection dialog.</summary>
	public class DesignerCollectionEditor : System.ComponentModel.Design.CollectionEditor
	{
		public DesignerCollectionEditor(Type type)
			: base(type)
		{
		}

		protected override Type CreateCollectionItemType()
		{
			// Uses the public Item(int) indexer's type, e.g. Style for StyleCollection, so new
			// items get the right type; collections without one fall back to the base choice.
			System.Reflection.PropertyInfo indexer = CollectionType.GetProperty("Item", new Type[] { typeof(int) });
			return indexer != null ? indexer.PropertyType : base.CreateCollectionItemType();
		}
	}

	/// <summary>Shows a document's properties as a sub-list in a property grid.</summary>
	public class DocumentTypeConverter : ExpandableObjectConverter
	{
	}
}
