using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Xml;
using System.Xml.XPath;

namespace SysaVel.Reporting.Data
{
	/// <summary>
	/// Moves over the records of a data source for the bands that show them, and gives the fields
	/// of the current record as navigators of their own.
	/// </summary>
	public abstract class DataNavigator
	{
		private string name = string.Empty;

		public string Name
		{
			get { return name; }
			set { name = value ?? string.Empty; }
		}

		/// <summary>The current record, or null before the first and after the last.</summary>
		public abstract object Current { get; }

		/// <summary>Goes back before the first record.</summary>
		public abstract void Reset();

		/// <summary>Moves to the next record; false when there is none.</summary>
		public abstract bool MoveNext();

		/// <summary>Whether the current record is the first.</summary>
		public abstract bool IsFirstRecord { get; }

		/// <summary>A navigator over the field (a column, a property, a relation) of the current record.</summary>
		public abstract DataNavigator GetFieldNavigator(string name);

		/// <summary>The navigators of the parts of the data (the tables of a data set); none by default.</summary>
		public virtual DataNavigator[] GetChildNavigators()
		{
			return new DataNavigator[0];
		}

		/// <summary>The records as a list.</summary>
		public abstract IList GetList();

		/// <summary>The navigator suited to the data: data sets, tables and views, lists, XML, single objects.</summary>
		public static DataNavigator CreateNavigator(object data)
		{
			if (data == null || data is DBNull)
				return new NullNavigator();
			if (data is DataNavigator)
				return (DataNavigator)data;
			if (data is IDataSource)
				return ((IDataSource)data).GetDataNavigator();
			if (data is DataSet)
				return new DataSetDataNavigator(data);
			if (data is DataTable)
				return new DataTableDataNavigator(((DataTable)data).DefaultView);
			if (data is DataView)
				return new DataTableDataNavigator((DataView)data);
			if (data is XmlNode)
				data = ((XmlNode)data).CreateNavigator();
			if (data is XPathNavigator)
				return new XPathNodeDataNavigator((XPathNavigator)data);
			if (data is string)
				return new SingleObjectDataNavigator(data);
			if (data is IListSource)
				return new ListNavigator(((IListSource)data).GetList());
			if (data is IList)
				return new ListNavigator((IList)data);
			if (data is IEnumerable)
			{
				ArrayList items = new ArrayList();
				foreach (object item in (IEnumerable)data)
					items.Add(item);
				return new ListNavigator(items);
			}
			return new SingleObjectDataNavigator(data);
		}

		/// <summary>
		/// The field of a record: a column of a row, a property (or a field of a custom type
		/// descriptor) of an object. An unknown name throws.
		/// </summary>
		public static object GetRecordFieldValue(string name, object record)
		{
			DataRowView rowView = record as DataRowView;
			if (rowView != null)
				record = rowView.Row;
			DataRow row = record as DataRow;
			if (row != null)
			{
				if (!row.Table.Columns.Contains(name))
					throw ReportingExceptionBuilder.FieldNotFound(name, row.Table.TableName);
				return row[name];
			}
			if (record == null)
				throw ReportingExceptionBuilder.DataSourceEmpty(name);
			PropertyDescriptor property = TypeDescriptor.GetProperties(record).Find(name, true);
			if (property == null)
				throw ReportingExceptionBuilder.FieldNotFound(name, record.GetType().Name);
			return property.GetValue(record);
		}
	}

	/// <summary>A navigator over the items of a list, one record per item.</summary>
	public class ListNavigator : DataNavigator
	{
		private readonly IList list;
		private int position = -1;

		public ListNavigator(IList list)
		{
			this.list = list ?? new ArrayList();
		}

		/// <summary>The index of the current record; -1 before the first.</summary>
		public int Position
		{
			get { return position; }
			set { position = value; }
		}

		public int Count
		{
			get { return list.Count; }
		}

		/// <summary>The current record when the position is on one, else null.</summary>
		protected object ValidRecord
		{
			get { return position >= 0 && position < list.Count ? list[position] : null; }
		}

		public override object Current
		{
			get { return ValidRecord; }
		}

		/// <summary>The first record of the list, or null.</summary>
		public virtual object FirstRecord
		{
			get { return list.Count > 0 ? list[0] : null; }
		}

		public override bool IsFirstRecord
		{
			get { return position == 0; }
		}

		/// <summary>Whether a record follows the current one.</summary>
		public bool HasMoreRecords
		{
			get { return position + 1 < list.Count; }
		}

		public override void Reset()
		{
			position = -1;
		}

		public override bool MoveNext()
		{
			if (position < list.Count)
				position++;
			return position < list.Count;
		}

		public override IList GetList()
		{
			return list;
		}

		public override DataNavigator GetFieldNavigator(string name)
		{
			object record = ValidRecord;
			if (record == null)
				throw ReportingExceptionBuilder.DataSourceEmpty(name);
			XPathNavigator node = record as XPathNavigator;
			if (node != null)
				return XPathNodeDataNavigator.GetRecordFieldValue(node, name);
			return CreateNavigator(GetRecordFieldValue(name, record));
		}
	}

	/// <summary>A navigator over one object, which is its only record.</summary>
	public class SingleObjectDataNavigator : ListNavigator
	{
		public SingleObjectDataNavigator(object dataObject)
			: base(new object[] { dataObject })
		{
		}

		/// <summary>A single object is its own current record until a band moves over it.</summary>
		public override object Current
		{
			get { return Position < 0 ? FirstRecord : base.Current; }
		}

		public override DataNavigator GetFieldNavigator(string name)
		{
			if (Position < 0)
				Position = 0;
			return base.GetFieldNavigator(name);
		}
	}

	/// <summary>A navigator over the rows of a data view: fields are its columns and the relations to child tables.</summary>
	public class DataTableDataNavigator : ListNavigator
	{
		private readonly DataView view;

		public DataTableDataNavigator(DataView view)
			: base(view)
		{
			this.view = view;
			Name = view.Table == null ? string.Empty : view.Table.TableName;
		}

		public DataView View
		{
			get { return view; }
		}

		public override DataNavigator GetFieldNavigator(string name)
		{
			DataRowView row = ValidRecord as DataRowView;
			if (row == null)
				throw ReportingExceptionBuilder.DataSourceEmpty(name);
			DataRelation relation = row.Row.Table.ChildRelations[name];
			if (relation != null)
				return CreateNavigator(row.CreateChildView(relation));
			if (!row.Row.Table.Columns.Contains(name))
				throw ReportingExceptionBuilder.FieldNotFound(name, Name);
			return new DataFieldNavigator(row.Row, name, row[name]);
		}
	}

	/// <summary>The value of a field; its own fields are those of the value.</summary>
	public class DataFieldNavigator : SingleObjectDataNavigator
	{
		private readonly object owner;

		public DataFieldNavigator(object owner, string name, object value)
			: base(value)
		{
			this.owner = owner;
			Name = name;
		}

		/// <summary>The record (a row) the field belongs to.</summary>
		public object Owner
		{
			get { return owner; }
		}

		public override DataNavigator GetFieldNavigator(string name)
		{
			return CreateNavigator(GetRecordFieldValue(name, FirstRecord));
		}
	}

	/// <summary>A navigator over no data: no records, and every field is empty.</summary>
	public class NullNavigator : DataNavigator
	{
		public override object Current
		{
			get { return null; }
		}

		public override bool IsFirstRecord
		{
			get { return false; }
		}

		public override void Reset()
		{
		}

		public override bool MoveNext()
		{
			return false;
		}

		public override DataNavigator GetFieldNavigator(string name)
		{
			return new NullNavigator();
		}

		public override IList GetList()
		{
			return new object[0];
		}
	}

	/// <summary>A navigator over XML: the records are the child elements, the fields their attributes and child elements.</summary>
	public class XPathNodeDataNavigator : ListNavigator
	{
		public XPathNodeDataNavigator(XPathNavigator node)
			: base(GetChildren(node))
		{
			Name = node.Name;
		}

		private static IList GetChildren(XPathNavigator node)
		{
			ArrayList children = new ArrayList();
			XPathNodeIterator iterator = node.SelectChildren(XPathNodeType.Element);
			while (iterator.MoveNext())
				children.Add(iterator.Current.Clone());
			return children;
		}

		/// <summary>The attribute or the child elements of the node with the name.</summary>
		public static DataNavigator GetRecordFieldValue(XPathNavigator node, string name)
		{
			string attribute = node.GetAttribute(name, string.Empty);
			if (attribute.Length > 0)
				return new SingleObjectDataNavigator(attribute);
			ArrayList children = new ArrayList();
			XPathNodeIterator iterator = node.SelectChildren(name, string.Empty);
			while (iterator.MoveNext())
				children.Add(iterator.Current.Clone());
			if (children.Count == 0)
				throw ReportingExceptionBuilder.FieldNotFound(name, node.Name);
			XPathNavigator first = (XPathNavigator)children[0];
			if (children.Count == 1 && !first.SelectChildren(XPathNodeType.Element).MoveNext())
				return new SingleObjectDataNavigator(first.Value);
			return new ListNavigator(children);
		}
	}

	/// <summary>An error met while reading data for a report.</summary>
	public class DataNavigationException : Exception
	{
		public DataNavigationException(string message)
			: base(message)
		{
		}

		public DataNavigationException(string message, Exception inner)
			: base(message, inner)
		{
		}
	}
}
