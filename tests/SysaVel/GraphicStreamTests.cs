/*
 * Checks that GDIPlusStream maps document units to bitmap pixels when it fills a rectangle and
 * right-aligns text; it finds the coloured pixels afterwards to measure where each shape landed.
 */
using System;
using System.Drawing;
using SysaVel.Framework.Drawing;
using Xunit;

namespace CALLAREL.Tests.SysaVel
{
    public class GraphicStreamTests
    {
        [Fact]
        public void GdiPlusStreamPlacesShapesAndTextInDocumentUnits()
        {
            // 300 document units are one inch, 96 pixels on a 96 dpi bitmap.
            using (var bitmap = new Bitmap(400, 300))
            {
                bitmap.SetResolution(96, 96);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    var stream = new GDIPlusStream(g);
                    // At 96 / 300 pixels per unit, (300, 300, 150, 150) becomes exactly (96, 96,
                    // 48, 48).
                    stream.FillRectangle(Color.Blue, new VectorRectangle(300, 300, 150, 150));
                    // The text box spans x 96 to 288 and y 192 to 240 in pixels; the asserted
                    // ranges allow for glyph edges and antialiasing.
                    stream.DrawText("XX", new Font("Arial", 20), new SolidFill(Color.Red),
                        new VectorRectangle(300, 600, 600, 150), ContentAlignment.MiddleRight);
                }
                Rectangle blue = Find(bitmap, c => c.B > 200 && c.R < 80);
                Assert.Equal(new Rectangle(96, 96, 48, 48), blue);
                // The text ends at the right edge of its box (288 px) and sits in its middle (216 px).
                Rectangle red = Find(bitmap, c => c.R > 200 && c.G < 80 && c.B < 80);
                Assert.InRange(red.Right, 280, 289);
                Assert.InRange((red.Top + red.Bottom) / 2, 206, 226);
            }
        }

        /// <summary>
        /// Returns the bounding box of all pixels the predicate accepts, with right and bottom one
        /// past the last match. If nothing matches, left stays int.MaxValue and right -1, so the
        /// equality checks fail.
        /// </summary>
        private static Rectangle Find(Bitmap bitmap, Func<Color, bool> match)
        {
            int left = int.MaxValue, top = int.MaxValue, right = -1, bottom = -1;
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    if (match(bitmap.GetPixel(x, y)))
                    {
                        left = Math.Min(left, x);
                        top = Math.Min(top, y);
                        right = Math.Max(right, x + 1);
                        bottom = Math.Max(bottom, y + 1);
                    }
            return Rectangle.FromLTRB(left, top, right, bottom);
        }
    }
}
