/*
 * Designer that exposes its element as a ChartArea and gives each newly created area a
 * PaletteContrast palette after base initialization.
 */
using SysaVel.Framework;
using SysaVel.Framework.Localization;
using SysaVel.Charts;

namespace SysaVel.Charts.Design
{
	[ExcludeDocumentation]
	public class ChartAreaDesigner : RectangleCompositeDesigner
	{
		public ChartArea ChartArea
		{
			get { return (ChartArea)this.Element; }
		}

		#region IDesigner implementation
		public override void InitNew()
		{
			base.InitNew();
			this.ChartArea.Palette = new PaletteContrast();
		}
		#endregion

	}
}
