using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using SysaVel.Framework;

namespace SysaVel.Reporting.Data.Groupping
{
	/// <summary>
	/// A group of records that share a group value: its items are the groups of the next level,
	/// or, in an <see cref="ElementsGroup"/>, the records themselves wrapped in elements.
	/// </summary>
	[ExcludeDocumentation]
	public class Group
	{
		private readonly object name;
		private readonly object sort;
		private readonly ArrayList items = new ArrayList();

		public Group(object name, object sort)
		{
			this.name = name;
			this.sort = sort;
		}

		/// <summary>The group value.</summary>
		public object Name
		{
			get { return name; }
		}

		/// <summary>The value the group is sorted by.</summary>
		public object Sort
		{
			get { return sort; }
		}

		public IList Items
		{
			get { return items; }
		}

		/// <summary>The first record of the group, looked up through its first sub-group.</summary>
		public virtual object FirstRecord
		{
			get
			{
				if (items.Count == 0)
					return null;
				Group group = items[0] as Group;
				if (group != null)
					return group.FirstRecord;
				Element element = items[0] as Element;
				return element != null ? element.Value : items[0];
			}
		}

		public override string ToString()
		{
			return Convert.ToString(name);
		}

		/// <summary>
		/// Groups the records by the descriptions, one level per description. The group and sort
		/// values are read through the callback, which positions the data on the record and asks the
		/// description; the levels are ordered as each description's Order says.
		/// </summary>
		public static Group Build(IList records, IList<IGroupDescription> descriptions, Action<object> position)
		{
			Group root = descriptions.Count == 0 ? new ElementsGroup(null, null) : new Group(null, null);
			foreach (object record in records)
			{
				position(record);
				object[] keys = new object[descriptions.Count];
				object[] sorts = new object[descriptions.Count];
				for (int level = 0; level < descriptions.Count; level++)
				{
					keys[level] = descriptions[level].CalculateGroup(record);
					sorts[level] = descriptions[level].CalculateSort(record);
				}
				Group group = root;
				for (int level = 0; level < descriptions.Count; level++)
				{
					Group child = null;
					foreach (Group g in group.items)
						if (Equals(g.name, keys[level]))
						{
							child = g;
							break;
						}
					if (child == null)
					{
						object sort = sorts[level] ?? keys[level];
						child = level == descriptions.Count - 1 ? new ElementsGroup(keys[level], sort) : new Group(keys[level], sort);
						group.items.Add(child);
					}
					group = child;
				}
				group.items.Add(new Element(record, sorts));
			}
			if (descriptions.Count > 0)
				SortLevel(root, descriptions, 0);
			return root;
		}

		private static void SortLevel(Group group, IList<IGroupDescription> descriptions, int level)
		{
			GroupOrder order = descriptions[level].Order;
			if (order != GroupOrder.KeepOriginal)
			{
				Group[] groups = (Group[])group.items.ToArray(typeof(Group));
				int[] index = new int[groups.Length];
				for (int i = 0; i < index.Length; i++)
					index[i] = i;
				// A stable sort: equal values keep the order the records came in.
				Array.Sort(index, delegate(int a, int b)
				{
					int result = Comparer.Default.Compare(Normalize(groups[a].sort), Normalize(groups[b].sort));
					if (order == GroupOrder.Descending)
						result = -result;
					return result != 0 ? result : a.CompareTo(b);
				});
				group.items.Clear();
				foreach (int i in index)
					group.items.Add(groups[i]);
			}
			if (level + 1 < descriptions.Count)
				foreach (Group child in group.items)
					SortLevel(child, descriptions, level + 1);
		}

		private static object Normalize(object value)
		{
			return value is DBNull ? null : value;
		}
	}

	/// <summary>A group of the last level: its items are the records, wrapped in elements.</summary>
	[ExcludeDocumentation]
	public class ElementsGroup : Group
	{
		public ElementsGroup(object name, object sort)
			: base(name, sort)
		{
		}
	}

	/// <summary>A property of the wrapped value, read and written through the element that wraps it.</summary>
	[ExcludeDocumentation]
	public class WrapPropertyDescriptor : PropertyDescriptor
	{
		private readonly PropertyDescriptor inner;
		private readonly PropertyDescriptor valueProperty;

		private WrapPropertyDescriptor(PropertyDescriptor inner, PropertyDescriptor valueProperty)
			: base(inner)
		{
			this.inner = inner;
			this.valueProperty = valueProperty;
		}

		/// <summary>The properties of the value as properties of the element.</summary>
		public static PropertyDescriptorCollection GetProperties(PropertyDescriptorCollection properties, PropertyDescriptor valueProperty)
		{
			PropertyDescriptor[] result = new PropertyDescriptor[properties.Count];
			for (int i = 0; i < properties.Count; i++)
				result[i] = new WrapPropertyDescriptor(properties[i], valueProperty);
			return new PropertyDescriptorCollection(result);
		}

		private object GetValueOf(object component)
		{
			return valueProperty.GetValue(component);
		}

		public override Type ComponentType
		{
			get { return typeof(Element); }
		}

		public override bool IsReadOnly
		{
			get { return inner.IsReadOnly; }
		}

		public override Type PropertyType
		{
			get { return inner.PropertyType; }
		}

		public override bool CanResetValue(object component)
		{
			return inner.CanResetValue(GetValueOf(component));
		}

		public override object GetValue(object component)
		{
			return inner.GetValue(GetValueOf(component));
		}

		public override void ResetValue(object component)
		{
			inner.ResetValue(GetValueOf(component));
		}

		public override void SetValue(object component, object value)
		{
			inner.SetValue(GetValueOf(component), value);
		}

		public override bool ShouldSerializeValue(object component)
		{
			return inner.ShouldSerializeValue(GetValueOf(component));
		}
	}
}
