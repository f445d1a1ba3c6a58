using System;

namespace SysaVel.Framework.Drawing
{
	/// <summary>Names the type whose embedded image stands for the class in a toolbox.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ToolboxImageAttribute : Attribute
	{
		private readonly Type type;

		public ToolboxImageAttribute(Type type)
		{
			this.type = type;
		}

		public Type Type
		{
			get { return type; }
		}
	}
}
