using System;
using System.Collections;
using System.ComponentModel;

using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Serialization;
using SysaVel.Instrumentation.Model.Design;
using SysaVel.Instrumentation.Styles;
using SysaVel.Instrumentation.Windows.Forms.Design;

namespace SysaVel.Instrumentation.Model
{
	/// <summary>
	/// The root of a gauge (or a chart): a drawing of Size in document units with its origin at
	/// (0, 0). It paints its background, its bevel and its elements; its docking bounds are the
	/// part the bevel leaves free. It gives its elements the data lists (DataContext), the
	/// parameters and the styles, and tells whoever shows it what to paint again (Invalidated).
	/// </summary>
	[ToolboxImage(typeof(Instrument))]
	public class Instrument : Composite, IRootElement
	{
		/// <summary>The name of the style elements without a style of their own use.</summary>
		public const string DefaultStyleName = "Default";

		private Vector size = new Vector(1000, 1000);
		private Unit measureUnit = Unit.Millimeter;
		private double gridStep = 50;
		private bool showGrid;
		private bool snapToGrid;
		private Bevel bevel;
		private bool active = true;
		private bool enabled = true;
		private bool focused;
		private bool breakEventsBubbling;
		private bool recalculateAll = true;
		private IDataContext dataContext;
		private IStyleService styleProvider;
		private readonly ParameterCollection parameters = new ParameterCollection();
		private readonly StyleCollection styles = new StyleCollection();

		public event InvalidateEventHandler Invalidated;

		public static DesignerForm CreateInstrumentDesignerForm()
		{
			DesignerForm designer = new DesignerForm();
			designer.NewElementType = typeof(Instrument);
			designer.ToolBarElements.AddRange(GetCategoryTypes());
			designer.DefaultExtention = "imk";
			designer.DefaultInstrumentName = "Instrument";
			designer.DialogFilter = Language.CurrentLanguage.GetString("Instrumentation.Model.Instrument", "ModelKitFileFilter",
				"Instrumentation ModelKit (*.imk)|*.imk| All files (*.*)|*.*");
			designer.Caption = Language.CurrentLanguage.GetString("Instrumentation.Model.Instrument", "ModelKitDesigner", "Instrumentation ModelKit");
			designer.RegistryPath = @"Instrumentation ModelKit\Settings";
			return designer;
		}

		/// <summary>
		/// Toolbox contents for the gauge designer, grouped by category name: the scale and its
		/// elements in every host context, primitives only in Drawing.
		/// </summary>
		[ExcludeDocumentation]
		public static Element.CategoryType[] GetCategoryTypes()
		{
			return new Element.CategoryType[]
			{
				new Element.CategoryType("Scale", typeof(Scale), (int)HostContext.All),
				new Element.CategoryType("Scale", typeof(Guide), (int)HostContext.All),
				new Element.CategoryType("Scale Elements", typeof(ScaleMarks), (int)HostContext.All),
				new Element.CategoryType("Scale Elements", typeof(Ticks), (int)HostContext.All),
				new Element.CategoryType("Scale Elements", typeof(ScaleLabels), (int)HostContext.All),
				new Element.CategoryType("Scale Elements", typeof(ScaleTitle), (int)HostContext.All),
				new Element.CategoryType("Scale Elements", typeof(Slider), (int)HostContext.All),
				new Element.CategoryType("Scale Elements", typeof(LinearLevel), (int)HostContext.All),
				new Element.CategoryType("Scale Elements", typeof(RangedLevel), (int)HostContext.All),
				new Element.CategoryType("Scale Elements", typeof(Tank), (int)HostContext.All),
				new Element.CategoryType("Specialized", typeof(Specialized.Digits), (int)HostContext.All),
				new Element.CategoryType("Specialized", typeof(Specialized.DigitalText), (int)HostContext.All),
				new Element.CategoryType("Specialized", typeof(Frame), (int)HostContext.All),
				new Element.CategoryType("Specialized", typeof(RingSector), (int)HostContext.All),

				new Element.CategoryType("Primitives", typeof(Rectangle), (int)HostContext.Drawing),
				new Element.CategoryType("Primitives", typeof(RoundedRectangle), (int)HostContext.Drawing),
				new Element.CategoryType("Primitives", typeof(Ellipse), (int)HostContext.Drawing),
				new Element.CategoryType("Primitives", typeof(Circle), (int)HostContext.Drawing),
				new Element.CategoryType("Primitives", typeof(Star), (int)HostContext.Drawing),
				new Element.CategoryType("Primitives", typeof(Arc), (int)HostContext.Drawing),
				new Element.CategoryType("Primitives", typeof(Pie), (int)HostContext.Drawing),
				new Element.CategoryType("Primitives", typeof(Line), (int)HostContext.Drawing),
				new Element.CategoryType("Primitives", typeof(Label), (int)HostContext.Drawing),
				new Element.CategoryType("Primitives", typeof(Picture), (int)HostContext.Drawing),
				new Element.CategoryType("Primitives", typeof(Group), (int)HostContext.Drawing)
			};
		}

		[XSerializable]
		[Category("Geometry")]
		[LocalizableDescription("Instrumentation.Model.Description", "Instrument.Size", "The size of the instrument.")]
		public Vector Size
		{
			get { return size; }
			set
			{
				if (size != value)
				{
					size = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		[Browsable(false)]
		public VectorRectangle Bounds
		{
			get { return new VectorRectangle(Vector.Empty, Size); }
		}

		/// <summary>The unit the designer shows lengths in.</summary>
		[XSerializable]
		[TypeConverter(typeof(UnitConverter))]
		[Category("Design")]
		public Unit MeasureUnit
		{
			get { return measureUnit; }
			set { measureUnit = value ?? Unit.Millimeter; }
		}

		[XSerializable]
		[DefaultValue(50d)]
		[Category("Design")]
		public double GridStep
		{
			get { return gridStep; }
			set { gridStep = value; }
		}

		[XSerializable]
		[DefaultValue(false)]
		[Category("Design")]
		public bool ShowGrid
		{
			get { return showGrid; }
			set { showGrid = value; }
		}

		[XSerializable]
		[DefaultValue(false)]
		[Category("Design")]
		public bool SnapToGrid
		{
			get { return snapToGrid; }
			set { snapToGrid = value; }
		}

		/// <summary>The frame painted round the instrument; the elements dock inside it.</summary>
		[XSerializable]
		[DefaultValue(null)]
		[Category("Appearance")]
		public Bevel Bevel
		{
			get { return bevel; }
			set
			{
				if (bevel != value)
				{
					bevel = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		/// <summary>Whether the elements take mouse input.</summary>
		[XSerializable]
		[DefaultValue(true)]
		[Category("Behaviour")]
		public bool Active
		{
			get { return active; }
			set { active = value; }
		}

		[XSerializable]
		[DefaultValue(true)]
		[Category("Behaviour")]
		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}

		[Browsable(false)]
		public bool Focused
		{
			get { return focused; }
			set { focused = value; }
		}

		/// <summary>Whether an element's mouse event stops at the element rather than go on to its parents.</summary>
		[XSerializable]
		[DefaultValue(false)]
		[Category("Behaviour")]
		public bool BreakEventsBubbling
		{
			get { return breakEventsBubbling; }
			set { breakEventsBubbling = value; }
		}

		/// <summary>Whether a change of an element calculates the whole instrument again.</summary>
		[XSerializable]
		[DefaultValue(true)]
		[Category("Behaviour")]
		public bool RecalculateAll
		{
			get { return recalculateAll; }
			set { recalculateAll = value; }
		}

		/// <summary>Gives series and other data elements their data lists by name.</summary>
		[Browsable(false)]
		public IDataContext DataContext
		{
			get { return dataContext; }
			set
			{
				if (dataContext != value)
				{
					dataContext = value;
					ResetDataSources();
					Recalculate();
					Invalidate();
				}
			}
		}

		/// <summary>Styles shared by several instruments, looked up after the instrument's own.</summary>
		[Browsable(false)]
		public IStyleService StyleProvider
		{
			get { return styleProvider; }
			set { styleProvider = value; }
		}

		[XSerializable]
		[Category("Data")]
		public ParameterCollection Parameters
		{
			get { return parameters; }
		}

		[XSerializable]
		[Category("Appearance")]
		public StyleCollection Styles
		{
			get { return styles; }
		}

		public object GetParameterValue(string name)
		{
			Parameter parameter = parameters[name];
			return parameter != null ? parameter.Value : null;
		}

		public void SetParameterValue(string name, object value)
		{
			Parameter parameter = parameters[name];
			if (parameter == null)
				throw ExceptionBuilder.ArgumentInvalid("name");
			parameter.Value = value;
			Recalculate();
			Invalidate();
		}

		/// <summary>The part of the bounds the bevel leaves free.</summary>
		public VectorRectangle GetDockingBounds()
		{
			return Bevel != null ? Bevel.GetDockingBounds(Bounds) : Bounds;
		}

		public override VectorRectangle GetBoundedBox()
		{
			return Bounds;
		}

		private bool calculated;

		protected override void Calculate()
		{
			calculated = true;
			base.Calculate();
		}

		/// <summary>
		/// An instrument that has not been calculated yet (one just read from a file or cloned) is
		/// calculated before it paints for the first time.
		/// </summary>
		public override void OnPaint(PaintArguments args)
		{
			if (!calculated)
				CalculateElement();
			args.Stream.BeginGroup();
			args.Stream.SetSmoothMode(Smooth);
			if (Fill != null)
				args.Stream.FillRectangle(Fill, Bounds);
			if (Bevel != null)
				Bevel.Paint(Bounds, args.Stream);
			args.Stream.EndGroup();
			base.OnPaint(args);
			if (Stroke != null)
				args.Stream.DrawRectangle(Stroke, Bounds);
		}

		public override object GetObject(string name)
		{
			if (name != null && parameters[name] != null)
				return parameters[name].Value;
			return base.GetObject(name);
		}

		internal void OnInvalidated(VectorRectangle rectangle)
		{
			if (Invalidated != null)
				Invalidated(this, new InvalidateEventArgs(rectangle));
		}

		/// <summary>Tells the data elements (series) that their data changed, so that they read it again.</summary>
		protected void ResetDataSources()
		{
			ResetDataSources(this);
		}

		private static void ResetDataSources(Composite composite)
		{
			foreach (Element element in composite.Elements)
			{
				IDataReceiver receiver = element as IDataReceiver;
				if (receiver != null)
					receiver.DataSourceChanged();
				Composite child = element as Composite;
				if (child != null)
					ResetDataSources(child);
			}
		}
	}

	/// <summary>A named value of an instrument that its elements read through their expressions.</summary>
	public class Parameter
	{
		private string name = string.Empty;
		private object value;

		public Parameter()
		{
		}

		public Parameter(string name, object value)
		{
			Name = name;
			this.value = value;
		}

		[XSerializable]
		public string Name
		{
			get { return name; }
			set { name = value ?? string.Empty; }
		}

		[XSerializable]
		public object Value
		{
			get { return value; }
			set { this.value = value; }
		}

		/// <summary>The element whose property the parameter stands for (it gives the parameter's type).</summary>
		[XSerializable]
		[DefaultValue("")]
		public string ElementName { get; set; }

		/// <summary>The property of <see cref="ElementName"/> the parameter stands for.</summary>
		[XSerializable]
		[DefaultValue("")]
		public string PropertyName { get; set; }
	}

	public class ParameterCollection : CollectionBase
	{
		public Parameter this[int index]
		{
			get { return (Parameter)List[index]; }
		}

		public Parameter this[string name]
		{
			get
			{
				foreach (Parameter parameter in List)
					if (string.Equals(parameter.Name, name, StringComparison.OrdinalIgnoreCase))
						return parameter;
				return null;
			}
		}

		public int Add(Parameter parameter)
		{
			return List.Add(parameter);
		}
	}
}
