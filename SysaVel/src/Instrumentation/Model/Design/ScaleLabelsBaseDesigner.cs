using SysaVel.Framework;

namespace SysaVel.Instrumentation.Model.Design
{
	/// <summary>
	/// Represents the base designer for the <see cref="ScaleLabels"/> and <see cref="RangedScaleLabels"/>.
	/// </summary>
	[ExcludeDocumentation]
	public class ScaleLabelsBaseDesigner: ScaleElementDesigner
	{
	}
}
