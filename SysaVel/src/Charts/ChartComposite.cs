/*
 * Paints and hit-tests a chart composite one layer at a time. PaintLayer draws the composite
 * itself only on its DefaultLayer, then passes the layer to visible child chart elements, while
 * other children paint only on the composite's DefaultLayer; GetElementAtLayer applies the same
 * layer rules when searching for a hit.
 */
#region Using Directives

using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Instrumentation.Model;

#endregion Using Directives

namespace SysaVel.Charts
{
	public abstract class ChartComposite : Composite, IChartElement
	{
		#region Protected Constructors

		protected ChartComposite() { }

		#endregion Protected Constructors

		#region Public Methods

		public abstract void PaintSelf(PaintArguments args);

		public void PaintLayer(PaintArguments args, ChartLayer layer)
		{
			// The composite paints before its children, so children draw over it.
			if (layer == DefaultLayer)
				PaintSelf(args);

			foreach (Element element in this.Elements)
			{
				if (element.Visible == false)
					continue;

				IChartElement chartElement = element as IChartElement;
				if (chartElement != null)
					chartElement.PaintLayer(args, layer);
				else if (layer == DefaultLayer)
					element.Paint(args);
			}
		}

		#endregion Public Methods

		#region Public Properties

		public abstract ChartLayer DefaultLayer { get; }
		#endregion Public Properties



		#region Useful Methods

		public IElement GetElementAtLayer(Vector point, ChartLayer layer)
		{
			if (Visible == false)
				return null;

			// Iterating backwards checks the last-painted, topmost child first.
			for (int i = Elements.Count - 1; i >= 0; i--)
			{
				if (Elements[i].Visible == false)
					continue;

				IChartElement chartElement = Elements[i] as IChartElement;
				if (chartElement != null)
				{
					IElement element = chartElement.GetElementAtLayer(point, layer);

					if (element != null)
						return element;
				}
				else if (layer == DefaultLayer)
				{
					IElement element = Elements[i].GetElementAt(point);

					if (element != null)
						return element;
				}
			}

			// This is reached only when no child matched, so children take precedence over the
			// composite itself.
			if (layer == DefaultLayer && GetHitTest(point))
				return this;

			return null;
		}

		#endregion Useful Methods
	}
}
