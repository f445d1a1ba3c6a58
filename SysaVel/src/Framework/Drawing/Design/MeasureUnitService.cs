namespace SysaVel.Framework.Drawing.Design
{
	/// <summary>Holds the unit a designer shows lengths in.</summary>
	[ExcludeDocumentation]
	public class MeasureUnitService : IMeasureUnitService
	{
		private Unit measureUnit = Unit.Centimeter;

		public Unit MeasureUnit
		{
			get { return measureUnit; }
			set { measureUnit = value ?? Unit.Centimeter; }
		}
	}
}
