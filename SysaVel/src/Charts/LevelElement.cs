using System;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Geometry;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using SysaVel.Instrumentation.Model;
using SysaVel.Framework.Model;
using static SysaVel.Instrumentation.Model.ElementPainter;

namespace SysaVel.Charts
{
	/// <summary>
	/// Describes linear level element
	/// </summary>
	internal class LevelElement : Element
	{
		#region Fields and properties

		#region ActiveLevel
		/// <summary>
		/// Must be set before painting; OnPaint and GetHitTest read both level descriptions without
		/// null checks.
		/// </summary>
		LevelSeriesView.LevelProperties activeLevel;
		
		/// <summary>
		/// Describes part of the level, which assigned to some value.
		/// </summary>
		public LevelSeriesView.LevelProperties ActiveLevel
		{
			get	
			{ 
				return activeLevel;
			}
			set	
			{ 
				activeLevel = value;
			}
		}
		#endregion ActiveLevel

		#region InactiveLevel
		LevelSeriesView.LevelProperties inactiveLevel;
		
		/// <summary>
		///  Describes part of the level, which assigned to empty places.
		/// </summary>
		public LevelSeriesView.LevelProperties InactiveLevel
		{
			get	
			{ 
				return inactiveLevel;
			}
			set	
			{ 
				inactiveLevel = value;
			}
		}
		#endregion InactiveLevel

        #region EndPoint
        Vector endPoint = Vector.Empty;

        /// <summary>
        /// End point of the level.
        /// </summary>
        public Vector EndPoint
        {
            get	
            { 
                return endPoint;
            }
            set	
            { 
                endPoint = value;
            }
        }
        #endregion EndPoint

        #region StartPoint
        Vector startPoint = Vector.Empty;

        /// <summary>
        /// Start point of the level.
        /// </summary>
        public Vector StartPoint
        {
            get	
            { 
                return startPoint;
            }
            set	
            { 
                startPoint = value;
            }
        }
        #endregion StartPoint

        #region ValuePortion
        double valuePortion;

		/// <summary>
		/// Portion of the level assigned to the value.
		/// </summary>
		public double ValuePortion
		{
			get	
			{ 
				return valuePortion;
			}
			set	
			{ 
				valuePortion = value;
			}
		}
		#endregion ValuePortion

		#region Width
		double width;

		/// <summary>
		/// Width of the level.
		/// </summary>
        public double Width
		{
			get	
			{ 
				return width;
			}
			set	
			{ 
				width = value;
			}
		}
		#endregion Width

		#region ShowAsThermometer
		bool showAsThermometer;

		/// <summary>
		/// Determines whether the level is shown as a thermometer.
		/// </summary>
		public bool ShowAsThermometer
		{
			get	
			{ 
				return showAsThermometer;
			}
			set	
			{ 
				showAsThermometer = value;
			}
		}
		#endregion ShowAsThermometer

		#region PocketRadius
		double pocketRadius;

		/// <summary>
		/// Radius of the thermometer pocket.
		/// </summary>
		public double PocketRadius
		{
			get	
			{ 
				return pocketRadius;
			}
			set	
			{ 
				pocketRadius = value;
			}
		}
		#endregion PocketRadius

		#endregion Fields and properties

		#region Methods

		/// <summary>
		/// Invokes the Paint of the base class and then paints the element.
		/// </summary>
		public override void OnPaint(PaintArguments args)
		{
			base.OnPaint (args);

			// Two painters share the geometry; the inactive one always paints the full length as a
			// background.
			LinearLevelPainter activeLP = new LinearLevelPainter ();
			LinearLevelPainter inactiveLP = new LinearLevelPainter ();

			activeLP.Divisions = ActiveLevel.Divisions;
			activeLP.DivisionsStroke = ActiveLevel.DivisionsStroke;
			activeLP.Effect3D = ActiveLevel.Effect3D;
			activeLP.EndCap = ActiveLevel.EndCap;
			activeLP.EndColor = ActiveLevel.EndColor;
			// Both painters take this element's Fill and Stroke, not values from the level
			// descriptions.
			activeLP.Fill = Fill;
			activeLP.PocketRadius = PocketRadius;
			activeLP.ShowAsThermometer = ShowAsThermometer;
			activeLP.Smooth = Smooth;
			activeLP.StartCap = ActiveLevel.StartCap;
			activeLP.StartColor = ActiveLevel.StartColor;
			activeLP.Stroke = Stroke;
			activeLP.Width = Width;
			activeLP.EndPoint = EndPoint;
			activeLP.StartPoint = StartPoint;
			activeLP.ValuePortion = ValuePortion;

			activeLP.Colors.Clear ();
			foreach (Instrumentation.Model.Drawing.ColorSection section in ActiveLevel.Colors)
				activeLP.Colors.Add (section);

			inactiveLP.Divisions = InactiveLevel.Divisions;
			inactiveLP.DivisionsStroke = InactiveLevel.DivisionsStroke;
			inactiveLP.Effect3D = InactiveLevel.Effect3D;
			inactiveLP.EndCap = InactiveLevel.EndCap;
			inactiveLP.EndColor = InactiveLevel.EndColor;
			inactiveLP.Fill = Fill;
			inactiveLP.PocketRadius = PocketRadius;
			inactiveLP.ShowAsThermometer = ShowAsThermometer;
			inactiveLP.Smooth = Smooth;
			inactiveLP.StartCap = InactiveLevel.StartCap;
			inactiveLP.StartColor = InactiveLevel.StartColor;
			inactiveLP.Stroke = Stroke;
			inactiveLP.Width = Width;
			inactiveLP.EndPoint = EndPoint;
			inactiveLP.StartPoint = StartPoint;
			// A portion of 1 paints the inactive level along the whole length.
			inactiveLP.ValuePortion = 1;

			inactiveLP.Colors.Clear ();
			foreach (Instrumentation.Model.Drawing.ColorSection section in InactiveLevel.Colors)
				inactiveLP.Colors.Add (section);

			// The inactive level is drawn first so the active portion appears over it.
			inactiveLP.DrawLinearLevel (args.Stream);
			activeLP.DrawLinearLevel (args.Stream);
		}

		/// <summary>
		/// Determines whether the specified point hit this LinearLevel.
		/// </summary>
		/// <param name="point">  Where to test. </param>
		/// <returns> True if the point is hit this element </returns>
		public override bool GetHitTest(Vector point)
		{
			Vector sd = StartPoint - EndPoint;
			double l = sd.Length;
			// A level shorter than 0.0001 is never hit.
			if (Math.Abs (l) <= 0.0001)
				return false;

            // Hit shape uses the inactive level's caps, since that part covers the full length.
            using (System.Drawing.Drawing2D.GraphicsPath path = LinearLevelPainter.GetWholePath (0, Width, StartPoint, l, ShowAsThermometer, ShowAsThermometer, InactiveLevel.StartCap, InactiveLevel.EndCap))
            {
                // The point is rotated back by the level's angle so it can be tested against an
                // unrotated path laid along X from StartPoint.
                return path.IsVisible (GeometryUtilities.RotateVector (point, StartPoint, -(EndPoint - StartPoint).Rotation));
            }
		}
		
		#endregion Methods
	}
}
