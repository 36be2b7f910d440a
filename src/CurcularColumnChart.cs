/*
 * Draws column charts from a DataTable, one row per x item, using the graphics and coordinate
 * settings inherited from LineChart. The single-column DrawChart has two modes. In 3D it stacks
 * ellipses into a cylinder per row; in 2D it fills all bars at once with one gradient brush. The
 * multi-column DrawChart draws a group of side-by-side bars per row, one bar per column, and in 3D
 * repeats each bar over shifted layers. Both overloads must first run ReadyToCoordinate, which
 * fills Coordinative, and then create BrushPenSets. Every later position and color is read from
 * those two objects.
 */
using System.Data;

namespace Hippo
{
    using System.Drawing;
    using System.Drawing.Drawing2D;

    /// <summary>
    /// 원형 기둥 차트 클래스
    /// </summary>
    internal
    class
    CurcularColumnChart
    :
    LineChart
    {
        public
        CurcularColumnChart (int width, int height)
        :
        base (width, height)
        {
        }

        #region

        public override void DrawChart (DataTable chartSource, string NameColumn, string ValueColumn)
        {

            // 좌표 채우기 및 기본 값 초기화 성정
            ReadyToCoordinate (chartSource, NameColumn, ValueColumn);

            // 각 구역별 Brush,Pen 초기화
            BrushPenSets = new BrushPenSet (Palette, IsTransParent, 1, ChartKind.CurcularColumnChart);

            // 범례 박스 그리기
            if (Designer.IsDisplayLegendBox)
            {
                LegendItem innerLegend = new LegendItem ();
                innerLegend.BackColor = BrushPenSets.BrushSetDefalut [0].Color;
                innerLegend.ItemText = ValueColumn;

                LegendItemList Items = new LegendItemList ();
                Items.Add (0, innerLegend);
                DrawLegemdBox (Items);
            }

            // 그래프 그리기
            Rectangle [] RecOne = new Rectangle [Coordinative.XitemCount];
            // Each 3D disc is 3 pixels tall. The 2D bars also lose half of that, 1 pixel, from
            // their height.
            int DiscHeight = 3;

            if (ThreeDivision.Is3D)
            {
                for ( int i = 1 ; i < Coordinative.XitemCount + 1 ; i++ )
                {
                    // Left edge of the disc in slot i. With Zero.X 50 and xUnitPixel 40, i = 1
                    // gives 50 + 40 − 30 = 60, and the disc is 40 × 2 / 5 = 16 pixels wide.
                    int x = Coordinative.Zero.X + Coordinative.xUnitPixel * i - Coordinative.xUnitPixel * 3 / 4;
                    // The cell text passes through CheckDataValidation and then int.Parse, so a
                    // result that is not an integer throws FormatException. The number is then
                    // scaled to pixels with integer division by RepsntValue.
                    int y = int.Parse (CheckDataValidation (chartSource.Rows [i - 1] [ValueColumn].ToString ())) *
                            Coordinative.yUnitPixel / Coordinative.RepsntValue;

                    // One ellipse outline is drawn per pixel of height, each one pixel higher, so
                    // the stack forms the cylinder's side. Only the last, topmost disc is filled,
                    // forming the lid. A height of 0 or less draws nothing.
                    for ( int n = 0 ; n < y ; n++ )
                    {
                        ChartGraphic.DrawEllipse (BrushPenSets.PenSet [0], new Rectangle (new System.Drawing.Point (x, Coordinative.Zero.Y - n), new Size (Coordinative.xUnitPixel * 2 / 5, DiscHeight)));

                        if ( n == y - 1 )
                        {
                            ChartGraphic.FillEllipse (BrushPenSets.BrushSetDefalut [0], new Rectangle (new System.Drawing.Point (x, Coordinative.Zero.Y - n), new Size (Coordinative.xUnitPixel * 2 / 5, DiscHeight)));
                        }
                    }
                }
            }
            else if ( Coordinative.XitemCount > 0 )
            {
                for ( int i = 1 ; i < Coordinative.XitemCount + 1 ; i++ )
                {
                    int x = Coordinative.Zero.X + Coordinative.xUnitPixel * i - Coordinative.xUnitPixel / 2;
                    int y = int.Parse (CheckDataValidation (chartSource.Rows [i - 1] [ValueColumn].ToString ())) *
                            Coordinative.yUnitPixel / Coordinative.RepsntValue;

                    // Places the bar for item i. It is centred on the slot middle, 2/5 of a slot
                    // wide (at least 1 pixel) and y − 1 pixels tall. With Zero.X 50, xUnitPixel 40
                    // and i = 1, the middle is 70, so the bar spans x 62 to 78.
                    RecOne.SetValue (new Rectangle (new System.Drawing.Point (x - Coordinative.xUnitPixel / 5, Coordinative.Zero.Y - y), new Size (System.Math.Max (1, Coordinative.xUnitPixel * 2 / 5), y - DiscHeight / 2)), i - 1);
                    if ( IsDisplayFigures )
                    {
                        // The label is drawn 10 pixels above the bar top and uses the raw cell
                        // text, not the parsed number.
                        ChartGraphic.DrawString (chartSource.Rows [i - 1][ValueColumn].ToString (), new Font ("Arial", 7F, FontStyle.Regular), TextBrush, new Point (RecOne [i - 1].X, RecOne [i - 1].Y - 10));
                    }
                }

                // PathGradientBrush 으로 드래프트에 사용될 그라데이션 셋 세팅
                GraphicsPath RecOneGraphicsPath = new GraphicsPath (FillMode.Alternate);
                // All bars go into one path, so a single PathGradientBrush shades them together.
                // It runs from white at the path's centre point to the first series color toward
                // the edges.
                RecOneGraphicsPath.AddRectangles (RecOne);
                PathGradientBrush pathGradientBrush1 = new PathGradientBrush (RecOneGraphicsPath);
                pathGradientBrush1.CenterColor = Color.White;
                pathGradientBrush1.SurroundColors = new Color [] { BrushPenSets.BrushSetDefalut [0].Color };

                ChartGraphic.FillRectangles (pathGradientBrush1, RecOne);
                ChartGraphic.DrawRectangles (BrushPenSets.PenSet [0], RecOne);
                pathGradientBrush1.Dispose ();
                RecOneGraphicsPath.Dispose ();
            }
        }

        public override void DrawChart (DataTable chartSource, string NameColumn, params string [] ValueColumns)
        {
            ReadyToCoordinate (chartSource, NameColumn, ValueColumns);// 좌표 채우기 및 기본 값 초기화 성정

            BrushPenSets = new BrushPenSet (Palette, IsTransParent, 1, ChartKind.CurcularColumnChart);// 각 구역별 Brush,Pen 초기화

            // Legend entries are collected while the bars are drawn. The legend box itself is
            // drawn last, on top of the bars.
            LegendItemList Items = new LegendItemList ();// 범례 박스 그리기

            Rectangle [] RecOne = new Rectangle [Coordinative.XitemCount];
            for ( int i = 0 ; i < ValueColumns.Length ; i++ )
            {
                LegendItem innerLegend = new LegendItem ();
                // If reading BrushSetDefalut[i] throws, a color is made from i instead; for
                // example, i = 6 gives RGB (176, 91, 180). The & 255 wraps each part into 0–255.
                // The new brush and pen are added under key i, so the later BrushSetDefalut[i] and
                // PenSet[i] lookups succeed.
                try
                {
                    innerLegend.BackColor = BrushPenSets.BrushSetDefalut [i].Color;
                }
                catch
                {
                    innerLegend.BackColor = Color.FromArgb ((86 + i * 15) & 255, (151 - i * 10) & 255, (i * 30) & 255);
                    BrushPenSets.BrushSetDefalut.Add (i, new SolidBrush (innerLegend.BackColor));
                    BrushPenSets.PenSet.Add (i, new Pen (innerLegend.BackColor));
                }
                innerLegend.ItemText = ValueColumns [i];
                Items.Add (i, innerLegend);

                int dimentionArea = 1;
                int SpaeArea = 0;

                // In 3D each bar is drawn as DivisionWidth layers, capped at one slot width.
                // Series i is also shifted SpaeArea = i × DivisionWidth pixels left and down. In
                // 2D there is a single layer and no shift.
                if ( ThreeDivision.Is3D )
                {
                    dimentionArea = ThreeDivision.DivisionWidth;

                    if ( dimentionArea > Coordinative.xUnitPixel ) { dimentionArea = Coordinative.xUnitPixel; }

                    SpaeArea = i * ThreeDivision.DivisionWidth;
                }

                int x = 0;
                // With no items this loop runs zero times, so only the legend is drawn.
                for ( int d = 0 ; d < dimentionArea && Coordinative.XitemCount > 0 ; d++ )
                {
                    for ( int r = 1 ; r < Coordinative.XitemCount + 1 ; r++ )
                    {
                        int y = int.Parse (CheckDataValidation (chartSource.Rows [r - 1] [ValueColumns [i]].ToString ())) *
                              Coordinative.yUnitPixel / Coordinative.RepsntValue;

                        Size RecSize = new Size ();
                        if ( ThreeDivision.Is3D )
                        {
                            x = Coordinative.Zero.X + Coordinative.xUnitPixel * r - Coordinative.xUnitPixel / 2;

                            RecSize = new Size (Coordinative.xUnitPixel * 2 / 5, y);

                            // Each layer d moves the bar one more pixel left and down, so the
                            // layers stack into a slanted block.
                            RecOne.SetValue (new Rectangle (new System.Drawing.Point (x - d - Coordinative.xUnitPixel / 5 - SpaeArea, Coordinative.Zero.Y - y + d + SpaeArea), RecSize), r - 1);
                        }
                        else
                        {
                            // In 2D a slot holds n + 2 bar widths for n series: one gap, the n
                            // bars, then one more gap. With xUnitPixel 40 and two series, each bar
                            // is 10 wide. Series 1 of the first item then starts at Zero.X + 0 +
                            // 10 + 10 = Zero.X + 20.
                            RecSize = new Size (Coordinative.xUnitPixel / (ValueColumns.Length + 2), y);

                            x = Coordinative.Zero.X + Coordinative.xUnitPixel * (r - 1) + RecSize.Width + i * RecSize.Width;

                            RecOne.SetValue (new Rectangle (new System.Drawing.Point (x, Coordinative.Zero.Y - y + d + SpaeArea), RecSize), r - 1);
                        }

                        if ( d == 0 && IsDisplayFigures )
                        {
                            ChartGraphic.DrawString (chartSource.Rows [r - 1][ValueColumns [i]].ToString (), new Font ("Arial", 7F, FontStyle.Regular), TextBrush, new Point (RecOne [r - 1].X, RecOne [r - 1].Y - 10));
                        }
                    }

                    // apply Dash type
                    if ( Coordinative.DashTypes == DashType.Dash )
                    {
                        BrushPenSets.PenSet [i].DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    }
                    else if ( Coordinative.DashTypes == DashType.Dot )
                    {
                        BrushPenSets.PenSet [i].DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    }

                    // The first and last layers are filled and the layers between are only
                    // outlined, which draws the block's two faces and its edges. In 2D the single
                    // layer is always filled.
                    if ( d == 0 )
                    {
                        ChartGraphic.FillRectangles (BrushPenSets.BrushSetDefalut [i], RecOne);
                    }
                    else if ( d == dimentionArea - 1 )
                    {
                        ChartGraphic.FillRectangles (BrushPenSets.BrushSetDefalut [i], RecOne);
                    }
                    else
                    {
                        ChartGraphic.DrawRectangles (BrushPenSets.PenSet [i], RecOne);
                    }
                }
            }

            if ( Designer.IsDisplayLegendBox )
            {
                DrawLegemdBox (Items);
            }
        }
        #endregion
    }
}
