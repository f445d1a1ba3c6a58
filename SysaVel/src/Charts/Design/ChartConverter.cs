/*
 * Turns an Instrument into a Chart when a TypeConverter is asked to convert from the Instrument
 * type. ConvertFrom first deep-copies the instrument by writing it to XML in memory and reading it
 * back. It then moves the copy's elements, parameters and styles into a new Chart and assigns the
 * remaining properties one by one. Any other source type goes to the base converter.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Xml;
using SysaVel.Framework.Serialization;
using SysaVel.Instrumentation.Model;


namespace SysaVel.Charts.Design
{

	internal class ChartConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if (sourceType == typeof(Instrument))
				return true;
			return base.CanConvertFrom (context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			Instrument instr = value as Instrument;
			if (instr != null)
			{
				// The chart is filled from the deserialized copy, so it gets new objects and not
				// the ones the passed instrument still holds.
				instr = Clone(instr);
				Chart chart = new Chart();

				Copy(chart.Elements, instr.Elements);
				Copy(chart.Parameters, instr.Parameters);
				Copy(chart.Styles, instr.Styles);
				
				chart.Active = instr.Active; 
				chart.BreakEventsBubbling = instr.BreakEventsBubbling;
				chart.DataContext = instr.DataContext;
				chart.Enabled = instr.Enabled;
				chart.Fill = instr.Fill;
				chart.Bevel = instr.Bevel;
				chart.Focused = instr.Focused;
				chart.GridStep = instr.GridStep;
				chart.MeasureUnit = instr.MeasureUnit;
				chart.Name = instr.Name;
				chart.RecalculateAll = instr.RecalculateAll;
				chart.Visible = instr.Visible;
				chart.ShowGrid = instr.ShowGrid;
				chart.Size = instr.Size;
				chart.Smooth = instr.Smooth;
				chart.SnapToGrid = instr.SnapToGrid;
				chart.Stroke = instr.Stroke;
				chart.Style = instr.Style;

				return chart;
			}
			return base.ConvertFrom (context, culture, value);
		}

		private void Copy(System.Collections.IList target, System.Collections.IList source)
		{
			// Taking a snapshot first means the adding loop does not walk the source list
			// directly, so the item count and order stay fixed even if adding to the target
			// changes the source.
			object[] col = new object[source.Count];
			for (int i = 0; i < col.Length; i++)
				col[i] = source[i];
			for (int i = 0; i < col.Length; i++)
				target.Add(col[i]);
		}

		private Instrument Clone(Instrument instr)
		{
			StringBuilder sb = new StringBuilder();
			XSerializationManager manager = new XSerializationManager();
			// The XML text collects in sb and is read back only after the writer has been
			// disposed.
			using(StringWriter sw = new StringWriter(sb))
				manager.Serialize(instr, new XmlTextWriter(sw));

			// The "as" cast gives null if the deserialized root is not an Instrument.
			using(StringReader sr = new StringReader(sb.ToString()))
				return manager.Deserialize(new XmlTextReader(sr)) as Instrument;
		}
	}	
}
