using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model.CommandsModel;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Windows.Forms;
using SysaVel.Reporting.DOM;

namespace SysaVel.Reporting.Designer.Services
{
	/// <summary>
	/// Reads and writes a property, named by its name and type, of the selected controls (or of
	/// one object); every write to a control is an undoable command of the designer.
	/// </summary>
	internal class PropertyAssignerService
	{
		/// <summary>The property of the object with this name whose type is (or derives from) the given type, or null.</summary>
		internal static PropertyDescriptor FindProperty(object target, string name, Type type)
		{
			if (target == null)
				return null;
			PropertyDescriptor pd = TypeDescriptor.GetProperties(target)[name];
			if (pd == null || pd.IsReadOnly)
				return null;
			if (type != null && !type.IsAssignableFrom(pd.PropertyType) && !pd.PropertyType.IsAssignableFrom(type)
				&& !TypeDescriptor.GetConverter(type).CanConvertFrom(pd.PropertyType))
				return null;
			return pd;
		}

		/// <summary>The value as the type, through the type's converter where the property keeps it as another type (a format as its string).</summary>
		private static object Convert(object value, Type type)
		{
			if (value == null || type == null || type.IsInstanceOfType(value))
				return value;
			TypeConverter converter = TypeDescriptor.GetConverter(type);
			if (converter.CanConvertFrom(value.GetType()))
				return converter.ConvertFrom(value);
			converter = TypeDescriptor.GetConverter(value);
			return converter.CanConvertTo(type) ? converter.ConvertTo(value, type) : value;
		}

		/// <summary>The property's value passed through the method, or null when the object has no such property.</summary>
		public object GetPropertyValue(string name, Type type, ReportDesigner.GetOldValueMethod method, object target)
		{
			PropertyDescriptor pd = FindProperty(target, name, type);
			if (pd == null)
				return null;
			object value = Convert(pd.GetValue(target), type);
			return method == null ? value : method(value);
		}

		/// <summary>Whether every selected control with the property has the same value.</summary>
		public bool IsSameSelectionPropertyValue(string name, Type type, ReportDesigner.GetOldValueMethod method, ReportControlCollection selection)
		{
			bool first = true;
			object value = null;
			foreach (ReportControl control in selection)
			{
				if (FindProperty(control, name, type) == null)
					continue;
				object v = GetPropertyValue(name, type, method, control);
				if (first)
				{
					value = v;
					first = false;
				}
				else if (!Equals(value, v))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Gives the property of every selected control that has it the value the method makes of
		/// its old value and the new value (the new value itself without a method), as one undo step.
		/// </summary>
		public void SetSelectionPropertyValue(string name, Type type, ReportDesigner.GetNewValueMethod method, ReportDesigner designer, object newValue)
		{
			designer.BeginCommand();
			try
			{
				foreach (ReportControl control in designer.Selection.Selection)
					SetValue(control, name, type, method, designer, newValue);
			}
			finally
			{
				designer.EndCommand();
			}
			designer.UpdateView();
		}

		/// <summary>Sets the property of one object (a control of the document, or a dialog).</summary>
		public void SetPropertyValue(string name, Type type, ReportDesigner.GetNewValueMethod method, ReportDesigner designer, object newValue, object target)
		{
			if (target is ReportControl)
			{
				designer.BeginCommand();
				try
				{
					SetValue(target, name, type, method, designer, newValue);
				}
				finally
				{
					designer.EndCommand();
				}
				designer.UpdateView();
			}
			else
				SetValue(target, name, type, method, null, newValue);
		}

		private static void SetValue(object target, string name, Type type, ReportDesigner.GetNewValueMethod method, ReportDesigner designer, object newValue)
		{
			PropertyDescriptor pd = FindProperty(target, name, type);
			if (pd == null)
				return;
			object oldValue = pd.GetValue(target);
			object value = Convert(method == null ? newValue : method(Convert(oldValue, type), newValue), pd.PropertyType);
			if (Equals(value, oldValue))
				return;
			pd.SetValue(target, value);
			if (designer != null)
				designer.AddCommand(new ChangePropertyCommand(target, pd, value, oldValue));
		}
	}

	/// <summary>Shows a dialog on a property of the main selected control and gives the selection the dialog's result.</summary>
	internal class DialogService
	{
		public void ShowDialogWindow(PropertyAssignerService assigner, object dialog, ReportDesigner.GetNewValueMethod newValueMethod,
			ReportDesigner.GetOldValueMethod oldValueMethod, string dialogPropertyName, string controlPropertyName,
			Type dialogPropertyType, Type controlPropertyType, ReportDesigner designer)
		{
			if (dialog == null || designer.Selection.Main == null)
				return;
			object value = assigner.GetPropertyValue(controlPropertyName, controlPropertyType, oldValueMethod, designer.Selection.Main);
			PropertyInfo property = dialog.GetType().GetProperty(dialogPropertyName);
			if (property == null)
				return;
			if (value != null && property.CanWrite)
				property.SetValue(dialog, value, null);
			DialogResult result;
			IWin32Window owner = designer.FindForm();
			if (dialog is CommonDialog)
				result = ((CommonDialog)dialog).ShowDialog(owner);
			else if (dialog is IFormBase)
				result = ((IFormBase)dialog).ShowDialog(owner);
			else if (dialog is Form)
				result = ((Form)dialog).ShowDialog(owner);
			else
				return;
			if (result != DialogResult.OK)
				return;
			object newValue = property.GetValue(dialog, null);
			assigner.SetSelectionPropertyValue(controlPropertyName, controlPropertyType, newValueMethod, designer, newValue);
		}
	}

	/// <summary>Aligns, spaces and sizes the selected controls after the main selected one.</summary>
	internal class ArrangeService
	{
		public enum ResizeMode
		{
			SameHeight,
			SameWidth,
			SameSize
		}

		private static void SetBounds(ReportDesigner designer, ReportControl control, VectorRectangle bounds)
		{
			if (bounds.Location != control.Location)
			{
				designer.AddCommand(new ChangePropertyCommand(control, "Location", bounds.Location, control.Location));
				control.Location = bounds.Location;
			}
			if (bounds.Size != control.Size)
			{
				designer.AddCommand(new ChangePropertyCommand(control, "Size", bounds.Size, control.Size));
				control.Size = bounds.Size;
			}
		}

		/// <summary>Aligns the selected controls with the main one along the direction.</summary>
		public void Align(ReportDesigner designer, AlignAction action, Direction direction)
		{
			ReportControl main = designer.Selection.Main;
			if (main == null)
				return;
			designer.BeginCommand();
			foreach (ReportControl c in designer.Selection.Selection)
			{
				if (c == main || c.Parent != main.Parent)
					continue;
				VectorRectangle[] result = Aligner.Align(new VectorRectangle[] { c.Bounds },
					direction == Direction.X ? action : AlignAction.None, direction == Direction.Y ? action : AlignAction.None, main.Bounds);
				SetBounds(designer, c, result[0]);
			}
			designer.EndCommand();
			designer.UpdateView();
		}

		/// <summary>Spaces the selected controls evenly between the first and the last along the direction.</summary>
		public void Distribute(ReportDesigner designer, Direction direction)
		{
			List<ReportControl> controls = new List<ReportControl>();
			foreach (ReportControl c in designer.Selection.Selection)
				controls.Add(c);
			if (controls.Count < 3)
				return;
			controls.Sort(delegate(ReportControl a, ReportControl b) { return a.Location[direction].CompareTo(b.Location[direction]); });
			double start = controls[0].Location[direction];
			double end = controls[controls.Count - 1].Location[direction] + controls[controls.Count - 1].Size[direction];
			double sizes = 0;
			foreach (ReportControl c in controls)
				sizes += c.Size[direction];
			double gap = (end - start - sizes) / (controls.Count - 1);
			double at = start;
			designer.BeginCommand();
			foreach (ReportControl c in controls)
			{
				Vector location = c.Location;
				location[direction] = at;
				SetBounds(designer, c, new VectorRectangle(location, c.Size));
				at += c.Size[direction] + gap;
			}
			designer.EndCommand();
			designer.UpdateView();
		}

		/// <summary>Gives the selected controls the height, width or size of the main one.</summary>
		public void Resize(ReportDesigner designer, ResizeMode mode)
		{
			ReportControl main = designer.Selection.Main;
			if (main == null)
				return;
			designer.BeginCommand();
			foreach (ReportControl c in designer.Selection.Selection)
			{
				if (c == main)
					continue;
				Vector size = c.Size;
				if (mode != ResizeMode.SameWidth)
					size.Y = main.Size.Y;
				if (mode != ResizeMode.SameHeight)
					size.X = main.Size.X;
				SetBounds(designer, c, new VectorRectangle(c.Location, size));
			}
			designer.EndCommand();
			designer.UpdateView();
		}
	}

	/// <summary>"Use style only": clears the font, fills, border and alignment set on the selected controls, so their style gives them.</summary>
	internal class ResetService
	{
		internal static readonly string[] StyleProperties = { "Font", "Fill", "TextFill", "Border", "TextAlign" };

		public void ResetStyleApply(ReportDesigner designer)
		{
			designer.BeginCommand();
			foreach (ReportControl control in designer.Selection.Selection)
				foreach (string name in StyleProperties)
				{
					PropertyDescriptor pd = TypeDescriptor.GetProperties(control)[name];
					if (pd == null || !pd.CanResetValue(control))
						continue;
					object oldValue = pd.GetValue(control);
					pd.ResetValue(control);
					designer.AddCommand(new ChangePropertyCommand(control, pd, pd.GetValue(control), oldValue));
				}
			designer.EndCommand();
			designer.UpdateView();
		}
	}

	/// <summary>Makes the font of the selected controls larger or smaller: by one point, or to the next size of the standard list.</summary>
	internal class FontSizeChangeService
	{
		public enum FontChangeType
		{
			ChangeByOneUnit,
			UseStandartTable,
			Standart = ChangeByOneUnit
		}

		public enum Direction
		{
			Increase,
			Decrease,
			Incriment = Increase
		}

		private static readonly double[] standardSizes = { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };

		internal static double NewSize(double size, FontChangeType changeType, Direction direction)
		{
			if (changeType == FontChangeType.ChangeByOneUnit)
				return Math.Max(1, direction == Direction.Increase ? size + 1 : size - 1);
			if (direction == Direction.Increase)
			{
				foreach (double s in standardSizes)
					if (s > size)
						return s;
				return size;
			}
			for (int i = standardSizes.Length - 1; i >= 0; i--)
				if (standardSizes[i] < size)
					return standardSizes[i];
			return size;
		}

		public void ApplyFontSizeChange(ReportDesigner designer, FontChangeType changeType, Direction direction, PropertyAssignerService assigner)
		{
			assigner.SetSelectionPropertyValue("Font", typeof(FontDescriptor), delegate(object oldValue, object newValue)
			{
				FontDescriptor font = oldValue as FontDescriptor;
				if (font == null)
					return oldValue;
				FontDescriptor result = new FontDescriptor(font);
				result.Size = NewSize(font.Size, changeType, direction);
				return result;
			}, designer, null);
		}
	}

	/// <summary>Turns bold, italic or underline of the selected controls' fonts on or off (after the main control's font).</summary>
	internal class FontService
	{
		public static FontStyleMode GetMode(FontDescriptor font, FontStyle style)
		{
			switch (style)
			{
				case FontStyle.Bold: return font.Bold;
				case FontStyle.Italic: return font.Italic;
				case FontStyle.Underline: return font.Underline;
				default: return font.Strikeout;
			}
		}

		public void ApplyFontStyle(ReportDesigner designer, FontStyle style, PropertyAssignerService assigner)
		{
			FontDescriptor main = assigner.GetPropertyValue("Font", typeof(FontDescriptor), null, designer.Selection.Main) as FontDescriptor;
			FontStyleMode mode = main != null && (main.Style & style) != 0 ? FontStyleMode.Off : FontStyleMode.On;
			assigner.SetSelectionPropertyValue("Font", typeof(FontDescriptor), delegate(object oldValue, object newValue)
			{
				FontDescriptor font = oldValue as FontDescriptor;
				if (font == null)
					return oldValue;
				FontDescriptor result = new FontDescriptor(font);
				switch (style)
				{
					case FontStyle.Bold: result.Bold = mode; break;
					case FontStyle.Italic: result.Italic = mode; break;
					case FontStyle.Underline: result.Underline = mode; break;
					default: result.Strikeout = mode; break;
				}
				return result;
			}, designer, null);
		}
	}

	/// <summary>Aligns the text of the selected controls left, centre or right, keeping its vertical alignment.</summary>
	internal class TextAlignService
	{
		public enum Direction
		{
			left,
			center,
			right
		}

		internal static ContentAlignment Apply(ContentAlignment align, Direction direction)
		{
			int row = align >= ContentAlignment.BottomLeft ? 2 : align >= ContentAlignment.MiddleLeft ? 1 : 0;
			ContentAlignment[,] table = {
				{ ContentAlignment.TopLeft, ContentAlignment.TopCenter, ContentAlignment.TopRight },
				{ ContentAlignment.MiddleLeft, ContentAlignment.MiddleCenter, ContentAlignment.MiddleRight },
				{ ContentAlignment.BottomLeft, ContentAlignment.BottomCenter, ContentAlignment.BottomRight } };
			return table[row, (int)direction];
		}

		public void ApplyAlign(ReportDesigner designer, Direction direction, PropertyAssignerService assigner)
		{
			assigner.SetSelectionPropertyValue("TextAlign", typeof(ContentAlignment), delegate(object oldValue, object newValue)
			{
				return oldValue is ContentAlignment ? Apply((ContentAlignment)oldValue, direction) : oldValue;
			}, designer, null);
		}
	}

	/// <summary>Puts copies of the selected controls on a new page.</summary>
	internal class InsertElementsService
	{
		public void InsertIntoNewPage(ReportDesigner designer)
		{
			List<ReportControl> copies = new List<ReportControl>();
			foreach (ReportControl c in designer.Selection.MainSelection)
				if (!(c is Page))
					copies.Add((ReportControl)XSerializationManager.Clone(c));
			designer.BeginCommand();
			designer.AddPage();
			Page page = designer.CurrentPage;
			foreach (ReportControl c in copies)
			{
				page.Controls.Add(c);
				designer.AddCommand(new AddCommand(c, page.Controls, page.Controls.Count - 1));
			}
			designer.EndCommand();
			designer.MakeNameList();
			designer.RenameBadNames();
			designer.Selection.Clear();
			designer.Selection.AddRange(copies.ToArray());
			designer.UpdateView();
		}
	}
}
