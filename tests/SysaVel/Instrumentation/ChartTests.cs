/*
 * Checks the chart model through a helper that builds a 1500 x 1000 chart with one area holding a
 * discrete X axis, a Y value axis and the given series, then recalculates it. Tests read the
 * automatic value-axis limits, compare pixels of bars and stacked areas painted into a 96 dpi
 * bitmap by GaugeTests.Paint, and feed a series from a DataTable through an IDataContext so it
 * splits into one series per value of a column. Another test checks that 100% stacked areas whose
 * values are all zero at an argument get finite positions. Document points map to pixels with a
 * 96/300 scale.
 */
using System.Data;
using System.Drawing;
using SysaVel.Charts;
using SysaVel.Framework.Drawing;
using SysaVel.Instrumentation.Model;
using Xunit;

namespace CALLAREL.Tests.SysaVel.Instrumentation
{
    public class ChartTests
    {
        /// <summary>
        /// Serves a single DataTable under its TableName; any other name yields null, so a series
        /// naming another list gets no data.
        /// </summary>
        private class DataLists : IDataContext
        {
            private readonly DataTable table;
            public DataLists(DataTable table) { this.table = table; }
            public object GetDataList(string name) { return name == table.TableName ? table.DefaultView : null; }
            public string[] GetDataListNames() { return new[] { table.TableName }; }
        }

        // A chart of 1500 x 1000 whose area fills it: a category X axis, a Y axis, the series.
        private static Chart CreateChart(out ChartArea area, out Axis valueAxis, params Series[] series)
        {
            var chart = new Chart { Size = new Vector(1500, 1000) };
            area = new ChartArea { Center = new Vector(750, 500), Size = new Vector(1500, 1000), Palette = new PaletteContrast() };
            chart.Elements.Add(area);
            area.Elements.Add(new Axis { Direction = AxisDirection.X, IsDiscrete = true });
            valueAxis = new Axis { Direction = AxisDirection.Y };
            area.Elements.Add(valueAxis);
            foreach (Series one in series)
                area.Elements.Add(one);
            // Recalculate runs once after all elements are added; the range assertions read the
            // axis limits right after this returns.
            chart.Recalculate();
            return chart;
        }

        [Fact]
        public void BarSeriesSetsTheValueAxisRangeAndPaintsItsBars()
        {
            var series = new Series { Name = "Sales", View = new BarSeriesView() };
            series.Values.Add(new SeriesValue("A", 10));
            series.Values.Add(new SeriesValue("B", 30));
            series.Values.Add(new SeriesValue("C", 20));
            ChartArea area;
            Axis valueAxis;
            Chart chart = CreateChart(out area, out valueAxis, series);
            Assert.Null(area.Error);
            Assert.Null(series.Error);

            // Auto limits: the values from 0 (StartFromZero) to 30, widened by 5% each way.
            Assert.Equal(-1.5, ((IScale)valueAxis).Minimum, 6);
            Assert.Equal(31.5, ((IScale)valueAxis).Maximum, 6);

            using (Bitmap bitmap = GaugeTests.Paint(chart, 480, 320))
            {
                Color barColor = new PaletteContrast().GetColor(0);
                // Bar B stands on argument 1 and reaches 30, bar A only 10.
                Vector middleOfB = new Vector(series.ArgumentAxis.ValueToPoint(1, 0).X, valueAxis.ValueToPoint(15, 0).Y);
                Vector aboveA = new Vector(series.ArgumentAxis.ValueToPoint(0, 0).X, valueAxis.ValueToPoint(20, 0).Y);
                Assert.Equal(barColor.ToArgb(), Pixel(bitmap, middleOfB).ToArgb());
                Assert.NotEqual(barColor.ToArgb(), Pixel(bitmap, aboveA).ToArgb());
            }
        }

        [Fact]
        public void SeriesTakesItsValuesFromTheDataSourceOneSeriesPerSplitterValue()
        {
            var table = new DataTable("Wages");
            table.Columns.Add("Month", typeof(string));
            table.Columns.Add("Amount", typeof(decimal));
            table.Columns.Add("Kind", typeof(string));
            table.Rows.Add("Jan", 100m, "Gross");
            table.Rows.Add("Jan", 80m, "Net");
            table.Rows.Add("Feb", 120m, "Gross");
            table.Rows.Add("Feb", 95m, "Net");

            // Kind splits the rows into Gross and Net series; sorting descending puts Net before
            // Gross.
            var series = new Series { View = new BarSeriesView(), DataSource = "Wages", SeriesSplitter = "Kind", SeriesSortingType = SortingType.Descending };
            series.Bindings.Add(new SeriesBinding("Argument", "Month"));
            series.Bindings.Add(new SeriesBinding("Value", "Amount"));
            ChartArea area;
            Axis valueAxis;
            Chart chart = CreateChart(out area, out valueAxis, series);
            chart.DataContext = new DataLists(table);

            // GetSeries returns the series made from the data, one per distinct Kind, instead of
            // the single series added.
            Series[] split = area.GetSeries();
            Assert.Null(series.Error);
            Assert.Equal(new[] { "Net", "Gross" }, new[] { split[0].Name, split[1].Name });
            // Each split series keeps the table's row order for its arguments, Jan then Feb.
            Assert.Equal(new object[] { "Jan", "Feb" }, new[] { split[1].Values[0].Argument, split[1].Values[1].Argument });
            Assert.Equal(120, ((SeriesValue)split[1].Values[1]).Value);
            // The highest amount is 120; 5% of the 0..120 range is 6, so the maximum is 126.
            Assert.Equal(126, ((IScale)valueAxis).Maximum, 6);
        }

        [Fact]
        public void StackedAreasArePaintedOnceEach()
        {
            // Two stacked areas of 10 at A, B and C; the lower one is half transparent red.
            var lower = new Series { Name = "Lower", View = new StackedAreaSeriesView { Fill = new SolidFill(Color.FromArgb(128, Color.Red)) } };
            var upper = new Series { Name = "Upper", View = new StackedAreaSeriesView() };
            foreach (Series series in new[] { lower, upper })
                foreach (string argument in new[] { "A", "B", "C" })
                    series.Values.Add(new SeriesValue(argument, 10));
            ChartArea area;
            Axis valueAxis;
            Chart chart = CreateChart(out area, out valueAxis, lower, upper);

            using (Bitmap bitmap = GaugeTests.Paint(chart, 480, 320))
            {
                // One layer of half red over white.
                Color pixel = Pixel(bitmap, new Vector(lower.ArgumentAxis.ValueToPoint(1, 0).X, valueAxis.ValueToPoint(5, 0).Y));
                // Alpha 128 over white gives a green of about 255 x 127/255 = 127; a second layer
                // of the same fill would bring it to about 63, outside the range.
                Assert.InRange(pixel.G, 110, 145);
            }
        }

        [Fact]
        public void Stacked100AreaWithAllValuesZeroAtAnArgumentStaysOnTheAxis()
        {
            var first = new Series { Name = "First", View = new Stacked100AreaSeriesView() };
            var second = new Series { Name = "Second", View = new Stacked100AreaSeriesView() };
            first.Values.Add(new SeriesValue("A", 10));
            first.Values.Add(new SeriesValue("B", 0));
            second.Values.Add(new SeriesValue("A", 30));
            second.Values.Add(new SeriesValue("B", 0));
            ChartArea area;
            Axis valueAxis;
            CreateChart(out area, out valueAxis, first, second);

            // At B both are 0: the top of the second area lies on the axis, not at NaN.
            Vector top = second.View.GetValuePosition(second.Values[1], LabelsPosition.Top);
            Assert.False(double.IsNaN(top.X) || double.IsNaN(top.Y));
            // At B both values are zero, so the second area's top coincides with the first area's
            // bottom.
            Assert.Equal(first.View.GetValuePosition(first.Values[1], LabelsPosition.Bottom), top);
        }

        private static Color Pixel(Bitmap bitmap, Vector point)
        {
            // 300 document units per inch become 96 pixels; x = 1500 becomes 480, the width used
            // for the bitmaps.
            return bitmap.GetPixel((int)(point.X * 96 / 300), (int)(point.Y * 96 / 300));
        }
    }
}
