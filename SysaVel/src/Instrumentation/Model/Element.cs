using System;
using System.ComponentModel;
using System.Drawing.Design;

using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.Runtime;
using SysaVel.Framework.Serialization;

namespace SysaVel.Instrumentation.Model
{
	/// <summary>
	/// Base of the gauge and chart elements. An element paints itself through the stream of the
	/// paint arguments, in the coordinates of its instrument, gives its bounding box and tells
	/// whether a point hits it. A property change that moves things calls Recalculate, which runs
	/// Calculate at once; a change of look calls Invalidate, which the instrument passes on to
	/// whatever shows it.
	/// </summary>
	[Designer(typeof(Design.InstrumentationElementDesigner), typeof(SysaVel.Framework.Model.Design.ElementDesigner))]
	public abstract class Element : IElement, IActiveElement
	{
		/// <summary>A kind of element the designer offers in its toolbox, under a category.</summary>
		public class CategoryType
		{
			private readonly string category;
			private readonly Type type;
			private readonly int priority;

			public CategoryType(string category, Type type, int priority)
			{
				this.category = category;
				this.type = type;
				this.priority = priority;
			}

			public string CategoryName
			{
				get { return category; }
			}

			public Type Type
			{
				get { return type; }
			}

			/// <summary>The <see cref="HostContext"/> the element is offered in.</summary>
			public int Priority
			{
				get { return priority; }
			}
		}

		private string name = string.Empty;
		private bool visible = true;
		private bool smooth = true;
		private string style;
		private Fill fill;
		private Stroke stroke;
		private Composite parent;
		private readonly ExpressionBindingCollection expressions = new ExpressionBindingCollection();

		[XSerializable]
		[DefaultValue("")]
		[Category("Design")]
		[LocalizableDescription("Instrumentation.Model.Description", "Element.Name", "The name of the element.")]
		public string Name
		{
			get { return name; }
			set { name = value ?? string.Empty; }
		}

		[XSerializable]
		[DefaultValue(true)]
		[Category("Appearance")]
		public bool Visible
		{
			get { return visible; }
			set
			{
				if (visible != value)
				{
					visible = value;
					Invalidate();
				}
			}
		}

		/// <summary>Paints with anti-aliasing.</summary>
		[XSerializable]
		[DefaultValue(true)]
		[Category("Appearance")]
		public bool Smooth
		{
			get { return smooth; }
			set
			{
				if (smooth != value)
				{
					smooth = value;
					Invalidate();
				}
			}
		}

		/// <summary>The name of a style of the instrument's <see cref="Instrument.Styles"/>.</summary>
		[XSerializable]
		[DefaultValue(null)]
		[Category("Appearance")]
		[Editor(typeof(Design.StyleEditor), typeof(UITypeEditor))]
		public string Style
		{
			get { return style; }
			set
			{
				if (style != value)
				{
					style = value;
					OnStyleChanged();
					Invalidate();
				}
			}
		}

		[XSerializable]
		[DefaultValue(null)]
		[Category("Appearance")]
		public Fill Fill
		{
			get { return fill; }
			set
			{
				if (!Equals(fill, value))
				{
					fill = value;
					OnFillChanged();
					Invalidate();
				}
			}
		}

		[XSerializable]
		[DefaultValue(null)]
		[Category("Appearance")]
		public Stroke Stroke
		{
			get { return stroke; }
			set
			{
				if (!Equals(stroke, value))
				{
					stroke = value;
					OnStrokeChanged();
					Invalidate();
				}
			}
		}

		/// <summary>The properties given by expressions.</summary>
		[XSerializable]
		[Browsable(false)]
		public ExpressionBindingCollection Expressions
		{
			get { return expressions; }
		}

		[Browsable(false)]
		public Composite Parent
		{
			get { return parent; }
			set
			{
				if (parent != value)
				{
					parent = value;
					OnParentChanged();
				}
			}
		}

		ICompositeElement IElement.Parent
		{
			get { return parent; }
			set { Parent = (Composite)value; }
		}

		/// <summary>The instrument at the root of the element's parents (the element itself when it is one).</summary>
		[Browsable(false)]
		public Instrument Instrument
		{
			get
			{
				Element element = this;
				while (element.Parent != null)
					element = element.Parent;
				return element as Instrument;
			}
		}

		#region Painting and geometry

		public void Paint(PaintArguments args)
		{
			if (Visible && args != null && args.Stream != null)
				OnPaint(args);
		}

		public virtual void OnPaint(PaintArguments args)
		{
			OnPaint(args, Fill, Stroke);
		}

		/// <summary>Paints with the given fill and stroke (a designer passes its highlight ones).</summary>
		public virtual void OnPaint(PaintArguments args, Fill fill, Stroke stroke)
		{
		}

		public virtual VectorRectangle GetBoundedBox()
		{
			return VectorRectangle.Empty;
		}

		public virtual bool GetHitTest(Vector point)
		{
			VectorRectangle box = GetBoundedBox();
			return !box.IsEmpty && box.Contains(point);
		}

		public virtual IElement GetElementAt(Vector point)
		{
			return Visible && GetHitTest(point) ? this : null;
		}

		#endregion

		#region Calculation and invalidation

		private bool calculating;

		/// <summary>
		/// Calculates the element again (and, for a composite, its children), or the whole
		/// instrument when it has RecalculateAll set. A request made while the element or one of
		/// its parents is being calculated is left to that calculation, which covers the element
		/// (a composite calculates its children after itself).
		/// </summary>
		public void Recalculate()
		{
			for (Element element = this; element != null; element = element.Parent)
				if (element.calculating)
					return;
			Instrument instrument = Instrument;
			if (instrument != null && instrument.RecalculateAll)
				instrument.CalculateElement();
			else
				CalculateElement();
		}

		protected virtual void Calculate()
		{
		}

		internal void CalculateElement()
		{
			if (calculating)
				return;
			calculating = true;
			try
			{
				ApplyExpressions();
				Calculate();
			}
			finally
			{
				calculating = false;
			}
		}

		public void Invalidate()
		{
			Invalidate(GetBoundedBox());
		}

		public void Invalidate(VectorRectangle rectangle)
		{
			Instrument instrument = Instrument;
			if (instrument != null)
				instrument.OnInvalidated(rectangle);
		}

		/// <summary>Sets the bound properties to their expressions' values; one that fails keeps its value.</summary>
		private void ApplyExpressions()
		{
			if (expressions.Count == 0)
				return;
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this);
			foreach (ExpressionBinding binding in expressions)
			{
				PropertyDescriptor property = properties[binding.PropertyName];
				if (property == null || property.IsReadOnly || binding.Expression.Length == 0)
					continue;
				try
				{
					property.SetValue(this, binding.Evaluate(property.PropertyType, this));
				}
				catch (Framework.Expressions.CalculateException)
				{
				}
			}
		}

		protected virtual void OnParentChanged()
		{
		}

		protected virtual void OnStyleChanged()
		{
		}

		protected virtual void OnFillChanged()
		{
		}

		protected virtual void OnStrokeChanged()
		{
		}

		#endregion

		/// <summary>
		/// Gives the expressions of the element the value of a name; subclasses add the names
		/// they know (a guide its points, an axis its limits, an instrument its parameters).
		/// </summary>
		public virtual object GetObject(string name)
		{
			return null;
		}

		#region Mouse

		protected virtual void OnMouseEnter(MouseArguments args)
		{
		}

		protected virtual void OnMouseLeave(MouseArguments args)
		{
		}

		protected virtual void OnMouseDown(MouseArguments args)
		{
		}

		protected virtual void OnMouseMove(MouseArguments args)
		{
		}

		protected virtual void OnMouseUp(MouseArguments args)
		{
		}

		void IActiveElement.DoMouseEnter(MouseArguments args)
		{
			OnMouseEnter(args);
		}

		void IActiveElement.DoMouseLeave(MouseArguments args)
		{
			OnMouseLeave(args);
		}

		void IActiveElement.DoMouseDown(MouseArguments args)
		{
			OnMouseDown(args);
		}

		void IActiveElement.DoMouseMove(MouseArguments args)
		{
			OnMouseMove(args);
		}

		void IActiveElement.DoMouseUp(MouseArguments args)
		{
			OnMouseUp(args);
		}

		#endregion

		public override string ToString()
		{
			return Name.Length > 0 ? Name : GetType().Name;
		}
	}

	/// <summary>
	/// Where the designer offers an element kind (the <see cref="Element.CategoryType.Priority"/>):
	/// the designer puts All kinds on its first tool strip and Drawing primitives on the second.
	/// </summary>
	public enum HostContext
	{
		Drawing = 0,
		All = 1
	}
}
