/*
 * Checks FlashExport.Save by parsing its SWF output by hand. The painting callback fills and
 * outlines one rectangle on a 600 by 300 stage. The test then reads the uncompressed header, walks
 * the tags up to End, and decodes the first style of each DefineShape3 tag. BitReader reads the
 * most-significant-bit-first fields of the header's RECT and of each shape's bounds, and
 * ReadStyles skips those bounds to reach the style arrays.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Export;
using Xunit;

namespace CALLAREL.Tests.SysaVel
{
    public class FlashExportTests
    {
        [Fact]
        public void SaveWritesAFlashMovieOfThePaintedRectangle()
        {
            var stream = new MemoryStream();
            var size = new Vector(600, 300);
            new FlashExport().Save(stream, gs =>
            {
                gs.FillRectangle(new SolidFill(Color.Red), new VectorRectangle(10, 20, 300, 150));
                gs.DrawRectangle(new SimpleStroke(LineStyle.Solid, Color.Blue, 3), new VectorRectangle(10, 20, 300, 150));
            }, size);
            byte[] swf = stream.ToArray();

            // Header: uncompressed signature, version 6, the whole length, the stage in twips.
            Assert.Equal("FWS", Encoding.ASCII.GetString(swf, 0, 3));
            Assert.Equal(6, swf[3]);
            // The 32-bit little-endian length at byte 4 must equal the whole output.
            Assert.Equal(swf.Length, (int)BitConverter.ToUInt32(swf, 4));
            var bits = new BitReader(swf, 8);
            // The RECT starts with a 5-bit field width n, followed by four signed n-bit values.
            int n = bits.Read(5);
            long xMin = bits.ReadSigned(n), xMax = bits.ReadSigned(n), yMin = bits.ReadSigned(n), yMax = bits.ReadSigned(n);
            // 600 units give 3840 twips and 300 give 1920, so one unit is 6.4 twips; the 3-unit
            // line becomes 3 * 6.4 = 19.2, stored as 19.
            Assert.Equal(new long[] { 0, 3840, 0, 1920 }, new[] { xMin, xMax, yMin, yMax });
            // Rounding up skips the padding bits after the RECT.
            int offset = bits.ByteOffset;
            // The frame rate is 8.8 fixed point, stored little-endian: offset holds the fraction
            // and offset + 1 the whole part, so 12 frames per second.
            Assert.Equal(12, swf[offset + 1]);
            Assert.Equal(1, BitConverter.ToUInt16(swf, offset + 2));

            // Tags up to End: the background, two shapes placed on depths 1 and 2, one frame.
            var codes = new List<int>();
            var styles = new List<string>();
            // Tags start after the two-byte rate and the two-byte frame count.
            int position = offset + 4;
            int code;
            do
            {
                int header = BitConverter.ToUInt16(swf, position);
                // The upper 10 bits hold the code and the lower 6 the length. For example, 0x0803
                // gives code 32 and length 3.
                code = header >> 6;
                int length = header & 0x3F;
                position += 2;
                // A length of 0x3F marks the long form, where a 32-bit length follows.
                if (length == 0x3F)
                {
                    length = BitConverter.ToInt32(swf, position);
                    position += 4;
                }
                codes.Add(code);
                // position is at the tag body here, past the short or long header.
                if (code == 32)
                    styles.Add(ReadStyles(swf, position));
                position += length;
            } while (code != 0);
            // The End tag must finish exactly at the end of the stream.
            Assert.Equal(swf.Length, position);
            // 9 is SetBackgroundColor, 32 DefineShape3, 26 PlaceObject2, 1 ShowFrame and 0 End.
            Assert.Equal(new[] { 9, 32, 26, 32, 26, 1, 0 }, codes);
            // The fill is solid red without a line; the outline is a blue line 3 units (19 twips) wide.
            Assert.Equal(new[] { "fill 0 255,0,0,255", "line 19 0,0,255,255" }, styles);
        }

        /// <summary>The first fill or line style of a DefineShape3 tag.</summary>
        private static string ReadStyles(byte[] swf, int position)
        {
            // The body starts with a two-byte shape id, so the bounds RECT begins two bytes in.
            var bounds = new BitReader(swf, position + 2);
            // The inner Read gives the field width, and the outer one skips the four coordinates.
            bounds.Read(bounds.Read(5) * 4);
            int p = bounds.ByteOffset;
            // The byte is the fill style count. With one fill, a type byte (0 for solid) follows,
            // then red, green, blue and alpha.
            if (swf[p] == 1)
                return "fill " + swf[p + 1] + " " + swf[p + 2] + "," + swf[p + 3] + "," + swf[p + 4] + "," + swf[p + 5];
            // With no fill, this steps past the zero count to the line style count. The 16-bit
            // width and RGBA colour follow it. Only style counts of 0 or 1 are handled.
            p++;
            return "line " + BitConverter.ToUInt16(swf, p + 1) + " " + swf[p + 3] + "," + swf[p + 4] + "," + swf[p + 5] + "," + swf[p + 6];
        }

        /// <summary>
        /// Keeps its position in bits, so fields may cross byte boundaries; the field order is
        /// taken most-significant bit first.
        /// </summary>
        private class BitReader
        {
            private readonly byte[] data;
            private int bit;

            public BitReader(byte[] data, int byteOffset)
            {
                this.data = data;
                bit = byteOffset * 8;
            }

            /// <summary>
            /// Rounds a partial byte up; for example, bit 77 gives byte 10.
            /// </summary>
            public int ByteOffset { get { return (bit + 7) / 8; } }

            public int Read(int count)
            {
                int value = 0;
                for (int i = 0; i < count; i++, bit++)
                    value = (value << 1) | ((data[bit / 8] >> (7 - bit % 8)) & 1);
                return value;
            }

            public long ReadSigned(int count)
            {
                long value = Read(count);
                // Two's complement sign extension: with count 4, the raw value 14 (binary 1110)
                // has its top bit set and becomes 14 - 16 = -2. A count of 0 returns 0.
                return count > 0 && (value & (1L << (count - 1))) != 0 ? value - (1L << count) : value;
            }
        }
    }
}
