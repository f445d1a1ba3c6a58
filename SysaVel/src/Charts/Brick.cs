/*
 * Draws a rectangle chart element as a bevelled brick. The bounds are filled with a base colour,
 * an inner rectangle inset by EffectOffset is filled with the element's fill, and up to four
 * gradient trapezoids form the edges around it. DrawContent derives lighter shades for the top and
 * left edges and darker ones for the bottom and right. The four Draw flags let an edge painter
 * skip its own board and decide whether each corner is mitred against a neighbour. The outline is
 * stroked last, over every fill.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using SysaVel.Framework;
using SysaVel.Framework.Geometry;
using SysaVel.Framework.Model;
using SysaVel.Framework.Drawing;
using SysaVel.Charts;
using SysaVel.Instrumentation.Model;


namespace SysaVel.Charts
{
	internal class Brick : RectangleElement
	{
		/// <summary>
		/// Bevel depth in drawing units; 0 gives zero-width boards. It is passed as a double to
		/// DrawCenter and to each board painter.
		/// </summary>
		private int effectOffset = 0;
		public int EffectOffset
		{
			get {return effectOffset;}
			set {effectOffset = value;}
		}

		[DefaultValue(true)]
		public bool DrawTop
		{
			get { return drawTop;}
			set { drawTop = value; }
		}
		[DefaultValue(true)]
		public bool DrawBottom
		{
			get { return drawBottom;}
			set { drawBottom = value; }
		}
		[DefaultValue(true)]
		public bool DrawRight
		{
			get { return drawRight;}
			set { drawRight = value; }
		}
		[DefaultValue(true)]
		public bool DrawLeft
		{
			get { return drawLeft;}
			set { drawLeft = value; }
		}

		private bool drawTop = true;
		private bool drawBottom = true;
		private bool drawRight = true;
		private bool drawLeft = true;

		protected override void DrawContent(SysaVel.Framework.Model.PaintArguments args, SysaVel.Framework.Drawing.Fill fill, SysaVel.Framework.Drawing.Stroke stroke)
		{
			if (fill != null )
			{
				Color baseColor = fill.GetReplaceColor();
				Color centerColor = Color.FromArgb(Math.Max(baseColor.R-10,0),Math.Max(baseColor.G-10,0),Math.Max(baseColor.B-10,0));
				// Shades are per-channel offsets from the base colour, clamped to 0..255. For base
				// (100,150,250), the top start is (140,190,255), the top end (120,170,255), the
				// bottom start (65,115,215) and the bottom end (85,135,235).
				Color topStartColor = Color.FromArgb(Math.Min(baseColor.R+40,255),Math.Min(baseColor.G+40,255),Math.Min(baseColor.B+40,255));
				Color topEndColor = Color.FromArgb(Math.Min(baseColor.R+20,255),Math.Min(baseColor.G+20,255),Math.Min(baseColor.B+20,255));
				Color bottomStartColor =Color.FromArgb(Math.Max(baseColor.R-35,0),Math.Max(baseColor.G-35,0),Math.Max(baseColor.B-35,0));
				Color bottomEndColor = Color.FromArgb(Math.Max(baseColor.R-15,0),Math.Max(baseColor.G-15,0),Math.Max(baseColor.B-15,0));
				// The base colour goes down first, then the inset centre, then the boards, so an
				// enabled board covers the base along its edge.
				args.Stream.FillRectangle(baseColor, Bounds);
				DrawCenter(args,fill,effectOffset);
				// Each painter gets the milder shade (+20 or -15) as its start colour and the
				// stronger one (+40 or -35) as its end colour.
				DrawTopBoard(args, topEndColor, topStartColor,effectOffset);
				DrawLeftBoard(args, topEndColor, topStartColor,effectOffset);
				DrawBottomBoard(args, bottomEndColor, bottomStartColor,effectOffset);
				DrawRightBoard(args, bottomEndColor, bottomStartColor,effectOffset);
			}
			else
				args.Stream.FillRectangle(fill, Bounds);
	
			args.Stream.DrawRectangle(stroke ,Bounds);
		}

		private void DrawTopBoard(SysaVel.Framework.Model.PaintArguments args, Color startColor, Color endColor, double offset)
		{
			if( !DrawTop ) return;
			Vector[] points = new Vector[4];

			points[0] = new Vector(Bounds.X,Bounds.Y);
			points[1] = new Vector(Bounds.X + Bounds.Width,Bounds.Y);
			// When the right board is also drawn, this inner corner is pulled in by offset to form
			// a diagonal mitre with it. Otherwise the board runs straight to the outer edge.
			if (DrawRight)
				points[2] = new Vector(Bounds.X + Bounds.Width - offset, Bounds.Y + offset);
			else
				points[2] = new Vector(Bounds.X + Bounds.Width, Bounds.Y + offset);
			if( DrawLeft )
				points[3] = new Vector(Bounds.X + offset, Bounds.Y + offset);
			else
				points[3] = new Vector(Bounds.X , Bounds.Y + offset);


			// Gradient angle 270 here; the bottom, left and right boards use 90, 180 and 0.
			args.Stream.FillPolygon(new SysaVel.Framework.Drawing.LinearGradientFill(startColor,endColor,270), points);
		}

		private void DrawBottomBoard(SysaVel.Framework.Model.PaintArguments args, Color startColor, Color endColor, double offset)
		{
			if( !DrawBottom ) return;
			Vector[] points = new Vector[4];

			// Inner corners follow the same mitre rule as the top board, keyed on the left and
			// right flags.
			if( DrawLeft )
				points[0] = new Vector(Bounds.X + offset, Bounds.Y + Bounds.Height - offset);
			else
				points[0] = new Vector(Bounds.X, Bounds.Y + Bounds.Height - offset);

			if( DrawRight )
				points[1] = new Vector(Bounds.X + Bounds.Width - offset, Bounds.Y + Bounds.Height - offset);
			else
				points[1] = new Vector(Bounds.X + Bounds.Width, Bounds.Y + Bounds.Height - offset);

			points[2] = new Vector(Bounds.X + Bounds.Width, Bounds.Y + Bounds.Height);
			points[3] = new Vector(Bounds.X, Bounds.Y + Bounds.Height);


			args.Stream.FillPolygon(new SysaVel.Framework.Drawing.LinearGradientFill(startColor,endColor,90), points);
		}

		private void DrawLeftBoard(SysaVel.Framework.Model.PaintArguments args, Color startColor, Color endColor, double offset)
		{
			if( !DrawLeft ) return;
			Vector[] points = new Vector[4];

			points[0] = new Vector(Bounds.X ,Bounds.Y);
			if (DrawTop)
				points[1] = new Vector(Bounds.X + offset, Bounds.Y + offset);
			else
				points[1] = new Vector(Bounds.X + offset, Bounds.Y);
			if( DrawBottom )
				points[2] = new Vector(Bounds.X + offset, Bounds.Y + Bounds.Height - offset);
			else
				points[2] = new Vector(Bounds.X + offset, Bounds.Y + Bounds.Height);

			points[3] =  new Vector(Bounds.X, Bounds.Y + Bounds.Height);

			args.Stream.FillPolygon(new SysaVel.Framework.Drawing.LinearGradientFill(startColor,endColor,180), points);
		}

		private void DrawRightBoard(SysaVel.Framework.Model.PaintArguments args, Color startColor, Color endColor, double offset)
		{
			if( !DrawRight ) return;
			Vector[] points = new Vector[4];

			if( DrawTop )
				points[0] = new Vector(Bounds.X + Bounds.Width - offset , Bounds.Y + offset);
			else
				points[0] = new Vector(Bounds.X + Bounds.Width - offset , Bounds.Y);

			points[1] = new Vector(Bounds.X + Bounds.Width, Bounds.Y);
			points[2] = new Vector(Bounds.X + Bounds.Width, Bounds.Y + Bounds.Height);

			if( DrawBottom )
				points[3] = new Vector(Bounds.X + Bounds.Width - offset, Bounds.Y + Bounds.Height - offset);
			else
				points[3] = new Vector(Bounds.X + Bounds.Width - offset, Bounds.Y + Bounds.Height);


			args.Stream.FillPolygon(new SysaVel.Framework.Drawing.LinearGradientFill(startColor,endColor,0), points);
		}

		private void DrawCenter(SysaVel.Framework.Model.PaintArguments args,SysaVel.Framework.Drawing.Fill fill,double offset)
		{	
			// Shrinks a copy of the bounds by offset on each side whose board is drawn. With width
			// 100, offset 5 and both left and right enabled, X moves by 5 and the width becomes
			// 90.
			VectorRectangle  rect = new VectorRectangle(Bounds.Location,Bounds.Size);
			if(drawLeft) {rect.X +=offset;rect.Width-=offset;}
			if(drawRight) rect.Width-=offset;
			if(drawTop) {rect.Y+=offset;rect.Height-=offset;}
			if(drawBottom) rect.Height-=offset;
			args.Stream.FillRectangle(fill,rect);
		}


	}
}
