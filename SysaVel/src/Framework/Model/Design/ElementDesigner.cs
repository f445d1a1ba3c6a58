using System;
using System.Collections;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model.CommandsModel;
using SysaVel.Framework.Model.Viewing;
using View = SysaVel.Framework.Model.Viewing.View;


namespace SysaVel.Framework.Model.Design
{
	/// <summary>
	/// Provide a service for select design.
	/// </summary>
	[ExcludeDocumentation]
	public class ElementDesigner
	{
		/// <summary>
		/// Must run before any member that uses Element or services; until then Element and
		/// Provider are null.
		/// </summary>
		internal void InitDesigner(IElement element, IServiceProvider provider)
		{
			this.element = element;
			this.Provider = provider;
		}

		private IServiceProvider provider;
		/// <summary>
		/// Gets or sets value that corresponds to the DocumentDesigner in which ElementDesigner was created.
		/// </summary>
		protected IServiceProvider Provider
		{
			get { return provider; }
			set { provider = value; }
		}

		/// <summary>
		/// Gets the requested service, if it is available.
		/// </summary>
		/// <param name="serviceType">An object that specifies the type of service object to get. </param>
		/// <returns>A service object of type serviceType.-or- null if there is no service object of type serviceType. </returns>
		protected object GetService(Type serviceType)
		{
			// Returns null instead of throwing when no provider is set, so undo and host steps are
			// skipped.
			if (this.Provider != null)
				return this.Provider.GetService(serviceType);
			return null;
		}

		private IElement element;

		/// <summary>
		/// Gets the document element that corresponds to the designer.
		/// </summary>
		public IElement Element
		{
			get { return element; }
		}

		#region FontStyle
		/// <summary>
		/// Gets a value indicating whether the font style supports. 
		/// If this property is equal to True then desiner supports the font style.
		/// </summary>
		public virtual bool FontSupported
		{
			get 
			{ 
				return false; 
			}
		}

		/// <summary>
		/// Gets or sets font family name supported by Element.
		/// </summary>
		public virtual string FamilyName
		{
			get 
			{ 
				throw new NotImplementedException();
			}
			set 
			{ 
				throw new NotImplementedException();			
			}
		}

		/// <summary>
		/// Gets or sets font size supported by Element.
		/// </summary>
		public virtual float Size
		{
			get 
			{ 
				throw new NotImplementedException();
			}
			set 
			{ 
				throw new NotImplementedException();			
			}
		}

		/// <summary>
		/// Gets or sets font style mode supported by Element.
		/// </summary>
		public virtual SysaVel.Framework.Drawing.FontStyleMode Bold
		{
			get 
			{ 
				throw new NotImplementedException();
			}
			set 
			{ 
				throw new NotImplementedException();			
			}
		}

		/// <summary>
		/// Gets or sets font style mode supported by Element.
		/// </summary>
		public virtual SysaVel.Framework.Drawing.FontStyleMode Italic
		{
			get 
			{ 
				throw new NotImplementedException();
			}
			set 
			{ 
				throw new NotImplementedException();			
			}
		}

		/// <summary>
		/// Gets or sets font style mode supported by Element.
		/// </summary>
		public virtual SysaVel.Framework.Drawing.FontStyleMode Underline
		{
			get 
			{ 
				throw new NotImplementedException();
			}
			set 
			{ 
				throw new NotImplementedException();			
			}
		}
		#endregion
		#region Style
		/// <summary>
		/// Gets a value indicating whether the element corresponding to designer is can set a style.
		/// </summary>
		public virtual bool StyleSupported
		{
			get 
			{ 
				return false; 
			}
		}

		/// <summary>
		/// Sets and gets a style of the element corresponding the designer.
		/// </summary>
		public virtual string Style
		{
			get 
			{ 
				throw new NotImplementedException();
			}
			set 
			{ 
				throw new NotImplementedException();			
			}
		}
		#endregion

		/// <summary>
		/// Gets a value indicating whether the element corresponding to designer is can move.
		/// If this method returns true then element corresponding to designer is can move.
		/// </summary>
		public virtual bool CanMove
		{
			get { return true; }
		}

		/// <summary>
		/// Gets a valued indicated whether the element courresponding to designer can be deleted.
		/// If this method returns true then element can be deleted.
		/// </summary>
		public virtual bool CanDelete
		{
			get { return true; }
		}

		/// <summary>
		/// Gets a value indicating whether the element corresponding to designer can contains another element.
		/// If this method returns true then another element can contain in the element.
		/// </summary>
		/// <param name="child">The document element that is wanted to add to the designer document element.</param>
		/// <returns>true if target can contain another element.</returns>
		public virtual bool IsValidChild(IElement child)
		{
			return false;
		}

		/// <summary>
		/// Gets a value that indicated whether the element corresponding to designer can be placed in the parent element.
		/// </summary>
		/// <param name="parent">The document element that is wanted to add to the designer document element.</param>
		/// <returns>true if designer document element can be placed in the target.</returns>
		public virtual bool IsValidParent(ICompositeElement parent)
		{
			return false;
		}

		/// <summary>
		/// Called when the designer element move is initiated.
		/// </summary>
		public virtual void StartMove()
		{

		}

		/// <summary>
		/// Called during the Move operation.
		/// </summary>
		/// <param name="v">The difference between previous and current mouse move position.</param>
		public virtual void Move(Vector v)
		{

		}

		/// <summary>
		/// Called when the Move operation ended.
		/// </summary>
		public virtual void EndMove()
		{

		}

		/// <summary>
		/// Gets the associated number of the adorner, which caused to paint the adorners corresponding to adornment number.
		/// </summary>
		/// <param name="stream">GraphicStream for draw the adorner.</param>
		/// <param name="view">The current view.</param>
		public virtual void PaintAdornments(GraphicStream stream, View view)
		{

		}

		/// <summary>
		/// Gets the value displayed what highlights is showing when element is selected.
		/// </summary>
		/// <param name="stream">GraphicStream for draw the adorner.</param>
		/// <param name="view">The current view.</param>
		public virtual void PaintHighlights(GraphicStream stream, View view)
		{

		}
		/// <summary>
		/// Gets the adornment placed in a specified position
		/// </summary>
		/// <param name="point">The current position</param>
		/// <param name="view">View for which the adornment needs to be got</param>
		/// <returns>adornment</returns>
		public virtual object GetAdornment(Vector point, View view)
		{
			return null;
		}

		/// <summary>
		/// Gets a value indicating whether corresponding element has div point.
		/// </summary>
		/// <param name="position">The coordinates of point to check.</param>
		/// <param name="view">The current view.</param>
		/// <returns>True if position is inside of the element.</returns>
		public virtual bool GetElementHitTest(Vector position, View view)
		{
			return false;
		}

		/// <summary>
		/// Identifies the adjustment that must be made to the element shape when the Drag operation is initiated.
		/// </summary>
		/// <param name="adornment">The adornment that indicates modifications.</param>
		public virtual void StartDrag(object adornment)
		{

		}
		/// <summary>
		/// Called during the Drag operation.
		/// </summary>
		/// <param name="adornment">The corresponding adorner.</param>
		/// <param name="v">The difference between previous and current mouse move position.</param>
		public virtual void Drag(object adornment, Vector v)
		{

		}

		/// <summary>
		/// Called when the Drag operation ended.
		/// </summary>
		/// <param name="adornment">The corresponding adorner.</param>
		public virtual void EndDrag(object adornment)
		{

		}

		/// <summary>
		/// Deletes the designer document element.
		/// </summary>
		public virtual void Delete()
		{
			// The delete command records the index before removal so undo can reinsert the element
			// at its old position.
			if (CanDelete)
			{
				IUndoStack stack = (IUndoStack)this.GetService(typeof(IUndoStack));
				if (stack != null)
					stack.AddCommand(new DeleteCommand(Element, Element.Parent.Elements, Element.Parent.Elements.IndexOf(Element)));
				// Element.Parent must be set; an element without a parent throws here.
				Element.Parent.Elements.Remove(Element);
				IElementDesignerHost host = (IElementDesignerHost)this.GetService(typeof(IElementDesignerHost));
				if (host != null)
					host.RemoveDesigner(Element);
			}
		}

		/// <summary>
		/// Gets the cursor for the specified adornment.
		/// </summary>
		public virtual Cursor GetAdornmentCursor(object adornment)
		{
			return null;
		}

		/// <summary>
		/// Adds the element corresponding to designer into the underlying IList.
		/// </summary>
		/// <param name="list">Base list to add element.</param>
		/// <param name="position">Element index in the list.</param>
		public virtual void Add(IList list, int position)
		{
			// The element is inserted before the undo command is recorded; insertion at list.Count
			// appends.
			list.Insert(position, Element);
			IUndoStack stack = (IUndoStack)this.GetService(typeof(IUndoStack));
			if (stack != null)
				stack.AddCommand(new AddCommand(Element, list, position));
		}

		/// <summary>
		/// Adds the element corresponding to designer into the end of underlying IList.
		/// </summary>
		/// <param name="list">Base list to add element.</param>
		public virtual void Add(IList list)
		{
			Add(list, list.Count);
		}

		/// <summary>
		/// Initializes corresponding element.
		/// </summary>
		public virtual void InitNew()
		{

		}

		/// <summary>
		/// Draws treating element on the page with new position and size.
		/// </summary>
		/// <param name="startPoint">The new start position in document coordinates.</param>
		/// <param name="endPoint">The new height of the element in document coordinates.</param>
		public virtual void DragNew(Vector startPoint, Vector endPoint)
		{
		}
	}
}
