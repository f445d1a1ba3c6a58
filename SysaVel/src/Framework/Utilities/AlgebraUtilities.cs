using System;

namespace SysaVel.Framework.Utilities
{
	public static class AlgebraUtilities
	{
		/// <summary>
		/// The roots of a t^2 + b t + c = 0 for the coefficients { a, b, c }, the smaller first
		/// (the one root twice when a is 0), or null when there is none.
		/// </summary>
		public static double[] SolveQuadraticEquation(double[] coefficients)
		{
			double a = coefficients[0], b = coefficients[1], c = coefficients[2];
			if (a == 0)
				return b == 0 ? null : new double[] { -c / b, -c / b };
			double discriminant = b * b - 4 * a * c;
			if (discriminant < 0)
				return null;
			double root = Math.Sqrt(discriminant);
			double t1 = (-b - root) / (2 * a), t2 = (-b + root) / (2 * a);
			return new double[] { Math.Min(t1, t2), Math.Max(t1, t2) };
		}
	}
}
