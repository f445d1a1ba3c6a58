using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using SysaVel.Instrumentation.Model;
using SysaVel.Instrumentation.Model.Design;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model.Design;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Framework.Serialization;

namespace SysaVel.Instrumentation.Model.Specialized
{
	/// <summary>
	/// The class emulates ssveven-segment indicators.
	/// </summary>
	[ToolboxImage(typeof(Digits))]
	[Designer(typeof(DigitsDesigner), typeof(ElementDesigner))]
	public class Digits : RectangleElement
	{
		#region Data members

		/// <summary>
		/// The array which stores the paths of the digit segments. 
		/// It is built on demand and cleared when the digit geometry changes.
		/// </summary>
        private GraphicsPath[] segmentPaths;
		/// <summary>
		/// The segment masks of the displayable characters.
		/// </summary>
		private static Hashtable CharSegments;
		/// <summary>
		/// The displayed text.
		/// </summary>
		private string text;
		#endregion
		
		#region Segments
		/// <summary>
		/// Represents the structure of a seven-segment indicator.
		/// Defines the flags for each of the segments.
		/// </summary>
		[System.Flags]
		private enum Segments : int
		{
			/// <summary>
			/// Top segment.
			/// </summary>
			Top = 0x1,
			/// <summary>
			/// Bottom segment.
			/// </summary>
			Bottom = 0x2,
			/// <summary>
			/// Left top segment.
			/// </summary>
			LeftTop = 0x4,
			/// <summary>
			/// Right top segment.
			/// </summary>
			RightTop = 0x8,
			/// <summary>
			/// Left bottom segment.
			/// </summary>
			LeftBottom = 0x10,
			/// <summary>
			/// Right bottom segment.
			/// </summary>
			RightBottom = 0x20,
			/// <summary>
			/// Middle segment.
			/// </summary>
			Middle = 0x40,
			/// <summary>
			/// All segments are inactive.
			/// </summary>
			None = 0,
			/// <summary>
			/// All segments are active.
			/// </summary>
			All = 0x7F
		}
		#endregion

		#region Constructors

        /// <summary>
        /// Maps each displayable character to its segment bits. Some values are boxed as int and
        /// some as Segments; both unbox to Segments in PaintString because the enum's underlying
        /// type is int. Characters missing here, other than ':', '.' and ',', are skipped without
        /// any advance.
        /// </summary>
        static Digits()
        {
            CharSegments = new Hashtable();
            CharSegments.Add('0', (int)(Segments.Top | Segments.Bottom | Segments.LeftTop | Segments.RightTop | Segments.LeftBottom | Segments.RightBottom));
            CharSegments.Add('1', Segments.RightTop | Segments.RightBottom);
            CharSegments.Add('2', (int)(Segments.Top | Segments.Bottom | Segments.RightTop | Segments.LeftBottom | Segments.Middle));
            CharSegments.Add('3', (int)(Segments.Top | Segments.Bottom | Segments.RightTop | Segments.RightBottom | Segments.Middle));
            CharSegments.Add('4', (int)(Segments.LeftTop | Segments.RightTop | Segments.RightBottom | Segments.Middle));
            CharSegments.Add('5', (int)(Segments.Top | Segments.Bottom | Segments.LeftTop | Segments.RightBottom | Segments.Middle));
            CharSegments.Add('6', (int)(Segments.Top | Segments.Bottom | Segments.LeftTop | Segments.LeftBottom | Segments.RightBottom | Segments.Middle));
            CharSegments.Add('7', Segments.Top | Segments.RightTop | Segments.RightBottom);
            CharSegments.Add('8', Segments.All);
            CharSegments.Add('9', (int)(Segments.Top | Segments.Bottom | Segments.LeftTop | Segments.RightTop | Segments.RightBottom | Segments.Middle));
            CharSegments.Add(' ', Segments.None);
            CharSegments.Add('-', Segments.Middle);
        }
		/// <summary>
		/// Constructs a new instance of the class. 
		/// </summary>
		public Digits()
		{
		}
		#endregion
		
		#region Abstract Members Implementation

		private int digitWidth = 100;
        private int digitHeight = 200;
        private int digitSpace = 30;
        private int segmentThickness = 20;
        private int segmentSpace = 10;
        private Color activeColor = Color.Lime;
        private Color inactiveColor = Color.DarkSlateGray;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the drawing text.
		/// </summary>
        [LocalizableDescription("Instrumentation.Model.Description", "Digits.Text", "Determines the displaying text.")]
		[Category("Geometry")]
		[XSerializable()]
		[Calculable]
		[DefaultValue("")]
		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				if (text != value)
				{
					text = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets the width of the digits.
		/// </summary>
        [LocalizableDescription("Instrumentation.Model.Description", "Digits.DigitWidth", "Determines the digit width.")]
		[Category("Geometry")]
		[XSerializable()]
		[Calculable]
		[DefaultValue(100)]
		public int DigitWidth 
		{ 
			get { return digitWidth; } 
			set
			{
				if (digitWidth != value) 
				{ 
					digitWidth = value;
					// Width, height, thickness and segment space shape the cached paths, so their
					// setters drop them.
					ClearRegions();
					Invalidate();
				}
			} 
		}

		/// <summary>
		/// Gets or sets the height of the digits.
		/// </summary>
        [LocalizableDescription("Instrumentation.Model.Description", "Digits.DigitHeight", "Determines the digit height.")]
		[Category("Geometry")]
		[XSerializable()]
		[Calculable]
		[DefaultValue(200)]
		public int DigitHeight 
		{
			get{ return digitHeight; }
			set
			{
				if (digitHeight != value) 
				{ 
					digitHeight = value;
					ClearRegions();
					Invalidate();
				} 
			} 
		}

		/// <summary>
		/// Gets or sets the space between the digits.
		/// </summary>
        [LocalizableDescription("Instrumentation.Model.Description", "Digits.DigitSpace", "Determines space between digits.")]
		[Category("Geometry")]
		[XSerializable()]
		[Calculable]
		[DefaultValue(30)]
		public int DigitSpace 
		{ 
			get { return digitSpace; } 
			set
			{
				if (digitSpace != value) 
				{ 
					// Only the advance between characters depends on this, so the cached segment
					// paths stay valid.
					digitSpace = value;
					Invalidate();
				} 
			} 
		}

		/// <summary>
		/// Gets or sets the thickness of the digit segments.
		/// </summary>
        [LocalizableDescription("Instrumentation.Model.Description", "Digits.SegmentThickness", "Determines the thick of digit segment.")]
		[Category("Geometry")]
		[XSerializable()]
		[Calculable]
		[DefaultValue(20)]
		public int SegmentThickness 
		{
			get
			{
				return segmentThickness;
			}
			set
			{
				if (segmentThickness != value) 
				{ 
					segmentThickness = value;
					ClearRegions();
					Invalidate();
				} 
			} 
		}

		/// <summary>
		/// Gets or sets the space between the digit segments.
		/// </summary>
        [LocalizableDescription("Instrumentation.Model.Description", "Digits.SegmentSpace", "Determines space between the digit segments.")]
		[Category("Geometry")]
		[XSerializable()]
		[Calculable]
		[DefaultValue(10)]
		public int SegmentSpace 
		{ 
			get { return segmentSpace; } 
			set
			{ 
				if (segmentSpace != value) 
				{	
					segmentSpace = value;
					ClearRegions();
					Invalidate();
				} 
			} 
		}
		
		/// <summary>
		/// Gets or sets the color of the active display segment.
		/// </summary>
        [LocalizableDescription("Instrumentation.Model.Description", "Digits.ActiveColor", "Determines the color of active segments.")]
		[Category("Appearance")]
		[XSerializable()]
		[Calculable]
		[DefaultValue(typeof(Color), "Lime")]
		public Color ActiveColor 
		{ 
			get
			{
				return activeColor;
			}
			set
			{ 
				if (activeColor != value) 
				{ 
					activeColor = value; 
					Invalidate();
				} 
			} 
		}

		/// <summary> 
		/// Gets or sets the color of an inactive display segment.
		/// </summary>
        [LocalizableDescription("Instrumentation.Model.Description", "Digits.InactiveColor", "Determines the color of inactive segments.")]
		[Category("Appearance")]
		[XSerializable()]
		[Calculable]
		[DefaultValue(typeof(Color), "DarkSlateGray")]
		public Color InactiveColor 
		{ 
			get
			{
				return inactiveColor;
			}
			set
			{ 
				if (inactiveColor != value) 
				{
					inactiveColor = value; 
					Invalidate();
				} 
			} 
		}

		#endregion

		#region Methods

		/// <summary>
		/// Draws a character equivalent to a given seven-segment indicator.
		/// </summary>
		/// <param name="stream">An interface that directs graphics commands to a text drawing surface or to an output metafile.</param>
		/// <param name="digit">The structure of segment indicator.</param>
        private void PaintDigit(GraphicStream stream, Segments digit)
        {
            // The fills are built from the current colours on every call, which is why the colour
            // setters do not clear the cached paths.
            Fill activeFill = new SolidFill(activeColor);
            Fill inactiveFill = new SolidFill(inactiveColor);
            int k = (int)digit; 
            // Bit i of the mask lights segmentPaths[i], so the flag values and the path order in
            // CalculateRegions must agree. Top, bit 0, is path 0 at the top edge; Middle, bit 6,
            // is path 6. '4' (0x6C) lights paths 2, 3, 5 and 6.
            for (int i = 0; i < 7; i++) 
                if (segmentPaths[i] != null) 
                { 
                    SysaVel.Framework.Drawing.Fill fill; 
                    if ((k & 1) == 1) 
                        fill = activeFill; 
                    else 
                        fill = inactiveFill;
                    stream.FillPath(fill,segmentPaths[i]); 
                    // The mask shifts only for built paths. CalculateRegions builds all seven, so
                    // the bits stay aligned with the indices.
                    k = k >> 1; 
                } 
        }

		/// <summary>
		/// Draws a string using the seven-segment indicator equivalent sample.
		/// </summary>
		/// <param name="stream">An interface that directs graphics commands to a text drawing surface or to an output metafile.</param>
		/// <param name="position">Location of the output character string.</param>
		/// <param name="text">The string value to be displayed.</param>
        private void PaintString(GraphicStream stream, Vector position, string text)
        {
            // Null or empty text draws nothing at all, not even the Stroke rectangle at the end.
            if (text == null || text == string.Empty) 
                return;
            // Segment paths are rebuilt only if a geometry setter cleared them.
            CalculateRegions();
            SysaVel.Framework.Drawing.Fill activeFill = new SysaVel.Framework.Drawing.SolidFill(activeColor); 
            
            stream.BeginGroup();
            // Glyphs are always drawn at the local origin. The translation after each character is
            // what steps along the line.
            stream.Transform(new Matrix(1, 0, 0, 1, (float)position.X, (float)position.Y)); 
            foreach (char c in text) 
                if (CharSegments.ContainsKey(c))
                {
                    PaintDigit(stream, (Segments)CharSegments[c]);
                    // A digit advances DigitWidth + DigitSpace, which is 100 + 30 = 130 with the
                    // defaults.
                    stream.Transform(new Matrix(1, 0, 0, 1, digitSpace + digitWidth, 0));
                }
                else
                    if (c == ':')
                    { 
                        // The colon is two squares at 30% and 70% of the height (60 and 140 for
                        // height 200). It advances SegmentThickness + DigitSpace, which is 50 with
                        // the defaults.
                        stream.FillRectangle(activeFill, new VectorRectangle(0, digitHeight * 0.3, segmentThickness, segmentThickness)); 
                        stream.FillRectangle(activeFill, new VectorRectangle(0, digitHeight * 0.7, segmentThickness, segmentThickness)); 
                        stream.Transform(new Matrix(1, 0, 0, 1, digitSpace + SegmentThickness, 0)); 
                    } 
                    else if (c == '.' || c == ',') 
                    { 
                        // The decimal mark sits at y = DigitHeight, just below the digit cell, and
                        // advances like the colon.
                        stream.FillRectangle(activeFill, new VectorRectangle(0, digitHeight, segmentThickness, segmentThickness)); 
                        stream.Transform(new Matrix(1, 0, 0, 1, digitSpace + SegmentThickness, 0));
                    }
            stream.EndGroup();
            stream.DrawRectangle(Stroke, Bounds);
        }

		/// <summary>
		/// Calculates the configuration regions of digit segments.
		/// </summary>
		private void CalculateRegions()
		{
			if (segmentPaths == null) 
			{
                // All sizes are ints, so DigitHeight / 2 and SegmentThickness / 2 truncate. With
                // height 201 the upper side segments end at 100 - space and the lower ones start
                // at 101 + space. With the defaults the top segment is (10,0), (90,0), (70,20),
                // (30,20) and the middle one spans y 90 to 110.
                segmentPaths = new GraphicsPath[8];
				// Segment 0
				AddSegmentRegion(0, new PointF[]{
													new PointF(segmentSpace, 0), 
													new PointF(digitWidth - segmentSpace, 0), 
													new PointF(digitWidth - segmentSpace - segmentThickness, segmentThickness),
													new PointF(segmentSpace + segmentThickness, segmentThickness)});
				// Segment 1
				AddSegmentRegion(1, new PointF[]{
													new PointF(segmentSpace, digitHeight), 
													new PointF(digitWidth - segmentSpace, digitHeight), 
													new PointF(digitWidth - segmentSpace - segmentThickness, digitHeight - segmentThickness),
													new PointF(segmentSpace + segmentThickness, digitHeight - segmentThickness)});
				// Segment 2
				AddSegmentRegion(2, new PointF[]{
													new PointF(0, segmentSpace), 
													new PointF(0, digitHeight / 2 - segmentSpace), 
													new PointF(segmentThickness, digitHeight / 2 - segmentSpace - segmentThickness),
													new PointF(segmentThickness, segmentSpace + segmentThickness)});
				// Segment 3
				AddSegmentRegion(3, new PointF[]{
													new PointF(digitWidth, segmentSpace), 
													new PointF(digitWidth, digitHeight / 2 - segmentSpace), 
													new PointF(digitWidth - segmentThickness, digitHeight / 2 - segmentSpace - segmentThickness),
													new PointF(digitWidth - segmentThickness, segmentSpace + segmentThickness)});
				// Segment 4
				AddSegmentRegion(4, new PointF[]{
													new PointF(0, digitHeight - segmentSpace), 
													new PointF(0, digitHeight - digitHeight / 2 + segmentSpace), 
													new PointF(segmentThickness, digitHeight - digitHeight / 2 + segmentSpace + segmentThickness),
													new PointF(segmentThickness, digitHeight - segmentSpace - segmentThickness)});
				// Segment 5
				AddSegmentRegion(5, new PointF[]{
													new PointF(digitWidth, digitHeight - segmentSpace), 
													new PointF(digitWidth, digitHeight - digitHeight / 2 + segmentSpace), 
													new PointF(digitWidth - segmentThickness, digitHeight - digitHeight / 2 + segmentSpace + segmentThickness),
													new PointF(digitWidth - segmentThickness, digitHeight - segmentSpace - segmentThickness)});
				// Segment 6
				AddSegmentRegion(6, new PointF[]{
													new PointF(segmentSpace, digitHeight / 2), 
													new PointF(segmentSpace + segmentThickness / 2, digitHeight / 2 - segmentThickness / 2), 
													new PointF(digitWidth - segmentSpace - segmentThickness / 2, digitHeight / 2 - segmentThickness / 2),
													new PointF(digitWidth - segmentSpace, digitHeight / 2),
													new PointF(digitWidth - segmentSpace - segmentThickness / 2, digitHeight / 2 + segmentThickness / 2),
													new PointF(segmentSpace + segmentThickness / 2, digitHeight / 2 + segmentThickness / 2)});
			}
		}

		/// <summary>
		/// Clears the configuration regions.
		/// </summary>
		private void ClearRegions()
		{
			// Null marks the paths for a rebuild on the next CalculateRegions call.
			segmentPaths = null;
		}

		/// <summary>
		/// Adds a new segment region to the set.
		/// </summary>
		/// <param name="num">The number of segment.</param>
		/// <param name="path">The array of points.</param>
		private void AddSegmentRegion(int num, PointF[] path)
		{
            // Each segment is one closed polygon; CloseFigure joins the last point back to the
            // first.
            GraphicsPath gp1 = new GraphicsPath();
            gp1.StartFigure();
            gp1.AddLines(path);
            gp1.CloseFigure();
            segmentPaths[num] = gp1;
		}

		#endregion

		#region Abstract members implementation

		/// <summary>
		/// Draws content of the element.
		/// </summary>
		/// <param name="args">An object containing all required parameters for the element painting.</param>
		/// <param name="fill">A <see cref="Fill"/> object used to paint the background of the element.</param>
		/// <param name="stroke">A <see cref="Stroke"/> object used to paint borders of the element.</param>
		protected override void DrawContent(PaintArguments args, Fill fill, Stroke stroke)
		{
			VectorRectangle drawingRectangle = new VectorRectangle(Bounds.Location, Bounds.Size); 
			// Digits start 5 units in from the left edge and are centred vertically. With Height
			// 300 and DigitHeight 200 the top is Top + 150 - 100 = Top + 50. DigitHeight / 2 uses
			// integer division.
			Vector location = new Vector(drawingRectangle.Left + 5, drawingRectangle.Top + drawingRectangle.Height / 2 - DigitHeight / 2);
			args.Stream.FillRectangle(fill, drawingRectangle);
			args.Stream.DrawRectangle(stroke, drawingRectangle);
			// The background and border are painted before clipping. The clip cuts text that is
			// wider or taller than the element and is set to VectorRectangle.Empty after the text.
			args.Stream.ClipRectangle(drawingRectangle);
			PaintString(args.Stream, location, Text);
            args.Stream.ClipRectangle(VectorRectangle.Empty);
		}

		#endregion
	}
}
