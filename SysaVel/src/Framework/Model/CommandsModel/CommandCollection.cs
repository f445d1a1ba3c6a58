/*
 * A list of Command objects built on CollectionBase, whose members forward to the base class's
 * List and cast items back to Command on read.
 */
using System;
using System.Collections.Generic;
using SysaVel.Framework.Model;
using System.Collections;

namespace SysaVel.Framework.Model.CommandsModel
{
	[ExcludeDocumentation]
	public class CommandCollection: System.Collections.CollectionBase
	{
		public Command Add(Command value) 
		{
			this.List.Add(value);
			return value;
		}
		public void Add(Command[] values) 
		{
			foreach (Command c in values)
				Add(c);
		}
		public void Remove(Command value) 
		{
			this.List.Remove (value);
		}
		/// <summary>
		/// Removes at the same index count times, because each removal shifts later items down. For
		/// example, index 2 and count 3 drop the items that were at 2, 3 and 4.
		/// </summary>
		public void RemoveRange(int index, int count) 
		{
			for (int i = index; i < index + count; i++)
				this.List.RemoveAt(index);
		}
		public void Insert(int index, Command value) 
		{
			List.Insert (index, value);
		}
		public bool Contains(Command value) 
		{
			return List.Contains(value);
		}
		public int IndexOf(Command value) 
		{
			return List.IndexOf (value);
		}
		public Command this[int index] 
		{
			get { return List[index] as Command; } 
			set { List[index] = value; }
		} 
	}
}
