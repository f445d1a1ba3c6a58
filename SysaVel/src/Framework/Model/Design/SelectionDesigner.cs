/*
 * Applies editing operations to a multi-element selection by fanning each call out to the
 * selection's ElementDesigner array. Operations that change the model (delete, end of move, font
 * and style setters) are wrapped in one IUndoStack transaction when the provider supplies one. A
 * failure rolls the transaction back and rethrows, and full success commits. Move calls skip
 * designers whose element lies inside another selected transform element. Adornment hit tests
 * return a private wrapper that remembers the owning designer, and later drag calls are routed
 * back to it. Font getters report a value only when every designer agrees.
 */
using System;
using SysaVel.Framework.Model.Viewing;
using View = SysaVel.Framework.Model.Viewing.View;
using SysaVel.Framework.Drawing;
using System.Windows.Forms;
using SysaVel.Framework.Model.CommandsModel;

namespace SysaVel.Framework.Model.Design
{
	[ExcludeDocumentation]
	public class SelectionDesigner
	{
		private IServiceProvider provider;
		private ElementDesigner[] designers;
		/// <summary>
		/// The provider may be null, in which case GetService returns null and every operation runs
		/// without an undo transaction. The designer array must be non-null and non-empty.
		/// </summary>
		public SelectionDesigner(IServiceProvider provider, ElementDesigner[] designers)
		{
			this.provider = provider;
			if (designers == null)
				throw ExceptionBuilder.ArgumentNull("designers");
			if (designers.Length == 0)
				throw ExceptionBuilder.ArrayEmpty("designers");
			this.designers = designers;
		}
		protected object GetService(Type service)
		{
			if (provider != null)
				return provider.GetService(service);
			else
				return null;
		}
		public ElementDesigner[] Designers
		{
			get {return designers;}
		}
		/// <summary>
		/// True only if every designer allows deletion. One refusal makes the whole selection
		/// non-deletable.
		/// </summary>
		public virtual bool CanDelete
		{
			get
			{
				for (int i = 0; i < Designers.Length; i++)
					if (!designers[i].CanDelete)
						return false;
				return true;
			}
		}
		/// <summary>
		/// All deletions form one transaction, so a single undo restores the whole selection.
		/// Commit is reached only if no designer threw.
		/// </summary>
		public virtual void Delete()
		{
			IUndoStack undoStack = (IUndoStack)GetService(typeof(IUndoStack));
			if (undoStack != null)
				undoStack.BeginTransaction();
			try
			{
				for (int i = 0; i < Designers.Length; i++)
					Designers[i].Delete();
			}
			catch (Exception e)
			{
				if (undoStack != null)
					undoStack.Rollback();
				throw e;
			}
			if (undoStack != null)
				undoStack.Commit();
		}
		public virtual bool CanMove
		{
			get
			{
				for (int i = 0; i < Designers.Length; i++)
					if (!designers[i].CanMove)
						return false;
				return true;
			}
		}
		public virtual void StartMove()
		{
			ElementDesigner[] list = GetUnderwayElement();
			foreach (ElementDesigner d in list)
				d.StartMove();
		}
		/// <summary>
		/// Keeps a designer unless one of its element's strict ancestors is a selected
		/// ITransformElement. The walk moves to the parent before testing, so an element never
		/// excludes itself. Example: the selection holds transform G, its child A and an unrelated
		/// B. Then composite holds only G, A's walk reaches G and A is dropped, and the result is G
		/// and B. Hashtable.Add throws if two designers hold the same transform element.
		/// </summary>
		protected ElementDesigner[] GetUnderwayElement()
		{
			System.Collections.Hashtable composite = new System.Collections.Hashtable();
			foreach (ElementDesigner d in Designers)
				if (d.Element is ITransformElement)
					composite.Add(d.Element, d.Element);
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			for (int i = 0; i < Designers.Length; i++)
			{
				bool contain = true;
				IElement parent = Designers[i].Element;
				while (parent != null && contain != false)
				{
					parent = parent.Parent;
					if (parent != null && composite.Contains(parent))
						contain = false;
				}
				if (contain)
					list.Add(Designers[i]);
			}
			ElementDesigner[] designers = new ElementDesigner[list.Count];
			for (int i = 0; i < list.Count; i++)
				designers[i] = (ElementDesigner)list[i];
			return designers;
		}
		public virtual void Move(Vector v)
		{
			ElementDesigner[] list = GetUnderwayElement();
			foreach (ElementDesigner d in list)
				d.Move(v);
		}
		/// <summary>
		/// The filtered set is computed again here, so it matches StartMove and Move only if the
		/// selection has not changed in between. All EndMove changes form one undo step.
		/// </summary>
		public virtual void EndMove()
		{
			IUndoStack undoStack = (IUndoStack)GetService(typeof(IUndoStack));
			if (undoStack != null)
				undoStack.BeginTransaction();
			try
			{
				ElementDesigner[] list = GetUnderwayElement();
				foreach (ElementDesigner d in list)
					d.EndMove();
				list = null;
			}
			catch (Exception e)
			{
				if (undoStack != null)
					undoStack.Rollback();
				throw e;
			}
			if (undoStack != null)
				undoStack.Commit();
		}
		/// <summary>
		/// Pairs an adornment with the designer that produced it. The object GetAdornment returns
		/// is passed back opaquely to the drag methods, which ignore anything that is not of this
		/// type.
		/// </summary>
		class GroupAdornment
		{
			internal readonly object Adornment;
			internal readonly ElementDesigner Designer;
			internal GroupAdornment(object singleAdornment, ElementDesigner designer)
			{
				this.Adornment = singleAdornment;
				this.Designer = designer;
			}
		}
		/// <summary>
		/// The first designer in array order that reports an adornment at the point wins, and null
		/// means none did.
		/// </summary>
		private GroupAdornment GetAdormentDesigner(Vector point, View view)
		{
			GroupAdornment result = null;
			for (int i = 0; i < Designers.Length; i++)
			{
				object adorn = Designers[i].GetAdornment(point, view);
				if (adorn != null)
				{
					result = new GroupAdornment(adorn, designers[i]);
					break;
				}
			}
			return result;
		}
		public virtual object GetAdornment(Vector point, View view)
		{
			return GetAdormentDesigner(point, view);
		}
		public virtual void StartDrag(object adornment)
		{
			GroupAdornment single = adornment as GroupAdornment;
			if (single != null)
				single.Designer.StartDrag(single.Adornment);
		}
		public virtual void Drag(object adornment, Vector v)
		{
			GroupAdornment single = adornment as GroupAdornment;
			if (single != null)
				single.Designer.Drag(single.Adornment, v);
		}

		public virtual void EndDrag(object adornment)
		{
			GroupAdornment single = adornment as GroupAdornment;
			if (single != null)
				single.Designer.EndDrag(single.Adornment);
		}
		public virtual void PaintAdornments(GraphicStream stream, View view)
		{
			for (int i = 0; i < Designers.Length; i++)
				Designers[i].PaintAdornments(stream, view);
		}
		/// <summary>
		/// An adornment cursor takes precedence. Otherwise the move cursor is shown only when the
		/// element under the point belongs to this selection, can move and is not an IRootElement.
		/// In all other cases the result is null.
		/// </summary>
		public virtual Cursor GetCursor(Vector point, View view, bool considerAdornment)
		{
			Cursor result = null;
			if (considerAdornment)
			{
				GroupAdornment adornment = GetAdormentDesigner(point, view);
				if (adornment != null)
					result = adornment.Designer.GetAdornmentCursor(adornment.Adornment);
			}
			if (result == null)
			{
				IElement e = null;
				e = view.GetElementAt(point);
				for (int i = 0; i < Designers.Length; i++)
					if (Designers[i].Element == e)
					{
						if (!Designers[i].CanMove || Designers[i].Element is IRootElement)
							break;
						result = GetMoveCursor();
						break;
					}
			}
			return result;
		}
		public virtual Cursor GetMoveCursor()
		{
			return ViewCursors.SizeAll;
		}
		#region --- Для поддержки свойств в ElementDesigner ---
		public virtual bool FontSupported
		{
			get
			{
				for (int i = 0; i < Designers.Length; i++)
					if (!designers[i].FontSupported)
						return false;
				return true;
			}
		}

		/// <summary>
		/// Returns the shared family name, or an empty string as soon as any designer differs from
		/// the first one.
		/// </summary>
		public virtual string FamilyName
		{
			get 
			{
				string s = string.Empty;
				if (Designers.Length > 0)
					s = designers[0].FamilyName;
				for (int i = 1; i < Designers.Length; i++)
					if (s != designers[i].FamilyName)
						return string.Empty;
				return s;
			}
			// Like Delete, the setter changes every designer inside one transaction, and the same
			// pattern repeats for Size, Bold, Italic, Underline and Style.
			set
			{
				IUndoStack undoStack = (IUndoStack)GetService(typeof(IUndoStack));
				if (undoStack != null)
					undoStack.BeginTransaction();
				try
				{
					for (int i = 0; i < Designers.Length; i++)
						Designers[i].FamilyName = value;
				}
				catch (Exception e)
				{
					if (undoStack != null)
						undoStack.Rollback();
					throw e;
				}
				if (undoStack != null)
					undoStack.Commit();
			}
		}

		/// <summary>
		/// Values within 0.01 of the first designer count as equal. For example, 10.0 and 10.005
		/// yield 10.0, while 10 and 12 yield 0.
		/// </summary>
		public virtual float Size
		{
			get
			{
				float s = 0;
				if (Designers.Length > 0)
					s = designers[0].Size;
				for (int i = 1; i < Designers.Length; i++)
					if (Math.Abs(s - designers[i].Size) > 0.01)
						return 0;
				return s;
			}
			set
			{
				IUndoStack undoStack = (IUndoStack)GetService(typeof(IUndoStack));
				if (undoStack != null)
					undoStack.BeginTransaction();
				try
				{
					for (int i = 0; i < Designers.Length; i++)
						Designers[i].Size = value;
				}
				catch (Exception e)
				{
					if (undoStack != null)
						undoStack.Rollback();
					throw e;
				}
				if (undoStack != null)
					undoStack.Commit();
			}
		}
		/// <summary>
		/// Disagreement between designers collapses to FontStyleMode.Default, and so does the empty
		/// case. Italic and Underline follow the same rule.
		/// </summary>
		public virtual FontStyleMode Bold
		{
			get
			{
				FontStyleMode s = FontStyleMode.Default;
				if (Designers.Length > 0)
					s = designers[0].Bold;
				else return FontStyleMode.Default;
				for (int i = 1; i < Designers.Length; i++)
					if (s != designers[i].Bold)
						return FontStyleMode.Default;
				return s;
			}
			set
			{
				IUndoStack undoStack = (IUndoStack)GetService(typeof(IUndoStack));
				if (undoStack != null)
					undoStack.BeginTransaction();
				try
				{
					for (int i = 0; i < Designers.Length; i++)
						Designers[i].Bold = value;
				}
				catch (Exception e)
				{
					if (undoStack != null)
						undoStack.Rollback();
					throw e;
				}
				if (undoStack != null)
					undoStack.Commit();
			}
		}
		public virtual FontStyleMode Italic
		{
			get
			{
				FontStyleMode s = FontStyleMode.Default;
				if (Designers.Length > 0)
					s = designers[0].Italic;
				else return FontStyleMode.Default;
				for (int i = 1; i < Designers.Length; i++)
					if (s != designers[i].Italic)
						return FontStyleMode.Default;
				return s;
			}
			set
			{
				IUndoStack undoStack = (IUndoStack)GetService(typeof(IUndoStack));
				if (undoStack != null)
					undoStack.BeginTransaction();
				try
				{
					for (int i = 0; i < Designers.Length; i++)
						Designers[i].Italic = value;
				}
				catch (Exception e)
				{
					if (undoStack != null)
						undoStack.Rollback();
					throw e;
				}
				if (undoStack != null)
					undoStack.Commit();
			}
		}
		public virtual FontStyleMode Underline
		{
			get
			{
				FontStyleMode s = FontStyleMode.Default;
				if (Designers.Length > 0)
					s = designers[0].Underline;
				else return FontStyleMode.Default;
				for (int i = 1; i < Designers.Length; i++)
					if (s != designers[i].Underline)
						return FontStyleMode.Default;
				return s;
			}
			set
			{
				IUndoStack undoStack = (IUndoStack)GetService(typeof(IUndoStack));
				if (undoStack != null)
					undoStack.BeginTransaction();
				try
				{
					for (int i = 0; i < Designers.Length; i++)
						Designers[i].Underline = value;
				}
				catch (Exception e)
				{
					if (undoStack != null)
						undoStack.Rollback();
					throw e;
				}
				if (undoStack != null)
					undoStack.Commit();
			}
		}
		public virtual bool StyleSupported
		{
			get
			{
				for (int i = 0; i < Designers.Length; i++)
					if (!designers[i].StyleSupported)
						return false;
				return true;
			}
		}
		/// <summary>
		/// As with FamilyName, a mismatch against the first designer yields an empty string.
		/// </summary>
		public virtual string Style
		{
			get
			{
				string s = string.Empty;
				if (Designers.Length > 0)
					s = designers[0].Style;
				for (int i = 1; i < Designers.Length; i++)
					if (s != designers[i].Style)
						return string.Empty;
				return s;
			}
			set
			{
				IUndoStack undoStack = (IUndoStack)GetService(typeof(IUndoStack));
				if (undoStack != null)
					undoStack.BeginTransaction();
				try
				{
					for (int i = 0; i < Designers.Length; i++)
						Designers[i].Style = value;
				}
				catch (Exception e)
				{
					if (undoStack != null)
						undoStack.Rollback();
					throw e;
				}
				if (undoStack != null)
					undoStack.Commit();
			}
		}
		#endregion
	}

}
