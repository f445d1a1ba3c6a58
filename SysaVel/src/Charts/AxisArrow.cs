using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using SysaVel.Charts.Design;
using SysaVel.Charts.Windows.Forms.Design;
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Utilities;

namespace SysaVel.Charts
{
    /// <summary>
    /// Defines the base class, which contains the chart <see cref="Axis">axis</see> end mark.
    /// </summary>
    [TypeConverter(typeof(GenericTypeConverter))]
    [Editor(typeof(FactoryTypeEditor), typeof(UITypeEditor))]
    public abstract class AxisArrow
    {
        /// <summary>
        /// Gets the size of the arrow.
        /// </summary>
		/// <param name="direction">The <see cref="AxisDirection">axis' direction</see>.</param>
        /// <returns>The arrow size.</returns>
        public abstract Vector GetSize(AxisDirection direction);

        /// <summary>
        /// Draw the end mark.
        /// </summary>
        /// <param name="g">The <see cref="GraphicStream"/> on which to draw.</param>
        /// <param name="startPoint">The start point for drawing arrow in Cartesian coordinate system.</param>
		/// <param name="direction">The <see cref="AxisDirection">axis' direction</see>.</param>
        /// <param name="stroke"><see cref="Stroke"/>,which given as data for draw.</param>
		/// <param name="reverse">The arrow direction of drawing.</param>
        public abstract void Paint(GraphicStream g, Vector startPoint, AxisDirection direction, Stroke stroke, bool reverse);
    }

    /// <summary>
    /// Contains the settings of <see cref="Axis"/> end mark in the form of a line.
    /// </summary>
    /// <seealso cref="AxisArrow"/>
    public class LineAxisArrow : AxisArrow
    {
        /// <summary>
        /// Used both by the parameterless constructor and as the designer default, so the two stay
        /// in sync.
        /// </summary>
        private const double defaultLength = 10;
        
		private double length;

        /// <summary>
        /// Determines the length of the arrow.
        /// </summary>
        /// <seealso cref="AxisArrow"/>
		[XSerializable]
		[LocalizableDescription("Charts.Description", "LineAxisArrow.Length", "Determines arrow length.")]
		[DefaultValue(defaultLength)]
		public double Length
		{
			get { return length; }
			set 
			{
				// This test reads the incoming value, so a negative value is rejected.
				if(value < 0)
					throw ExceptionBuilder.ArgumentNegative("Length");

			    length = value;
			}
		}
        
		/// <summary>
		/// The constructor for settings the chart <see cref="Axis">axis</see> end mark in the form of a line.
		/// </summary>
        /// <param name="length">The length of the arrow. It must be a positive number.</param>
        public LineAxisArrow(double length)
        {
			// The constructor stores the length as given, without the sign check.
			this.length = length;
        }
        
        /// <summary>
        /// The constructor for settings the chart <see cref="Axis">axis</see> end mark in the form of a line.
        /// </summary>
        public LineAxisArrow()
            : this(defaultLength)
        {
        }

        /// <summary>
        /// Gets the size of the arrow.
        /// </summary>
        /// <param name="direction">The <see cref="AxisDirection">axis' direction</see>.</param>
        /// <returns>The arrow size.</returns>
        public override Vector GetSize(AxisDirection direction)
        {
            // The size points along the axis, with X giving a horizontal vector and Y a vertical
            // one. Any other direction throws.
            switch (direction)
            {
                case AxisDirection.X:
					return new Vector(length, 0);
                case AxisDirection.Y:
					return new Vector(0, length);
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// Draws the arrow line.
        /// </summary>
        /// <param name="g">The <see cref="GraphicStream"/> on which to draw.</param>
        /// <param name="startPoint">The start point for drawing line in Cartesian coordinate system.</param>
        /// <param name="direction">The <see cref="AxisDirection">axis' direction</see>.</param>
        /// <param name="stroke"><see cref="Stroke"/>, which given as data for showing it.</param>
        /// <param name="reverse">The direction for showing the arrow.</param>
        public override void Paint(GraphicStream g, Vector startPoint, AxisDirection direction, Stroke stroke, bool reverse)
        {
            // Reverse is ignored; the line always runs from the start point along the positive
            // axis direction.
            g.DrawLine(stroke, startPoint, startPoint + GetSize(direction));
        }
    }
}
