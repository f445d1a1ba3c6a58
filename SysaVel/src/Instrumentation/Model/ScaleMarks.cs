using System;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Geometry;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.Design;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Localization;

using System.Drawing;

#if !MOBILE
namespace SysaVel.Instrumentation.Model
{
	#region ScaleMarks

    /// <summary>
    /// Represents a element defending scale marks.
    /// </summary>
    [ToolboxImage(typeof(ScaleMarks))]
    [System.ComponentModel.Designer(typeof(Design.ScaleMarksDesigner), typeof(ElementDesigner))]
    public class ScaleMarks : ScaleMarksBase
    {
        private Vector marksSize = new Vector(30, 30);
        private Vector subMarksSize = new Vector(20, 20);
        private ShapeBase shape;
        private TextRotationMode rotationMode = TextRotationMode.Scale;
        private double marksAngle = 0;

        #region Direct properties

        /// <summary>
        /// Gets or sets the size of marks.
        /// </summary>
        /// <value>The size of marks.</value>

        [System.ComponentModel.Category("Geometry")]
        [Calculable]
        [XSerializable]
        [LocalizableDescription("Instrumentation.Model.Description",
        "ScaleMarks.MarksSize",
        "Size of the marks.")]
        public Vector MarksSize
        {
            get
            {
                return marksSize;
            }
            set
            {
                if (marksSize != value)
                {
                    marksSize = value;
                    Invalidate();
                }
            }
        }


        /// <summary>
        /// Gets or sets the size of sub marks.
        /// </summary>
        /// <value>Determines size of sub marks.</value>

        [System.ComponentModel.Category("Geometry")]
        [Calculable]
        [XSerializable]
        [LocalizableDescription("Instrumentation.Model.Description",
        "ScaleMarks.SubMarksSize",
        "Determines size of sub marks.")]
        public Vector SubMarksSize
        {
            get
            {
                return subMarksSize;
            }
            set
            {
                if (subMarksSize != value)
                {
                    subMarksSize = value;
                    Invalidate();
                }
            }
        }


        /// <summary>
        /// Gets or sets the shape of marks.
        /// </summary>
        /// <value>Determines marks shape.</value>

        [System.ComponentModel.Category("Geometry")]
        [XSerializable]
        [LocalizableDescription("Instrumentation.Model.Description",
        "ScaleMarks.Shape",
        "Determines marks shape.")]
        public ShapeBase Shape
        {
            get
            {
                return shape;
            }
            set
            {
                if (shape != value)
                {
                    shape = value;
                    Invalidate();
                }
            }
        }


        /// <summary>
        /// Gets or sets the text rotation mode.
        /// </summary>
        /// <value>The rotation mode. The default value is <see cref="TextRotationMode.Scale"/>.</value>
        [System.ComponentModel.Category("Geometry")]
        [System.ComponentModel.DefaultValue(TextRotationMode.Scale)]
        [XSerializable]
        [LocalizableDescription("Instrumentation.Model.Description",
        "ScaleLabels.TextRotationMode",
        "Determines the mode of rotation text.")]
        public TextRotationMode RotationMode
        {
            get
            {
                return rotationMode;
            }
            set
            {
                if (rotationMode != value)
                {
                    rotationMode = value;
                    Recalculate();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Gets or sets the mark angle.
        /// </summary>
        /// <value>The angle of marks. The default value is 0.</value>
        [System.ComponentModel.Category("Geometry")]
        [System.ComponentModel.DefaultValue(0.0)]
        [Calculable]
        [XSerializable]
        [LocalizableDescription("Instrumentation.Model.Description",
        "ScaleLabels.MarksAngle",
        "Determines the angle of the marks.")]
        public double MarksAngle
        {
            get
            {
                return marksAngle;
            }
            set
            {
                if (marksAngle != value)
                {
                    marksAngle = value;
                    Recalculate();
                    Invalidate();
                }
            }
        }

        #endregion

        private double GetVectorWidth(Vector size)
        {
            return size.Length * Math.Cos(size.Rotation - Vector.ToRadians(MarksAngle));
        }

        /// <summary>
        /// Returns the width of marks.
        /// </summary>
        /// <returns></returns>
        protected override double GetWidth()
        {
            return GetVectorWidth(MarksSize);
        }

        /// <summary>
        /// Returns the width of sub marks.
        /// </summary>
        /// <returns></returns>
        protected override double GetSubWidth()
        {
            return GetVectorWidth(SubMarksSize);
        }

        private double GetMarkAngle(double value)
        {
            double res = MarksAngle;
            IScale scale = this.Scale;
            if ((scale != null) && (RotationMode == TextRotationMode.Scale))
                res += Vector.ToDegrees((scale.ValueToPoint(value, Distance + 5) - scale.ValueToPoint(value, Distance)).Rotation);
            return res;
        }

        /// <summary>
        /// Ovverrided.
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="startValue"></param>
        /// <param name="endValue"></param>
        /// <param name="fill"></param>
        /// <param name="stroke"></param>
        /// <param name="useStroke"></param>
        protected override void PaintSubMark(GraphicStream stream, double startValue, double endValue,
            Fill fill, Stroke stroke, bool useStroke)
        {
            IScale scale = this.Scale;
            if ((stream == null) || (scale == null))
                return;
            double delta = endValue - startValue;
            double distance = GetSubTicksInternalRadius() - GetWidth() / 2 + GetSubWidth() / 2;
            for (int i = 1; i < SubDivisions; i++)
            {
                PaintMark(stream, startValue + delta / SubDivisions * i, distance, SubMarksSize, fill, distance, stroke, useStroke);
            }
        }

        private void PaintMark(GraphicStream stream, double value, double length, Vector size, Fill fill,  double distance, Stroke stroke, bool useStroke)
        {
            IScale scale = this.Scale;
            if ((stream == null) || (scale == null) || !NeedPaint(value) || (Shape == null))
                return;
            Vector point = scale.ValueToPoint(value, distance);
            VectorRectangle rec = new VectorRectangle(point - size / 2, size);
            Fill filltouse = fill;
            if (filltouse == null)
            {
                filltouse = Fill;
                if (Colorizer != null)
                {
                    filltouse = new SolidFill(Colorizer.GetColor(scale.ValueToPercent(value)));
                }
            }
            Stroke strokeToUse = stroke;
            if (strokeToUse == null)
            {
                strokeToUse = Stroke;
            }
            double angle = GetMarkAngle(value);
            stream.BeginGroup();
            if (angle != 0)
                stream.Transform(GeometryUtilities.GetTransformMatrix(point, Vector.ToRadians(-angle + 90)));
            if ((size.Width > 0.001) && (size.Height > 0.001))
            {
                stream.SetSmoothMode(this.Smooth);
                Shape.FillShape(stream, filltouse, rec);
                Shape.DrawShape(stream, strokeToUse, rec);
            }
            stream.EndGroup();
        }

        /// <summary>
        /// Overrided.
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="value"></param>
        /// <param name="length"></param>
        /// <param name="fill"></param>
        /// <param name="stroke"></param>
        /// <param name="useStroke"></param>
        protected override void PaintMark(GraphicStream stream, double value, double length, Fill fill, double distance, Stroke stroke, bool useStroke)
        {
            PaintMark(stream, value, length, MarksSize, fill, distance, stroke, useStroke);
        }

        /// <summary>
        /// Overrided.
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public override bool GetHitTest(Vector point)
        {
            IScale scale = this.Scale;
            if (scale != null)
            {
                double value = scale.PointToValue(point);
                double size = GetSize();
                Vector minPoint = scale.ValueToPoint(value, Distance - size / 2);
                Vector maxPoint = scale.ValueToPoint(value, Distance + size / 2);
                Vector sub = point - minPoint;
                if ((sub.Length + (point - maxPoint).Length) <= (minPoint - maxPoint).Length + 1)
                    return true;
            }
            return base.GetHitTest(point);
        }

        public override VectorRectangle GetBoundedBox()
        {
            return new VectorRectangle();
        }

        public override double GetSize()
        {
            double markLength = Math.Sqrt(MarksSize.X * MarksSize.X + MarksSize.Y * MarksSize.Y);
            double subMarkLength = Math.Sqrt(SubMarksSize.X * SubMarksSize.X + SubMarksSize.Y * SubMarksSize.Y);
            return Math.Max(markLength, subMarkLength);
        }
	}

	#endregion
} 
#endif
