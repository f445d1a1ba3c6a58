using System;
using System.Collections;
using SysaVel.Framework.Drawing;

namespace SysaVel.Framework.Model.Viewing
{
	/// <summary>
	/// Shows a model in a view frame. View coordinates ("screen" coordinates) are document units
	/// (1/300 inch) scaled by <see cref="Zoom"/> and shifted by <see cref="Origin"/>, the position
	/// of the content's top left corner in the frame. Origin and Zoom are kept valid for the
	/// current frame size by <see cref="ReCalculateOrigin"/> and <see cref="ReCalculateZoom"/>.
	/// The scroll bar values are view units measured from the content's top left corner.
	/// </summary>
	public abstract class View
	{
		private readonly ViewManager manager;
		private Vector origin;
		/// <summary>The stored zoom; <see cref="Zoom"/> gives it recalculated for the frame.</summary>
		protected Zoom zoom = new Zoom(1);
		/// <summary>The blank kept around the content, in view units.</summary>
		protected double minMargin;

		protected View(ViewManager manager)
		{
			this.manager = manager;
		}

		public ViewManager Manager
		{
			get { return manager; }
		}

		/// <summary>Document units per inch.</summary>
		public double DocumentDPI
		{
			get { return 300; }
		}

		/// <summary>Screen pixels per inch.</summary>
		public double ScreenDPI
		{
			get { return 96; }
		}

		public Vector Origin
		{
			get { return origin = ReCalculateOrigin(origin); }
			set
			{
				origin = ReCalculateOrigin(value);
				Manager.Invalidate();
				Manager.UpdateView();
			}
		}

		public Zoom Zoom
		{
			get { return zoom = ReCalculateZoom(zoom); }
			set
			{
				zoom = ReCalculateZoom(value);
				origin = ReCalculateOrigin(origin);
				Manager.Invalidate();
				Manager.UpdateView();
				if (ZoomChanged != null)
					ZoomChanged(this, PropertyEventArgs.Empty);
			}
		}

		/// <summary>Raised after <see cref="Zoom"/> was set.</summary>
		public event PropertyEventHandler ZoomChanged;

		/// <summary>Changes the scale keeping the content under the point (view units) in place.</summary>
		public void ChangeZoom(Vector point, double scale)
		{
			double oldScale = Zoom.Scale;
			Vector oldOrigin = Origin;
			double gaps = GapsHeight(point);
			Vector document = new Vector((point.X - oldOrigin.X) / oldScale, (point.Y - oldOrigin.Y - gaps) / oldScale);
			Manager.BeginUpdate();
			try
			{
				Zoom = new Zoom(ZoomMode.Scale, scale);
				double newScale = Zoom.Scale;
				Origin = new Vector(point.X - document.X * newScale, point.Y - gaps - document.Y * newScale);
			}
			finally
			{
				Manager.EndUpdate();
			}
		}

		/// <summary>The height of the unscaled gaps between pages above the point.</summary>
		protected virtual double GapsHeight(Vector center)
		{
			return 0;
		}

		/// <summary>Keeps the scale in a usable range.</summary>
		protected virtual Zoom ReCalculateZoom(Zoom value)
		{
			double scale = value.Scale;
			if (double.IsNaN(scale) || double.IsInfinity(scale) || scale < 0.01)
				scale = 0.01;
			else if (scale > 100)
				scale = 100;
			return scale == value.Scale ? value : new Zoom(value.Mode, scale);
		}

		protected virtual Vector ReCalculateOrigin(Vector value)
		{
			return value;
		}

		/// <summary>The offset added when mapping the drawing pipeline to the view.</summary>
		protected abstract Vector LocationToScreen { get; }

		/// <summary>The size of all the content in view units.</summary>
		protected abstract Vector VisibleAreaSizeToScreen { get; }

		public double ScaleToScreen(double value)
		{
			return value * Zoom.Scale;
		}

		public Vector ScaleToScreen(Vector value)
		{
			return value * Zoom.Scale;
		}

		public VectorRectangle ScaleToScreen(VectorRectangle value)
		{
			return value * Zoom.Scale;
		}

		public double ScaleFromScreen(double value)
		{
			return value / Zoom.Scale;
		}

		public Vector ScaleFromScreen(Vector value)
		{
			return value / Zoom.Scale;
		}

		public abstract void Paint(PaintArguments args);

		/// <summary>The element under the point given in view units.</summary>
		public abstract IElement GetElementAt(Vector point);

		/// <summary>Maps a point of the element's coordinates to the view.</summary>
		public virtual Vector ToView(IElement element, Vector point)
		{
			Vector result = point;
			for (IElement e = element; e != null; e = e.Parent)
				if (e is ITransformElement)
					result = ((ITransformElement)e).TransformFromElement(result);
			return ScaleToScreen(result) + Origin;
		}

		/// <summary>Maps a point of the view to the element's coordinates.</summary>
		public virtual Vector ToElement(IElement element, Vector point)
		{
			Vector result = ScaleFromScreen(point - Origin);
			for (IElement e = element; e != null; e = e.Parent)
				if (e is ITransformElement)
					result = ((ITransformElement)e).TransformToElement(result);
			return result;
		}

		/// <summary>The element's bounding box in view units.</summary>
		public virtual VectorRectangle GetElementBounds(IElement element)
		{
			VectorRectangle box = element.GetBoundedBox();
			Vector topLeft = ToView(element, box.Location);
			return new VectorRectangle(topLeft, ToView(element, box.Location + box.Size) - topLeft);
		}

		/// <summary>The elements that lie wholly inside the rectangle given in view units.</summary>
		public virtual IElementCollection GetIncludingElements(VectorRectangle bounds)
		{
			return new IElementCollection();
		}

		/// <summary>Adds the children of the element (and their children) that lie inside the bounds.</summary>
		protected void FindIntersectingElements(IElementCollection collection, VectorRectangle bounds, IElement element)
		{
			ICompositeElement composite = element as ICompositeElement;
			if (composite == null)
				return;
			foreach (IElement child in composite.Elements)
			{
				VectorRectangle box = GetElementBounds(child).GetPositiveRectangle();
				if (bounds.Contains(box.TopLeft) && bounds.Contains(box.BottomRight))
					collection.Add(child);
				else
					FindIntersectingElements(collection, bounds, child);
			}
		}

		public virtual void EnsureVisible(IElement element)
		{
		}

		public virtual bool IsVisible(IElement element)
		{
			return true;
		}

		public abstract double HRulerViewLocation { get; }
		public abstract double HRulerViewSize { get; }
		public abstract double VRulerViewLocation { get; }
		public abstract double VRulerViewSize { get; }

		public virtual IDocumentElement FindBookmark(string bookmark)
		{
			return null;
		}

		/// <summary>The first element under the composite whose bookmark is the given one.</summary>
		protected IDocumentElement FindBookmark(string bookmark, ICompositeElement composite)
		{
			foreach (IElement child in composite.Elements)
			{
				IDocumentElement element = child as IDocumentElement;
				if (element != null && element.Bookmark == bookmark)
					return element;
				ICompositeElement childComposite = child as ICompositeElement;
				if (childComposite != null)
				{
					IDocumentElement found = FindBookmark(bookmark, childComposite);
					if (found != null)
						return found;
				}
			}
			return null;
		}

		/// <summary>The contents: one entry per bookmarked element, { bookmark, element }.</summary>
		public virtual ArrayList GetContents()
		{
			return new ArrayList();
		}

		protected void FillContentsList(ICompositeElement composite, ArrayList contents)
		{
			foreach (IElement child in composite.Elements)
			{
				IDocumentElement element = child as IDocumentElement;
				if (element != null && !string.IsNullOrEmpty(element.Bookmark))
					contents.Add(new object[] { element.Bookmark, element });
				ICompositeElement childComposite = child as ICompositeElement;
				if (childComposite != null)
					FillContentsList(childComposite, contents);
			}
		}

		#region scrolling
		public double HScrollBarMaximum
		{
			get { return Math.Max(0, VisibleAreaSizeToScreen.Width + 2 * minMargin - Manager.ClientSize.Width); }
		}

		public double VScrollBarMaximum
		{
			get { return Math.Max(0, VisibleAreaSizeToScreen.Height + 2 * minMargin - Manager.ClientSize.Height); }
		}

		public double HScrollBarSmall
		{
			get { return Manager.ClientSize.Width / 20; }
		}

		public double VScrollBarSmall
		{
			get { return Manager.ClientSize.Height / 20; }
		}

		public double HScrollBarPosition
		{
			get { return Math.Min(Math.Max(minMargin - Origin.X, 0), HScrollBarMaximum); }
			set { Origin = new Vector(minMargin - Math.Min(Math.Max(value, 0), HScrollBarMaximum), Origin.Y); }
		}

		public double VScrollBarPosition
		{
			get { return Math.Min(Math.Max(minMargin - Origin.Y, 0), VScrollBarMaximum); }
			set { Origin = new Vector(Origin.X, minMargin - Math.Min(Math.Max(value, 0), VScrollBarMaximum)); }
		}

		public virtual void PageUp()
		{
			VScrollBarPosition -= Manager.ClientSize.Height;
		}

		public virtual void PageDown()
		{
			VScrollBarPosition += Manager.ClientSize.Height;
		}
		#endregion
	}
}
