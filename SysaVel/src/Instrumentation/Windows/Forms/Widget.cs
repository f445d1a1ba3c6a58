/*
 * Draws an Instrument scaled evenly to fit the client area and routes mouse input to its
 * IActiveElement parts. Setting Instrument subscribes to the Invalidated event, so changes to the
 * model repaint the control. Scale comes from the client size and the instrument size. OnPaint
 * uses it, and so does ToInstrument, which maps mouse pixels into instrument coordinates before
 * hit-testing. The hovered field carries state between mouse events: it produces enter and leave
 * calls and keeps a pressed element through a drag. The ICustomTypeDescriptor members add one
 * property for each instrument parameter to what a property grid shows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.Runtime;
using SysaVel.Instrumentation.Model;
using SysaVel.Instrumentation.Windows.Forms.Design;

namespace SysaVel.Instrumentation.Windows.Forms
{
	/// <summary>
	/// A control that shows an instrument scaled to fit, keeps its proportions, and passes the
	/// mouse on to the instrument's active elements. The instrument's parameters show as
	/// properties of the widget (category "Instrument parameters").
	/// </summary>
	[ToolboxItem(false)]
	[Designer(typeof(WidgetDesigner))]
	public class Widget : Control, IInstrumentSource, ICustomTypeDescriptor
	{
		private Instrument instrument;
		/// <summary>
		/// The active element the mouse last entered; during a drag it keeps receiving moves and
		/// the release even after the pointer has left it.
		/// </summary>
		private IActiveElement hovered;

		public Widget()
		{
			// Double buffering avoids flicker, and ResizeRedraw repaints on every resize because
			// Scale depends on ClientSize.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		[DefaultValue(null)]
		public Instrument Instrument
		{
			get { return instrument; }
			set
			{
				// Detaches from the previous instrument first; otherwise its invalidations would
				// still repaint this widget after it has been replaced.
				if (instrument != null)
					instrument.Invalidated -= new SysaVel.Framework.Model.InvalidateEventHandler(Instrument_Invalidated);
				instrument = value;
				if (instrument != null)
					instrument.Invalidated += new SysaVel.Framework.Model.InvalidateEventHandler(Instrument_Invalidated);
				Invalidate();
			}
		}

		private void Instrument_Invalidated(object sender, SysaVel.Framework.Model.InvalidateEventArgs args)
		{
			Invalidate();
		}

		/// <summary>The scale from the instrument's units to pixels that fits it into the control.</summary>
		private double Scale
		{
			get
			{
				// A missing instrument or one with no area gets scale 1, which also keeps the
				// divisions below from dividing by zero.
				if (instrument == null || instrument.Size.Width <= 0 || instrument.Size.Height <= 0)
					return 1;
				// Each axis gives its own fit and the smaller one wins, which keeps the
				// proportions: with the factor 300/96 = 3.125, a 200x100 client and a 1000x250
				// instrument give min(0.625, 1.25) = 0.625.
				double k = 300.0 / 96.0;
				return Math.Min(ClientSize.Width * k / instrument.Size.Width, ClientSize.Height * k / instrument.Size.Height);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (instrument == null)
				return;
			// EndContainer restores the Graphics state, so the scale transform does not carry into
			// later painting.
			GraphicsContainer state = e.Graphics.BeginContainer();
			GDIPlusStream stream = new GDIPlusStream(e.Graphics);
			using (Matrix matrix = new Matrix())
			{
				matrix.Scale((float)Scale, (float)Scale);
				stream.Transform(matrix);
			}
			instrument.Paint(new PaintArguments(stream, new VectorRectangle(Vector.Empty, instrument.Size)));
			e.Graphics.EndContainer(state);
		}

		private MouseArguments ToInstrument(MouseEventArgs e)
		{
			// Divides by Scale and multiplies by the same 300/96 factor used in Scale: at Scale
			// 0.625, a click at x = 100 becomes 100 * 3.125 / 0.625 = 500.
			double k = 300.0 / 96.0 / Scale;
			return new MouseArguments(e.X * k, e.Y * k, e.Button, e.Clicks, e.Delta, ModifierKeys == Keys.Control, ModifierKeys == Keys.Alt, ModifierKeys == Keys.Shift);
		}

		private IActiveElement ActiveAt(MouseArguments args)
		{
			return instrument == null ? null : instrument.GetElementAt(new Vector(args.X, args.Y)) as IActiveElement;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			MouseArguments args = ToInstrument(e);
			IActiveElement element = ActiveAt(args);
			if (element != null)
				element.DoMouseDown(args);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			MouseArguments args = ToInstrument(e);
			// While a button is held and an element is already hovered, moves go to that element
			// without hit-testing, so a drag stays with it; otherwise the element under the
			// pointer is looked up.
			IActiveElement element = e.Button != MouseButtons.None && hovered != null ? hovered : ActiveAt(args);
			// When the target changes, the old element gets leave before the new one gets enter,
			// and both get the same arguments.
			if (element != hovered)
			{
				if (hovered != null)
					hovered.DoMouseLeave(args);
				hovered = element;
				if (hovered != null)
					hovered.DoMouseEnter(args);
			}
			if (element != null)
				element.DoMouseMove(args);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			MouseArguments args = ToInstrument(e);
			// The release goes to the hovered element, which a drag has kept, and falls back to
			// hit-testing only when nothing is hovered.
			IActiveElement element = hovered ?? ActiveAt(args);
			if (element != null)
				element.DoMouseUp(args);
		}

		#region ICustomTypeDescriptor

		/// <summary>
		/// Passing true skips this custom descriptor and reads the standard metadata, which also
		/// stops these calls from recursing back into this implementation.
		/// </summary>
		AttributeCollection ICustomTypeDescriptor.GetAttributes()
		{
			return TypeDescriptor.GetAttributes(this, true);
		}

		string ICustomTypeDescriptor.GetClassName()
		{
			return TypeDescriptor.GetClassName(this, true);
		}

		string ICustomTypeDescriptor.GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}

		TypeConverter ICustomTypeDescriptor.GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}

		EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}

		PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(this, true);
		}

		object ICustomTypeDescriptor.GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}

		EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}

		EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}

		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
		{
			// Forwards with no attribute filter, so both overloads include the instrument's
			// parameters.
			return ((ICustomTypeDescriptor)this).GetProperties(null);
		}

		/// <summary>The widget's own properties and one for each parameter of its instrument.</summary>
		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
		{
			PropertyDescriptorCollection own = TypeDescriptor.GetProperties(this, attributes, true);
			// Without parameters the standard collection is returned as it is; otherwise it is
			// copied, because the collection TypeDescriptor returns is read-only.
			if (instrument == null || instrument.Parameters.Count == 0)
				return own;
			PropertyDescriptorCollection result = new PropertyDescriptorCollection(null);
			foreach (PropertyDescriptor property in own)
				result.Add(property);
			foreach (Parameter parameter in instrument.Parameters)
				result.Add(new ParameterPropertyDescriptor(parameter, instrument));
			return result;
		}

		object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
		{
			// The widget is the owner of every property, parameter descriptors included.
			return this;
		}

		#endregion
	}

	/// <summary>A widget whose instrument shows a value on the slider it names.</summary>
	[ToolboxItem(false)]
	[Designer(typeof(IndicatorWidgetDesigner))]
	public class IndicatorWidget : Widget
	{
		private string sliderName = string.Empty;

		/// <summary>The name of the slider element of the instrument that indicates the value.</summary>
		[DefaultValue("")]
		[Editor(typeof(SliderNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string SliderName
		{
			get { return sliderName; }
			// Null is stored as an empty string, so a cleared value always matches the empty
			// DefaultValue.
			set { sliderName = value ?? string.Empty; }
		}
	}
}
