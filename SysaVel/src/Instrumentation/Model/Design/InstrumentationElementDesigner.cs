using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.Design;
using View = SysaVel.Framework.Model.Viewing.View;

namespace SysaVel.Instrumentation.Model.Design
{
	/// <summary>
	/// Designer of a gauge or chart element. It paints the element highlighted, shows the
	/// element's control points (the Vector properties with a <see cref="ControlPointAttribute"/>,
	/// on the element or on the designer) and lets them be dragged; moving the element moves its
	/// Move point.
	/// </summary>
	[ExcludeDocumentation]
	public class InstrumentationElementDesigner : ElementDesigner
	{
		private const double PointSize = 6;

		/// <summary>A control point: the property on its owner (the element or the designer).</summary>
		private sealed class ControlPoint
		{
			public readonly object Owner;
			public readonly PropertyDescriptor Property;
			public readonly ControlPointAttribute Attribute;

			public ControlPoint(object owner, PropertyDescriptor property, ControlPointAttribute attribute)
			{
				Owner = owner;
				Property = property;
				Attribute = attribute;
			}

			public Vector Value
			{
				get { return (Vector)Property.GetValue(Owner); }
				set { Property.SetValue(Owner, value); }
			}
		}

		private ArrayList GetControlPoints()
		{
			ArrayList result = new ArrayList();
			foreach (object owner in new object[] { Element, this })
			{
				if (owner == null)
					continue;
				foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(owner))
				{
					ControlPointAttribute attribute = (ControlPointAttribute)property.Attributes[typeof(ControlPointAttribute)];
					if (attribute != null && property.PropertyType == typeof(Vector) && !property.IsReadOnly)
						result.Add(new ControlPoint(owner, property, attribute));
				}
			}
			return result;
		}

		protected Fill GetHighlightFill()
		{
			return new SolidFill(Color.FromArgb(80, Color.RoyalBlue));
		}

		protected Stroke GetHighlightStroke()
		{
			return new SimpleStroke(LineStyle.Solid, Color.RoyalBlue, 3);
		}

		/// <summary>Paints the element (highlighted or not) in the view's coordinates.</summary>
		protected virtual void PaintContent(PaintArguments args, bool highlight)
		{
			Element element = Element as Element;
			if (element == null)
				return;
			if (highlight)
				element.OnPaint(args, GetHighlightFill(), GetHighlightStroke());
			else
				element.OnPaint(args);
		}

		public void Paint(PaintArguments args, View view, bool highlight)
		{
			args.Stream.BeginGroup();
			using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
			{
				Vector origin = view.ToView(Element, Vector.Empty);
				matrix.Translate((float)origin.X, (float)origin.Y);
				matrix.Scale((float)view.Zoom.Scale, (float)view.Zoom.Scale);
				args.Stream.Transform(matrix);
			}
			PaintContent(args, highlight);
			args.Stream.EndGroup();
		}

		public override void PaintHighlights(GraphicStream stream, View view)
		{
			Paint(new PaintArguments(stream, VectorRectangle.Empty), view, true);
		}

		public override void PaintAdornments(GraphicStream stream, View view)
		{
			Stroke stroke = new SimpleStroke(LineStyle.Solid, Color.Black, 1);
			Fill fill = new SolidFill(Color.White);
			foreach (ControlPoint point in GetControlPoints())
			{
				VectorRectangle box = GetPointBox(view.ToView(Element, point.Value));
				stream.FillRectangle(fill, box);
				stream.DrawRectangle(stroke, box);
			}
		}

		private static VectorRectangle GetPointBox(Vector center)
		{
			return new VectorRectangle(center - new Vector(PointSize / 2, PointSize / 2), new Vector(PointSize, PointSize));
		}

		public override object GetAdornment(Vector point, View view)
		{
			foreach (ControlPoint controlPoint in GetControlPoints())
				if (GetPointBox(view.ToView(Element, controlPoint.Value)).Contains(point))
					return controlPoint;
			return null;
		}

		public override bool GetElementHitTest(Vector position, View view)
		{
			return Element != null && Element.GetElementAt(view.ToElement(Element, position)) == Element;
		}

		/// <summary>Moves the dragged control point by the vector, in the element's coordinates.</summary>
		public override void Drag(object adornment, Vector v)
		{
			ControlPoint point = adornment as ControlPoint;
			if (point != null)
				point.Value = point.Value + v;
		}

		/// <summary>Moves the element's Move point by the vector.</summary>
		public override void Move(Vector v)
		{
			foreach (ControlPoint point in GetControlPoints())
				if (point.Owner == Element && point.Attribute.Mode == PointMode.Move)
				{
					point.Value = point.Value + v;
					return;
				}
		}

		/// <summary>A line from start to end with an arrow head at the end.</summary>
		/// <summary>Any composite of the model (the instrument, a group, a scale) may hold the element.</summary>
		public override bool IsValidParent(ICompositeElement parent)
		{
			return parent is Composite;
		}

		/// <summary>
		/// Gives the element a name no other element of its instrument has: its type name followed
		/// by the first free number (Ellipse1, Ellipse2...).
		/// </summary>
		public void SetNewName()
		{
			Element element = Element as Element;
			if (element == null)
				return;
			DesignerService service = GetService(typeof(DesignerService)) as DesignerService;
			Composite root = element.Instrument ?? (service != null ? service.RootElement as Composite : null) ?? element.Parent;
			string prefix = element.GetType().Name;
			for (int i = 1; ; i++)
			{
				string name = prefix + i.ToString(System.Globalization.CultureInfo.InvariantCulture);
				Element other = root == null ? null : root.GetByName(name);
				if (other == null || other == element)
				{
					element.Name = name;
					return;
				}
			}
		}

		/// <summary>A new element gets a name of its own.</summary>
		public override void InitNew()
		{
			base.InitNew();
			if (Element is Element && ((Element)Element).Name.Length == 0)
				SetNewName();
		}

		protected static void DrawArrow(GraphicStream stream, Stroke stroke, Vector start, Vector end)
		{
			stream.DrawLine(stroke, start, end);
			Vector back = start - end;
			if (back.Length == 0)
				return;
			back.Length = Math.Min(10, back.Length / 3);
			stream.DrawLine(stroke, new Vector[] { end + back.Rotate(Math.PI / 6), end, end + back.Rotate(-Math.PI / 6) });
		}
	}

	/// <summary>Designer of an element holding others.</summary>
	[ExcludeDocumentation]
	public class CompositeDesigner : InstrumentationElementDesigner
	{
		public override bool IsValidChild(IElement child)
		{
			return true;
		}
	}

	/// <summary>Designer of an element laid out in a rectangle: it is dragged out from corner to corner.</summary>
	[ExcludeDocumentation]
	public class SpecificRecangleDesigner : InstrumentationElementDesigner
	{
		private SimpleRectangleElement RectangleElement
		{
			get { return Element as SimpleRectangleElement; }
		}

		[ControlPoint(PointMode.SizeNWSE, false, DependsOn = new string[] { "Size" })]
		public Vector BottomRightPoint
		{
			get { return RectangleElement.Bounds.BottomRight; }
			set
			{
				Vector topLeft = RectangleElement.Bounds.TopLeft;
				RectangleElement.Bounds = new VectorRectangle(topLeft, value - topLeft).GetPositiveRectangle();
			}
		}

		public override void DragNew(Vector startPoint, Vector endPoint)
		{
			RectangleElement.Bounds = new VectorRectangle(startPoint, endPoint - startPoint).GetPositiveRectangle();
		}
	}

	[ExcludeDocumentation]
	public class RectangleElementDesigner : SpecificRecangleDesigner
	{
	}

	[ExcludeDocumentation]
	public class ArcBaseDesigner : SpecificRecangleDesigner
	{
	}

	[ExcludeDocumentation]
	public class DigitsDesigner : SpecificRecangleDesigner
	{
		public override void InitNew()
		{
			base.InitNew();
			((Specialized.Digits)Element).Text = "0";
		}
	}

	/// <summary>A guide is dragged out from its start point to its end point.</summary>
	[ExcludeDocumentation]
	public class GuideDesigner : CompositeDesigner
	{
		public override void DragNew(Vector startPoint, Vector endPoint)
		{
			Guide guide = (Guide)Element;
			guide.StartPoint = startPoint;
			guide.EndPoint = endPoint;
		}
	}

	/// <summary>Notches are dragged out from their centre to their radius.</summary>
	[ExcludeDocumentation]
	public class CircularNotchesDesigner : InstrumentationElementDesigner
	{
		public override void DragNew(Vector startPoint, Vector endPoint)
		{
			CircularNotches notches = (CircularNotches)Element;
			notches.Center = startPoint;
			notches.Radius = (endPoint - startPoint).Length;
		}
	}

	/// <summary>A polygon is dragged out from its centre to the circle of its corners.</summary>
	[ExcludeDocumentation]
	public class PolygonDesigner : InstrumentationElementDesigner
	{
		public override void DragNew(Vector startPoint, Vector endPoint)
		{
			Polygon polygon = (Polygon)Element;
			polygon.Center = startPoint;
			polygon.Radius = (endPoint - startPoint).Length;
		}
	}
}
