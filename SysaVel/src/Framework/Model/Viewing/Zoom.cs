namespace SysaVel.Framework.Model.Viewing
{
	/// <summary>
	/// The scale of a view and how it is chosen: a given scale, the whole page, or the page width
	/// (the view works out the scale for the last two).
	/// </summary>
	public class Zoom
	{
		private readonly ZoomMode mode;
		private readonly double scale;

		public Zoom(double scale)
			: this(ZoomMode.Scale, scale)
		{
		}

		public Zoom(ZoomMode mode)
			: this(mode, 1)
		{
		}

		public Zoom(ZoomMode mode, double scale)
		{
			this.mode = mode;
			this.scale = scale;
		}

		public ZoomMode Mode
		{
			get { return mode; }
		}

		public double Scale
		{
			get { return scale; }
		}

		public override bool Equals(object obj)
		{
			Zoom z = obj as Zoom;
			return z != null && z.mode == mode && z.scale == scale;
		}

		public override int GetHashCode()
		{
			return scale.GetHashCode() ^ (int)mode;
		}
	}
}
