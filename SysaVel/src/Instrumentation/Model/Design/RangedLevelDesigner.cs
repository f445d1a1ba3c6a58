using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;

namespace SysaVel.Instrumentation.Model.Design
{
	/// <summary>
	/// Represents the designer for the <see cref="RangedLevel"/>.
	/// </summary>
	[ExcludeDocumentation]
	public class RangedLevelDesigner: ScaleElementDesigner
	{
		/// <summary>
		/// Null when the attached element is not a RangedLevel.
		/// </summary>
		private RangedLevel RangedLevel
		{
			get
			{
				return Element as RangedLevel;
			}
		}
	}
}
