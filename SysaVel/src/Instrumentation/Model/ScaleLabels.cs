/*
 * Scale labels are texts set along a scale: subclasses only say which texts stand at which values
 * through GetLabels, and ScaleLabelsBase places, measures, paints and hit-tests them. Each text is
 * centred half its extent outwards from its value's point at Distance, where the extent is its
 * size measured across the scale. GetSize measures all labels once and caches the largest extent
 * in measuredSize until ResetMeasure clears it, so every setter that can change a text, the font
 * or the turning resets it before asking for recalculation. ScaleLabels makes number texts at
 * steps, CustomLabels takes given items and ScaleTitle shows one caption at the middle.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.Design;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Utilities;
using SysaVel.Instrumentation.Model.Design;

namespace SysaVel.Instrumentation.Model
{
	/// <summary>
	/// Texts placed along a scale, each centred on the point of its value at the element's
	/// distance, upright (RotationMode Screen) or turned along the scale (Scale). The element's
	/// size across the scale is the widest text measured across it.
	/// </summary>
	[Designer(typeof(ScaleLabelsBaseDesigner), typeof(ElementDesigner))]
	public abstract class ScaleLabelsBase : ScaleElement
	{
		private FontDescriptor font = new FontDescriptor("Arial", 8);
		private TextRotationMode rotationMode = TextRotationMode.Screen;
		/// <summary>
		/// Negative means not measured; GetSize fills it and ResetMeasure sets it back to -1.
		/// </summary>
		private double measuredSize = -1;

		[XSerializable]
		[Category("Appearance")]
		[LocalizableDescription("Instrumentation.Model.Description", "ScaleLabelsBase.Font", "The font of the labels.")]
		public FontDescriptor Font
		{
			get { return font; }
			set
			{
				// Null fonts are ignored; ResetMeasure comes first so the next GetSize measures
				// with the new font.
				if (value != null && font != value)
				{
					font = value;
					ResetMeasure();
					Recalculate();
					Invalidate();
				}
			}
		}

		[XSerializable]
		[DefaultValue(TextRotationMode.Screen)]
		[Category("Geometry")]
		[LocalizableDescription("Instrumentation.Model.Description", "ScaleLabels.TextRotationMode", "Determines the mode of rotation text.")]
		public TextRotationMode RotationMode
		{
			get { return rotationMode; }
			set
			{
				if (rotationMode != value)
				{
					rotationMode = value;
					ResetMeasure();
					Recalculate();
					Invalidate();
				}
			}
		}

		/// <summary>The texts to show with the values they stand at.</summary>
		protected abstract ArrayList GetLabels();

		/// <summary>
		/// GetLabels returns these boxed in an ArrayList, and GetBoundedBox casts every entry back,
		/// so subclasses must add only LabelItem values.
		/// </summary>
		protected struct LabelItem
		{
			public readonly double Value;
			public readonly string Text;

			public LabelItem(double value, string text)
			{
				Value = value;
				Text = text;
			}
		}

		/// <summary>The direction across the scale at the value, of length 1.</summary>
		private Vector GetAcross(IScale scale, double value)
		{
			// The point one unit further out minus the point at Distance gives the outward
			// direction; if both points coincide it stays the zero vector.
			Vector across = scale.ValueToPoint(value, Distance + 1) - scale.ValueToPoint(value, Distance);
			if (across.Length > 0)
				across.Length = 1;
			return across;
		}

		private double GetTextAngle(IScale scale, double value)
		{
			if (RotationMode == TextRotationMode.Screen)
				return 0;
			// Scale mode turns the text a quarter turn from the outward direction so its baseline
			// runs along the scale: an outward direction at 0 degrees gives text at 90.
			return Vector.ToDegrees(GetAcross(scale, value).Rotation) + 90;
		}

		private double GetExtent(IScale scale, LabelItem item)
		{
			Vector size = GraphicsUtilites.MeasureText(item.Text, Font.GetFont());
			// A text turned along the scale has its height across it.
			if (RotationMode == TextRotationMode.Scale)
				return size.Height;
			Vector across = GetAcross(scale, item.Value);
			// Upright text is projected on the outward direction: (1, 0) gives the width, (0, 1)
			// the height, and (0.707, 0.707) gives about 35.4 for a 40 by 10 text.
			return Math.Abs(across.X) * size.Width + Math.Abs(across.Y) * size.Height;
		}

		public override double GetSize()
		{
			// Measured at most once between resets; with no scale or no labels the size 0 is
			// cached too, until ResetMeasure.
			if (measuredSize < 0)
			{
				measuredSize = 0;
				IScale scale = Scale;
				if (scale != null)
					foreach (LabelItem item in GetLabels())
						measuredSize = Math.Max(measuredSize, GetExtent(scale, item));
			}
			return measuredSize;
		}

		public override void ResetMeasure()
		{
			measuredSize = -1;
		}

		/// <summary>The centre of the text: its value's point at Distance, moved half its extent outwards.</summary>
		private Vector GetCenter(IScale scale, LabelItem item)
		{
			// Moving out by half the extent puts the text's inner edge at Distance: an extent of
			// 20 centres the text 10 units out.
			return scale.ValueToPoint(item.Value, Distance) + GetAcross(scale, item.Value) * (GetExtent(scale, item) / 2);
		}

		public override void OnPaint(PaintArguments args, Fill fill, Stroke stroke)
		{
			IScale scale = Scale;
			if (scale == null)
				return;
			Font gdiFont = Font.GetFont();
			args.Stream.BeginGroup();
			args.Stream.SetSmoothMode(Smooth);
			foreach (LabelItem item in GetLabels())
			{
				// Values IsPaint rejects and empty texts are skipped.
				if (!IsPaint(item.Value) || string.IsNullOrEmpty(item.Text))
					continue;
				// A fill passed in is used for all labels; otherwise each label gets GetColor of
				// its own value.
				Fill textFill = fill ?? new SolidFill(GetColor(item.Value));
				args.Stream.DrawText(item.Text, gdiFont, textFill, GetCenter(scale, item), GetTextAngle(scale, item.Value));
			}
			args.Stream.EndGroup();
		}

		public override bool GetHitTest(Vector point)
		{
			IScale scale = Scale;
			if (scale == null)
				return false;
			foreach (LabelItem item in GetLabels())
			{
				// Each label counts as a circle round its centre with half its longer side as
				// radius (20 for a 40 by 10 text), whatever its turn.
				Vector size = GraphicsUtilites.MeasureText(item.Text, Font.GetFont());
				Vector d = point - GetCenter(scale, item);
				if (d.Length <= Math.Max(size.Width, size.Height) / 2)
					return true;
			}
			return false;
		}

		public override VectorRectangle GetBoundedBox()
		{
			IScale scale = Scale;
			if (scale == null)
				return VectorRectangle.Empty;
			ArrayList items = GetLabels();
			if (items.Count == 0)
				return VectorRectangle.Empty;
			// Two corners per label, of its upright measured box centred where it is painted; the
			// box round all of them is returned.
			Vector[] points = new Vector[items.Count * 2];
			for (int i = 0; i < items.Count; i++)
			{
				LabelItem item = (LabelItem)items[i];
				Vector size = GraphicsUtilites.MeasureText(item.Text, Font.GetFont());
				Vector center = GetCenter(scale, item);
				points[i * 2] = center - size / 2;
				points[i * 2 + 1] = center + size / 2;
			}
			return Framework.Geometry.GeometryUtilities.GetPolygonBox(points);
		}
	}

	/// <summary>
	/// The values of the scale at every Step (Auto: a round step near the range split into
	/// Divisions), written with Format. On a discrete scale (the qualitative arguments of a chart
	/// axis) each value is labelled with its own text.
	/// </summary>
	[ToolboxImage(typeof(ScaleLabels))]
	public class ScaleLabels : ScaleLabelsBase
	{
		private int divisions = 5;
		private SmartValue step = SmartValue.Auto;
		private string format = "G";

		[XSerializable]
		[DefaultValue(5)]
		[Calculable]
		[Category("Behaviour")]
		public int Divisions
		{
			get { return divisions; }
			set
			{
				// Zero or negative counts are ignored and the old value is kept.
				if (divisions != value && value > 0)
				{
					divisions = value;
					ResetMeasure();
					Recalculate();
					Invalidate();
				}
			}
		}

		[XSerializable]
		[DefaultValue(typeof(SmartValue), "Auto")]
		[Calculable]
		[Category("Behaviour")]
		public SmartValue Step
		{
			get { return step; }
			set
			{
				if (step != value)
				{
					// Null is stored as Auto.
					step = value ?? SmartValue.Auto;
					ResetMeasure();
					Recalculate();
					Invalidate();
				}
			}
		}

		/// <summary>The .NET number format the values are written with.</summary>
		[XSerializable]
		[DefaultValue("G")]
		[Category("Appearance")]
		public string Format
		{
			get { return format; }
			set
			{
				if (format != value)
				{
					format = value;
					ResetMeasure();
					Recalculate();
					Invalidate();
				}
			}
		}

		private string GetText(double value)
		{
			try
			{
				// A format string that double rejects throws FormatException, and the value is
				// then written in the default form.
				return value.ToString(Format, CultureInfo.CurrentCulture);
			}
			catch (FormatException)
			{
				return value.ToString(CultureInfo.CurrentCulture);
			}
		}

		protected override ArrayList GetLabels()
		{
			ArrayList result = new ArrayList();
			IScale scale = Scale;
			if (scale == null)
				return result;
			if (scale.IsDiscrete)
			{
				int count = scale.GetDiscreteValuesCount();
				for (int i = 0; i < count; i++)
				{
					object value = scale.GetDiscreteValue(i);
					result.Add(new LabelItem(i, value != null ? value.ToString() : string.Empty));
				}
				return result;
			}
			// Ordered so that a scale whose Minimum exceeds its Maximum labels the same range.
			double min = Math.Min(scale.Minimum, scale.Maximum);
			double max = Math.Max(scale.Minimum, scale.Maximum);
			double length;
			// Step length: a constant as its absolute value, a percent of the range (10% of 0 to
			// 200 gives 20), or for Auto a round step from GetRoundLabelsStep for Divisions, used
			// only when the range is not empty.
			switch (Step.Kind)
			{
				case SmartValueKind.Constant:
					length = Math.Abs(Step.Value);
					break;
				case SmartValueKind.Percent:
					length = (max - min) * Math.Abs(Step.Value) / 100;
					break;
				default:
					length = max > min ? GetRoundLabelsStep(max, min, Divisions) : 0;
					break;
			}
			// A zero, negative or NaN step makes no labels, so the loop below always advances.
			if (length <= 0 || double.IsNaN(length))
				return result;
			double start = GetStartValue(length);
			// The tiny allowance keeps the last value when the division lands just short of a
			// whole number: 0.3 / 0.1 gives 2.9999999999999996, floored to 2 without it and to 3
			// with it. At most 1000 labels are made.
			int n = (int)Math.Floor((max - start) / length + 1e-9);
			for (int i = 0; i <= n && i < 1000; i++)
			{
				double value = start + i * length;
				// Sums of steps leave tiny remainders (0.30000000000000004); they are rounded off.
				value = Math.Round(value / length) * length;
				// Values below min, beyond the same tolerance, are dropped; a value within that
				// tolerance of zero is written as 0 instead of a tiny signed remainder.
				if (value >= min - length * 1e-9)
					result.Add(new LabelItem(value, GetText(Math.Abs(value) < length * 1e-9 ? 0 : value)));
			}
			return result;
		}
	}

	/// <summary>Texts at given values (<see cref="TextItem"/>): a constant, or a percent of the scale's range.</summary>
	[ToolboxImage(typeof(CustomLabels))]
	public class CustomLabels : ScaleLabelsBase
	{
		private readonly TextItemCollection items = new TextItemCollection();

		[XSerializable]
		[Category("Data")]
		public TextItemCollection Items
		{
			get { return items; }
		}

		protected override ArrayList GetLabels()
		{
			ArrayList result = new ArrayList();
			IScale scale = Scale;
			if (scale == null)
				return result;
			for (int i = 0; i < items.Count; i++)
			{
				TextItem item = items[i];
				double value;
				switch (item.Value.Kind)
				{
					// Constant items stand at that scale value; Percent items hold 0 to 100,
					// passed to PercentToValue as a fraction, so 25% becomes 0.25.
					case SmartValueKind.Constant:
						value = item.Value.Value;
						break;
					case SmartValueKind.Percent:
						value = scale.PercentToValue(item.Value.Value / 100);
						break;
					// The index counts all items, whatever their kinds: with three items an Auto
					// one at index 1 gets 0.5, and a lone item stands at the middle, 0.5.
					default:
						// Auto items share the range out evenly, in their order.
						value = scale.PercentToValue(items.Count > 1 ? (double)i / (items.Count - 1) : 0.5);
						break;
				}
				result.Add(new LabelItem(value, item.Text));
			}
			return result;
		}
	}

	/// <summary>
	/// Typed list of TextItem for CustomLabels.Items; Add returns the new index.
	/// </summary>
	public class TextItemCollection : CollectionBase
	{
		public TextItem this[int index]
		{
			get { return (TextItem)List[index]; }
		}

		public int Add(TextItem item)
		{
			return List.Add(item);
		}
	}

	/// <summary>One text at the middle of the scale (a caption such as "km/h").</summary>
	[ToolboxImage(typeof(ScaleTitle))]
	[Designer(typeof(ScaleTitleDesigner), typeof(ElementDesigner))]
	public class ScaleTitle : ScaleLabelsBase
	{
		private string text = string.Empty;

		[XSerializable]
		[DefaultValue("")]
		[Calculable]
		[Category("Appearance")]
		public string Text
		{
			get { return text; }
			set
			{
				if (text != value)
				{
					text = value ?? string.Empty;
					// The title's size across the scale depends on its text, so the measure is
					// reset.
					ResetMeasure();
					Recalculate();
					Invalidate();
				}
			}
		}

		protected override ArrayList GetLabels()
		{
			ArrayList result = new ArrayList();
			IScale scale = Scale;
			if (scale != null)
				result.Add(new LabelItem(scale.PercentToValue(0.5), Text));
			return result;
		}
	}
}
