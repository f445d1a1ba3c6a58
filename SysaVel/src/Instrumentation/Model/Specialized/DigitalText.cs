using System.ComponentModel;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model.Design;
using SysaVel.Instrumentation.Model.Specialized.Design;

namespace SysaVel.Instrumentation.Model.Specialized
{
	/// <summary>
	/// A text on seven-segment indicators in a rectangle, drawn as the <see cref="Digits"/> draw it.
	/// </summary>
	[ToolboxImage(typeof(DigitalText))]
	[Designer(typeof(DigitalTextDesigner), typeof(ElementDesigner))]
	public class DigitalText : Digits
	{
	}
}
