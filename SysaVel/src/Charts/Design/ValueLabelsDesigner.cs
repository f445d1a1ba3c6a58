/*
 * After base initialisation of a new ValueLabels element, sets its text fill to solid black.
 */
using SysaVel.Charts.Design;

namespace SysaVel.Charts.Design
{
	[SysaVel.Framework.ExcludeDocumentation]
	public class ValueLabelsDesigner : SysaVel.Instrumentation.Model.Design.InstrumentationElementDesigner
	{
		public override void InitNew()
		{
			base.InitNew ();
			ValueLabels element = Element as ValueLabels;
			element.TextFill = new Framework.Drawing.SolidFill (System.Drawing.Color.Black);
		}
	}
}
