namespace SysaVel.Framework.Drawing
{
	public partial struct Vector
	{
		/// <summary>The length of the vector.</summary>
		public double Abs()
		{
			return Length;
		}
	}
}
