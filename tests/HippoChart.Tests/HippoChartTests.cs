/*
 * Tests render charts with HippoChart and check pixels of its Image bitmap and the scale fields
 * that drawing leaves in a CoordinateChart. Each chart is fed a DataTable of a Name column and
 * integer or double value columns, and DrawDefault runs before DrawChart. Expected pixel positions
 * come from the coordinate's Zero, Yend, Yend2, xUnitPixel, yUnitPixel and RepsntValue. Expected
 * colours come from a default Palette. Helpers find the pie by exact colour match and sample the
 * legend at a fixed column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Resources;
using Hippo;
using Xunit;

public class HippoChartTests
{
    /// <summary>
    /// Canvas size for Draw and the pie tests; PieBounds scans only x below W - 100 and
    /// LegendColors samples x = W - 85, so both rely on the legend sitting in the rightmost 100
    /// pixels.
    /// </summary>
    const int W = 500, H = 300;
    /// <summary>
    /// Default palette whose colours the tests expect on charts that are not given a palette of
    /// their own.
    /// </summary>
    static readonly Palette Colors = new Palette();

    /// <summary>
    /// The first row's length sets the column count: a row { "a", 10, 30 } gives Name, V1 and V2 of
    /// valueType. Every row must start with its name, and an empty rows array fails at rows[0].
    /// </summary>
    static DataTable Table(Type valueType, params object[][] rows)
    {
        DataTable table = new DataTable();
        table.Columns.Add("Name", typeof(string));
        for (int c = 1; c < rows[0].Length; c++)
            table.Columns.Add("V" + c, valueType);
        foreach (object[] row in rows)
            table.Rows.Add(row);
        return table;
    }

    /// <summary>
    /// The coordinate is assigned before drawing, so the test can read the scale that drawing
    /// stores in it afterwards.
    /// </summary>
    static HippoChart Draw(ChartKind kind, DataTable table, CoordinateChart coordinate, bool is3D, params string[] columns)
    {
        HippoChart chart = new HippoChart(kind, W, H);
        chart.Coordinative = coordinate;
        chart.ThreeDivision = new ThreeDimention { Is3D = is3D };
        chart.DrawDefault();
        // A single column goes through the string overload of DrawChart and several go through the
        // array overload, so theories cover both.
        if (columns.Length == 1)
            chart.DrawChart(table, "Name", columns[0]);
        else
            chart.DrawChart(table, "Name", columns);
        return chart;
    }

    /// <summary>
    /// Compares R, G and B within 30 each and ignores alpha, so blended or shaded edge pixels still
    /// match a palette colour.
    /// </summary>
    static bool Near(Color actual, Color expected, int tolerance = 30)
    {
        return Math.Abs(actual.R - expected.R) <= tolerance && Math.Abs(actual.G - expected.G) <= tolerance
            && Math.Abs(actual.B - expected.B) <= tolerance;
    }

    static void AssertColor(Color expected, Color actual)
    {
        Assert.True(Near(actual, expected), "expected " + expected + " but was " + actual);
    }

    // first pixel from the top of the graph that is darker than the graph's back and grid
    static int FirstDarkY(Bitmap image, int x, CoordinateChart c)
    {
        // Walks down from the top of the axis to the zero line inclusive and takes the first pixel
        // whose red is under 150. The result -1 means nothing was found, which fails any InRange
        // check.
        for (int y = c.Yend.Y; y <= c.Zero.Y; y++)
            if (image.GetPixel(x, y).R < 150)
                return y;
        return -1;
    }

    static int ValueY(CoordinateChart c, int value)
    {
        // Multiplies before dividing so integer division loses as little as possible: with
        // RepsntValue 10, the value 35 sits 35 * yUnitPixel / 10 pixels above Zero.Y.
        return c.Zero.Y - value * c.yUnitPixel / c.RepsntValue;
    }

    // midpoint of the segment between the points of rows i and i + 1 of a line
    static Color LineMidpoint(Bitmap image, CoordinateChart c, int[] values, int i)
    {
        // Samples halfway across the step after Zero.X + xUnitPixel * (i + 1), at the mean of the
        // two values' heights, so the pixel lies on a straight segment between the two points.
        int x = c.Zero.X + c.xUnitPixel * (i + 1) + c.xUnitPixel / 2;
        return image.GetPixel(x, (ValueY(c, values[i]) + ValueY(c, values[i + 1])) / 2);
    }

    [Theory]
    [InlineData(ChartDesignType.Classic, true)]
    [InlineData(ChartDesignType.Round, false)]
    [InlineData(ChartDesignType.Designable, true)]
    public void DrawDefaultPaintsBackgroundInnerPanelAndLegendSpace(ChartDesignType design, bool legend)
    {
        HippoChart chart = new HippoChart(ChartKind.LineChart, 400, 300);
        chart.DesignType = design;
        // Gradient is off so the back colours are flat and exact ARGB comparison holds.
        chart.Desiner = new ChartDesigner
        {
            BackColor2 = Color.FromArgb(200, 100, 50),
            BackColorInner = Color.FromArgb(250, 250, 210),
            IsGradatient = false,
            IsDisplayLegendBox = legend
        };
        chart.DrawDefault();

        // x = 8 lies in the outer frame, x = 100 in the inner panel, and x = 340 in the legend's
        // space, which keeps BackColor2 only when the legend box is shown.
        Assert.Equal(Color.FromArgb(200, 100, 50).ToArgb(), chart.Image.GetPixel(8, 150).ToArgb());
        Assert.Equal(Color.FromArgb(250, 250, 210).ToArgb(), chart.Image.GetPixel(100, 150).ToArgb());
        Color legendSpace = legend ? Color.FromArgb(200, 100, 50) : Color.FromArgb(250, 250, 210);
        Assert.Equal(legendSpace.ToArgb(), chart.Image.GetPixel(340, 150).ToArgb());
    }

    [Fact]
    public void DesignableFramePinIsShipped()
    {
        // The designable frame needs a Bitmap named pin among the assembly's
        // Hippo.Properties.Resources.
        ResourceManager manager = new ResourceManager("Hippo.Properties.Resources", typeof(HippoChart).Assembly);
        Assert.IsType<Bitmap>(manager.GetObject("pin"));
    }

    [Fact]
    public void LineChartDrawsOneColumnThroughItsPoints()
    {
        int[] values = { 10, 35, 20, 45 };
        CoordinateChart c = new CoordinateChart();
        HippoChart chart = Draw(ChartKind.LineChart, Table(typeof(int), new object[] { "a", 10 }, new object[] { "b", 35 },
            new object[] { "c", 20 }, new object[] { "d", 45 }), c, false, "V1");

        // A largest value of 45 gives a top of 50 in steps of 10.
        Assert.Equal(50, c.MaxUnitValue);
        Assert.Equal(10, c.RepsntValue);
        for (int i = 0; i < values.Length - 1; i++)
            AssertColor(Colors.DefaultPieColor1, LineMidpoint(chart.Image, c, values, i));
    }

    [Fact]
    public void LineChartDrawsEachColumnInItsOwnColour()
    {
        int[] first = { 10, 35, 20, 45 };
        int[] second = { 30, 5, 40, 15 };
        CoordinateChart c = new CoordinateChart();
        HippoChart chart = Draw(ChartKind.LineChart, Table(typeof(int), new object[] { "a", 10, 30 }, new object[] { "b", 35, 5 },
            new object[] { "c", 20, 40 }, new object[] { "d", 45, 15 }), c, false, "V1", "V2");

        for (int i = 0; i < first.Length - 1; i++)
        {
            AssertColor(Colors.DefaultPieColor1, LineMidpoint(chart.Image, c, first, i));
            // The second column is drawn in DefaultPieColor3, not DefaultPieColor2, matching the
            // order in SliceColors.
            AssertColor(Colors.DefaultPieColor3, LineMidpoint(chart.Image, c, second, i));
        }
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void CircularColumnChartRaisesOneColumnToEachValue(bool is3D)
    {
        int[] values = { 40, 15, 30 };
        CoordinateChart c = new CoordinateChart();
        HippoChart chart = Draw(ChartKind.CurcularColumnChart, Table(typeof(int), new object[] { "a", 40 }, new object[] { "b", 15 },
            new object[] { "c", 30 }), c, is3D, "V1");

        for (int i = 1; i <= values.Length; i++)
        {
            // In 3-D the probed x is offset by -3/4 and +1/5 of a unit from the step; in 2-D it is
            // the middle of the column's unit. The column's top may be a pixel above or two below
            // its exact height.
            int x = is3D ? c.Zero.X + c.xUnitPixel * i - c.xUnitPixel * 3 / 4 + c.xUnitPixel / 5
                         : c.Zero.X + c.xUnitPixel * i - c.xUnitPixel / 2;
            Assert.InRange(FirstDarkY(chart.Image, x, c), ValueY(c, values[i - 1]) - 1, ValueY(c, values[i - 1]) + 2);
        }
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void CircularColumnChartDrawsSeveralColumnsSideBySide(bool is3D)
    {
        CoordinateChart c = new CoordinateChart();
        HippoChart chart = Draw(ChartKind.CurcularColumnChart, Table(typeof(int), new object[] { "a", 40, 20 }, new object[] { "b", 30, 10 }),
            c, is3D, "V1", "V2");

        int[][] values = { new[] { 40, 30 }, new[] { 20, 10 } };
        for (int r = 1; r <= 2; r++)
        {
            for (int i = 0; i < 2; i++)
            {
                Color expected = i == 0 ? Colors.DefaultPieColor1 : Colors.DefaultPieColor3;
                // Height of the column in pixels above the zero line.
                int y = values[i][r - 1] * c.yUnitPixel / c.RepsntValue;
                if (is3D)
                {
                    // front face, pushed left and down by the depth of the columns before it
                    int left = c.Zero.X + c.xUnitPixel * r - c.xUnitPixel / 2 - 9 - c.xUnitPixel / 5 - i * 10;
                    int top = c.Zero.Y - y + 9 + i * 10;
                    // The first column is probed 3 pixels below its top face and the second at
                    // half its height.
                    AssertColor(expected, chart.Image.GetPixel(left + c.xUnitPixel / 5, i == 0 ? top + 3 : top + y / 2));
                }
                else
                {
                    // In 2-D each unit is cut into quarters: with xUnitPixel 100, width is 25, and
                    // row 1's columns are centred at Zero.X + 37 and Zero.X + 62.
                    int width = c.xUnitPixel / 4;
                    int x = c.Zero.X + c.xUnitPixel * (r - 1) + width + i * width + width / 2;
                    AssertColor(expected, chart.Image.GetPixel(x, c.Zero.Y - y / 2));
                    Assert.InRange(FirstDarkY(chart.Image, x, c), c.Zero.Y - y - 1, c.Zero.Y - y + 1);
                }
            }
        }
    }

    /// <summary>
    /// Order in which slices and legend squares take their colours, with the ETC colour last for
    /// the slice that gathers the remaining rows.
    /// </summary>
    static readonly Color[] SliceColors =
    {
        Colors.DefaultPieColor1, Colors.DefaultPieColor3, Colors.DefaultPieColor2,
        Colors.DefaultPieColor4, Colors.DefaultPieColor5, Colors.DefaultPieETCColor
    };

    // the square that the pie's slices fill, left of the legend
    static Rectangle PieBounds(Bitmap image)
    {
        // Only exact slice colours count, so blended edge pixels are left out of the bounds.
        int minX = int.MaxValue, maxX = -1, minY = int.MaxValue, maxY = -1;
        for (int x = 0; x < W - 100; x++)
            for (int y = 0; y < H; y++)
                if (Array.Exists(SliceColors, s => s.ToArgb() == image.GetPixel(x, y).ToArgb()))
                {
                    minX = Math.Min(minX, x); maxX = Math.Max(maxX, x);
                    minY = Math.Min(minY, y); maxY = Math.Max(maxY, y);
                }
        return Rectangle.FromLTRB(minX, minY, maxX, maxY);
    }

    // the colour at the middle of the pie's radius, at an angle clockwise from three o'clock
    static int PieAt(Bitmap image, Rectangle pie, double degrees)
    {
        // A quarter of the width is half the pie's radius. Since image y grows downward, positive
        // angles turn clockwise from three o'clock.
        double radius = pie.Width / 4.0;
        return image.GetPixel(pie.X + pie.Width / 2 + (int)(radius * Math.Cos(degrees * Math.PI / 180)),
            pie.Y + pie.Height / 2 + (int)(radius * Math.Sin(degrees * Math.PI / 180))).ToArgb();
    }

    // colours of the legend's squares, top to bottom
    static List<int> LegendColors(Bitmap image)
    {
        List<int> found = new List<int>();
        for (int y = 0; y < H; y++)
        {
            // Column W - 85 crosses every legend square. A colour is added only when it differs
            // from the last one found, so each square counts once however many rows it spans.
            int argb = image.GetPixel(W - 85, y).ToArgb();
            if (Array.Exists(SliceColors, s => s.ToArgb() == argb) && (found.Count == 0 || found[found.Count - 1] != argb))
                found.Add(argb);
        }
        return found;
    }

    [Fact]
    public void PieChartDrawsFiveLargestSlicesAndEtcOnItsPlotArea()
    {
        HippoChart chart = new HippoChart(ChartKind.PieGragh, W, H);
        chart.Palette = new Palette { DefaultGraphBackColor = Color.FromArgb(250, 230, 180) };
        chart.DrawDefault();
        // The values sum to 360, one degree each. The five largest, 90, 60, 60, 45 and 45, span
        // 0–90, 90–150, 150–210, 210–255 and 255–300. The rest, 30 + 30, spans 300–360, which
        // gives the middles 45, 120, 180, 232, 278 and 330.
        chart.DrawChart(Table(typeof(int), new object[] { "a", 30 }, new object[] { "b", 60 }, new object[] { "c", 90 },
            new object[] { "d", 45 }, new object[] { "e", 30 }, new object[] { "f", 60 }, new object[] { "g", 45 }), "Name", "V1");

        Rectangle pie = PieBounds(chart.Image);
        double[] middles = { 45, 120, 180, 232, 278, 330 };
        for (int i = 0; i < middles.Length; i++)
            Assert.Equal(SliceColors[i].ToArgb(), PieAt(chart.Image, pie, middles[i]));
        // The pixel at x = 30 on the pie's middle row must show the custom graph back colour, so
        // the plot area takes the palette's colour and the pie stays clear of that spot.
        Assert.Equal(Color.FromArgb(250, 230, 180).ToArgb(), chart.Image.GetPixel(30, pie.Y + pie.Height / 2).ToArgb());
        Assert.Equal(Array.ConvertAll(SliceColors, s => s.ToArgb()), LegendColors(chart.Image).ToArray());
    }

    [Fact]
    public void PieChartWithFewerThanFiveRowsHasNoEtcSlice()
    {
        HippoChart chart = new HippoChart(ChartKind.PieGragh, W, H);
        chart.DrawDefault();
        // The sum is 360, and slices run largest first, not in table order: 180 spans 0–180, 120
        // spans 180–300 and 60 spans 300–360. Three legend squares means no ETC slice.
        chart.DrawChart(Table(typeof(int), new object[] { "a", 60 }, new object[] { "b", 180 }, new object[] { "c", 120 }), "Name", "V1");

        Rectangle pie = PieBounds(chart.Image);
        Assert.Equal(SliceColors[0].ToArgb(), PieAt(chart.Image, pie, 90));
        Assert.Equal(SliceColors[1].ToArgb(), PieAt(chart.Image, pie, 240));
        Assert.Equal(SliceColors[2].ToArgb(), PieAt(chart.Image, pie, 330));
        Assert.Equal(3, LegendColors(chart.Image).Count);
    }

    [Fact]
    public void KindWithoutDrawingCodeIsRefused()
    {
        // The constructor refuses a kind it cannot draw and names the kind in the message.
        NotSupportedException e = Assert.Throws<NotSupportedException>(() => new HippoChart(ChartKind.GanttChart, W, H));
        Assert.Contains("GanttChart", e.Message);
    }

    [Theory]
    [InlineData(45, 50, 10)]
    [InlineData(9, 10, 5)]
    public void YScaleIsTakenFromTheLargestValue(int max, int maxUnit, int represent)
    {
        CoordinateChart c = new CoordinateChart();
        Draw(ChartKind.LineChart, Table(typeof(int), new object[] { "a", 1 }, new object[] { "b", max }), c, false, "V1");

        // 45 rounds up to 50 with steps of 10, and 9 to 10 with steps of 5. A smallest value of 1
        // keeps the bottom at 0, so the zero line is the axis bottom Yend2.
        Assert.Equal(maxUnit, c.MaxUnitValue);
        Assert.Equal(represent, c.RepsntValue);
        Assert.Equal(0, c.MinUnitValue);
        Assert.Equal(c.Yend2, c.Zero);
    }

    [Fact]
    public void NegativeValuesPutTheZeroLineAboveTheBottom()
    {
        int[] values = { -15, 30, 10 };
        CoordinateChart c = new CoordinateChart();
        HippoChart chart = Draw(ChartKind.LineChart, Table(typeof(int), new object[] { "a", -15 }, new object[] { "b", 30 },
            new object[] { "c", 10 }), c, false, "V1");

        Assert.Equal(-15, c.MinValue);
        // -15 rounds down to -20, two steps of 10 below zero, so the zero line sits two unit
        // heights above the axis bottom.
        Assert.Equal(-20, c.MinUnitValue);
        Assert.Equal(c.Yend2.Y - 2 * c.yUnitPixel, c.Zero.Y);
        AssertColor(Colors.DefaultPieColor1, LineMidpoint(chart.Image, c, values, 0));
    }

    [Theory]
    [InlineData(ChartKind.LineChart)]
    [InlineData(ChartKind.CurcularColumnChart)]
    public void DecimalValuesAreCutToWholeNumbers(ChartKind kind)
    {
        int[] values = { 12, 45 };
        CoordinateChart c = new CoordinateChart();
        HippoChart chart = Draw(kind, Table(typeof(double), new object[] { "a", 12.7 }, new object[] { "b", 45.9 }),
            c, false, "V1");

        // 12.7 and 45.9 are cut to 12 and 45, not rounded.
        Assert.Equal(45, c.MaxValue);
        Assert.Equal(12, c.MinValue);
        if (kind == ChartKind.LineChart)
            AssertColor(Colors.DefaultPieColor1, LineMidpoint(chart.Image, c, values, 0));
        else
            for (int i = 1; i <= values.Length; i++)
                Assert.InRange(FirstDarkY(chart.Image, c.Zero.X + c.xUnitPixel * i - c.xUnitPixel / 2, c),
                    ValueY(c, values[i - 1]) - 1, ValueY(c, values[i - 1]) + 2);
    }

    [Theory]
    [InlineData(ChartKind.LineChart)]
    [InlineData(ChartKind.CurcularColumnChart)]
    public void ColumnsBeyondTheSixColoursDrawInTheirLegendColour(ChartKind kind)
    {
        string[] columns = { "V1", "V2", "V3", "V4", "V5", "V6", "V7", "V8", "V9", "V10" };
        // Ten columns valued 5 to 50, so the tenth is the tallest and is flat at 50 across all
        // three rows.
        object[] row = { "a", 5, 10, 15, 20, 25, 30, 35, 40, 45, 50 };
        CoordinateChart c = new CoordinateChart();
        HippoChart chart = Draw(kind, Table(typeof(int), row, row, row), c, false, columns);

        Color tenth = Color.FromArgb(221, 61, 14);
        if (kind == ChartKind.LineChart)
            AssertColor(tenth, LineMidpoint(chart.Image, c, new[] { 50, 50, 50 }, 0));
        else
        {
            // Each unit is cut into twelfths, and the tenth column is centred at width + 9 * width
            // + width / 2. It is probed at the height of 25, halfway up its bar of 50.
            int width = c.xUnitPixel / 12;
            AssertColor(tenth, chart.Image.GetPixel(c.Zero.X + width + 9 * width + width / 2, ValueY(c, 25)));
        }
    }

    [Theory]
    [InlineData(ChartKind.LineChart)]
    [InlineData(ChartKind.CurcularColumnChart)]
    public void MoreRowsThanPixelsTakeOnePixelEach(ChartKind kind)
    {
        DataTable table = Table(typeof(int), new object[] { "a", 30 });
        // 601 rows are more than the plot's width in pixels, so xUnitPixel bottoms out at 1.
        for (int i = 0; i < 600; i++)
            table.Rows.Add("r" + i, 30);
        CoordinateChart c = new CoordinateChart();
        HippoChart chart = Draw(kind, table, c, false, "V1");

        Assert.Equal(1, c.xUnitPixel);
        Assert.InRange(FirstDarkY(chart.Image, c.Zero.X + 50, c), ValueY(c, 30) - 2, ValueY(c, 30) + 2);
    }

    [Theory]
    [InlineData(ChartKind.LineChart, 0, "V1")]
    [InlineData(ChartKind.LineChart, 1, "V1")]
    [InlineData(ChartKind.CurcularColumnChart, 0, "V1")]
    [InlineData(ChartKind.CurcularColumnChart, 0, "V1", "V2")]
    public void TablesOfNoRowOrOneRowDrawTheirScaleAndLegend(ChartKind kind, int rows, params string[] columns)
    {
        DataTable table = Table(typeof(int), new object[] { "a", 10, 10 });
        if (rows == 0)
            table.Rows.Clear();
        CoordinateChart c = new CoordinateChart();
        HippoChart chart = Draw(kind, table, c, false, columns);

        // A row of 10 gives a top of 20, while an empty table falls back to 10. The legend still
        // shows one square for each requested column.
        Assert.Equal(rows == 0 ? 10 : 20, c.MaxUnitValue);
        Assert.Equal(columns.Length, LegendColors(chart.Image).Count);
    }

    [Fact]
    public void PieOfZerosIsOneGreyDisc()
    {
        HippoChart chart = new HippoChart(ChartKind.PieGragh, W, H);
        chart.IsDisplayFigures = true;
        chart.DrawDefault();
        // Two zeros sum to nothing, yet the whole disc must come out in the ETC colour at all four
        // compass points, with figures shown.
        chart.DrawChart(Table(typeof(int), new object[] { "a", 0 }, new object[] { "b", 0 }), "Name", "V1");

        Rectangle pie = PieBounds(chart.Image);
        foreach (double degrees in new double[] { 0, 90, 180, 270 })
            Assert.Equal(Colors.DefaultPieETCColor.ToArgb(), PieAt(chart.Image, pie, degrees));
    }

    [Theory]
    [InlineData(ChartKind.LineChart)]
    [InlineData(ChartKind.CurcularColumnChart)]
    [InlineData(ChartKind.PieGragh)]
    public void EmptyValueCellsCountAsZero(ChartKind kind)
    {
        CoordinateChart c = new CoordinateChart();
        HippoChart chart = Draw(kind, Table(typeof(int), new object[] { "a", 10 }, new object[] { "b", null },
            new object[] { "c", 30 }), c, false, "V1");

        if (kind == ChartKind.PieGragh)
        {
            Rectangle pie = PieBounds(chart.Image);
            // The empty cell adds nothing to the pie: 30 of 40 spans 0–270, probed at 135, and 10
            // spans 270–360, probed at 315.
            Assert.Equal(SliceColors[0].ToArgb(), PieAt(chart.Image, pie, 135));
            Assert.Equal(SliceColors[1].ToArgb(), PieAt(chart.Image, pie, 315));
        }
        else
        {
            // The empty cell is read as 0, so it sets the smallest value.
            Assert.Equal(0, c.MinValue);
            Assert.Equal(30, c.MaxValue);
        }
    }
}
