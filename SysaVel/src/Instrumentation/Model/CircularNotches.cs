using System;
using System.ComponentModel;
using System.Drawing;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Geometry;
using SysaVel.Framework.Drawing.Design;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Instrumentation.Model.Design;

namespace SysaVel.Instrumentation.Model
{
	/// <summary>
	/// Данный элемент представляет из себя окружность, образованную штрихами.
	/// </summary>
	[SysaVel.Framework.Drawing.ToolboxImage(typeof(CircularNotches))]
	[Designer(typeof(CircularNotchesDesigner), typeof(SysaVel.Framework.Model.Design.ElementDesigner))]
	public class CircularNotches : CircularShape
	{
		/// <summary>
		/// Не поддерживается.
		/// </summary>
		[Browsable(false)]
		new public SysaVel.Framework.Drawing.Fill Fill
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		/// <summary>
		/// Не поддерживается.
		/// </summary>
		[Browsable(false)]
		new public SysaVel.Framework.Drawing.Stroke Stroke
		{
			get
			{
				return null;
			}
			set
			{
			}
		}


		/// <summary>
		/// Определяет длину штрихов.
		/// </summary>
		/// <remarks>
		/// <note>
		/// Согласно спецификации стиля Metro <c>Length = 36</c>.
		/// </note>
		/// </remarks>
		[Category("Geometry")]
		[XSerializable]
		[DefaultValue(0d)]
		[Calculable]
		[TypeConverter(typeof(MeasuredDoubleConverter))]
		[LocalizableDescription("Instrumentation.Model.Description", "CircularNotches.Length", "Determines the length of the notches.")]
		public double Length
		{
			get
			{
				return this.length;
			}
			set
			{
				if(length != value)
				{
					length = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		double length = 0;

		/// <summary>
		/// Определяет светлый цвет штрихов.
		/// </summary>
		/// <remarks>
		/// <see cref="T:CircularNotches">CircularNotches</see> <note>
		/// Согласно спецификации стиля Metro <c>LightColor = White</c>.</note>
		/// </remarks>
		[Calculable]
		[XSerializable]
		[Category("Appearance")]
		[LocalizableDescription("Instrumentation.Model.Description", "CircularNotches.LightColor", "Determines the light color of the notches.")]
		public Color LightColor
		{
			get
			{
				return this.lightColor;
			}
			set
			{
				if ( lightColor != value )
				{
					lightColor = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Определяет темный цвет штрихов.
		/// </summary>
		/// <remarks>
		/// <note>
		/// Согласно спецификации стиля Metro <c>DarkColor = ControlDark</c>.
		/// </note>
		/// </remarks>
		[Calculable]
		[XSerializable]
		[Category("Appearance")]
		[LocalizableDescription("Instrumentation.Model.Description", "CircularNotches.DarkColor", "Determines the dark color of the notches.")]
		public Color DarkColor
		{
			get
			{
				return this.darkColor;
			}
			set
			{
				if ( darkColor != value )
				{
					darkColor = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Определяет количество штрихов.
		/// </summary>
		/// <remarks>
		/// Свойство <c>Count</c> может принимать только неотрицательные значения.
		/// </remarks>
		[Calculable]
		[XSerializable]
		[DefaultValue(0)]
		[Category("Geometry")]
		[LocalizableDescription("Instrumentation.Model.Description", "CircularNotches.Count", "Determines the count of the notches.")]
		public int Count
		{
			get
			{
				return this.count;
			}
			set
			{
				if(value < 0)
				{
					throw SysaVel.Framework.ExceptionBuilder.ArgumentNegative("value");
				}
				if(count != value)
				{
					count = value;
					Invalidate();
				}
			}
		}

		int count = 0;

		/// <summary>
		/// Указывает на стиль раскраски штрихов.
		/// </summary>
		[XSerializable]
		[DefaultValue(NotchesStyle.Raised)]
		[Category("Appearance")]
		[LocalizableDescription("Instrumentation.Model.Description", "CircularNotches.NotchesStyle", "Indicates the style of the notches.")]
		public NotchesStyle NotchesStyle
		{
			get
			{
				return notchesStyle;
			}
			set
			{
				if ( notchesStyle != value )
				{
					notchesStyle = value;
					Invalidate();
				}
			}
		}

		NotchesStyle notchesStyle = NotchesStyle.Raised;

		/// <summary>
		/// Определяет ширину штрихов.
		/// </summary>
		/// <remarks>
		/// <note>
		/// Согласно спецификации стиля Metro <c>NotchSize = 3.124</c>.
		/// </note>
		/// </remarks>
		[Calculable]
		[XSerializable]
		[Category("Geometry")]
		[LocalizableDescription("Instrumentation.Model.Description", "CircularNotches.Width", "Determines the width of the notches.")]
		[TypeConverter(typeof(MeasuredDoubleConverter))]
		[DefaultValue(3.124)]
		public double Width
		{
			get
			{
				return width;
			}
			set
			{
				if(width != value)
				{
					width = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		double width = 3.124d;

		/// <summary>
		/// Вызывается для отрисовки элемента.
		/// </summary>
		/// <param name="args">Аргумент для рисования элемента.</param>
		/// <param name="lightStroke">Определяет светлый цвет штрихов.</param>
		/// <param name="darkStroke">Определяет темный цвет штрихов.</param>
		public virtual void OnPaint(PaintArguments args, SysaVel.Framework.Drawing.Stroke lightStroke, SysaVel.Framework.Drawing.Stroke darkStroke)
		{
			// With Count at zero, delta is infinite, but the loop below never runs, so nothing is
			// drawn and delta is never used.
			double delta = 2 * Math.PI / this.Count;
			// Each notch runs along a radius, from Radius - Length to Radius. Angle is in degrees
			// and converted once here.
			Vector vector1 = Vector.FromPolar(Radius - Length, Vector.ToRadians(Angle));
			Vector vector2 = Vector.FromPolar(Radius, Vector.ToRadians(Angle));

			// Both end vectors turn by delta per notch. For example, Count = 4 gives notches at
			// Angle, Angle + 90°, Angle + 180° and Angle + 270°.
			for(int i = 0; i < Count; i++)
			{
				Vector p1 = Center + vector1;
				Vector p2 = Center + vector2;
				// Flat draws one dark line on the notch axis. Raised and Lowered draw two lines
				// instead.
				if(NotchesStyle == NotchesStyle.Flat)
				{
					args.Stream.DrawLine(darkStroke, p1, p2);
				}
				else
				{
					// The two edges lie half the notch width on either side of the axis, along a
					// direction perpendicular to it.
					double halfWidth = width / 2;
					Vector vectorOrtogonal = p2 - p1;
					Vector vectorWidth = Vector.FromPolar(halfWidth, vectorOrtogonal.Rotation+Vector.ToRadians(90));

					// For directions inside this fixed rotation range, the + side is light and the
					// - side is dark; outside it the pairing flips. Each notch therefore always
					// gets one light edge and one dark edge.
					if(0.7853981633974483 <= (p2-p1).Rotation && (p2-p1).Rotation <=3.9269908169872414) 
						args.Stream.DrawLine(lightStroke, p1 + vectorWidth, p2 + vectorWidth);
					else
						args.Stream.DrawLine(darkStroke, p1 + vectorWidth, p2 + vectorWidth);

					if(0.7853981633974483 <= (p2-p1).Rotation && (p2-p1).Rotation <=3.9269908169872414) 
						args.Stream.DrawLine(darkStroke, p1 - vectorWidth, p2 - vectorWidth);
					else
						args.Stream.DrawLine(lightStroke, p1 - vectorWidth, p2 - vectorWidth);

				}
				vector1.Rotation += delta;
				vector2.Rotation += delta;
			}
		}

		/// <summary>
		/// Вызывается для отрисовки элемента.
		/// </summary>
		/// <param name="args">Аргумент для рисования элемента.</param>
		public override void OnPaint(PaintArguments args)
		{
			// Lowered only swaps the two colors and keeps the Raised geometry, so it shades the
			// notches the opposite way.
			Color lightColor = this.lightColor;
			Color darkColor = this.darkColor;
			if(NotchesStyle == NotchesStyle.Lowered)
			{
				lightColor = this.darkColor;
				darkColor = this.lightColor;
			}
			// The stroke thickness equals Width, so each edge line is as thick as the notch Width
			// setting.
			SysaVel.Framework.Drawing.Stroke lightStroke = new SimpleStroke(LineStyle.Solid, lightColor, width);
			SysaVel.Framework.Drawing.Stroke darkStroke = new SimpleStroke(LineStyle.Solid, darkColor, width);
			OnPaint(args, lightStroke, darkStroke);
		}

		/// <summary>
		/// Возвращает прямоугольник, ограничивающий элемент.
		/// </summary>
		/// <returns>Прямоугольник, ограничивающий элемент.</returns>
		public override VectorRectangle GetBoundedBox()
		{
			// The box is the full circle, whatever Length or Count are. For example, Radius 50
			// gives a 100 x 100 square whose corner is at Center - (50, 50).
			Vector size = new Vector(Radius * 2, Radius * 2);
			return new VectorRectangle(Center - size / 2, size);
		}

		/// <summary>
		/// Проверяет попадание точки в элемент.
		/// </summary>
		/// <param name="point">Проверяемая точка.</param>
		/// <returns>
		/// Возвращает true, если точка попадает в элемент.
		/// </returns>
		public override bool GetHitTest(Vector point)
		{
			return base.GetHitTest(point);
		}

		Color lightColor = SystemColors.ControlLightLight;
		Color darkColor = SystemColors.ControlDark;
	}
}
