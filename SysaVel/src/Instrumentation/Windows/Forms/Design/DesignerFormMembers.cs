using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SysaVel.Framework.Drawing;
using SysaVel.Framework.Expressions.Design;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.CommandsModel;
using SysaVel.Framework.Model.Design;
using SysaVel.Framework.Model.Mini;
using SysaVel.Framework.Windows.Forms;
using SysaVel.Instrumentation.Model;
using SysaVel.Instrumentation.Model.Design;

namespace SysaVel.Instrumentation.Windows.Forms.Design
{
	/// <summary>
	/// The members of the gauge designer form that its other parts (DesignerForm.cs,
	/// DesignerForm.ToolbarAndLayout.cs, DesignerForm.PropertiesAndHelpers.cs,
	/// DesignerForm.Commands.cs) call but hold nowhere: the service and expression data the form offers, the handlers
	/// of the language, zoom and undo events, the style, fill and stroke parts of the second
	/// tool bar, and the reading and writing of a property of all selected elements.
	/// </summary>
	public partial class DesignerForm
	{
		/// <summary>How many files the File menu lists as recently used.</summary>
		private const int recentFilesCount = 8;

		#region IServiceProvider, IExpressionDataService

		object IServiceProvider.GetService(Type serviceType)
		{
			if (serviceType == typeof(IExpressionDataService))
				return this;
			return GetService(serviceType);
		}

		/// <summary>No functions are offered besides the expressions' own operators.</summary>
		public ExpressionDataTreeNodeCollection GetCustomFuntions()
		{
			return new ExpressionDataTreeNodeCollection();
		}

		/// <summary>The data lists of the data context the instrument reads.</summary>
		public ExpressionDataTreeNodeCollection GetDataSourceFields()
		{
			ExpressionDataTreeNodeCollection nodes = new ExpressionDataTreeNodeCollection();
			if (DataContext != null)
				foreach (string name in DataContext.GetDataListNames())
					nodes.Add(new ExpressionDataTreeNode(name, name, name.Length));
			return nodes;
		}

		/// <summary>The parameters of the instrument.</summary>
		public ExpressionDataTreeNodeCollection GetEnvironmentVariables()
		{
			ExpressionDataTreeNodeCollection nodes = new ExpressionDataTreeNodeCollection();
			if (Instrument != null)
				foreach (Parameter parameter in Instrument.Parameters)
					nodes.Add(new ExpressionDataTreeNode(parameter.Name, parameter.Name, parameter.Name.Length));
			return nodes;
		}

		public ExpressionDataTreeNodeCollection GetDetailEnvironment(string name)
		{
			return new ExpressionDataTreeNodeCollection();
		}

		public ExpressionDataTreeNodeCollection GetDetailContext()
		{
			return new ExpressionDataTreeNodeCollection();
		}

		#endregion

		#region Event handlers

		private void Language_CurrentLangugeChanged(object sender, EventArgs e)
		{
			lp.Localize();
			AddInsertMenuItems();
			AddElementButtons();
			UpdateAction();
		}

		private void View_ZoomChanged(object sender, PropertyEventArgs args)
		{
			viewFrame1_ZoomChanged(sender, args);
			UpdateAction();
		}

		/// <summary>A command done, undone or redone changes the model: everything shown follows it.</summary>
		private void undoStack_CommandStackChanged(object sender, CommandStackEventArgs e)
		{
			UpdateAll();
			UpdateToolStrip();
		}

		/// <summary>An Insert menu item or an element button: the next drag on the view places an element of its type.</summary>
		private void item_Click(object sender, EventArgs e)
		{
			InsertToolStripMenuItem menuItem = sender as InsertToolStripMenuItem;
			Type type = menuItem != null ? menuItem.ElementType : ((ToolStripItem)sender).Tag as Type;
			if (type == null)
				return;
			SetNewTool(type);
			UpdateAction();
		}

		#endregion

		private SysaVel.Instrumentation.Model.Instrument CreateNewInstrument()
		{
			return (SysaVel.Instrumentation.Model.Instrument)Activator.CreateInstance(NewElementType ?? typeof(SysaVel.Instrumentation.Model.Instrument));
		}

		/// <summary>Selects the element alone.</summary>
		private void SetSelection(object element)
		{
			ISelection selection = (ISelection)GetService(typeof(ISelection));
			if (selection != null && element != null)
				selection.Select(element, SysaVel.Framework.Model.Design.SelectionMode.Replace);
		}

		private void AttachDesignerServiceEvents()
		{
			Init();
		}

		/// <summary>After a copy or cut, paste is known to be possible.</summary>
		private void AttachModelSubsetEvents()
		{
			copyAction.Execute += delegate { clipboardPasteAvailable = true; };
			cutAction.Execute += delegate { clipboardPasteAvailable = true; };
		}

		#region Styles, fill and stroke

		private void InitStyle()
		{
			InitStyleNameView();
			InitFontNameView();
			InitFontSizeView();
			FillToolStripMenu();
			StrokeToolStripMenu();
			AddInsertMenuItems();
			AddElementButtons();
			// The element tool bars sit in the left tool strip panel: their buttons stack from the top.
			foreach (ToolStrip strip in new ToolStrip[] { elementToolStrip, elementToolStrip2 })
				if (strip.Items.Count > 0)
					strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
			UpdateToolStrip();
		}

		private void InitStyleNameView(object sender, EventArgs e)
		{
			InitStyleNameView();
		}

		/// <summary>Lists the instrument's styles in the style box.</summary>
		private void InitStyleNameView()
		{
			styleNameToolStripComboBox.Items.Clear();
			if (Instrument != null)
				foreach (SysaVel.Instrumentation.Styles.Style style in Instrument.Styles)
					styleNameToolStripComboBox.Items.Add(style.Name);
		}

		/// <summary>Shows the primary selected element in the second tool bar, and hands the selection to the actions.</summary>
		private void UpdateToolStrip()
		{
			ISelection selection = (ISelection)GetService(typeof(ISelection));
			IUndoStack stack = (IUndoStack)GetService(typeof(IUndoStack));
			ArrayList items = new ArrayList();
			if (selection != null)
				foreach (object selected in selection.SelectedObjects)
					items.Add(TypeDescriptor.GetProperties(selected)["Smooth"] != null ? new SysaVel.Framework.Model.Mini.Text(selected, stack) : new DataElement(selected, stack));
			actionList1.SelectionContext = new SelectionContext(new SysaVel.Framework.Model.Mini.Selection((ModelItem[])items.ToArray(typeof(ModelItem))));

			Element element = selection == null ? null : selection.Primary as Element;
			nameToolStripTextBox.Enabled = visibleToolStripButton.Enabled = smoothToolStripButton.Enabled = element != null;
			nameToolStripTextBox.Text = element != null ? element.Name : string.Empty;
			visibleToolStripButton.Checked = element != null && element.Visible;
			smoothToolStripButton.Checked = element != null && element.Smooth;
			PropertyDescriptor active = element == null ? null : TypeDescriptor.GetProperties(element)["Active"];
			activeToolStripButton.Enabled = active != null;
			activeToolStripButton.Checked = active != null && (bool)active.GetValue(element);
			styleNameToolStripComboBox.Enabled = element != null;
			styleNameToolStripComboBox.Text = element != null && element.Style != null ? element.Style : string.Empty;
			fillToolStripSplitButton.Enabled = strokeToolStripSplitButton.Enabled = element != null;
			UpdateFontNameView();
			UpdateFontSizeView();
		}

		/// <summary>The fill menu: no fill, the standard colours and one of the fill of the current style.</summary>
		private void FillToolStripMenu()
		{
			fillToolStripSplitButton.DropDownItems.Clear();
			AddFillItem(Language.CurrentLanguage.GetString("Instrumentation.Windows.Forms.Design.DesignerForm", "NoFill", "No fill"), null, Color.Empty);
			foreach (Color color in MenuColors)
				AddFillItem(color.Name, new SolidFill(color), color);
			toolStrip2.Tag = fillToolStripSplitButton;
		}

		private void AddFillItem(string text, Fill fill, Color color)
		{
			ToolStripMenuItem item = new ToolStripMenuItem(text, color.IsEmpty ? null : Swatch(color));
			item.Click += delegate { SetSelectionPropertyValue("Fill", typeof(Fill), delegate(object oldValue, object newValue) { return newValue; }, fill); };
			fillToolStripSplitButton.DropDownItems.Add(item);
		}

		/// <summary>The stroke menu: no line, the standard colours, and the stroke of the selected style.</summary>
		private void StrokeToolStripMenu()
		{
			strokeToolStripSplitButton.DropDownItems.Clear();
			AddStrokeItem(Language.CurrentLanguage.GetString("Instrumentation.Windows.Forms.Design.DesignerForm", "NoStroke", "No line"), null, Color.Empty);
			SysaVel.Instrumentation.Styles.Style style = Instrument == null ? null : Instrument.Styles[styleNameToolStripComboBox.Text];
			if (style != null && style.Stroke != null)
				AddStrokeItem(style.Name, style.Stroke, Color.Empty);
			foreach (Color color in MenuColors)
				AddStrokeItem(color.Name, new SimpleStroke(LineStyle.Solid, color, 1), color);
			toolStrip2.Tag = strokeToolStripSplitButton;
		}

		private void AddStrokeItem(string text, Stroke stroke, Color color)
		{
			ToolStripMenuItem item = new ToolStripMenuItem(text, color.IsEmpty ? null : Swatch(color));
			item.Click += delegate { SetSelectionPropertyValue("Stroke", typeof(Stroke), delegate(object oldValue, object newValue) { return newValue; }, stroke); };
			strokeToolStripSplitButton.DropDownItems.Add(item);
		}

		private static readonly Color[] MenuColors = { Color.Black, Color.White, Color.Gray, Color.Red, Color.Orange, Color.Yellow, Color.Green, Color.Blue, Color.Purple };

		private static Image Swatch(Color color)
		{
			Bitmap image = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(image))
			using (SolidBrush brush = new SolidBrush(color))
			{
				g.FillRectangle(brush, 2, 2, 12, 12);
				g.DrawRectangle(Pens.Gray, 2, 2, 11, 11);
			}
			return image;
		}

		#endregion

		#region Selection properties

		/// <summary>
		/// Gives the property of every selected element that has it (of the type) the value the
		/// method computes from its old value and <paramref name="newValue"/>; the changes are one
		/// undo step.
		/// </summary>
		private void SetSelectionPropertyValue(string propertyName, Type propertyType, GetNewValueMethod method, object newValue)
		{
			ISelection selection = (ISelection)GetService(typeof(ISelection));
			IUndoStack stack = (IUndoStack)GetService(typeof(IUndoStack));
			if (selection == null)
				return;
			if (stack != null)
				stack.BeginTransaction();
			foreach (object selected in new ArrayList(selection.SelectedObjects))
			{
				PropertyDescriptor property = TypeDescriptor.GetProperties(selected)[propertyName];
				if (property == null || property.IsReadOnly || !propertyType.IsAssignableFrom(property.PropertyType))
					continue;
				object oldValue = property.GetValue(selected);
				object value = method(oldValue, newValue);
				if (Equals(oldValue, value))
					continue;
				property.SetValue(selected, value);
				if (stack != null)
					stack.AddCommand(new ChangePropertyCommand(selected, property, value, oldValue));
			}
			if (stack != null)
				stack.Commit();
			UpdateAll();
		}

		private MergablePropertyValue GetSelectionMergablePropertyValue(object defaultValue, string propertyName, Type propertyType)
		{
			return GetSelectionMergablePropertyValue(defaultValue, propertyName, propertyType, null, null);
		}

		/// <summary>
		/// The value the property (or its sub-property) has in all selected elements that have it;
		/// <paramref name="defaultValue"/> when they differ, and empty when none has it.
		/// </summary>
		private MergablePropertyValue GetSelectionMergablePropertyValue(object defaultValue, string propertyName, Type propertyType, string subPropertyName, Type subPropertyType)
		{
			ISelection selection = (ISelection)GetService(typeof(ISelection));
			bool found = false;
			object result = null;
			if (selection != null)
				foreach (object selected in selection.SelectedObjects)
				{
					PropertyDescriptor property = TypeDescriptor.GetProperties(selected)[propertyName];
					if (property == null || !propertyType.IsAssignableFrom(property.PropertyType))
						continue;
					object value = property.GetValue(selected);
					if (subPropertyName != null)
					{
						PropertyDescriptor sub = value == null ? null : TypeDescriptor.GetProperties(value)[subPropertyName];
						if (sub == null || !subPropertyType.IsAssignableFrom(sub.PropertyType))
							continue;
						value = sub.GetValue(value);
					}
					if (!found)
						result = value;
					else if (!Equals(result, value))
						return new MergablePropertyValue(defaultValue, false);
					found = true;
				}
			return found ? new MergablePropertyValue(result ?? defaultValue, false) : new MergablePropertyValue(defaultValue, true);
		}

		#endregion
	}
}
