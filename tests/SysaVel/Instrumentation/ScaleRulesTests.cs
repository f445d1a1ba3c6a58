/*
 * Checks scale rules of the instrumentation model: how SmartValue texts are read and written and
 * compared by value, how Auto, constant and percent limits resolve on a 0..200 scale and decide
 * which values are painted, where tick marks start and how round label steps are picked, and how a
 * scale on a joint maps values to points on its arc and back.
 */
using System;
using SysaVel.Framework.Drawing;
using SysaVel.Instrumentation.Model;
using SysaVel.Instrumentation.Model.Design;
using Xunit;

namespace CALLAREL.Tests.SysaVel.Instrumentation
{
    public class ScaleRulesTests
    {
        [Fact]
        public void SmartValueReadsAndWritesItsTextAndComparesByValue()
        {
            var converter = new SmartValueConverterBase();
            // Same, not Equal: "Auto" yields the shared Auto instance.
            Assert.Same(SmartValue.Auto, converter.ConvertFromInvariantString("Auto"));
            Assert.Equal(new SmartValue(SmartValueKind.Percent, 25), converter.ConvertFromInvariantString("25%"));
            Assert.Equal(new SmartValue(SmartValueKind.Constant, 2.5), converter.ConvertFromInvariantString("2.5"));
            Assert.Equal("25%", converter.ConvertToInvariantString(new SmartValue(SmartValueKind.Percent, 25)));
            Assert.True(new SmartValue(3) == (SmartValue)3d);
            // The same number of a different kind is not equal.
            Assert.True(new SmartValue(SmartValueKind.Percent, 3) != new SmartValue(3));
        }

        [Fact]
        public void LimitsAreAutoConstantOrPercentOfTheScale()
        {
            var scale = new Scale { Minimum = 0, Maximum = 200 };
            var marks = new Ticks();
            scale.Elements.Add(marks);

            // Auto takes the scale's end, a constant itself, a percent its share of the range.
            Assert.Equal(200, ElementPainter.GetMaxValue(marks));
            marks.MaxLimit = new SmartValue(SmartValueKind.Percent, 25);
            // 25% of the 0..200 range is 50.
            Assert.Equal(50, ElementPainter.GetMaxValue(marks));
            marks.MinLimit = new SmartValue(SmartValueKind.Constant, 10);
            Assert.Equal(10, ElementPainter.GetMinValue(marks));

            // Only values within both limits are painted; the limits themselves are.
            Assert.False(ScaleElement.IsPaint(scale, marks.MinLimit, marks.MaxLimit, 5));
            Assert.True(ScaleElement.IsPaint(scale, marks.MinLimit, marks.MaxLimit, 50));
            Assert.False(ScaleElement.IsPaint(scale, marks.MinLimit, marks.MaxLimit, 51));
            // Without a scale nothing is painted, even with Auto limits.
            Assert.False(ScaleElement.IsPaint(null, SmartValue.Auto, SmartValue.Auto, 5));

            // Marks start on the origin's grid and step by round values.
            Assert.Equal(5, ScaleElement.GetStartValue(scale, new SmartValue(25), 10));
            // 100 over 7 steps is about 14.3; the expected result is the round value 20 above it.
            Assert.Equal(20, ScaleElement.GetRoundLabelsStep(100, 0, 7));
        }

        [Fact]
        public void ScaleMapsValuesToAnglesOfItsJointAndBack()
        {
            var joint = new Joint { Center = new Vector(500, 500), StartAngle = 135, TotalAngle = 270 };
            var scale = new Scale { Minimum = -50, Maximum = 50 };
            joint.Elements.Add(scale);

            // 0 is the middle of -50..50, so half of 270 past 135, i.e. 270 degrees; at radius 100
            // from (500, 500) that is (500, 400), up because Y grows downward.
            Vector zero = scale.ValueToPoint(0, 100);
            Assert.Equal(500, zero.X, 6);
            Assert.Equal(400, zero.Y, 6);
            Vector min = scale.ValueToPoint(-50, 100);
            Assert.Equal(135, Vector.ToDegrees((min - joint.Center).Rotation), 6);

            Assert.Equal(25, scale.PointToValue(scale.ValueToPoint(25, 300)), 6);
            // Straight down lies in the gap of the sweep: left of it is before the start, right of it past the end.
            Assert.InRange(scale.PointToValue(new Vector(499, 900)), -70, -60);
            Assert.InRange(scale.PointToValue(new Vector(501, 900)), 60, 70);
        }
    }
}
