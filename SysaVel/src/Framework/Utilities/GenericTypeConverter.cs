using System.ComponentModel;

namespace SysaVel.Framework.Utilities
{
	/// <summary>Shows an object's properties as a sub-list in a property grid.</summary>
	public class GenericTypeConverter : ExpandableObjectConverter
	{
	}
}
