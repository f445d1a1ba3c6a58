using System;

namespace SysaVel.Framework.Licensing
{
	/// <summary>What a licensed part of the library tells about its licence: the product, its agreement and where to buy it.</summary>
	public abstract class LicenseHolder
	{
		public abstract string ProductName { get; }

		/// <summary>The licence agreement text (RTF).</summary>
		public abstract string LicenseAgreement { get; }

		public abstract string BuyLink { get; }
	}

	/// <summary>Names the licence option a licensed class needs.</summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = true)]
	public sealed class LicenseOptionAttribute : Attribute
	{
		private readonly string option;

		public LicenseOptionAttribute(string option)
		{
			this.option = option;
		}

		public string Option
		{
			get { return option; }
		}
	}
}
