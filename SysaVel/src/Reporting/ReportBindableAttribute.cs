using System;

namespace SysaVel.Reporting
{
	/// <summary>Marks a report control property whose value can be bound to a data expression.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class ReportBindableAttribute : Attribute
	{
	}
}
