using System;
using System.Drawing;
using System.IO;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Instrumentation.Model;
using SysaVel.Instrumentation.Model.Specialized;
using Xunit;

namespace CALLAREL.Tests.SysaVel.Instrumentation
{
    public class GaugeTests
    {
        // A round gauge: a joint at (500, 500) sweeping 270 degrees from 135, a scale 0..100
        // with ticks, and a needle (a slider) 400 long from the centre.
        internal static Instrument CreateGauge(double value, out Slider needle)
        {
            var instrument = new Instrument { Size = new Vector(1000, 1000) };
            var joint = new Joint { Center = new Vector(500, 500), StartAngle = 135, TotalAngle = 270 };
            var scale = new Scale { Minimum = 0, Maximum = 100 };
            var ticks = new Ticks { Distance = 450, Stroke = new SimpleStroke(LineStyle.Solid, Color.Black, 6) };
            needle = new Slider { Distance = 200, Size = new Vector(400, 40), Value = value, Fill = new SolidFill(Color.Red) };
            instrument.Elements.Add(joint);
            joint.Elements.Add(scale);
            scale.Elements.Add(ticks);
            scale.Elements.Add(needle);
            return instrument;
        }

        internal static Bitmap Paint(Element element, int width, int height)
        {
            var bitmap = new Bitmap(width, height);
            bitmap.SetResolution(96, 96);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                element.Paint(new PaintArguments(new GDIPlusStream(graphics), VectorRectangle.Empty));
            }
            return bitmap;
        }

        // Document units are 1/300 inch; the bitmap has 96 pixels to the inch.
        private static Color PixelAt(Bitmap bitmap, Vector point)
        {
            return bitmap.GetPixel((int)(point.X * 96 / 300), (int)(point.Y * 96 / 300));
        }

        private static bool IsRed(Color c)
        {
            return c.R > 200 && c.G < 80 && c.B < 80;
        }

        [Fact]
        public void NeedlePointsAtTheValuesAngle()
        {
            Slider needle;
            Instrument gauge = CreateGauge(50, out needle);
            using (Bitmap bitmap = Paint(gauge, 320, 320))
            {
                // 50 of 0..100 is half the sweep: 135 + 135 = 270 degrees, straight up.
                Assert.True(IsRed(PixelAt(bitmap, new Vector(500, 200))));
                Assert.False(IsRed(PixelAt(bitmap, new Vector(500, 800))));
                Assert.False(IsRed(PixelAt(bitmap, new Vector(800, 500))));
                // A tick stands at every tenth of the range on the circle of radius 450; 0 is at 135 degrees.
                Vector zero = new Vector(500, 500) + Vector.FromPolar(450, Vector.ToRadians(135));
                Assert.True(PixelAt(bitmap, zero).GetBrightness() < 0.5);
            }

            needle.Value = 100;
            using (Bitmap bitmap = Paint(gauge, 320, 320))
            {
                // 100 is the end of the sweep, 405 = 45 degrees: down and to the right.
                Vector tip = new Vector(500, 500) + Vector.FromPolar(300, Vector.ToRadians(45));
                Assert.True(IsRed(PixelAt(bitmap, tip)));
                Assert.False(IsRed(PixelAt(bitmap, new Vector(500, 200))));
            }
        }

        [Fact]
        public void DigitalTextBorderStaysOnItsBounds()
        {
            // "1" from (5, 50) in a white box of 1000 x 300 with a black border.
            var gauge = new Instrument { Size = new Vector(1000, 300) };
            gauge.Elements.Add(new DigitalText { Text = "1", Center = new Vector(500, 150), Size = new Vector(1000, 300),
                Fill = new SolidFill(Color.White), Stroke = new SimpleStroke(LineStyle.Solid, Color.Black, 10) });
            using (Bitmap bitmap = Paint(gauge, 320, 100))
            {
                Assert.True(PixelAt(bitmap, new Vector(600, 2)).GetBrightness() < 0.5);
                // Nothing is drawn past the digit, where a border moved along the text would lie.
                Assert.True(PixelAt(bitmap, new Vector(600, 50)).GetBrightness() > 0.9);
            }
        }
    }
}
