/*
 * Designs a GridLines element by casting the designed Element to GridLines; InitNew only runs the
 * base initialisation.
 */
using System.ComponentModel.Design;
using SysaVel.Charts;
using SysaVel.Framework;
using SysaVel.Instrumentation.Model.Design;

namespace SysaVel.Charts.Design
{
	[ExcludeDocumentation]
	public class GridLinesDesigner : InstrumentationElementDesigner
	{
		public GridLines GridLines
		{
			get { return (GridLines)Element; }
		}

		public override void InitNew()
		{
 			base.InitNew ();
		}
	}
}
