using System;
using System.Windows.Forms;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model.Viewing;

namespace SysaVel.Framework.Model.Design
{
	/// <summary>
	/// Places a new element of a type: the mouse is pressed where it starts and released where it
	/// ends; the element's designer lays it out between the two points (DragNew) and adds it to
	/// the composite under the start point, or to the view's element.
	/// </summary>
	public class NewElementTool : DesignTool
	{
		private readonly Type elementType;
		private bool dragging;
		private Vector startPoint;
		private Vector endPoint;

		public NewElementTool(ViewManager manager, Type elementType)
			: base(manager)
		{
			this.elementType = elementType;
		}

		public Type ElementType
		{
			get { return elementType; }
		}

		/// <summary>The tool the view switches to once the element is placed (null: this one stays).</summary>
		public Tool SwitchedTool { get; set; }

		public override void MouseDown(MouseArguments args)
		{
			dragging = true;
			startPoint = endPoint = new Vector(args.X, args.Y);
		}

		public override void MouseMove(MouseArguments args)
		{
			if (!dragging)
				return;
			endPoint = new Vector(args.X, args.Y);
			Manager.Invalidate();
		}

		public override void MouseUp(MouseArguments args)
		{
			if (!dragging)
				return;
			dragging = false;
			endPoint = new Vector(args.X, args.Y);
			ICompositeElement parent = GetElementAt(startPoint) as ICompositeElement;
			if (parent == null && Manager.View is ElementView)
				parent = ((ElementView)Manager.View).Element as ICompositeElement;
			IElementDesignerHost host = (IElementDesignerHost)Manager.GetService(typeof(IElementDesignerHost));
			if (parent == null || host == null)
				return;
			IElement element = (IElement)Activator.CreateInstance(elementType);
			ElementDesigner designer = host.GetDesigner(element);
			if (designer == null || !designer.IsValidParent(parent))
				return;
			designer.InitNew();
			designer.DragNew(Manager.View.ToElement(parent, startPoint), Manager.View.ToElement(parent, endPoint));
			designer.Add(parent.Elements);
			Manager.Invalidate();
			if (SwitchedTool != null)
				Manager.Tool = SwitchedTool;
		}

		public override Cursor GetCursor()
		{
			return Cursors.Cross;
		}

		public override void Paint(PaintArguments args)
		{
			if (!dragging)
				return;
			Stroke stroke = new SimpleStroke(LineStyle.Dot, System.Drawing.Color.Black, 1);
			args.Stream.DrawRectangle(stroke, new VectorRectangle(startPoint, endPoint - startPoint).GetPositiveRectangle());
		}
	}
}
