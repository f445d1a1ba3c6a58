namespace SysaVel.Reporting.Data
{
	/// <summary>Moves over the records of a data source for the bands that show them.</summary>
	public abstract class DataNavigator
	{
	}
}
