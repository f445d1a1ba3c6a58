using System;
using System.Collections;
using SysaVel.Framework.Serialization;
using SysaVel.Reporting.Rendering;

namespace SysaVel.Reporting.Data.Olap
{
	/// <summary>Makes the function that sums up the values of a fact (or a band total).</summary>
	public abstract class AggregateFunctionFactory
	{
		public abstract IAggregateFunction CreateFunction();

		/// <summary>Whether the result can be shown as a share of the total.</summary>
		public virtual bool CanGetPercent
		{
			get { return false; }
		}

		public override string ToString()
		{
			return GetType().Name;
		}

		private class Function : IAggregateFunction
		{
			private readonly Func<double, double, double> combine;
			private readonly bool average;
			private double result;
			private int count;

			public Function(Func<double, double, double> combine, bool average)
			{
				this.combine = combine;
				this.average = average;
			}

			public void AddValue(double value)
			{
				result = count == 0 ? value : combine(result, value);
				count++;
			}

			public double GetResult()
			{
				return count == 0 ? 0 : average ? result / count : result;
			}

			public bool ValidResult
			{
				get { return count > 0; }
			}
		}

		public class Sum : AggregateFunctionFactory
		{
			public override IAggregateFunction CreateFunction()
			{
				return new Function(delegate(double a, double b) { return a + b; }, false);
			}

			public override bool CanGetPercent
			{
				get { return true; }
			}
		}

		public class Count : AggregateFunctionFactory
		{
			public override IAggregateFunction CreateFunction()
			{
				return new CountFunction();
			}

			public override bool CanGetPercent
			{
				get { return true; }
			}

			private class CountFunction : IAggregateFunction
			{
				private int count;

				public void AddValue(double value)
				{
					count++;
				}

				public double GetResult()
				{
					return count;
				}

				public bool ValidResult
				{
					get { return true; }
				}
			}
		}

		public class Average : AggregateFunctionFactory
		{
			public override IAggregateFunction CreateFunction()
			{
				return new Function(delegate(double a, double b) { return a + b; }, true);
			}
		}

		public class Min : AggregateFunctionFactory
		{
			public override IAggregateFunction CreateFunction()
			{
				return new Function(Math.Min, false);
			}
		}

		public class Max : AggregateFunctionFactory
		{
			public override IAggregateFunction CreateFunction()
			{
				return new Function(Math.Max, false);
			}
		}
	}

	/// <summary>The filter of a field that lets every value pass.</summary>
	public class EmptyFilter : IFilter
	{
		public static readonly IFilter Filter = new EmptyFilter();

		public bool IsFiltered(object value)
		{
			return false;
		}
	}

	/// <summary>The fields of one axis of a cube (or its facts).</summary>
	public class FieldsCollection : CollectionBase
	{
		public Field this[int index]
		{
			get { return (Field)List[index]; }
		}

		public int Add(Field field)
		{
			return List.Add(field);
		}
	}

	/// <summary>A data source nested in the records of a pivot table's source (kept in the layout).</summary>
	public class NestedField
	{
		private string name = string.Empty;
		private string expression = string.Empty;

		[XSerializable]
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		[XSerializable]
		public string Expression
		{
			get { return expression; }
			set { expression = value; }
		}

		public override string ToString()
		{
			return name;
		}
	}

	public class JointPassTreeNodeCollection : CollectionBase
	{
		public JointPassTreeNode this[int index]
		{
			get { return (JointPassTreeNode)List[index]; }
		}

		public int Add(JointPassTreeNode node)
		{
			return List.Add(node);
		}
	}

	/// <summary>The fields of a cube on its axes, in the form a pivot table keeps them.</summary>
	public class DataCubeLayout
	{
		private readonly FieldsCollection xDimensions = new FieldsCollection();
		private readonly FieldsCollection yDimensions = new FieldsCollection();
		private readonly FieldsCollection facts = new FieldsCollection();

		[XSerializable]
		public FieldsCollection XDimensions
		{
			get { return xDimensions; }
		}

		[XSerializable]
		public FieldsCollection YDimensions
		{
			get { return yDimensions; }
		}

		[XSerializable]
		public FieldsCollection Facts
		{
			get { return facts; }
		}

		/// <summary>Takes the fields of the cube.</summary>
		public void Update(DataCube cube)
		{
			Copy(cube.XDimensions, xDimensions);
			Copy(cube.YDimensions, yDimensions);
			Copy(cube.Facts, facts);
		}

		/// <summary>Gives its fields to the cube.</summary>
		public void UpdateDataCube(DataCube cube)
		{
			Copy(xDimensions, cube.XDimensions);
			Copy(yDimensions, cube.YDimensions);
			Copy(facts, cube.Facts);
		}

		private static void Copy(FieldsCollection from, FieldsCollection to)
		{
			to.Clear();
			foreach (Field field in from)
				to.Add(field);
		}
	}

	/// <summary>
	/// A node of an axis of a pivot table: a value of a dimension, or the total of the values
	/// below. Leaves are numbered (Index) in the order the table shows them.
	/// </summary>
	public class FieldItem
	{
		/// <summary>The value of a total node: the total of the dimension's values.</summary>
		public class TotalValue
		{
			private readonly Field field;

			public TotalValue(Field field)
			{
				this.field = field;
			}

			public Field Field
			{
				get { return field; }
			}

			public override bool Equals(object obj)
			{
				return obj is TotalValue;
			}

			public override int GetHashCode()
			{
				return 1;
			}

			public override string ToString()
			{
				return field == null || field.TotalLabel.Length == 0 ? "Total" : field.TotalLabel;
			}
		}

		/// <summary>A value that could not be read; it shows the error.</summary>
		public class ErrorValue
		{
			private readonly string message;

			public ErrorValue(string message)
			{
				this.message = message;
			}

			public override bool Equals(object obj)
			{
				ErrorValue other = obj as ErrorValue;
				return other != null && other.message == message;
			}

			public override int GetHashCode()
			{
				return message.GetHashCode();
			}

			public override string ToString()
			{
				return message;
			}
		}

		/// <summary>The child nodes, found by value.</summary>
		public class FieldItemCollection : CollectionBase
		{
			public FieldItem this[int index]
			{
				get { return (FieldItem)List[index]; }
			}

			public FieldItem this[object value]
			{
				get
				{
					foreach (FieldItem item in List)
						if (Equals(item.Value, value))
							return item;
					return null;
				}
			}

			/// <summary>Adds the item before the total node, so totals come last.</summary>
			public void Add(FieldItem item)
			{
				int index = Count;
				if (!(item.Value is TotalValue) && Count > 0 && this[Count - 1].Value is TotalValue)
					index = Count - 1;
				List.Insert(index, item);
			}
		}

		private readonly object value;
		private readonly object displayValue;
		private readonly FieldItem parent;
		private readonly FieldItemCollection childItems;
		private int index;

		/// <summary>An inner node: its children are the values of the next dimension.</summary>
		public FieldItem(object value, object displayValue, FieldItem parent)
		{
			this.value = value;
			this.displayValue = displayValue;
			this.parent = parent;
			childItems = new FieldItemCollection();
		}

		/// <summary>A leaf with a display value.</summary>
		public FieldItem(object value, object displayValue, int index, FieldItem parent)
		{
			this.value = value;
			this.displayValue = displayValue;
			this.index = index;
			this.parent = parent;
		}

		/// <summary>A leaf that shows its value.</summary>
		public FieldItem(object value, int index, FieldItem parent)
			: this(value, value, index, parent)
		{
		}

		public object Value
		{
			get { return value; }
		}

		public object DisplayValue
		{
			get { return displayValue; }
		}

		public FieldItem Parent
		{
			get { return parent; }
		}

		/// <summary>The child nodes; null for a leaf.</summary>
		public FieldItemCollection ChildItems
		{
			get { return childItems; }
		}

		/// <summary>The number of the leaf (for an inner node, that of its total).</summary>
		public int Index
		{
			get { return index; }
			set { index = value; }
		}

		public override string ToString()
		{
			return Convert.ToString(displayValue);
		}
	}

	/// <summary>The axis nodes a record falls in, one per level (the root first).</summary>
	public class RecordItem
	{
		private readonly object record;
		private readonly FieldItem[] xItems;
		private readonly FieldItem[] yItems;

		public RecordItem(object record, int xCount, int yCount)
		{
			this.record = record;
			xItems = new FieldItem[xCount];
			yItems = new FieldItem[yCount];
		}

		public object Record
		{
			get { return record; }
		}

		public FieldItem[] XItems
		{
			get { return xItems; }
		}

		public FieldItem[] YItems
		{
			get { return yItems; }
		}
	}

	/// <summary>The values of one fact: one aggregate per cell (a row per Y node, a column per X node).</summary>
	public class FactTable
	{
		private readonly AggregateFunctionFactory factory;
		private readonly IAggregateFunction[,] cells;

		public FactTable(AggregateFunctionFactory factory, int rows, int columns)
		{
			this.factory = factory;
			cells = new IAggregateFunction[rows, columns];
		}

		public void AddValue(int row, int column, double value)
		{
			if (cells[row, column] == null)
				cells[row, column] = factory.CreateFunction();
			cells[row, column].AddValue(value);
		}

		/// <summary>The result of the cell, or null when no value fell in it.</summary>
		public object GetValue(int row, int column)
		{
			IAggregateFunction function = cells[row, column];
			return function == null || !function.ValidResult ? null : (object)function.GetResult();
		}
	}

	/// <summary>The result of a cube: its two axis trees, the table of each fact, or the error met.</summary>
	public class DataPivotTable
	{
		private readonly FieldItem xRoot = new FieldItem(null, null, null);
		private readonly FieldItem yRoot = new FieldItem(null, null, null);
		private readonly ArrayList facts = new ArrayList();
		private readonly Hashtable tables = new Hashtable();
		private Exception error;

		public FieldItem XRoot
		{
			get { return xRoot; }
		}

		public FieldItem YRoot
		{
			get { return yRoot; }
		}

		public Exception Error
		{
			get { return error; }
			set { error = value; }
		}

		public void AddTable(Field fact, FactTable table)
		{
			facts.Add(fact);
			tables[fact] = table;
		}

		public IList Facts
		{
			get { return facts; }
		}

		public FactTable GetTable(Field fact)
		{
			return (FactTable)tables[fact];
		}
	}

	/// <summary>
	/// Feeds a cube with the records of a pivot table's data source: the navigator moves over the
	/// source (registered under its name, so the field expressions read it), and each record's
	/// field values come from the pivot table's CalculateFields script.
	/// </summary>
	public class DataCubeDataSite
	{
		private readonly string dataSource;
		private readonly DataNavigationManager manager;
		private readonly ByPassRecordDelegate byPass;
		private readonly CalculateRecordDelegate calculate;
		private ListNavigator navigator;
		private Hashtable values = new Hashtable();
		private int depth;

		public DataCubeDataSite(NestedFieldCollection nestedFields, string dataSource, DataNavigationManager manager,
			ByPassRecordDelegate byPass, CalculateRecordDelegate calculate)
		{
			this.dataSource = dataSource;
			this.manager = manager;
			this.byPass = byPass;
			this.calculate = calculate;
		}

		public DataNavigator Navigator
		{
			get { return navigator; }
		}

		public void StartNavigation()
		{
			navigator = manager.CreateNavigator(dataSource) as ListNavigator ?? new ListNavigator(null);
			navigator.Reset();
			depth = manager.Depth;
			manager.StartNavigator(dataSource, navigator);
		}

		public bool HasMoreItems
		{
			get { return navigator.HasMoreRecords; }
		}

		public void MoveNext()
		{
			navigator.MoveNext();
			values = calculate() ?? new Hashtable();
		}

		public bool IsFiltered()
		{
			return !byPass();
		}

		/// <summary>The value the expression gave for the current record; null for no expression (a field without a display expression).</summary>
		public object GetFieldValue(string expression)
		{
			if (expression == null || expression.Trim().Length == 0)
				return null;
			if (!values.ContainsKey(expression))
				throw new DataNavigationException(expression);
			return values[expression];
		}

		public void EndNavigation()
		{
			manager.EndNavigators(depth);
		}
	}
}
