/*
 * Shows one element by translating its drawing by the view's Origin and scaling it by Zoom.Scale.
 * Screen points are mapped back the same way for hit testing. The content size given to the base
 * view and to the rulers is the far corner of the element's bounding box. A null element gives an
 * empty size, paints nothing and hits nothing.
 */
using System.Drawing.Drawing2D;
using SysaVel.Framework.Drawing;

namespace SysaVel.Framework.Model.Viewing
{
	/// <summary>
	/// Shows one element (an instrument being designed) with its origin at the view's origin,
	/// scaled by the zoom.
	/// </summary>
	public class ElementView : View
	{
		private readonly IElement element;

		public ElementView(ViewManager manager, IElement element)
			: base(manager)
		{
			this.element = element;
		}

		public IElement Element
		{
			get { return element; }
		}

		private Vector ElementSize
		{
			get
			{
				VectorRectangle box = element == null ? VectorRectangle.Empty : element.GetBoundedBox();
				// Location plus Size is the far corner: a box at (10,20) of size (100,50) gives
				// (110,70), so space left of and above the box counts as content.
				return box.Location + box.Size;
			}
		}

		protected override Vector LocationToScreen
		{
			get { return Origin; }
		}

		protected override Vector VisibleAreaSizeToScreen
		{
			get { return ScaleToScreen(ElementSize); }
		}

		public override void Paint(PaintArguments args)
		{
			if (element == null)
				return;
			using (Matrix matrix = new Matrix())
			{
				matrix.Translate((float)Origin.X, (float)Origin.Y);
				matrix.Scale((float)Zoom.Scale, (float)Zoom.Scale);
				args.Stream.BeginGroup();
				args.Stream.Transform(matrix);
				// The clip rectangle is in screen pixels. Subtracting Origin and scaling back
				// gives the same area in element units, matching the transform pushed just before.
				element.Paint(new PaintArguments(args.Stream, new VectorRectangle(ScaleFromScreen(args.ClipRectangle.Location - Origin), ScaleFromScreen(args.ClipRectangle.Size))));
				args.Stream.EndGroup();
			}
		}

		public override IElement GetElementAt(Vector point)
		{
			return element == null ? null : element.GetElementAt(ScaleFromScreen(point - Origin));
		}

		public override double HRulerViewLocation
		{
			get { return Origin.X; }
		}

		public override double HRulerViewSize
		{
			get { return VisibleAreaSizeToScreen.Width; }
		}

		public override double VRulerViewLocation
		{
			get { return Origin.Y; }
		}

		public override double VRulerViewSize
		{
			get { return VisibleAreaSizeToScreen.Height; }
		}
	}
}
