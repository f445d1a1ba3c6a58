/*
 * Supplies the gauge designer's view and its supporting designer pieces. InstrumentView paints the
 * instrument on a white sheet placed at a fixed margin, then the grid service's grid clipped to
 * that sheet, then the elements, and finally an optional dashed frame sized to a target control.
 * The selection designer refuses to delete any selection that includes the instrument.
 * ExpressionPropertyTab adds a property grid tab that lists an element's writable, simple-typed
 * properties as text entries. Editing one of those entries replaces the element's expression
 * binding for that property in a single undo transaction, then recalculates and repaints the
 * element.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design;

using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Expressions;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.CommandsModel;
using SysaVel.Framework.Model.Design;
using SysaVel.Framework.Model.Runtime;
using SysaVel.Framework.Model.Viewing;

namespace SysaVel.Instrumentation.Model.Design
{
	/// <summary>
	/// The designer's view of an instrument: the instrument on a white sheet with the grid of
	/// the designer, and a dashed frame of the size of the control it will be shown in.
	/// </summary>
	[ExcludeDocumentation]
	public class InstrumentView : ElementView
	{
		/// <summary>
		/// This value is used both as the minimum margin and as the origin, so the sheet's top-left
		/// corner sits 60 units in from the view's edges.
		/// </summary>
		private const double Margin = 60;
		private Vector controlSize = Vector.Empty;

		public InstrumentView(Instrument instrument, ViewManager manager) : base(manager, instrument)
		{
			minMargin = Margin;
			Origin = new Vector(Margin, Margin);
			// When a designer service exists, it is given the instrument as its root element.
			DesignerService service = manager.GetService(typeof(DesignerService)) as DesignerService;
			if (service != null)
				service.RootElement = instrument;
		}

		public Instrument Instrument
		{
			get { return (Instrument)Element; }
		}

		/// <summary>The size (in pixels) of the control the instrument is designed for; empty: none.</summary>
		public Vector ControlSize
		{
			get { return controlSize; }
			set
			{
				controlSize = value;
				// Invalidating at once repaints the dashed frame at the new size.
				Manager.Invalidate();
			}
		}

		public override void Paint(PaintArguments args)
		{
			// The sheet starts at Origin and spans the instrument's size scaled to the screen.
			VectorRectangle sheet = new VectorRectangle(Origin, ScaleToScreen(Instrument.Size));
			args.Stream.FillRectangle(Color.White, sheet);
			IGridService grid = (IGridService)Manager.GetService(typeof(IGridService));
			if (grid != null && Instrument.ShowGrid)
			{
				args.Stream.BeginGroup();
				// The clip and the translation are set inside the group, so the grid is cut to the
				// sheet and drawn from the sheet's corner. The grid is given the sheet's size from
				// zero, the DPI ratio and the zoom.
				args.Stream.ClipRectangle(sheet);
				using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
				{
					matrix.Translate((float)Origin.X, (float)Origin.Y);
					args.Stream.Transform(matrix);
				}
				grid.Paint(args.Stream, new VectorRectangle(Vector.Empty, sheet.Size), DocumentDPI / ScreenDPI, Zoom.Scale);
				args.Stream.EndGroup();
			}
			// The elements are painted after the sheet and the grid, so they sit on top of both.
			base.Paint(args);
			if (!controlSize.IsEmpty)
			{
				// The control size is converted from pixels to internal units and then scaled, so
				// the frame follows the zoom like the sheet does. It is drawn last, above the
				// elements, with a line width equal to the document-to-screen DPI ratio.
				Vector size = ScaleToScreen(controlSize.ConvertUnits(Unit.Pixel, Unit.InternalUnit));
				args.Stream.DrawRectangle(new SimpleStroke(LineStyle.Dash, Color.Gray, DocumentDPI / ScreenDPI), new VectorRectangle(Origin, size));
			}
		}

		public override IElementCollection GetIncludingElements(VectorRectangle bounds)
		{
			IElementCollection result = new IElementCollection();
			FindIntersectingElements(result, bounds, Instrument);
			return result;
		}
	}

	/// <summary>The select tool of the gauge designer.</summary>
	[ExcludeDocumentation]
	public class InstrumentationSelectTool : SelectTool
	{
		public InstrumentationSelectTool(ViewManager manager) : base(manager)
		{
		}
	}

	/// <summary>The test tool of the gauge designer: the instrument answers the mouse as it does when run.</summary>
	[ExcludeDocumentation]
	public class InstrumentationPickTool : PickTool
	{
		public InstrumentationPickTool(ViewManager manager) : base(manager)
		{
		}
	}

	/// <summary>The selection designer of the gauge designer.</summary>
	[ExcludeDocumentation]
	public class InstrumentationSelectionDesigner : SelectionDesigner
	{
		public InstrumentationSelectionDesigner(IServiceProvider provider, ElementDesigner[] designers) : base(provider, designers)
		{
		}

		/// <summary>The instrument itself cannot be deleted.</summary>
		public override bool CanDelete
		{
			get
			{
				// A selected instrument blocks deleting the whole selection, even when other
				// elements are selected too; otherwise the base class decides.
				foreach (ElementDesigner designer in Designers)
					if (designer.Element is Instrument)
						return false;
				return base.CanDelete;
			}
		}
	}

	/// <summary>A script error of the check: the element, the property and the message.</summary>
	[ExcludeDocumentation]
	public class ScriptError : ErrorWarningItem
	{
		private readonly string propertyName;
		private readonly string message;

		public ScriptError(Element element, string propertyName, string message) : base(element)
		{
			this.propertyName = propertyName;
			this.message = message;
		}

		public string PropertyName
		{
			get { return propertyName; }
		}

		public string Message
		{
			get { return message; }
		}

		public override string ToString()
		{
			// Produces text such as "element.property: message", using the base class's
			// ModelElement.
			return string.Format("{0}.{1}: {2}", ModelElement, propertyName, message);
		}
	}

	/// <summary>
	/// The expressions tab of the designer's grid: one text entry for each property of the
	/// selected element that an expression may give; a non-empty text binds the property to the
	/// expression (<see cref="Element.Expressions"/>), an empty one removes the binding.
	/// </summary>
	[ExcludeDocumentation]
	public class ExpressionPropertyTab : PropertyTab, IDesignerServiceTab
	{
		private Bitmap bitmap;

		public IServiceProvider DesignerService { get; set; }

		public DesignerPropertyGrid Grid { get; set; }

		public override string TabName
		{
			get { return "Expressions"; }
		}

		public override Bitmap Bitmap
		{
			// The tab image is created on first use as a blank 16 by 16 bitmap and then kept.
			get { return bitmap ?? (bitmap = new Bitmap(16, 16)); }
		}

		public override PropertyDescriptorCollection GetProperties(object component, Attribute[] attributes)
		{
			// The component is unwrapped from the grid's wrapper first, and anything that is not
			// an Element gets an empty list.
			Element element = DesignerPropertyGrid.Unwrap(component) as Element;
			ArrayList result = new ArrayList();
			if (element != null)
				foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(element, new Attribute[] { BrowsableAttribute.Yes }))
					if (!property.IsReadOnly && IsBindable(property))
						result.Add(new ExpressionPropertyDescriptor(property, this));
			return new PropertyDescriptorCollection((PropertyDescriptor[])result.ToArray(typeof(PropertyDescriptor)));
		}

		private static bool IsBindable(PropertyDescriptor property)
		{
			Type type = property.PropertyType;
			// Only primitives, strings, decimals, enums, colours and dates can be bound, so only
			// their properties appear on this tab.
			return type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || type.IsEnum || type == typeof(Color) || type == typeof(DateTime);
		}

		private class ExpressionPropertyDescriptor : PropertyDescriptor
		{
			private readonly PropertyDescriptor property;
			private readonly ExpressionPropertyTab tab;

			public ExpressionPropertyDescriptor(PropertyDescriptor property, ExpressionPropertyTab tab)
				: base(property.Name, new Attribute[] { new CategoryAttribute(property.Category), new DescriptionAttribute(property.Description) })
			{
				this.property = property;
				this.tab = tab;
			}

			public override Type ComponentType
			{
				get { return typeof(Element); }
			}

			public override bool IsReadOnly
			{
				get { return false; }
			}

			public override Type PropertyType
			{
				get { return typeof(string); }
			}

			public override bool CanResetValue(object component)
			{
				// This is true exactly when a binding exists, since GetValue returns an empty
				// string otherwise; resetting then removes the binding.
				return GetValue(component) as string != string.Empty;
			}

			public override object GetValue(object component)
			{
				ExpressionBinding binding = ((Element)component).Expressions[property.Name];
				return binding == null ? string.Empty : binding.Expression;
			}

			public override void ResetValue(object component)
			{
				SetValue(component, string.Empty);
			}

			public override void SetValue(object component, object value)
			{
				Element element = (Element)component;
				// Null becomes an empty string and the text is trimmed, so input made only of
				// spaces removes the binding.
				string text = (value as string ?? string.Empty).Trim();
				IUndoStack stack = tab.DesignerService == null ? null : (IUndoStack)tab.DesignerService.GetService(typeof(IUndoStack));
				ExpressionBinding binding = element.Expressions[property.Name];
				// With an undo stack, the removal and the addition form one transaction, which is
				// undone in a single step.
				if (stack != null)
					stack.BeginTransaction();
				if (binding != null)
				{
					IList list = element.Expressions;
					// The index is taken before removal so the DeleteCommand can put the binding
					// back at its old position.
					int index = list.IndexOf(binding);
					list.Remove(binding);
					if (stack != null)
						stack.AddCommand(new DeleteCommand(binding, list, index));
				}
				if (text.Length > 0)
				{
					// A new binding is always appended, so changing an expression moves its
					// binding to the end of the list, and the AddCommand records that last index.
					ExpressionBinding added = new ExpressionBinding(property.Name, text);
					IList list = element.Expressions;
					list.Add(added);
					if (stack != null)
						stack.AddCommand(new AddCommand(added, list, list.Count - 1));
				}
				if (stack != null)
					stack.Commit();
				// Recalculating before invalidating makes the repaint show the value the new
				// binding gives.
				element.Recalculate();
				element.Invalidate();
			}

			public override bool ShouldSerializeValue(object component)
			{
				// Returning false keeps the grid from marking any entry as changed from a default.
				return false;
			}
		}
	}
}
