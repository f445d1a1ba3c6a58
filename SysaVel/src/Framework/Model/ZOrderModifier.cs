using System;
using System.Collections;
using SysaVel.Framework.Model.CommandsModel;

namespace SysaVel.Framework.Model
{
	/// <summary>
	/// Represents an object that allow to modify zorder of document elements.
	/// </summary>
	[ExcludeDocumentation]
	public class ZOrderModifier
	{
		/// <summary>
		/// Change zIndex of composite's element from oldIndex to newIndex.
		/// </summary>
		private static void ChangeIndex(ICompositeElement composite, int oldIndex, int newIndex, IUndoStack undoStack)
		{
			IElement element = composite.Elements[oldIndex];
			DeleteCommand deleteCommand = new DeleteCommand(element, composite.Elements, oldIndex);
			undoStack.AddCommand(deleteCommand);
			composite.Elements.RemoveAt(oldIndex);

			AddCommand addCommand = new AddCommand(element, composite.Elements, newIndex);
			undoStack.AddCommand(addCommand);
			composite.Elements.Insert(newIndex, element);
		}

		/// <summary>
		/// Bring the specified elements to the front of composite.
		/// </summary>
		public static void BringToFront(ICompositeElement composite, IElementCollection elements, IUndoStack undoStack)
		{
			if (!CanMoveForward(composite, elements))
				throw ModelExceptionBuilder.CanNotMoveElements();

			// Keys are the current indexes in ascending order.
			SortedList list = SortElements(composite, elements);

			undoStack.BeginTransaction();
			// Walks from the frontmost selected element so earlier moves do not shift the indexes
			// still to be read; e.g. with 5 elements and selection at 1 and 3, index 3 goes to 4,
			// then index 1 goes to 3.
			for (int i = list.Count - 1; i >= 0; i--)
			{
				int index = (int)list.GetKey(i);
				if (index < (composite.Elements.Count - 1))
					ChangeIndex(composite, index, composite.Elements.Count - (list.Count - i), undoStack);
			}
			undoStack.Commit();
		}

		/// <summary>
		/// Send the specified element into the back of composite.
		/// </summary>
		public static void SendToBack(ICompositeElement composite, IElementCollection elements, IUndoStack undoStack)
		{
			if (!CanMoveBack(composite, elements))
				throw ModelExceptionBuilder.CanNotMoveElements();

			SortedList list = SortElements(composite, elements);

			undoStack.BeginTransaction();
			// Walks from the backmost element; the i-th selected element ends at index i, keeping
			// their relative order.
			for (int i = 0; i < list.Count; i++)
			{
				int index = (int)list.GetKey(i); 
				if (index > 0)
					ChangeIndex(composite, index, i, undoStack);
			}
			undoStack.Commit();
		}

		/// <summary>
		/// Move the specified elements forward into composite.
		/// </summary>
		public static void MoveForward(ICompositeElement composite, IElementCollection elements, IUndoStack undoStack)
		{
			if (!CanMoveForward(composite, elements))
				throw ModelExceptionBuilder.CanNotMoveElements();

			SortedList list = SortElements(composite, elements);

			undoStack.BeginTransaction();
			for (int i = list.Count - 1; i >= 0; i--)
			{
				int index = (int)list.GetKey(i);
				// Moving the element above down one slot lifts the selected one up by one.
				if (index + 1 < composite.Elements.Count && !list.ContainsValue(composite.Elements[index + 1]))
					ChangeIndex(composite, index + 1, index, undoStack);
			}
			undoStack.Commit();
		}

		/// <summary>
		/// Move the specified element backward into composite
		/// </summary>
		public static void MoveBackward(ICompositeElement composite, IElementCollection elements, IUndoStack undoStack)
		{
			if (!CanMoveBack(composite, elements))
				throw ModelExceptionBuilder.CanNotMoveElements();

			SortedList list = SortElements(composite, elements);

			undoStack.BeginTransaction();
			for (int i = 0; i < list.Count; i++)
			{
				int index = (int)list.GetKey(i);
				// Moving the element below up one slot pushes the selected one back by one.
				if (index > 0 && !list.ContainsValue(composite.Elements[index - 1]))
					ChangeIndex(composite, index - 1, index, undoStack);
			}
			undoStack.Commit();
		}

		/// <summary>
		/// Indicates whether the specified elements can be moved back into composite.
		/// </summary>
		public static bool CanMoveBack(ICompositeElement composite, IElementCollection elements)
		{
			try
			{
				// True unless the selected elements already occupy the first positions in their
				// order; an unknown element makes SortElements throw and yields false.
				SortedList list = SortElements(composite, elements);
				for (int i = 0; i < list.Count; i++)
					if (composite.Elements[i] != list.GetByIndex(i))
						return true;
			}
			catch (ArgumentException)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Indicates whether the specified elements can be moved forward into composite.
		/// </summary>
		public static bool CanMoveForward(ICompositeElement composite, IElementCollection elements)
		{
			try
			{
				SortedList list = SortElements(composite, elements);
				// Compares the last slots of the composite with the selection from the end.
				for (int i = 1; i <= list.Count; i++)
					if (composite.Elements[composite.Elements.Count - i] != list.GetByIndex(list.Count - i))
						return true;
			}
			catch (ArgumentException)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Sort composite collection so that indexes of the specified elements will be first.
		/// </summary>
		private static SortedList SortElements(ICompositeElement composite, IElementCollection elements)
		{
			// A duplicate element gives the same key twice, so SortedList.Add throws
			// ArgumentException.
			SortedList result = new SortedList();
			foreach (IElement element in elements)
			{
				int index = composite.Elements.IndexOf(element);
				if (index == -1)
					throw ModelExceptionBuilder.ArgumentContainedUnknownElement("elements");
				result.Add(index, element);
			}
			return result;
		}
	}
}
