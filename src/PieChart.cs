/*
 * Draws a pie chart of one numeric column. The rows are sorted by value, the five largest become
 * their own slices, and the rest are summed into a sixth "etc." slice. AnalisysDataSource fills
 * the shared percentages, angles and ItemNames tables, keyed 0 to Length, and must run before
 * DrawChart reads them. DrawChart sizes a layout area, draws the legend, copies the angles into a
 * six-entry array, and draws six pies. The pies are drawn flat or as a stack of layers, each layer
 * bounded by GetDynamicRectangle. DrawStringFigures places the percent labels using the same
 * angles.
 */
using System;
using System.Collections;

namespace Hippo
{
    using System.Drawing;
    using System.Drawing.Drawing2D;

    /// <summary>
    /// 파이 차트 클래스
    /// </summary>
    internal
    class
    PieChart
    :
    BaseChart
    {
        private PieType
        _PieTypes;

        private Hashtable
        percentages;
        private Hashtable
        angles;
        private Hashtable
        ItemNames;

        private Rectangle
        graphArea1;
        private Rectangle
        graphArea2;
        private Rectangle
        graphArea3;
        private Rectangle
        graphArea4;
        private Rectangle
        graphArea5;
        private Rectangle
        graphArea6;

        /// <summary>
        /// Size of the area the pie is laid out in. DrawChart sets it from InnerRectangle and
        /// GetDynamicRectangle reads it; both values are 0 until DrawChart runs.
        /// </summary>
        private int
        RecommendedWidth = 0;
        private int
        RecommendedHeight = 0;
        /// <summary>
        /// Number of 3D layers, each drawn one pixel higher than the last. Taken from the static
        /// Figures.Pie3DWidth (35) when the chart is created.
        /// </summary>
        private int
        ThreedivisionsW = Figures.Pie3DWidth;

        internal
        PieChart (int width, int height)
        :
        base (width, height)
        {
            // DrawChart reads Palette and ThreeDivision, so they are created together with the
            // chart.
            Palette = new Palette ();
            Pencils = new PenCase (Palette);
            ThreeDivision = new ThreeDimention ();
        }

        public PieType
        PieTypes
        {
            get
            {
                return _PieTypes;
            }
            set
            {
                _PieTypes = value;
            }
        }

        private void
        InitDesign()
        {
            // Background area inset by Margins on every side of InnerRectangle. It is filled
            // before any slice is drawn.
            graphArea = new Rectangle (InnerRectangle.Left + Margins, InnerRectangle.Top + Margins, InnerRectangle.Width - Margins * 2, InnerRectangle.Height - Margins * 2);
        }

        #region DrawCharts
        public override void
        DrawChart(System.Data.DataTable chartSource, string NameColumn, string ValueColumn)
        {
            BrushPenSets = new BrushPenSet (Palette, IsTransParent, 2, ChartKind.PieGragh);

            InitDesign ();
            ChartGraphic.FillRectangle (new SolidBrush (Palette.DefaultGraphBackColor), graphArea);

            // Keeps a 5:3 area inside InnerRectangle. A 600 × 300 rectangle gives 500 × 300, and a
            // 300 × 600 one gives 300 × 180.
            if ( InnerRectangle.Width >= InnerRectangle.Height )
            {
                RecommendedWidth = InnerRectangle.Height * 5 / 3;
                RecommendedHeight = InnerRectangle.Height;
            }
            else
            {
                if ( InnerRectangle.Height > InnerRectangle.Width )
                {
                    RecommendedWidth = InnerRectangle.Width;
                    RecommendedHeight = InnerRectangle.Width * 3 / 5;
                }
            }

            // Must run before the legend and angle code below, because that code reads the tables
            // it builds.
            AnalisysDataSource (chartSource, NameColumn, ValueColumn);

            // Uses the same descending sort as AnalisysDataSource, so legend row k matches table
            // key k. The order follows the column's DataType, so a text column sorts as text.
            System.Data.DataRow[] _dr = chartSource.Select ("", ValueColumn + " desc");

            int Length = _dr.Length;

            if ( Length > 5 ) { Length = 5; }

            LegendItemList li = new LegendItemList ();
            int sD = 0;

            if ( Designer.IsDisplayLegendBox )
            {
                // Entries are added for sD from 0 up to Length inclusive, for as long as rows
                // remain. With six or more rows, the sixth entry is therefore the "etc." item
                // under key Length.
                foreach ( System.Data.DataRow Item in _dr )
                {
                    if ( sD > Length )
                        break;
                    LegendItem innerLegend = new LegendItem ();
                    innerLegend.BackColor = BrushPenSets.BrushSetDefalut [sD].Color;
                    innerLegend.ItemText = ItemNames [sD].ToString ();
                    li.Add (sD, innerLegend);
                    sD++;
                }
                DrawLegemdBox (li);
            }

            // Each angle is stored at its own key, and keys above Length stay 0 when there are
            // fewer than five rows. Ang1 to Ang5 are slice sweeps, and each slice starts at the
            // sum of the sweeps before it.
            int [] Angs = new int [6];
            int Ang1, Ang2, Ang3, Ang4, Ang5;
            foreach ( DictionaryEntry s in angles )
            {
                Angs.SetValue ((int)s.Value, (int)s.Key);
            }
            Ang1 = Angs [0];
            Ang2 = Angs [1];
            Ang3 = Angs [2];
            Ang4 = Angs [3];
            Ang5 = Angs [4];

            if ( ThreeDivision.Is3D )
            {
                // Layers are drawn from depth 0 upward. GetDynamicRectangle moves the bounds one
                // pixel up per layer, so each later layer covers the one before it.
                for ( int d = 0 ; d < ThreedivisionsW ; d++ )
                {
                    graphArea1 = GetDynamicRectangle (d, 0);
                    graphArea2 = GetDynamicRectangle (d, Ang1);
                    graphArea3 = GetDynamicRectangle (d, (Ang1 + Ang2));
                    graphArea4 = GetDynamicRectangle (d, (Ang1 + Ang2 + Ang3));
                    graphArea5 = GetDynamicRectangle (d, (Ang1 + Ang2 + Ang3 + Ang4));
                    graphArea6 = GetDynamicRectangle (d, (Ang1 + Ang2 + Ang3 + Ang4 + Ang5));

                    // The sixth slice takes whatever the first five leave of 360, so the six
                    // sweeps always add up to a full circle.
                    int AngLast = 360 - (Ang1 + Ang2 + Ang3 + Ang4 + Ang5);

                    // Only the bottom and top layers are filled. The bottom uses the shadow
                    // brushes; the top uses the normal brushes and, when enabled, the labels. The
                    // layers between get outlines only, which together form the side wall.
                    if ( d == ThreedivisionsW - 1 || d == 0 )
                    {
                        ChartGraphic.DrawPie (BrushPenSets.PenSet [0], graphArea1, 0, Ang1);
                        ChartGraphic.DrawPie (BrushPenSets.PenSet [1], graphArea2, Ang1, Ang2);
                        ChartGraphic.DrawPie (BrushPenSets.PenSet [2], graphArea3, Ang1 + Ang2, Ang3);
                        ChartGraphic.DrawPie (BrushPenSets.PenSet [3], graphArea4, Ang1 + Ang2 + Ang3, Ang4);
                        ChartGraphic.DrawPie (BrushPenSets.PenSet [4], graphArea5, Ang1 + Ang2 + Ang3 + Ang4, Ang5);
                        ChartGraphic.DrawPie (BrushPenSets.PenSet [5], graphArea6, Ang1 + Ang2 + Ang3 + Ang4 + Ang5, AngLast);

                        if ( d == 0 )
                        {
                            ChartGraphic.FillPie (BrushPenSets.BrushSetShadow [0], graphArea1, 0, Ang1);
                            ChartGraphic.FillPie (BrushPenSets.BrushSetShadow [1], graphArea2, Ang1, Ang2);
                            ChartGraphic.FillPie (BrushPenSets.BrushSetShadow [2], graphArea3, Ang1 + Ang2, Ang3);
                            ChartGraphic.FillPie (BrushPenSets.BrushSetShadow [3], graphArea4, Ang1 + Ang2 + Ang3, Ang4);
                            ChartGraphic.FillPie (BrushPenSets.BrushSetShadow [4], graphArea5, Ang1 + Ang2 + Ang3 + Ang4, Ang5);
                            ChartGraphic.FillPie (BrushPenSets.BrushSetShadow [5], graphArea6, Ang1 + Ang2 + Ang3 + Ang4 + Ang5, AngLast);
                        }
                        else
                        {
                            ChartGraphic.FillPie (BrushPenSets.BrushSetDefalut [0], graphArea1, 0, Ang1);
                            ChartGraphic.FillPie (BrushPenSets.BrushSetDefalut [1], graphArea2, Ang1, Ang2);
                            ChartGraphic.FillPie (BrushPenSets.BrushSetDefalut [2], graphArea3, Ang1 + Ang2, Ang3);
                            ChartGraphic.FillPie (BrushPenSets.BrushSetDefalut [3], graphArea4, Ang1 + Ang2 + Ang3, Ang4);
                            ChartGraphic.FillPie (BrushPenSets.BrushSetDefalut [4], graphArea5, Ang1 + Ang2 + Ang3 + Ang4, Ang5);
                            ChartGraphic.FillPie (BrushPenSets.BrushSetDefalut [5], graphArea6, Ang1 + Ang2 + Ang3 + Ang4 + Ang5, AngLast);
                            if ( IsDisplayFigures )
                            {
                                DrawStringFigures (graphArea1, Angs);
                            }
                        }
                    }
                    else
                    {
                        ChartGraphic.DrawPie (BrushPenSets.PenOutline [0], graphArea1, 0, Ang1);
                        ChartGraphic.DrawPie (BrushPenSets.PenOutline [1], graphArea2, Ang1, Ang2);
                        ChartGraphic.DrawPie (BrushPenSets.PenOutline [2], graphArea3, Ang1 + Ang2, Ang3);
                        ChartGraphic.DrawPie (BrushPenSets.PenOutline [3], graphArea4, Ang1 + Ang2 + Ang3, Ang4);
                        ChartGraphic.DrawPie (BrushPenSets.PenOutline [4], graphArea5, Ang1 + Ang2 + Ang3 + Ang4, Ang5);
                        ChartGraphic.DrawPie (BrushPenSets.PenOutline [5], graphArea6, Ang1 + Ang2 + Ang3 + Ang4 + Ang5, AngLast);
                    }
                }
            }
            else
            {
                // Flat pie: one set of bounds at depth 0, filled first and then outlined so the
                // slice borders stay visible.
                graphArea1 = GetDynamicRectangle (0, 0);
                graphArea2 = GetDynamicRectangle (0, Ang1);
                graphArea3 = GetDynamicRectangle (0, (Ang1 + Ang2));
                graphArea4 = GetDynamicRectangle (0, (Ang1 + Ang2 + Ang3));
                graphArea5 = GetDynamicRectangle (0, (Ang1 + Ang2 + Ang3 + Ang4));
                graphArea6 = GetDynamicRectangle (0, (Ang1 + Ang2 + Ang3 + Ang4 + Ang5));

                int AngLast = 360 - (Ang1 + Ang2 + Ang3 + Ang4 + Ang5);

                ChartGraphic.FillPie (BrushPenSets.BrushSetDefalut [0], graphArea1, 0, Ang1);
                ChartGraphic.FillPie (BrushPenSets.BrushSetDefalut [1], graphArea2, Ang1, Ang2);
                ChartGraphic.FillPie (BrushPenSets.BrushSetDefalut [2], graphArea3, Ang1 + Ang2, Ang3);
                ChartGraphic.FillPie (BrushPenSets.BrushSetDefalut [3], graphArea4, Ang1 + Ang2 + Ang3, Ang4);
                ChartGraphic.FillPie (BrushPenSets.BrushSetDefalut [4], graphArea5, Ang1 + Ang2 + Ang3 + Ang4, Ang5);
                ChartGraphic.FillPie (BrushPenSets.BrushSetDefalut [5], graphArea6, Ang1 + Ang2 + Ang3 + Ang4 + Ang5, AngLast);

                ChartGraphic.DrawPie (BrushPenSets.PenSet [0], graphArea1, 0, Ang1);
                ChartGraphic.DrawPie (BrushPenSets.PenSet [1], graphArea2, Ang1, Ang2);
                ChartGraphic.DrawPie (BrushPenSets.PenSet [2], graphArea3, Ang1 + Ang2, Ang3);
                ChartGraphic.DrawPie (BrushPenSets.PenSet [3], graphArea4, Ang1 + Ang2 + Ang3, Ang4);
                ChartGraphic.DrawPie (BrushPenSets.PenSet [4], graphArea5, Ang1 + Ang2 + Ang3 + Ang4, Ang5);
                ChartGraphic.DrawPie (BrushPenSets.PenSet [5], graphArea6, Ang1 + Ang2 + Ang3 + Ang4 + Ang5, AngLast);

                if ( IsDisplayFigures )
                {
                    DrawStringFigures (graphArea1, Angs);
                }
            }
        }

        public override void
        DrawChart(System.Data.DataTable chartSource, string NameColumn, params string [] ValueColumns)
        {
            // Only the first value column is drawn, and an empty array throws
            // IndexOutOfRangeException.
            DrawChart (chartSource, NameColumn, ValueColumns [0]);
        }
        #endregion

        #region DrawStringFigures
        private void
        DrawStringFigures(Rectangle graArea, int [] Angles)
        {
            int x = 0, y = 0, sA = 0, Angle = 0;

            // Each label goes at the centroid of a triangle formed by the pie centre and the
            // boundary points where the slice starts and ends. accPoint begins at angle 0, the
            // rightmost point of the area.
            Point centerPoint = new Point (graArea.Left + graArea.Width / 2, graArea.Top + graArea.Height / 2);
            Point accPoint = new Point (graArea.Left + graArea.Width, graArea.Top + graArea.Height / 2);

            for ( int d = 0 ; d < Angles.Length ; d++ )
            {
                Angle = Angles [d];
                sA += Angle;

                double w = graArea.Width;
                double h = graArea.Height;

                // sA is the slice's end angle, clockwise from the x axis as DrawPie measures it.
                // The radius blends width and height through the sine and cosine of sA, and when
                // width equals height it is exactly width / 2.
                double LongRadius = Math.Sqrt (Math.Pow (w, 2) * Math.Pow (Math.Sin (sA * Math.PI / 180), 2) + Math.Pow (h, 2) * Math.Pow (Math.Cos (sA * Math.PI / 180), 2)) / 2;

                Point leadingPoint = new Point (Convert.ToInt32 (graArea.Left + graArea.Width / 2 + (LongRadius * Math.Cos (sA * Math.PI / 180))), Convert.ToInt32 (graArea.Top + graArea.Height / 2 + (LongRadius * Math.Sin (sA * Math.PI / 180))));

                // For a slice wider than 180 degrees, the centroid is moved left by a third of the
                // width and down by a third of the height.
                if ( Angle > 180 )
                {
                    x = (int)((centerPoint.X + accPoint.X + leadingPoint.X) / 3 - (w / 3));
                    y = (int)((centerPoint.Y + accPoint.Y + leadingPoint.Y) / 3 + (h / 3));
                }
                else
                {
                    // Worked example: a 200 × 200 area at (0, 0) with a 90-degree first slice
                    // gives centre (100, 100), start (200, 100) and end (100, 200). The label
                    // lands at (133, 133), and then at x = 128 after the 5-pixel shift left.
                    x = (centerPoint.X + accPoint.X + leadingPoint.X) / 3;
                    y = (centerPoint.Y + accPoint.Y + leadingPoint.Y) / 3;
                }
                x = x - 5;

                // A key missing from percentages returns null, and the exception thrown by
                // ToString is swallowed. Those slices, and slices at 0%, get no label.
                try
                {
                    if ( percentages [d].ToString () != "0" )
                    {
                        ChartGraphic.DrawString (percentages [d].ToString () + "%", new Font ("굴림", 8, FontStyle.Regular), new SolidBrush (Color.Black), x, y);
                    }
                }
                catch { }

                // The next slice starts where this one ended.
                accPoint = new Point (leadingPoint.X, leadingPoint.Y);
            }
        }
        #endregion

        #region GetDynamicRectangle
        /// <summary>
        /// Bounds of the pie ellipse at a given layer depth. Because RdGap is 0, every branch
        /// leaves both offsets at 0. The angle argument therefore never changes the result, and all
        /// six slices of a layer share one rectangle.
        /// </summary>
        private Rectangle
        GetDynamicRectangle(int depth, int SumAngle)
        {
            int RdWidh = 0;
            int RdHeight = 0;
            int RdGap = 0;
            if ( SumAngle < 60 )
            {
                RdWidh = RdGap;
                RdHeight = RdGap;
            }
            else if ( SumAngle > 60 && SumAngle < 120 )
            {
                RdWidh = 0;
                RdHeight = RdGap;
            }
            else if ( SumAngle >= 120 && SumAngle < 180 )
            {
                RdWidh = -1 * RdGap;
                RdHeight = RdGap;
            }
            else if ( SumAngle >= 180 && SumAngle < 240 )
            {
                RdWidh = 0;
                RdHeight = -1 * RdGap;
            }
            else if ( SumAngle >= 240 && SumAngle < 300 )
            {
                RdWidh = RdGap;
                RdHeight = -1 * RdGap;
            }
            else
            {
                RdWidh = RdGap;
                RdHeight = -1 * RdGap;
            }

            // 3D bounds: the layout area less Margins on each side, centred in InnerRectangle. The
            // top is lowered by half the layer count and then raised by depth.
            Rectangle GraphArea = new Rectangle (InnerRectangle.Left + InnerRectangle.Width / 2 - RecommendedWidth / 2 + Margins + RdWidh, InnerRectangle.Top + InnerRectangle.Height / 2 - RecommendedHeight / 2 + ThreedivisionsW / 2 - depth + Margins + RdHeight, RecommendedWidth - Margins * 2, RecommendedHeight - Margins * 2);

            if ( !ThreeDivision.Is3D )
            {
                // Flat pie: a square of side RecommendedHeight − 2 × Margins, centred in
                // InnerRectangle, so the pie is a circle.
                GraphArea = new Rectangle (InnerRectangle.Left + InnerRectangle.Width / 2 - RecommendedHeight / 2 + Margins + RdWidh, InnerRectangle.Top + InnerRectangle.Height / 2 - RecommendedHeight / 2 + Margins + RdHeight, RecommendedHeight - Margins * 2, RecommendedHeight - Margins * 2);
            }
            else
            {
                // Shrinks the 3D ellipse by a sixth of its size on each side; for example, 300 ×
                // 180 becomes 200 × 120.
                GraphArea.Inflate (GraphArea.Width / 6 * -1, GraphArea.Height / 6 * -1);
            }

            return
                  GraphArea;
        }
        #endregion

        // 6개까지로 자동 적용
        // 6개가 넘으면 etc. 로 데이터 추가됨.
        #region AnalisysDataSource
        private void
        AnalisysDataSource(System.Data.DataTable source, string NameColumn, string ValueColumn)
        {
            // All three tables are rebuilt on every call, so nothing from a previous chart
            // remains.
            Hashtable DataSources = new Hashtable ();
            percentages = new Hashtable ();
            angles = new Hashtable ();
            ItemNames = new Hashtable ();

            System.Data.DataRow[] _dr = source.Select ("", ValueColumn + " desc");

            int Length = _dr.Length;

            // Length is the number of slices that get their own entry, at most five.
            if ( Length > 5 ) { Length = 5; }

            // for etc.
            int Cur = 0;
            int Sum = 0;
            int etc = 0;

            // First pass: Sum totals every row, and etc totals the rows after the first Length.
            foreach ( System.Data.DataRow dr in _dr )
            {
                Sum += ParseValue (dr [ValueColumn]);

                if ( Cur > Length - 1 )
                {
                    etc += ParseValue (dr [ValueColumn]);
                }

                Cur++;
            }

            Cur = 0;
            foreach ( System.Data.DataRow dr in _dr )
            {
                if ( Cur == Length )
                {
                    break;
                }

                DataSources.Add (Cur, ParseValue (dr [ValueColumn]));
                ItemNames.Add (Cur, dr [NameColumn].ToString ());
                Cur++;
            }

            foreach ( DictionaryEntry d in DataSources )
            {
                // Shares are truncated by integer division, and the lost remainder goes to the
                // "etc." entry. Values 7, 3 and 1 (sum 11) give angles 229, 98 and 32 and
                // percentages 63, 27 and 9. That leaves 1 degree and 1% for "etc." even though no
                // row falls into it. When Sum is 0, every share is 0 and no division happens.
                percentages.Add (d.Key, Sum == 0 ? 0 : (int)d.Value * 100 / Sum);

                angles.Add (d.Key, Sum == 0 ? 0 : (int)d.Value * 360 / Sum);
            }

            // The "etc." value and name are stored under key Length, right after the last slice
            // with its own entry.
            DataSources.Add (Length, etc);
            ItemNames.Add (Length, "etc.");

            int sumOfAngles = 0;
            int sumOfpercent = 0;
            foreach ( DictionaryEntry d in angles ) { sumOfAngles += (int)d.Value; }
            foreach ( DictionaryEntry d in percentages ) { sumOfpercent += (int)d.Value; }
            percentages.Add (Length, Sum == 0 ? 0 : 100 - sumOfpercent);
            angles.Add (Length, Sum == 0 ? 0 : 360 - sumOfAngles);
        }

        // 빈 값은 0 으로 읽는다
        private int
        ParseValue(object value)
        {
            // Blank or all-space cells, including DBNull, read as 0. Other text must parse as an
            // int, with surrounding spaces allowed, or int.Parse throws.
            return value.ToString ().Trim ().Length == 0 ? 0 : int.Parse (value.ToString ());
        }
        #endregion
    }
}
