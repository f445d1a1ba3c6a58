using System;

namespace SysaVel.Instrumentation.Model
{
	/// <summary>
	/// Marks a property whose value an expression of the element may compute (the designer offers
	/// an expression for it).
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class CalculableAttribute : Attribute
	{
		private readonly bool calculable;

		public CalculableAttribute()
			: this(true)
		{
		}

		public CalculableAttribute(bool calculable)
		{
			this.calculable = calculable;
		}

		public bool Calculable
		{
			get { return calculable; }
		}
	}

	/// <summary>
	/// Marks a Vector property that the designer shows as a point to drag; the mode tells how the
	/// drag changes the element, DependsOn names the properties whose change moves the point.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class ControlPointAttribute : Attribute
	{
		private readonly PointMode mode;
		private readonly bool visible;
		private string[] dependsOn = new string[0];

		public ControlPointAttribute(PointMode mode, bool visible)
		{
			this.mode = mode;
			this.visible = visible;
		}

		public PointMode Mode
		{
			get { return mode; }
		}

		public bool Visible
		{
			get { return visible; }
		}

		public string[] DependsOn
		{
			get { return dependsOn; }
			set { dependsOn = value ?? new string[0]; }
		}
	}
}
