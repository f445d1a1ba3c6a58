using System;
using System.Drawing;
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Geometry;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.Design;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Localization;

#if !MOBILE
namespace SysaVel.Instrumentation.Model
{
	#region class Tank

	/// <summary>
	/// Represents a length-oriented tank element.
	/// </summary>
    [ToolboxImage(typeof(Tank))]
    [System.ComponentModel.Designer(typeof(Design.TankDesigner), typeof(ElementDesigner))]
    public class Tank : ValuePresenterScaleElement
	{
		private Color liquidColor = Color.Lime;
		private Color tankColor = Color.Gainsboro;
		private double width = 150;
		private double tankWidth = 25.0f;
		private double depth;
		private Effect3D effect3D;

		#region Indirect properties
        

		/// <summary>
		/// Fill property is not accessible.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public new Fill Fill
		{
			get { return null; }
			set { }
		}

        #endregion

        #region Direct properties

        /// <summary>
		/// Gets or sets the 3d effect.
		/// </summary>
		/// <value>
		/// One of the enumeration values.
		/// </value>
        [System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.DefaultValue(Effect3D.Raised)]
		[Calculable]
		[XSerializable]
		[LocalizableDescription("Instrumentation.Model.Description",
		"LinearLevel.Effect3D",
		"Indicates whether 3d effects are used.")]
		public Effect3D Effect3D
		{
			get { return effect3D; }
			set
			{
				if (effect3D != value)
				{
					effect3D = value;
                    Recalculate();
					Invalidate();
				}
			}
		}


		/// <summary>
		/// Gets or sets the color of liquid used to fill in a tank.
		/// </summary>
		/// <value>The color of liquid.</value>
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DefaultValue(typeof(Color), "Lime")]
		[Calculable]
		[XSerializable]
		[LocalizableDescription("Instrumentation.Model.Description",
		"Tank.LiquidColor",
		"Determines color of the liquid in this tank.")]
        public Color LiquidColor
		{
			get
			{
				return liquidColor;
			}
			set
			{
				if (liquidColor.ToArgb() != value.ToArgb())
				{
					liquidColor = value;
                    Recalculate();
					Invalidate();
				}
			}
		}


		/// <summary>
		/// Gets or sets the color of the tank.
		/// </summary>
		/// <value>The color of the tank.</value>
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DefaultValue(typeof(Color), "Gainsboro")]
		[Calculable]
		[XSerializable]
		[LocalizableDescription("Instrumentation.Model.Description",
		"Tank.TankColor",
		"Determines color of the tank.")]
        public Color TankColor
		{
			get
			{
				return tankColor;
			}
			set
			{
				if (tankColor.ToArgb() != value.ToArgb())
				{
					tankColor = value;
                    Recalculate();
					Invalidate();
				}
			}
		}


		/// <summary>
		/// Gets or sets the depth of a tank.
		/// </summary>
		/// <value>The depth of a tank. The default value is 0.</value>
        [System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.DefaultValue(0.0)]
		[System.ComponentModel.TypeConverter(typeof(Framework.Drawing.Design.MeasuredDoubleConverter))]
        [Calculable]
		[XSerializable]
		[LocalizableDescription("Instrumentation.Model.Description",
		"Tank.Depth",
		"Determines depth of the tank.")]
        public double Depth
		{
			get
			{
				return depth;
			}
			set
			{
                if (value != depth)
                {
                    depth = value;
                    Recalculate();
                    Invalidate();
                }
			}
		}


		/// <summary>
		/// Gets or sets the width of a tank.
		/// </summary>
		/// <value>The width of a tank. The default value is 150.</value>
        [System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.DefaultValue(150.0)]
		[System.ComponentModel.TypeConverter(typeof(Framework.Drawing.Design.MeasuredDoubleConverter))]
        [Calculable]
		[XSerializable]
		[LocalizableDescription("Instrumentation.Model.Description",
		"Tank.Width",
		"Determines width of the tank.")]

        public double Width
		{
			get
			{
				return width;
			}
			set
			{
                if (value != width)
                {
                    width = value;
                    Recalculate();
                    Invalidate();
                }
			}
		}


		/// <summary>
		/// Gets or sets the width of a tank container.
		/// </summary>
		/// <value>The width of a tank container. The default value is 25.</value>
        [System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.DefaultValue(25.0)]
		[System.ComponentModel.TypeConverter(typeof(Framework.Drawing.Design.MeasuredDoubleConverter))]
		[Calculable]
		[XSerializable]
		[LocalizableDescription("Instrumentation.Model.Description",
		"Tank.TankWidth",
		"Determines width of the tank wall.")]
        public double TankWidth
		{
			get
			{
				return tankWidth;
			}
			set
			{
                if (value != tankWidth)
                {
                    tankWidth = value;
                    Recalculate();
                    Invalidate();
                }
			}
		}
        #endregion

        #region Methods

        public override void OnPaint(PaintArguments args)
		{
			ElementPainter.TankPainter painter = ElementPainter.TankPainter.CreateTankPainter(this);
			if (painter != null)
				painter.DrawTank(args.Stream);
		}

        public override bool GetHitTest(SysaVel.Framework.Drawing.Vector point)
		{
			IScale scale = this.Scale;
			if (scale != null)
			{
				double dMinValue = GetMinValue();
				double dMaxValue = GetMaxValue();
				Vector startPoint = scale.ValueToPoint(dMinValue, Distance);
				Vector endPoint= scale.ValueToPoint(dMaxValue, Distance);
				Vector sub = startPoint - endPoint;
                double length = sub.Length;
				if (Math.Abs(length) > 0.0001)
				{
               using (System.Drawing.Drawing2D.GraphicsPath path = ElementPainter.TankPainter.GetTankGraphicsPath(startPoint, length, Width, Depth, true))
                  {
                     return path.IsVisible((PointF)GeometryUtilities.RotateVector(point, startPoint, -(endPoint - startPoint).Rotation));
                  }
				}
			}
			return false;
		}

        public override double GetSize()
        {
            return 0;
        }

		#endregion
	}

	#endregion

} 
#endif
