/*
 * Carries the index of a page and how that page should be redrawn: either a rectangular region or
 * another whole invalidation mode. The region constructor fixes the mode to RegionInvalidation,
 * while the mode-only constructor stores VectorRectangle.Empty, so Region is meaningful only when
 * Mode is RegionInvalidation.
 */
using System;

using SysaVel.Framework.Drawing;

namespace SysaVel.Framework.Model
{
	/// <summary>
	/// Event argument class of <see cref="PageInvalidateEventHandler"/>.
	/// </summary>
	[ExcludeDocumentation]
	public class PageInvalidateEventArgs: EventArgs
	{
		#region	Constructors
		public PageInvalidateEventArgs(int pageIndex, VectorRectangle region)
		{
			this.pageIndex	= pageIndex;
			this.mode		= PageInvalidationMode.RegionInvalidation;
			this.region		= region;
		}

		public PageInvalidateEventArgs(int pageIndex, PageInvalidationMode mode)
		{
			// Rejecting RegionInvalidation here keeps that mode from ever being paired with an
			// empty region.
			if (mode == PageInvalidationMode.RegionInvalidation)
				throw ExceptionBuilder.ArgumentEqual("mode", PageInvalidationMode.RegionInvalidation);
			this.pageIndex	= pageIndex;
			this.mode		= mode;
			this.region		= VectorRectangle.Empty;
		}
		#endregion

		#region	public properties
		public int PageIndex
		{
			get	{ return pageIndex; }
		}

		public PageInvalidationMode Mode
		{
			get	{ return mode; }
		}

		public VectorRectangle Region
		{
			get	{ return region; }
		}
		#endregion

		#region	private fields
		private int pageIndex;
		private PageInvalidationMode mode;
		private VectorRectangle region;

		#endregion
	}
}
