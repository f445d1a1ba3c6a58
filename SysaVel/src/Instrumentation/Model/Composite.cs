/*
 * Builds an element out of child elements held in an ElementCollection that the composite owns.
 * Adding a child to that collection sets the child's Parent to the composite and calls the
 * ChildElementAdded hook. Removing a child clears its parent if that still points here, and calls
 * ChildElementRemoved. Children paint in collection order, so later ones appear on top, and hit
 * finding walks the same order backwards. The composite's bounding box is the union of its
 * children's boxes, and the composite is never hit itself.
 */
using System.Collections;
using System.ComponentModel;

using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Framework.Serialization;

namespace SysaVel.Instrumentation.Model
{
	/// <summary>
	/// An element made of child elements. It paints them in order, calculates them after itself,
	/// and finds the topmost child under a point.
	/// </summary>
	public abstract class Composite : Element, ICompositeElement
	{
		/// <summary>
		/// The collection is created with this composite as owner, so membership and the Parent
		/// link stay in step.
		/// </summary>
		private readonly ElementCollection elements;

		protected Composite()
		{
			elements = new ElementCollection(this);
		}

		[XSerializable]
		[Browsable(false)]
		public ElementCollection Elements
		{
			get { return elements; }
		}

		IElementList ICompositeElement.Elements
		{
			get { return elements; }
		}

		protected virtual void ChildElementAdded(Element element)
		{
		}

		protected virtual void ChildElementRemoved(Element element)
		{
		}

		/// <summary>
		/// These internal bridges let the collection reach the protected hooks.
		/// </summary>
		internal void OnChildAdded(Element element)
		{
			ChildElementAdded(element);
		}

		internal void OnChildRemoved(Element element)
		{
			ChildElementRemoved(element);
		}

		public override void OnPaint(PaintArguments args)
		{
			foreach (Element element in Elements)
				element.Paint(args);
		}

		/// <summary>
		/// This overload forces the given fill and stroke on every child. It skips hidden children
		/// itself because it calls OnPaint directly rather than Paint.
		/// </summary>
		public override void OnPaint(PaintArguments args, Fill fill, Stroke stroke)
		{
			foreach (Element element in Elements)
				if (element.Visible)
					element.OnPaint(args, fill, stroke);
		}

		protected override void Calculate()
		{
			// A snapshot array lets a child's calculation change the collection without breaking
			// the loop; a live enumeration of CollectionBase would throw if the collection changed
			// during it.
			foreach (Element element in Elements.ToArray())
				element.CalculateElement();
		}

		/// <summary>A composite is hit through its children only.</summary>
		public override bool GetHitTest(Vector point)
		{
			return false;
		}

		public override VectorRectangle GetBoundedBox()
		{
			VectorRectangle result = VectorRectangle.Empty;
			foreach (Element element in Elements)
			{
				VectorRectangle box = element.GetBoundedBox();
				// Children with empty boxes are skipped, and the first non-empty box seeds the
				// result. For example, boxes at (0,0) size 10x10 and at (5,5) size 10x10 give
				// corners (0,0) and (15,15), so the union is size 15x15. With no non-empty child
				// the result stays Empty.
				if (box.IsEmpty)
					continue;
				if (result.IsEmpty)
					result = box;
				else
				{
					Vector topLeft = new Vector(System.Math.Min(result.Left, box.Left), System.Math.Min(result.Top, box.Top));
					Vector bottomRight = new Vector(System.Math.Max(result.Right, box.Right), System.Math.Max(result.Bottom, box.Bottom));
					result = new VectorRectangle(topLeft, bottomRight - topLeft);
				}
			}
			return result;
		}

		public override IElement GetElementAt(Vector point)
		{
			if (!Visible)
				return null;
			// The search runs from last to first, since the last child is painted on top and
			// should win.
			for (int i = Elements.Count - 1; i >= 0; i--)
			{
				IElement element = Elements[i].GetElementAt(point);
				if (element != null)
					return element;
			}
			// Falling back to the composite's own hit test returns null here, because that test is
			// always false unless a subclass overrides it.
			return GetHitTest(point) ? this : null;
		}

		/// <summary>The first element of the subtree with the name, or null.</summary>
		public Element GetByName(string name)
		{
			// The search is depth-first, and each child is checked before its own subtree. Earlier
			// siblings' subtrees are searched before later siblings.
			foreach (Element element in Elements)
			{
				if (element.Name == name)
					return element;
				Composite composite = element as Composite;
				if (composite != null)
				{
					Element found = composite.GetByName(name);
					if (found != null)
						return found;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// Elements in paint order. The collection of a composite makes the composite the parent of
	/// what it holds; a collection without an owner (the painted elements a series builds) does not.
	/// </summary>
	public class ElementCollection : CollectionBase, IElementList
	{
		/// <summary>
		/// The owner is null for the public constructor, so such a collection sets no parents and
		/// calls no hooks.
		/// </summary>
		private readonly Composite owner;

		public ElementCollection()
		{
		}

		internal ElementCollection(Composite owner)
		{
			this.owner = owner;
		}

		public Element this[int index]
		{
			get { return (Element)List[index]; }
		}

		IElement IElementList.this[int index]
		{
			get { return (Element)List[index]; }
		}

		public Element Add(Element element)
		{
			List.Add(element);
			return element;
		}

		IElement IElementList.Add(IElement element)
		{
			return Add((Element)element);
		}

		public void AddRange(Element[] elements)
		{
			foreach (Element element in elements)
				Add(element);
		}

		public void Insert(int index, Element element)
		{
			List.Insert(index, element);
		}

		public void Remove(Element element)
		{
			List.Remove(element);
		}

		void IElementList.Remove(IElement element)
		{
			List.Remove(element);
		}

		public bool Contains(Element element)
		{
			return List.Contains(element);
		}

		public int IndexOf(Element element)
		{
			return List.IndexOf(element);
		}

		public Element[] ToArray()
		{
			Element[] result = new Element[Count];
			InnerList.CopyTo(result);
			return result;
		}

		/// <summary>
		/// CollectionBase calls this before inserting, removing or setting an item, so anything
		/// that is not an Element is refused with an ArgumentException.
		/// </summary>
		protected override void OnValidate(object value)
		{
			if (!(value is Element))
				throw new System.ArgumentException("value");
		}

		protected override void OnInsertComplete(int index, object value)
		{
			if (owner != null)
			{
				((Element)value).Parent = owner;
				owner.OnChildAdded((Element)value);
			}
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			if (owner != null)
			{
				// The parent is cleared only if it still points to this owner, so an element
				// already moved to another composite keeps its new parent.
				Element element = (Element)value;
				if (element.Parent == owner)
					element.Parent = null;
				owner.OnChildRemoved(element);
			}
		}

		protected override void OnClear()
		{
			// Clear resets the parents of the children it removes, but it does not call
			// ChildElementRemoved, so that hook sees single removals only.
			if (owner != null)
				foreach (Element element in InnerList)
					if (element.Parent == owner)
						element.Parent = null;
		}
	}
}
