using System;

namespace SysaVel.Framework
{
	/// <summary>Marks a type or member as internal plumbing, left out of the library's documentation.</summary>
	[AttributeUsage(AttributeTargets.All, Inherited = false)]
	public sealed class ExcludeDocumentationAttribute : Attribute
	{
	}
}
