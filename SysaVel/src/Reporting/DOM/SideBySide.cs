/*
 * Lays out child bands side by side: each visible child starts at one shared position, and
 * rendering then resumes after whichever child ended furthest down.
 */
using System.Web;
using System.Resources;
using SysaVel.Reporting.Data;
using SysaVel.Framework.Drawing;

namespace SysaVel.Reporting.DOM
{
	[ToolboxImage(typeof(SideBySide))]
	public class SideBySide : RegularBand
	{
		/// <summary>
		/// Makes the NewPageBefore break happen only on this instance's first render, while
		/// NewPageAfter applies on every render.
		/// </summary>
		bool first = true;		

		#region Render

		private void RenderChilds()
		{
			if( first )
			{
				first = false;
				if( NewPageBefore ) Engine.NewPage();
			}			
			
			Rendering.Bookmark beginBookmark = Engine.RememberPosition();
			Rendering.Bookmark lastBookmark = null;

			foreach(RegularBandBase r in GetSortedBands(Controls))
			{
				if(r.Visible) 
				{
					// Rewinding before each child gives all children the same top edge.
					Engine.RestorePosition(beginBookmark);
					r.Render();

					lastBookmark = GetSydeBySydeBottom(lastBookmark, Engine.RememberPosition());
				}
			}

			// Stays null when no child is visible, so the position is left where it is.
			if(lastBookmark != null)
				Engine.RestorePosition(lastBookmark);		
			if( NewPageAfter ) Engine.NewPage();
		}


		Rendering.Bookmark GetSydeBySydeBottom(Rendering.Bookmark currentBottom, Rendering.Bookmark newBottom)
		{
			if(currentBottom == null)
				return newBottom;

			// A later page always wins, and used height decides only within one page, so page 2 at
			// height 40 beats page 1 at height 300.
			if(currentBottom.PageNumber < newBottom.PageNumber)
				return newBottom;

			if(currentBottom.PageNumber == newBottom.PageNumber
				&& currentBottom.UsedHeight < newBottom.UsedHeight)
				return newBottom;

			return currentBottom;		
		}			


		public override void Render()
		{
			RaiseGenerate();
			if( Visible ) RenderChilds();
		}
		#endregion

		public override bool IsValidChild(ReportControl c)
		{
			return 
				c is RegularBand || 
				c is Detail ||
				c is Olap.PivotTable;
		}
	}
}
