using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using SysaVel.Reporting.DOM.Design;
using SysaVel.Reporting.Rendering;

namespace SysaVel.Reporting.DOM
{
	/// <summary>
	/// An aggregate of a band (obsolete: data bands have totals): each time the band renders, the
	/// value of its expression is recorded with the page and the values of its groups, and Sum,
	/// Avg, Count, Min and Max are worked out over the records of a page and of a group.
	/// </summary>
	public class Aggregate : ICloneable
	{
		private class Record
		{
			public double Value;
			public int Page;
			public object[] Groups;
		}

		private string name = string.Empty;
		private string expression = string.Empty;
		private bool running;
		private AggregateDataType dataType = AggregateDataType.Double;
		private readonly AggregateGroupCollection groups = new AggregateGroupCollection();
		private readonly List<Record> records = new List<Record>();
		private object value;

		[XSerializable]
		[DefaultValue("")]
		[LocalizableDescription("Reporting.Descriptions", "Aggregate.Name", "Determines the name of the aggregate.")]
		public string Name
		{
			get { return name; }
			set { name = value ?? string.Empty; }
		}

		[XSerializable]
		[DefaultValue("")]
		[Editor(typeof(ScriptEditor), typeof(UITypeEditor))]
		[LocalizableDescription("Reporting.Descriptions", "Aggregate.Expression", "Determines the expression whose values are aggregated.")]
		public string Expression
		{
			get { return expression; }
			set { expression = value ?? string.Empty; }
		}

		/// <summary>Whether the aggregate is worked out as the report renders (else, in a double pass run, over the first pass).</summary>
		[XSerializable]
		[DefaultValue(false)]
		[LocalizableDescription("Reporting.Descriptions", "Aggregate.Running", "Indicates whether the aggregate is calculated while the report renders.")]
		public bool Running
		{
			get { return running; }
			set { running = value; }
		}

		[XSerializable]
		[DefaultValue(AggregateDataType.Double)]
		[LocalizableDescription("Reporting.Descriptions", "Aggregate.DataType", "Determines the type of the aggregate's results.")]
		public AggregateDataType DataType
		{
			get { return dataType; }
			set { dataType = value; }
		}

		[XSerializable]
		[Editor(typeof(DesignerCollectionEditor), typeof(UITypeEditor))]
		[LocalizableDescription("Reporting.Descriptions", "Aggregate.Groups", "Determines the groups the aggregate is worked out for.")]
		public AggregateGroupCollection Groups
		{
			get { return groups; }
		}

		/// <summary>The expression's value for the band's current instance (set by the aggregates' script).</summary>
		[Browsable(false)]
		public object Value
		{
			get { return value; }
			set { this.value = value; }
		}

		/// <summary>Records the current value with the page and the group values.</summary>
		internal void AddInstance(RenderEngine engine)
		{
			if (value == null || value is DBNull)
				return;
			Record record = new Record();
			record.Value = Convert.ToDouble(value, System.Globalization.CultureInfo.CurrentCulture);
			record.Page = engine.PageNumber;
			record.Groups = new object[groups.Count];
			for (int i = 0; i < groups.Count; i++)
				record.Groups[i] = groups[i].Value;
			records.Add(record);
		}

		internal void ClearRecords()
		{
			records.Clear();
		}

		/// <summary>The records of the page (all pages for a page below 1) whose first group values equal the given ones.</summary>
		private IEnumerable<double> Select(int page, object[] groupValues)
		{
			foreach (Record record in records)
			{
				if (page > 0 && record.Page != page)
					continue;
				bool match = true;
				for (int i = 0; groupValues != null && i < groupValues.Length && i < record.Groups.Length; i++)
					if (!Equals(record.Groups[i], groupValues[i]))
						match = false;
				if (match)
					yield return record.Value;
			}
		}

		private object Result(double result)
		{
			switch (dataType)
			{
				case AggregateDataType.Integer:
					return (int)Math.Round(result);
				case AggregateDataType.Decimal:
					return (decimal)result;
				default:
					return result;
			}
		}

		public object Sum(int page, object[] groupValues)
		{
			double sum = 0;
			foreach (double v in Select(page, groupValues))
				sum += v;
			return Result(sum);
		}

		public object Count(int page, object[] groupValues)
		{
			int count = 0;
			foreach (double v in Select(page, groupValues))
				count++;
			return count;
		}

		public object Avg(int page, object[] groupValues)
		{
			double sum = 0;
			int count = 0;
			foreach (double v in Select(page, groupValues))
			{
				sum += v;
				count++;
			}
			return count == 0 ? null : Result(sum / count);
		}

		public object Min(int page, object[] groupValues)
		{
			double? min = null;
			foreach (double v in Select(page, groupValues))
				min = min.HasValue ? Math.Min(min.Value, v) : v;
			return min.HasValue ? Result(min.Value) : null;
		}

		public object Max(int page, object[] groupValues)
		{
			double? max = null;
			foreach (double v in Select(page, groupValues))
				max = max.HasValue ? Math.Max(max.Value, v) : v;
			return max.HasValue ? Result(max.Value) : null;
		}

		public object Clone()
		{
			Aggregate result = new Aggregate();
			result.name = name;
			result.expression = expression;
			result.running = running;
			result.dataType = dataType;
			foreach (AggregateGroup group in groups)
				result.groups.Add((AggregateGroup)group.Clone());
			return result;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public class AggregateGroupCollection : CollectionBase
	{
		public AggregateGroup this[int index]
		{
			get { return (AggregateGroup)List[index]; }
		}

		public int Add(AggregateGroup group)
		{
			return List.Add(group);
		}

		public int IndexOf(AggregateGroup group)
		{
			return List.IndexOf(group);
		}
	}
}
