/*
 * Holds a rectangle as four long edge coordinates, each produced by FlashVector.ConvertToTwips
 * when the rectangle is built, and derives width, height and center from those edges. Equality
 * compares the four edges.
 */
using SysaVel.Framework.Drawing;

namespace SysaVel.Writers.Flash {
	public struct FlashVectorRectangle {
		private long xMin, yMin, xMax, yMax;

		public static FlashVectorRectangle Empty {
			get { return new FlashVectorRectangle(Vector.Empty, Vector.Empty); }
		}

		public long XMin { get { return xMin; } }

		public long YMin { get { return yMin; } }

		public long XMax { get { return xMax; } }

		public long YMax { get { return yMax; } }

		public long Width { get { return XMax - XMin; } }

		public long Height { get { return YMax - YMin; } }

		/// <summary>
		/// Integer division truncates, so edges 1 and 4 give a center of 2.
		/// </summary>
		public long CenterX { get { return (XMax + XMin) / 2; } }

		public long CenterY { get { return (YMax + YMin) / 2; } }

		/// <summary>
		/// Tests all four edges for zero rather than comparing with Empty.
		/// </summary>
		public bool IsEmpty { get { return xMin == 0 && xMax == 0 && yMin == 0 && yMax == 0; } }

		/// <summary>
		/// Each edge is converted on its own, so Width is the difference of two converted edges.
		/// </summary>
		public FlashVectorRectangle(VectorRectangle rect) {
			xMin = FlashVector.ConvertToTwips(rect.X);
			xMax = FlashVector.ConvertToTwips(rect.Right);
			yMin = FlashVector.ConvertToTwips(rect.Y);
			yMax = FlashVector.ConvertToTwips(rect.Bottom);
		}

		/// <summary>
		/// The size is added before conversion, so the far edge is ConvertToTwips(location + size).
		/// </summary>
		public FlashVectorRectangle(Vector location, Vector size) {
			xMin = FlashVector.ConvertToTwips(location.X);
			xMax = FlashVector.ConvertToTwips(location.X + size.X);
			yMin = FlashVector.ConvertToTwips(location.Y);
			yMax = FlashVector.ConvertToTwips(location.Y + size.Y);
		}

        public override bool Equals(object obj) {
			if (!(obj is FlashVectorRectangle))
				return false;
			// Boxed rectangles compare edge by edge through the == operator.
			return this == (FlashVectorRectangle)obj;
		}
		public static bool operator ==(FlashVectorRectangle v1, FlashVectorRectangle v2) {
			return v1.xMin == v2.xMin && v1.xMax == v2.xMax && v1.yMin == v2.yMin && v1.yMax == v2.yMax;
		}
		public static bool operator !=(FlashVectorRectangle v1, FlashVectorRectangle v2) {
			return !(v1 == v2);
        }

		/// <summary>
		/// Negative minimum edges are rejected first, then reversed edges; zero width or height
		/// passes.
		/// </summary>
		public void ValidateForText() {
			if (xMin < 0 || yMin < 0)
				throw FlashExceptionBuilder.LocationMustBePositive();
			if (xMin > XMax || yMin > yMax)
				throw FlashExceptionBuilder.SizeMustBePositive();
		}

        public override int GetHashCode() {
            return base.GetHashCode();
        }
	}
}
