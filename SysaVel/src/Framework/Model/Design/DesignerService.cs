using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model.CommandsModel;

namespace SysaVel.Framework.Model.Design
{
	/// <summary>
	/// The services of a model designer in one component: the selection, the undo stack, the
	/// element designers, the grid and the snapping to it. A view frame asks it for them through
	/// <see cref="IServiceProvider"/>; a subclass adds its own services in <see cref="GetService"/>.
	/// </summary>
	[ExcludeDocumentation]
	[ToolboxItem(false)]
	public class DesignerService : Component, IServiceProvider, ISelection, IUndoStack, IElementDesignerHost, IGridService, ISnapService
	{
		private readonly ArrayList selection = new ArrayList();
		private readonly Dictionary<IElement, ElementDesigner> designers = new Dictionary<IElement, ElementDesigner>();
		private readonly Stack<Command> undo = new Stack<Command>();
		private readonly Stack<Command> redo = new Stack<Command>();
		private readonly Stack<CompositeCommand> transactions = new Stack<CompositeCommand>();
		private readonly DesignerHost designerHost = new DesignerHost();
		private Command savedTop;
		private double gridStep = 59.05511811023622;
		private bool showGrid = true;
		private bool snapToGrid = true;
		private Color highlightPenColor = Color.Blue;
		private int minZoom = 10;

		public DesignerService()
		{
		}

		public DesignerService(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}

		public event EventHandler SelectionChanged;

		public event CommandStackEventHandler CommandStackChanged;

		#region Properties

		/// <summary>The distance between grid lines, in document units.</summary>
		public double GridStep
		{
			get { return gridStep; }
			set { gridStep = value > 0 ? value : gridStep; }
		}

		public bool ShowGrid
		{
			get { return showGrid; }
			set { showGrid = value; }
		}

		public bool SnapToGrid
		{
			get { return snapToGrid; }
			set { snapToGrid = value; }
		}

		public Color HighlightPenColor
		{
			get { return highlightPenColor; }
			set { highlightPenColor = value; }
		}

		/// <summary>The smallest zoom factor, in percent, that the designer offers.</summary>
		public int MinZoom
		{
			get { return minZoom; }
			set { minZoom = value; }
		}

		/// <summary>The element being designed (the view shown sets it).</summary>
		[Browsable(false)]
		public IElement RootElement { get; set; }

		/// <summary>The design surface: <see cref="Design.DesignerHost.Activate"/> gives it the focus back.</summary>
		[Browsable(false)]
		public DesignerHost DesignerHost
		{
			get { return designerHost; }
		}

		#endregion

		#region IServiceProvider

		object IServiceProvider.GetService(Type serviceType)
		{
			return GetService(serviceType);
		}

		protected override object GetService(Type service)
		{
			if (service == typeof(ISelection) || service == typeof(IUndoStack) || service == typeof(IElementDesignerHost)
				|| service == typeof(IGridService) || service == typeof(ISnapService) || service == typeof(DesignerService))
				return this;
			if (service == typeof(DesignerHost))
				return designerHost;
			return base.GetService(service);
		}

		#endregion

		#region ISelection

		object ISelection.Primary
		{
			get { return selection.Count > 0 ? selection[0] : null; }
		}

		IList ISelection.SelectedObjects
		{
			get { return selection; }
		}

		void ISelection.Select(object obj, SelectionMode mode)
		{
			Select(new object[] { obj }, mode);
		}

		void ISelection.Select(object[] objs, SelectionMode mode)
		{
			Select(objs, mode);
		}

		void ISelection.Clear()
		{
			if (selection.Count == 0)
				return;
			selection.Clear();
			OnSelectionChanged();
		}

		private void Select(object[] objs, SelectionMode mode)
		{
			if (mode == SelectionMode.Replace)
				selection.Clear();
			foreach (object obj in objs)
			{
				if (obj == null)
					continue;
				bool contains = selection.Contains(obj);
				switch (mode)
				{
					case SelectionMode.Remove:
						selection.Remove(obj);
						break;
					case SelectionMode.Xor:
						if (contains)
							selection.Remove(obj);
						else
							selection.Add(obj);
						break;
					default:
						if (!contains)
							selection.Add(obj);
						break;
				}
			}
			OnSelectionChanged();
		}

		protected virtual void OnSelectionChanged()
		{
			EventHandler handler = SelectionChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		#endregion

		#region IUndoStack

		/// <summary>
		/// Records a command that has already been done. Inside a transaction it joins the
		/// transaction's composite; a new command drops what could be redone.
		/// </summary>
		public void AddCommand(Command command)
		{
			if (command == null)
				return;
			if (transactions.Count > 0)
			{
				transactions.Peek().Commands.Add(command);
				return;
			}
			undo.Push(command);
			redo.Clear();
			OnCommandStackChanged(ChangeType.AddCommand);
		}

		public void BeginTransaction()
		{
			transactions.Push(new CompositeCommand());
		}

		/// <summary>Ends the innermost transaction; its commands become one undo step (none if it is empty).</summary>
		public void Commit()
		{
			if (transactions.Count == 0)
				return;
			CompositeCommand command = transactions.Pop();
			if (command.Commands.Count > 0)
				AddCommand(command);
		}

		/// <summary>Undoes what the innermost transaction did so far and ends it.</summary>
		public void Rollback()
		{
			if (transactions.Count > 0)
				transactions.Pop().Undo();
		}

		public bool CanUndo()
		{
			return undo.Count > 0;
		}

		public void Undo()
		{
			if (undo.Count == 0)
				return;
			Command command = undo.Pop();
			command.Undo();
			redo.Push(command);
			OnCommandStackChanged(ChangeType.Undo);
		}

		public bool CanRedo()
		{
			return redo.Count > 0;
		}

		public void Redo()
		{
			if (redo.Count == 0)
				return;
			Command command = redo.Pop();
			command.Redo();
			undo.Push(command);
			OnCommandStackChanged(ChangeType.Redo);
		}

		/// <summary>Forgets all commands; the model counts as saved from here.</summary>
		public void Clear()
		{
			undo.Clear();
			redo.Clear();
			transactions.Clear();
			savedTop = null;
			OnCommandStackChanged(ChangeType.AddCommand);
		}

		/// <summary>Whether commands were done or undone since the last <see cref="Clear"/>.</summary>
		public bool IsModified()
		{
			return (undo.Count > 0 ? undo.Peek() : null) != savedTop;
		}

		protected virtual void OnCommandStackChanged(ChangeType changeType)
		{
			CommandStackEventHandler handler = CommandStackChanged;
			if (handler != null)
				handler(this, new CommandStackEventArgs(changeType));
		}

		#endregion

		#region IElementDesignerHost

		/// <summary>
		/// The designer of the element, made on first request from the element type's
		/// <see cref="DesignerAttribute"/> for <see cref="ElementDesigner"/>.
		/// </summary>
		public ElementDesigner GetDesigner(IElement element)
		{
			if (element == null)
				return null;
			ElementDesigner designer;
			if (!designers.TryGetValue(element, out designer))
			{
				designer = CreateDesigner(element);
				designer.InitDesigner(element, this);
				designers[element] = designer;
			}
			return designer;
		}

		public void RemoveDesigner(IElement element)
		{
			if (element != null)
				designers.Remove(element);
		}

		protected virtual ElementDesigner CreateDesigner(IElement element)
		{
			string baseName = typeof(ElementDesigner).FullName;
			foreach (Attribute attribute in TypeDescriptor.GetAttributes(element))
			{
				DesignerAttribute designer = attribute as DesignerAttribute;
				if (designer == null || !designer.DesignerBaseTypeName.StartsWith(baseName, StringComparison.Ordinal))
					continue;
				Type type = Type.GetType(designer.DesignerTypeName);
				if (type != null && typeof(ElementDesigner).IsAssignableFrom(type))
					return (ElementDesigner)Activator.CreateInstance(type);
			}
			return new ElementDesigner();
		}

		#endregion

		#region IGridService, ISnapService

		double IGridService.Step
		{
			get { return gridStep; }
		}

		bool IGridService.SnapToGrid
		{
			get { return snapToGrid; }
		}

		/// <summary>
		/// Paints a dot at each grid crossing in the region (document units); the region and the
		/// steps are scaled by <paramref name="scale"/>, dots too close together are skipped.
		/// </summary>
		void IGridService.Paint(GraphicStream stream, VectorRectangle region, double dpiFactor, double scale)
		{
			if (!showGrid || gridStep <= 0 || scale <= 0)
				return;
			double step = gridStep * scale;
			double minimum = 4 * dpiFactor;
			while (step < minimum)
				step *= 2;
			VectorRectangle box = region.GetPositiveRectangle();
			Stroke stroke = new SimpleStroke(LineStyle.Solid, Color.Gray, dpiFactor);
			for (double x = Math.Floor(box.Left / step) * step; x <= box.Right; x += step)
				for (double y = Math.Floor(box.Top / step) * step; y <= box.Bottom; y += step)
					stream.DrawLine(stroke, new Vector[] { new Vector(x, y), new Vector(x + dpiFactor, y) });
		}

		public Vector Snap(Vector point)
		{
			return SnapY(SnapX(point));
		}

		public Vector SnapX(Vector point)
		{
			if (snapToGrid && gridStep > 0)
				point.X = Math.Round(point.X / gridStep) * gridStep;
			return point;
		}

		public Vector SnapY(Vector point)
		{
			if (snapToGrid && gridStep > 0)
				point.Y = Math.Round(point.Y / gridStep) * gridStep;
			return point;
		}

		#endregion
	}

	/// <summary>The design surface of a designer: <see cref="Activate"/> hands it the focus.</summary>
	[ExcludeDocumentation]
	public class DesignerHost
	{
		/// <summary>The control that shows the model being designed.</summary>
		public Control Surface { get; set; }

		public void Activate()
		{
			if (Surface != null && Surface.CanFocus)
				Surface.Focus();
		}
	}

	/// <summary>
	/// Gives the selection designer of the current selection: an instance of the given
	/// <see cref="SelectionDesigner"/> type over the designers of the selected elements, made
	/// again when the selection changes.
	/// </summary>
	[ExcludeDocumentation]
	public class SelectionDesignerService : ISelectionDesignerService
	{
		private readonly IServiceProvider provider;
		private readonly Type designerType;
		private SelectionDesigner current;
		private object[] currentSelection;

		public SelectionDesignerService(IServiceProvider provider, Type selectionDesignerType)
		{
			this.provider = provider;
			this.designerType = selectionDesignerType ?? typeof(SelectionDesigner);
		}

		public SelectionDesigner GetSelectionDesigner()
		{
			ISelection selection = (ISelection)provider.GetService(typeof(ISelection));
			IElementDesignerHost host = (IElementDesignerHost)provider.GetService(typeof(IElementDesignerHost));
			if (selection == null || host == null || selection.SelectedObjects.Count == 0)
				return current = null;
			object[] objects = new object[selection.SelectedObjects.Count];
			selection.SelectedObjects.CopyTo(objects, 0);
			if (current != null && SameItems(objects, currentSelection))
				return current;
			List<ElementDesigner> list = new List<ElementDesigner>();
			foreach (object obj in objects)
			{
				IElement element = obj as IElement;
				ElementDesigner designer = element == null ? null : host.GetDesigner(element);
				if (designer != null)
					list.Add(designer);
			}
			currentSelection = objects;
			current = list.Count == 0 ? null : (SelectionDesigner)Activator.CreateInstance(designerType, new object[] { provider, list.ToArray() });
			return current;
		}

		private static bool SameItems(object[] a, object[] b)
		{
			if (b == null || a.Length != b.Length)
				return false;
			for (int i = 0; i < a.Length; i++)
				if (!ReferenceEquals(a[i], b[i]))
					return false;
			return true;
		}
	}

	/// <summary>Computes the value to give a selected element's property from its old value and a new one.</summary>
	public delegate object GetNewValueMethod(object oldValue, object newValue);

	/// <summary>
	/// The value a property has in all selected elements: <see cref="IsEmpty"/> when no element
	/// has the property, and the given default when they have different values.
	/// </summary>
	[ExcludeDocumentation]
	public struct MergablePropertyValue
	{
		private readonly object value;
		private readonly bool isEmpty;

		public MergablePropertyValue(object value, bool isEmpty)
		{
			this.value = value;
			this.isEmpty = isEmpty;
		}

		public object Value
		{
			get { return value; }
		}

		public bool IsEmpty
		{
			get { return isEmpty; }
		}
	}

	/// <summary>A property of the selection is about to change from <paramref name="oldValue"/>.</summary>
	public delegate void PropertyValueChangingEventHandler(object sender, string propertyName, object oldValue);

	/// <summary>The property about to change and its value before the change.</summary>
	public class PropertyValueChangingEventArgs : EventArgs
	{
		private readonly string propertyName;
		private readonly object oldValue;

		public PropertyValueChangingEventArgs(string propertyName, object oldValue)
		{
			this.propertyName = propertyName;
			this.oldValue = oldValue;
		}

		public string PropertyName
		{
			get { return propertyName; }
		}

		public object OldValue
		{
			get { return oldValue; }
		}
	}
}
