/*
 * Fits a natural cubic spline through X,Y points and evaluates it between them. The constructor
 * copies the points. If X strictly increases, it solves for the second derivatives in y2 and then
 * scans every interval for the curve's lowest and highest value. GetValue finds the interval by
 * binary search and evaluates that interval's cubic with the shared y2 table. InitExtremes uses
 * the same evaluator, plus the derivative and a quadratic root, to find interior turning points.
 */
using System;
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Utilities;

namespace SysaVel.Charts
{
	/// <summary>
	/// This class processes the series of the polynomial of the 3th power and uses it
	/// to estimate intermediated values.
    /// Class is for internal use.
	/// </summary>
    [ExcludeDocumentation]
    public class CubicSplineInterpolation
	{
		#region Fiels and properties

		/// <summary>
		/// Second derivatives of the Y at the interpolation points
		/// </summary>
		double[] y2;

		/// <summary>
		/// X values array
		/// </summary>
		double[] x;

		/// <summary>
		/// Y values array
		/// </summary>
		double[] y;

        #region MaxValue property
        /// <summary>
        /// Starts at Double.MinValue, and minValue at Double.MaxValue, so both keep these values
        /// when X is not strictly increasing; otherwise InitExtremes replaces them with real
        /// bounds.
        /// </summary>
        double maxValue = Double.MinValue;
		/// <summary>
		/// Maximum series value
		/// </summary>
        public double MaxValue
		{
			get	
			{
			    return maxValue; 
			}
		}
		#endregion MaxValue property

        #region MinValue property
        double minValue = Double.MaxValue;
        /// <summary>
        /// Minimum series value
        /// </summary>
        public double MinValue
        {
            get	
            {
                return minValue; 
            }
        }
        #endregion MinValue property

		#endregion

		#region Cosntructor

        /// <summary>
        /// Constructs the CubicSplineInterpolation instance.
        /// </summary>
        /// <param name="input">X,Y pairs with Y as values for interpolation</param>
        public CubicSplineInterpolation(Vector[] input)
        {
            if (input == null)
                throw ExceptionBuilder.ArgumentNull("input");
            // A spline here needs at least three points; two or fewer throw.
            if (input.Length < 3)
                throw ExceptionBuilder.ArrayHasInvalidLength("input", 3);
            int length = input.Length;
            x = new double[length];
            y = new double[length];

            //copy input properties
            x[0] = input[0].X; 
            y[0] = input[0].Y; 
            bool ordered = true;
            // Copies every point even after disorder is found; equal or decreasing neighbouring X
            // values only clear the ordered flag.
            for(int i = 1; i < input.Length; i++)
            {
                if(input[i].X == input[i - 1].X)
                    ordered = false;
                if(input[i].X < input[i - 1].X)
                    ordered = false;
                x[i] = input[i].X;
                y[i] = input[i].Y;
            }
            // Unordered input skips both steps, so y2 stays unset and the extremes keep their
            // starting values.
            if(ordered)
            {
                // Interpolate must run first because InitExtremes evaluates the spline and its
                // derivative through y2.
                Interpolate ();
                InitExtremes ();
            }
        }
		#endregion Constructor
		
		/// <summary>
		/// Determines whether there's value for appropriate argument.
		/// </summary>
		/// <param name="arg">Argument to be tested.</param>
		/// <returns>True if there's value.</returns>
        public bool CanGetValue(double arg)
        { 
            // The range is closed, so both end points count as valid arguments.
            return arg <= x[x.Length - 1] && arg >= x[0];
        }
              
		/// <summary>
		/// Gets value for appropriate argument according to current interpolation
		/// </summary>
		/// <param name="arg">Argument for searching value</param>
		/// <returns>Value for appropriate argument</returns>
		public double GetValue(double arg)
        {
            if(!CanGetValue(arg))
                throw ExceptionBuilder.ArgumentOutOfSpecificRange("arg", "x[0]", "x[x.Length - 1]");

            //search for appropriate interval
            int klo = 0;
            int khi = x.Length - 1;
            int k;
            // Binary search keeping x[klo] <= arg, narrowing until the two indices are neighbours;
            // for x = {0,1,2,3} and arg 1.5: k=1 gives klo=1, k=2 gives khi=2, then b = 0.5.
            while(khi - klo > 1)
			{
				k = (khi + klo) >> 1;
                if(x[k] > arg) 
                    khi = k;
				else klo = k;
			}
			//calculate intermediate value
			double b = (arg - x[klo]) / (x[khi] - x[klo]);
            return GetValue(klo, khi, b);
        }
        /// <summary>
        /// b is the fraction of the way across the interval and a = 1 - b; the first two terms
        /// interpolate linearly and the y2 term adds the cubic bend, which vanishes at b = 0 and b
        /// = 1 so the curve passes exactly through y[klo] and y[khi].
        /// </summary>
        private double GetValue(int klo,int khi,double b)
        {
            double a = 1 - b;
            double h = x[khi] - x[klo];
            double result = a * y[klo] + b * y[khi] + ((a * a * a - a) * y2[klo] + (b * b * b - b) * y2[khi]) * h * h / 6;
            return result;
        }

		#region Interpolation

        private double GetDerivativeAtIntervalStart(int index)
        {
            return GetDerivativeAtInterval(index, 0);
        }
        private double GetDerivativeAtIntervalEnd(int index)
        {
            return GetDerivativeAtInterval(index, 1);
        }
        /// <summary>
        /// Slope of the spline on interval index at fraction b, the derivative of the cubic used in
        /// GetValue with respect to X; index + 1 must be a valid point.
        /// </summary>
        private double GetDerivativeAtInterval(int index, double b)
        {
            double a = 1 - b;
            if(index > x.Length - 1 || index < 0)
                throw new ArgumentOutOfRangeException("Index must be non-negative and not greater than interval count (points-1)");

            double h = x[index + 1] - x[index];
            double result = (y[index + 1] - y[index]) / h - (3 * a * a - 1) * h * y2[index] / 6 + (3 * b * b - 1) * h * y2[index + 1] / 6;
            return result;
        }
        /// <summary>
        /// Solves the tridiagonal system for the second derivatives: the forward pass stores
        /// elimination factors in y2 and reduced right-hand sides in u, and the backward loop
        /// substitutes them into final values.
        /// </summary>
        private void Interpolate()
        {
            int length = x.Length;
            y2 = new double[length];
            double[] u = new double[length - 1];

            // With y2[0] left at its default of zero, this makes the left end natural, with zero
            // curvature.
            u[0] = 0;
            double p, sig;
            for(int i = 2; i <= length - 1; i++) 
            {
                // sig is the share of the two-interval span taken by the left interval, e.g. 0.25
                // for x = 0, 1, 4.
                sig = (x[i - 1] - x[i - 2]) / (x[i] - x[i - 2]);
                p = sig * y2[i - 2] + 2;
                y2[i - 1] = (sig - 1) / p;
                // Change of slope across point i - 1, the right-hand side of the curvature
                // equation there.
                u[i - 1] = (y[i] - y[i - 1]) / (x[i] - x[i - 1]) -
                    (y[i - 1] - y[i - 2]) / (x[i - 1] - x[i - 2]);
                u[i - 1] = (6 * u[i - 1] / (x[i] - x[i - 2]) - sig * u[i - 2]) / p;
            }

            double qn, un;
            // Zero values make the right end natural too, so y2[length - 1] becomes 0.
            qn = un = 0;
            y2[length - 1] = (un - qn * u[length - 2]) / (qn * y2[length - 2] + 1);
            // Back substitution from the right; at k = 1 it leaves y2[0] at 0, because both y2[0]
            // and u[0] are 0.
            for(int k = length - 1; k >= 1; k--)
                y2[k - 1] = y2[k - 1] * y2[k] + u[k - 1];
        }
        /// <summary>
        /// Bounds start at the first point; each interval then adds its interior turning point, if
        /// any, and its right end point, so every data point and every extremum inside the range is
        /// considered.
        /// </summary>
        private void InitExtremes()
        {
            minValue = y[0];
            maxValue = y[0];

            for(int i = 0; i < x.Length - 1; i++)
            {
                double t = GetExtremePosition(i);
                if(!Double.IsNaN(t))
                {
                    double value = GetValue(i, i + 1, t);
                    minValue = Math.Min(minValue, value);
                    maxValue = Math.Max(maxValue, value);
                }
                minValue = Math.Min(minValue, y[i + 1]);
                maxValue = Math.Max(maxValue, y[i + 1]);
            }
        }
        /// <summary>
        /// Returns the fraction in [0, 1] where the interval's slope is zero, or NaN when the end
        /// slopes share a strict sign or no root falls inside the interval.
        /// </summary>
        private double GetExtremePosition(int i)
        {
            // produkt von zwei benachbarten ableitungen muss negativ sein
            if(GetDerivativeAtIntervalStart(i) * GetDerivativeAtIntervalEnd(i) > 0)
                return Double.NaN;

            double h = x[i + 1] - x[i];

            // The array holds the b², b and constant coefficients of GetDerivativeAtInterval
            // expanded in b: h(y2[i+1] - y2[i])/2, h·y2[i], and the secant slope minus h·y2[i]/3
            // and h·y2[i+1]/6.
            double[] roots = AlgebraUtilities.SolveQuadraticEquation(
                new double[]{y2[i + 1] * h / 2 - y2[i] * h / 2, y2[i] * h, (y[i + 1] - y[i]) / h - y2[i + 1] * h / 6 - y2[i] * h / 3});
            if(roots == null)
                throw new InvalidOperationException("No solution for extreme position quadratic equation");

            // The first root inside the interval wins; one outside it is ignored.
            if(roots[0] >= 0 && roots[0] <= 1)
                return roots[0];
            if(roots[1] >= 0 && roots[1] <= 1)
                return roots[1];

            return Double.NaN;
        }
		#endregion Interpolation
	}
}
