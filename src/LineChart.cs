/*
 * Draws a line chart from DataTable rows onto the inherited ChartGraphic surface, in flat or 3D
 * style. Each DrawChart overload first runs ReadyToCoordinate. That call scans the value columns
 * through AnalisysDataSource and GetUnitValue to set a rounded Y range and step on Coordinative,
 * lays out the plot rectangle, and paints the axis name, background, Y levels, X labels, grid and
 * axes. Plotting then turns each cell into a pixel point using the xUnitPixel, yUnitPixel and Zero
 * values that layout stored on Coordinative, and draws one curve per series with pens from
 * BrushPenSets. The TextBrush, TextFont, ThreeDwidth and lineWidth fields carry state from layout
 * into plotting, so plotting is only valid after a layout pass over the same table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

namespace Hippo
{
    /// <summary>
    /// Class <c>LineChart</c> inherited by <c>BaseChart</c> can draw LineChart.
    /// For drawing chart LineChart, the drawing path is defined by class 
    /// CoordinateChart and BrushPenSet and PenCase.
    /// CoordinateChart defines the coordinate and then sets ranges and defines the draw-
    /// ing area. BrushPenSet defines a set of Pen and Brush. And then LineChart gets a set 
    /// of Pen and Brush from class PenCase to draw chart.
    /// LineChart can be drawn 2D and 3D status.
    /// </summary>
    /// 

    /// <summary>
    /// Implemented LinePoint type with extended enum type
    /// </summary>
    enum LinePoint
    {
        CirlcleWhite,
        CirlcleBlack,
        CrossLine,
        Square
    }

    internal class LineChart : BaseChart
    {
        /// <summary>
        /// Created in ReadyToCoordinate from Palette.DefaultPenColor, so it is null until a layout
        /// pass has run; both DrawChart overloads use it for value labels.
        /// </summary>
        protected SolidBrush TextBrush;
        /// <summary>
        /// Shared by every label measurement: ControlxTextSize and ControlyTextSize replace it with
        /// a smaller font when text does not fit, and the next DrawString or AddString uses
        /// whatever size the last check left.
        /// </summary>
        private Font TextFont;
        /// <summary>
        /// Pixel depth of one series in 3D mode, copied from ThreeDivision.DivisionWidth on every
        /// layout pass; plotting uses it as the number of stacked layers per series and as the
        /// per-series shift.
        /// </summary>
        protected int ThreeDwidth = 0;
        /// <summary>
        /// Stroke width for the curves; ReadyToCoordinate picks it from the X spacing and leaves
        /// the previous value in place when the spacing is under 5 pixels.
        /// </summary>
        private int lineWidth = Figures.DefaultLineWidth;

        /// <summary>
        /// Builds the palette, pen case and coordinate holder that layout and plotting read;
        /// Pencils is rebuilt from the same Palette at each layout pass, so palette changes made
        /// after construction still reach the axis pens.
        /// </summary>
        public LineChart(int width,int height):base(width,height)
        {
            Palette = new Palette();
            Pencils = new PenCase(Palette);
            Coordinative = new CoordinateChart();
            TextFont = new Font("굴림",8,FontStyle.Regular);

        }
        /// <summary>
        /// Set data and values for drawing lineChart
        /// </summary>
        /// <param name="chartSource">DataTable chartSource is data source</param>
        /// <param name="NameColumn">String NameColumn that are Column in dataTable</param>
        /// <param name="ValueColumn">String ValueColumn that are Column in dataTable</param>
        protected void ReadyToCoordinate(DataTable chartSource , string NameColumn , params string[] ValueColumn)
        {

            // AnalisysDataSource must run before anything below, because every range, step and
            // division count used in the layout comes from the MaxValue, MinValue, MaxUnitValue,
            // MinUnitValue and RepsntValue it sets.
            Pencils = new PenCase(Palette);
            AnalisysDataSource(chartSource, ValueColumn);

            // X labels are centred in their slot and start in vertical text; the flags are
            // switched per label further down according to what ControlxTextSize reports.
            StringFormat xStrFormat    = new StringFormat();
            xStrFormat.Alignment       = StringAlignment.Center;
            xStrFormat.Trimming        = StringTrimming.EllipsisCharacter;
            xStrFormat.LineAlignment   = StringAlignment.Center;
            xStrFormat.FormatFlags     = StringFormatFlags.DirectionVertical;

            // Y level labels are right-aligned against the plot edge and top-aligned in a box one
            // division high.
            StringFormat yStrFormat    = new StringFormat();
            yStrFormat.Alignment       = StringAlignment.Far;
            yStrFormat.Trimming        = StringTrimming.EllipsisCharacter;
            yStrFormat.LineAlignment   = StringAlignment.Near;
            yStrFormat.FormatFlags     = StringFormatFlags.DisplayFormatControl;

            StringFormat yNameStrFormat= new StringFormat();
            yNameStrFormat.Alignment   = StringAlignment.Center;
            yNameStrFormat.Trimming    = StringTrimming.EllipsisCharacter;
            yNameStrFormat.LineAlignment = StringAlignment.Center;
            yNameStrFormat.FormatFlags = StringFormatFlags.DirectionVertical;

            int recRightEmpty = Figures.CoordinateRecRightEmpty;
            int margineTop    = Figures.CoordinateRecTopEmpty;
            TextBrush = new SolidBrush(Palette.DefaultPenColor);
            int margineBottom = 0;
            int xTestMinLimit = Figures.CoordinateXtextLimitEmpty;
            int gab = 0;

            // A larger pad is added to the value column width when the data has negative values.
            if(Coordinative.MinValue < 0)
            {
                gab = 15;
            }
            else
            {
                gab = 5;
            }
            // The label column width comes from measuring only the top rounded value
            // (MaxUnitValue) in the current TextFont, plus the pad.
            int maxValueWidth = (int)ChartGraphic.MeasureString ( Coordinative.MaxUnitValue.ToString() , TextFont ).Width  + gab;
            // Number of Y divisions between the rounded bounds; e.g. MaxUnitValue 400,
            // MinUnitValue -200, RepsntValue 100 gives (400 + 200) / 100 = 6.
            int yDivisionCount = ( Coordinative.MaxUnitValue - Coordinative.MinUnitValue ) / Coordinative.RepsntValue;
            int marginRight   = 0;
            int ThreeDimSpace = 0;
            Rectangle yNameStrRec = new Rectangle();
            int ThreeDmargin = 0;
            // In 3D the floor depth grows with the number of series: each value column takes one
            // DivisionWidth, so three columns of width 10 give a 30-pixel diagonal band.
            ThreeDwidth = ThreeDivision.DivisionWidth;		//3차원일 경우 width 값
            if(ThreeDivision.Is3D)
            {
                ThreeDimSpace = ThreeDwidth * ValueColumn.Length;
            }
            if(ThreeDivision.Is3D )
            {
                ThreeDmargin = ThreeDimSpace;
            }
            else
            {
                ThreeDmargin = 0;
            }
            // The right margin bundles everything taken out of the width: axis name gap, value
            // label column, right padding and 3D depth. For example 20 + 30 + 10 + 0 = 60.
            marginRight = Coordinative.YTextWidthGap + maxValueWidth + recRightEmpty + ThreeDimSpace;
            // Bottom margin is derived from the right margin minus the top margin and is raised to
            // at least the X-label minimum; with the numbers above and a top of 10 it is 50 unless
            // that minimum is larger.
            margineBottom      = marginRight - margineTop;

            if ( margineBottom < xTestMinLimit)
            {
                margineBottom = xTestMinLimit;
            }
            // The plot rectangle starts right of the axis name, value labels and 3D depth, and its
            // width subtracts the full right margin, which leaves recRightEmpty free on the right.
            // Coordinative.YTextWidthGap here is the value held before this call; it is reset only
            // further down.
            graphArea          = new Rectangle ( InnerRectangle.Left + Margins + Coordinative.YTextWidthGap + maxValueWidth + ThreeDimSpace    ,
                                                 InnerRectangle.Top + Margins + margineTop                                                    ,
                                                 InnerRectangle.Width - 2 * Margins - marginRight                                             ,
                                                 InnerRectangle.Height - 2 * Margins - margineBottom                                          );
                                                 
            // Pixel spacing between X items, using integer division and never below 1, even for
            // zero rows. For example a 500-pixel area with 8 rows gives 62.
            Coordinative.xUnitPixel       = Math.Max ( 1 , graphArea.Width  / Math.Max ( 1 , Coordinative.XitemCount ) );
            // Pixels per Y division, truncated; e.g. 300 / 6 = 50, so up to 5 pixels of the area
            // may be left unused at the top.
            Coordinative.yUnitPixel       = graphArea.Height / yDivisionCount ;

            //Set Distribution
            if(Coordinative.MinValue < 0)
            {
                // With negatives the origin Zero is lifted above the bottom edge Yend2.
                // MinUnitValue / RepsntValue is negative (e.g. -200 / 100 = -2), so Zero.Y =
                // bottom - 2 * yUnitPixel, and the X axis runs through the zero level.
                Coordinative.Yend2 = new Point(graphArea.Left, graphArea.Top + graphArea.Height );
                Coordinative.Zero  = new Point ( Coordinative.Yend2.X , Coordinative.Yend2.Y + Coordinative.yUnitPixel * (Coordinative.MinUnitValue/Coordinative.RepsntValue)) ;
                Coordinative.Xend  = new Point ( Coordinative.Zero.X + graphArea.Width , Coordinative.Zero.Y );
                Coordinative.Yend  = new Point ( Coordinative.Zero.X , graphArea.Top				             );

            }
            else
            {	
                // Without negatives the origin sits on the bottom edge, and Yend2 equals Zero, so
                // the downward axis drawn later has zero length.
                Coordinative.Zero   = new Point( graphArea.Left , graphArea.Top + graphArea.Height 	    ) ;
                Coordinative.Xend   = new Point( Coordinative.Zero.X + graphArea.Width 		, Coordinative.Zero.Y		);
                Coordinative.Yend2  = new Point( Coordinative.Zero.X  	, Coordinative.Zero.Y	);
                Coordinative.Yend   = new Point( Coordinative.Zero.X  		, graphArea.Top				);
            }
            // The axis-name gap set here takes effect for the axis-name box and value label
            // positions drawn next; the plot rectangle above was already placed with the earlier
            // value.
            if(Coordinative.YName == null || Coordinative.YName.Length == 0 || Coordinative.YName.Trim().Length == 0)
            {
                Coordinative.YTextWidthGap = Figures.CoordinateYnameMinEmpty;
            }
            else
            {
                Coordinative.YTextWidthGap = Figures.CoordinateYnameEmpty;
            }
			
            // The axis name box spans the plot height plus the 3D depth, and the vertical text is
            // centred in it.
            yNameStrRec = new Rectangle( new Point ( InnerRectangle.Left + 1 + Margins, graphArea.Top),
            new Size (Coordinative.YTextWidthGap , graphArea.Height + ThreeDimSpace ));								

            //draw yName
            ChartGraphic.DrawString(Coordinative.YName ,
                new Font("새굴림",9f ,FontStyle.Bold) , 
                new SolidBrush(Palette.DefaultPenColor) ,
                yNameStrRec ,
                yNameStrFormat);

            //Just Graph Fill
            ChartGraphic.FillRectangle(new SolidBrush(Palette.DefaultGraphBackColor)  , graphArea );

            //Y represnt value Design part
            for ( int i = Coordinative.MinUnitValue / Coordinative.RepsntValue ;
                i < yDivisionCount + (Coordinative.MinUnitValue / Coordinative.RepsntValue) + 1 ;
                i++)
            {
                // Loops over every level index from MinUnitValue / RepsntValue to the top; with
                // the example bounds i runs -2..4, labelling -200 through 400. Each label box is
                // one division high, placed at the level's pixel row and shifted down by the 3D
                // depth.
                Rectangle yValueStrRec = new Rectangle ( InnerRectangle.Left + Coordinative.YTextWidthGap + 2 + Margins					  ,
                    Coordinative.Zero.Y - Coordinative.yUnitPixel * i - 5 + ThreeDmargin ,
                    maxValueWidth - 3 									  ,
                    Coordinative.yUnitPixel 							  );

                string yStr = System.Convert.ToString ( i * Coordinative.RepsntValue );

                // The zero label is never size-checked, so it always draws in the current
                // TextFont; other labels are drawn only if ControlyTextSize can shrink the font to
                // fit the box.
                int bCondition = 1;
                if(i != 0)
                {
                    bCondition = ControlyTextSize(yStr , yValueStrRec);
                }

                if( bCondition != 0)
                {
                    ChartGraphic.DrawString ( yStr , TextFont , TextBrush , yValueStrRec , yStrFormat );
                }


                Pen pen;

                if(ThreeDivision.Is3D )
                {
                    if ( i == 0 )
                    {
                        pen = Pencils.PenYrepresentCoodinate;
                    }
                    else
                    {
                        pen = Pencils.PenCoodinate;
                    }

                    // Yend2.Y - yUnitPixel * (i - minIndex) is the same row as Zero.Y - yUnitPixel
                    // * i, because Zero.Y = Yend2.Y + yUnitPixel * minIndex. Every level except
                    // the lowest gets a diagonal from the plot's left edge down-left by the 3D
                    // depth.
                    if( i != (Coordinative.MinUnitValue / Coordinative.RepsntValue))
                    {
                        ChartGraphic.DrawLine( pen , new Point( graphArea.Left , Coordinative.Yend2.Y - Coordinative.yUnitPixel * (i - (Coordinative.MinUnitValue / Coordinative.RepsntValue))) ,
                            new Point( graphArea.Left - ThreeDwidth * ValueColumn.Length , Coordinative.Yend2.Y - Coordinative.yUnitPixel * (i - (Coordinative.MinUnitValue / Coordinative.RepsntValue)) + ThreeDimSpace ) );
                    }
                    else if ( i == 0 && Coordinative.MinValue < 0)
                    {
                        pen = Pencils.PenYrepresentCoodinate;
                        ChartGraphic.DrawLine( pen , 
                            new Point( graphArea.Left + graphArea.Width , Coordinative.Yend2.Y - Coordinative.yUnitPixel * (i - (Coordinative.MinUnitValue / Coordinative.RepsntValue))),
                            new Point( graphArea.Left - ThreeDwidth * ValueColumn.Length + graphArea.Width , Coordinative.Yend2.Y - Coordinative.yUnitPixel * (i - (Coordinative.MinUnitValue / Coordinative.RepsntValue)) + ThreeDimSpace ) );
                    }
                }
                else
                {
                    // In flat mode every level gets a 5-pixel tick pointing into the plot from its
                    // left edge.
                    pen = Pencils.PenYrepresentCoodinate;

                    ChartGraphic.DrawLine( pen , new Point( graphArea.Left , Coordinative.Zero.Y -  Coordinative.yUnitPixel * i ) ,
                        new Point( graphArea.Left+5 , Coordinative.Zero.Y -  Coordinative.yUnitPixel * i ) );
                }

                // Optional horizontal grid line across the full plot width at each level, drawn
                // after the tick so both use the same row.
                if ( Coordinative.IsBackGrid)
                {
                    pen = Pencils.PenCoodinate;
                    if(ThreeDivision.Is3D)
                    {
                        ChartGraphic.DrawLine( pen , new Point( graphArea.Left , Coordinative.Yend2.Y - Coordinative.yUnitPixel * (i - (Coordinative.MinUnitValue / Coordinative.RepsntValue))) ,
                            new Point( graphArea.Left + graphArea.Width , Coordinative.Yend2.Y - Coordinative.yUnitPixel * (i - (Coordinative.MinUnitValue / Coordinative.RepsntValue)) ) );
                    }
                    else
                    {
                        ChartGraphic.DrawLine( pen , new Point( graphArea.Left , Coordinative.Zero.Y -  Coordinative.yUnitPixel * i ) ,
                            new Point( graphArea.Left + graphArea.Width , Coordinative.Zero.Y -  Coordinative.yUnitPixel * i ) );
                    }
                }
            }
            //X
            int yCoodinate = Coordinative.Zero.Y - 5;
            // The X loop runs XitemCount + 1 times: i = 0 is the tick at the origin with no label,
            // and tick i sits at Zero.X + i * xUnitPixel, the same X that plotting uses for row i
            // - 1.
            int yAxisValue = Coordinative.Zero.Y;
            int dashStartY = 0;
            int dashEndY = 0;
            Rectangle xValueStrRec;
            Point DashXStr = new Point();
            Point DashXEnd = new Point();
            // Pixel height of the area below the zero level; it is zero or negative, e.g. 50 * -2
            // = -100, so subtracting it moves a point down from Zero to the plot's bottom edge.
            int valuePixelGap = Coordinative.yUnitPixel * (Coordinative.MinUnitValue / Coordinative.RepsntValue );
            for ( int i = 0 ; i < Coordinative.XitemCount + 1 ; i++)
            {
                DashXStr = new Point ( Coordinative.Zero.X + Coordinative.xUnitPixel * i , yCoodinate );
                if(ThreeDivision.Is3D)
                {
                    // In 3D each tick starts at the plot's bottom edge and slants down-left across
                    // the floor depth. In flat mode it is a 5-pixel mark ending on the zero line,
                    // because ThreeDimSpace is 0 there.
                    dashStartY = yAxisValue - valuePixelGap;
                    dashEndY = yAxisValue + ThreeDimSpace - valuePixelGap;
                }
                else
                {
                    dashStartY = yCoodinate;
                    dashEndY = yAxisValue + ThreeDimSpace;
                }
                DashXStr = new Point ( Coordinative.Zero.X + Coordinative.xUnitPixel * i , dashStartY );
                DashXEnd = new Point ( Coordinative.Zero.X + Coordinative.xUnitPixel * i - ThreeDimSpace , dashEndY );
                ChartGraphic.DrawLine ( Pencils.PenYrepresentCoodinate , DashXStr , DashXEnd);

                // Flat labels are pushed down by the same below-zero height so they sit under the
                // plot bottom rather than under the zero line; in 3D the tick end already includes
                // that offset.
                int valueDrawingGap = 0;
                if ( !ThreeDivision.Is3D )
                {
                    valueDrawingGap = valuePixelGap;
                }

                // Each label occupies the slot to the left of its tick, one spacing wide, and
                // fills the height left under the plot and 3D band.
                xValueStrRec = new Rectangle ( new Point( DashXEnd.X - Coordinative.xUnitPixel , DashXEnd.Y - valueDrawingGap) 	   ,
                    new Size ( Coordinative.xUnitPixel , InnerRectangle.Height - ( margineTop + ThreeDimSpace + graphArea.Height + Margins * 2 ))		);


                int bCondition = 1;
                if( i != 0 )
                {
                    // Row i - 1 supplies the name for tick i. ControlxTextSize returns 2 when the
                    // text fits horizontally, 1 when it fits vertically after any font shrink, and
                    // 0 when even the smallest size does not fit.
                    bCondition = ControlxTextSize (chartSource.Rows[i-1][NameColumn].ToString() , xValueStrRec);
                }

                if( bCondition == 2)
                {
                    xStrFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
                }
                else
                {
                    xStrFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                }

                // Labels are skipped both for the origin tick and for any name the size check
                // rejected.
                if ( ( bCondition != 0 ) && ( i != 0 ))
                {
                    if ( ThreeDivision.Is3D )
                    {
                        // The four points form a parallelogram: the label box's top corners, then
                        // its bottom corners moved left by a fifth of the 3D depth and up by
                        // Margins, matching the slant of the floor.
                        PointF [] xValuePoints = new PointF [ 4 ];
                        int x = xValueStrRec.X;
                        int y = xValueStrRec.Y;
                        int width = xValueStrRec.Width;
                        int height = xValueStrRec.Height;
                        int slant = ThreeDimSpace/5 ;			
                        int bottomGab = Margins;		
                        xValuePoints.SetValue ( new PointF ( x ,y ) , 0 );
                        xValuePoints.SetValue ( new PointF ( x+width ,y ) , 1 );
                        xValuePoints.SetValue ( new PointF ( x-slant , y+height-bottomGab ) , 2 );
                        xValuePoints.SetValue ( new PointF ( x+width-slant , y+height-bottomGab ) , 3);

                        // The path type bytes are Line for the first three points and CloseSubpath
                        // for the last. Warp maps the label rectangle onto the points in
                        // upper-left, upper-right, lower-left, lower-right order, shearing the
                        // text one point larger than TextFont to follow the floor.
                        GraphicsPath gp = new GraphicsPath( xValuePoints, new byte[] {1, 1, 1, 128});
                        gp.FillMode = FillMode.Winding;                                    
                        gp.AddString(chartSource.Rows[i-1][NameColumn].ToString(),TextFont.FontFamily, (int)TextFont.Style, TextFont.Size + 1, xValueStrRec,xStrFormat);
                        gp.Warp(xValuePoints , xValueStrRec) ;

                        ChartGraphic.FillPath(TextBrush , gp);        
                        gp.Dispose();
                    }
                    else

                    {
                        ChartGraphic.DrawString ( chartSource.Rows[i-1][NameColumn].ToString(),
                            TextFont							,
                            TextBrush			,
                            xValueStrRec						,
                            xStrFormat							);
                    }
                }
                // Optional vertical grid line at each tick, running from the plot's bottom edge
                // (not the zero line) to its top.
                if ( Coordinative.IsBackGrid )
                {
                    ChartGraphic.DrawLine ( Pencils.PenCoodinate , new Point ( Coordinative.Zero.X + Coordinative.xUnitPixel * i			,
                        Coordinative.Yend2.Y									) 	,
                        new Point ( Coordinative.Zero.X + Coordinative.xUnitPixel * i			,
                        graphArea.Top 											) 	);
                }

            }
            // Extra ticks fill the width left after the item ticks. For example a 500-pixel area
            // with 200 rows has spacing 2, leaving 500 - 2 * 201 = 98 pixels and 49 extra ticks. A
            // negative leftover, as with 8 rows at spacing 62, gives none.
            int widthMinusValue = graphArea.Width - Coordinative.xUnitPixel * (Coordinative.XitemCount + 1);
            int remainder = widthMinusValue / Coordinative.xUnitPixel;
            for( int i = 0 ; i < remainder ; i ++ )
            {
				// Extra ticks continue from the last item tick's start and end points, so they
				// keep the same 3D slant or flat length.
				ChartGraphic.DrawLine ( Pencils.PenYrepresentCoodinate , new Point ( DashXStr.X + Coordinative.xUnitPixel * (i+1)   	,
                    DashXStr.Y													) 	,
                    new Point ( DashXEnd.X + Coordinative.xUnitPixel * (i+1)	  	,
                    DashXEnd.Y							            	)	);

                if(Coordinative.IsBackGrid)
                {
                    ChartGraphic.DrawLine( Pencils.PenCoodinate , new Point( DashXStr.X + Coordinative.xUnitPixel * (i+1) ,
                        Coordinative.Yend2.Y ),
                        new Point( DashXStr.X + Coordinative.xUnitPixel * (i+1) ,
                        graphArea.Top));
                }
            }

            if (ThreeDivision.Is3D)
            {
                // Builds the 3D floor and walls by repeating each axis line shifted one pixel
                // down-left per step across the whole depth. The first and last steps are opaque
                // edges; the steps between use alpha 130, or 140 for the zero-level plane that
                // exists only with negatives.
                for (int i = 0; i < ThreeDimSpace; i++)
                {
                    if ((i == 0) || (i == ThreeDimSpace-1))
                    {
                        ChartGraphic.DrawLine(new Pen(Color.FromArgb(255, Pencils.PenYrepresentCoodinate.Color)), new Point(Coordinative.Zero.X - i, Coordinative.Zero.Y + i), new Point(Coordinative.Xend.X - i, Coordinative.Xend.Y + i));
                        ChartGraphic.DrawLine(new Pen(Color.FromArgb(255, Pencils.PenCoodinate.Color)), new Point(Coordinative.Zero.X - i, Coordinative.Zero.Y + i), new Point(Coordinative.Yend.X - i, Coordinative.Yend.Y + i));
                        ChartGraphic.DrawLine(new Pen(Color.FromArgb(255, Pencils.PenCoodinate.Color)), new Point(Coordinative.Zero.X - i, Coordinative.Zero.Y + i), new Point(Coordinative.Yend2.X - i, Coordinative.Yend2.Y + i));
                    }
                    if (Coordinative.MinValue <0) 
                    {
                        ChartGraphic.DrawLine(new Pen(Color.FromArgb(140, Pencils.PenCoodinate.Color)), new Point(Coordinative.Zero.X - i , Coordinative.Zero.Y + i), new Point(Coordinative.Xend.X - i, Coordinative.Xend.Y + i));
                    }
                    ChartGraphic.DrawLine(new Pen(Color.FromArgb(130, Pencils.PenCoodinate.Color)), new Point(Coordinative.Zero.X - i , Coordinative.Zero.Y + i), new Point(Coordinative.Yend.X - i, Coordinative.Yend.Y + i));
                    ChartGraphic.DrawLine(new Pen(Color.FromArgb(130, Pencils.PenCoodinate.Color)), new Point(Coordinative.Zero.X - i , Coordinative.Zero.Y + i), new Point(Coordinative.Yend2.X - i, Coordinative.Yend2.Y + i));
                    ChartGraphic.DrawLine(new Pen(Color.FromArgb(130, Pencils.PenCoodinate.Color)), new Point(Coordinative.Yend2.X - i, Coordinative.Yend2.Y + i), new Point(Coordinative.Yend2.X + graphArea.Width - i, Coordinative.Yend2.Y + i));

                    // An opaque bottom line is drawn at every ThreeDwidth step and at the last
                    // step, outlining where each series' band begins on the floor.
                    if ((i % ThreeDwidth == 0)||(i == ThreeDimSpace-1))
                    {
                        ChartGraphic.DrawLine(new Pen(Color.FromArgb(255, Pencils.PenCoodinate.Color)), new Point(Coordinative.Yend2.X  - i , Coordinative.Yend2.Y + i), new Point(Coordinative.Yend2.X + graphArea.Width - i, Coordinative.Yend2.Y + i));
                    }
                }
            }
            else
            {
                // Flat axes are three lines from the origin to the right end, the top and the
                // bottom edge; the last has zero length when there are no negatives.
                ChartGraphic.DrawLine(Pencils.PenYrepresentCoodinate, Coordinative.Zero, Coordinative.Xend);
                ChartGraphic.DrawLine(Pencils.PenYrepresentCoodinate, Coordinative.Zero, Coordinative.Yend);
                ChartGraphic.DrawLine(Pencils.PenYrepresentCoodinate, Coordinative.Zero, Coordinative.Yend2);
            }

            // Curve width follows X spacing: over 15 pixels gives 6, 11 to 15 gives 4, 5 to 10
            // gives 2, and below 5 the earlier lineWidth is kept. The example spacing of 62 gives
            // 6.
            if(Coordinative.xUnitPixel > 15)
            {
                lineWidth = 6;
            }
            else if(Coordinative.xUnitPixel > 10)
            {
                lineWidth = 4;
            }
            else if(Coordinative.xUnitPixel >= 5)
            {
                lineWidth = 2;
            }
        }
        /// <summary>
        /// Analysis datasource from datatable.
        /// </summary>
        /// <param name="source">datatable source is data source</param>
        /// <param name="ValueColumns">params string [] ValueColumns is Columns in dataTable</param>
        protected void  AnalisysDataSource ( DataTable source , params string [] ValueColumns )
        {
            // Each row is scanned twice over all value columns, once for the largest and once for
            // the smallest integer. Every cell goes through CheckDataValidation first, so "12.7"
            // counts as 12 and a blank cell as 0.
            Coordinative.XitemCount = source.Rows.Count;
            int Max = int.MinValue;
            int Min = int.MaxValue;
            string temp = "0";
            foreach ( DataRow dr in source.Rows )
            {
                for(int i = 0 ; i < ValueColumns.Length ; i ++)
                {
                    temp = CheckDataValidation((dr[ValueColumns[i]].ToString()));
                    if ( Max < int.Parse ( temp ))
                        Max = int.Parse ( temp );
                }
                temp = "0";
                for ( int i = 0 ; i < ValueColumns.Length ; i ++)
                {
                    temp = CheckDataValidation((dr[ValueColumns[i]].ToString()));
                    if ( Min > int.Parse ( temp ))
                        Min = int.Parse ( temp );
                }
            }

            // With no rows, the MinValue/MaxValue sentinels are replaced by 0, so the range
            // becomes 0..0 and GetUnitValue still produces a usable step.
            Coordinative.MaxValue = source.Rows.Count == 0 ? 0 : Max;
            Coordinative.MinValue = source.Rows.Count == 0 ? 0 : Min;
            GetUnitValue ();
        }
        /// <summary>
        /// calculate the Y representValue by MaxValue and MinValue
        /// </summary>
        private void GetUnitValue ()
        {
            // Rounds MaxValue up to a clean top value, picks a step from its leading digit, and
            // rounds MinValue down to whole steps. These results set every Y division in the
            // layout.
            int Max = Coordinative.MaxValue;
            int Min = Coordinative.MinValue;

            // mag is the digit count minus one for positive maxima, and the full string length
            // (including any minus sign) otherwise. For example 347 gives 2, 0 gives 1, and -30
            // gives 3.
            int mag = Max.ToString().Length - 1;

            if ( Max > 0 )
            {
                mag = Max.ToString().Length - 1;
            }
            else
            {		
                mag = Max.ToString().Length;
            }

            // Builds 10^mag as text, e.g. "100" for mag 2.
            string magnitude = "1";
            for ( int i = 0 ; i < mag ; i ++)
            {
                magnitude += "0";
            }

            if ( Max > 0 )
            {
                // Max is incremented before each test, so the result is strictly above the data:
                // 347 rounds to 400 and an exact 400 becomes 500. The step then replaces the
                // leading digit with 1, so 400 gives 100. A leading 1 halves instead: 95 rounds to
                // 100 with step 50.
                while(true)
                {
                    Max ++;
                    if ( Max % int.Parse(magnitude) == 0 )
                    {
                        Coordinative.MaxUnitValue = Max;
                        if ( Max.ToString().Substring( 0 , 1 ) != "1" )
                        {
                            // Replace changes every occurrence of the leading digit, not just the
                            // first. The rounded values here are a leading digit followed by
                            // zeros, so only that digit changes.
                            Coordinative.RepsntValue = int.Parse ( Max.ToString().Replace ( Max.ToString().Substring(0,1) , "1" ));
                        }
                        else
                        {
                            Coordinative.RepsntValue = Max / 2;
                        }
                        break;
                    }
                }
            }
            else
            {
                // A zero or negative maximum is flipped to positive and rounded the same way. A
                // maximum of 0 rounds to 10 with step 5, and -30 rounds to 1000 with step 500.
                Max = -1 * Max ;
                while(true)
                {
                    Max ++;
                    if ( Max % int.Parse(magnitude) == 0 )
                    {
                        Coordinative.MaxUnitValue = Max;
                        if ( Max.ToString().Substring( 0 , 1 ) != "1" )
                        {
                            Coordinative.RepsntValue = int.Parse ( Max.ToString().Replace ( Max.ToString().Substring(0,1) , "1" ));
                        }
                        else
                        {
                            Coordinative.RepsntValue = Max / 2;
                        }
                        break;
                    }
                }
            }
            Coordinative.MinUnitValue = 0;

            // The lower bound steps down from 0 by RepsntValue until it is strictly below Min.
            // With Min -120 and step 100 it stops at -200, and with Min -200 it goes on to -300.
            // Non-negative data keeps the bottom at 0.
            if ( Min < 0)
            {
                int testminunitvalue = 0;
                while(true)
                {
                    testminunitvalue -= Coordinative.RepsntValue ;
                    if ( Min > testminunitvalue )
                    {
                        Coordinative.MinUnitValue = testminunitvalue ;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the start and end caps as a two-element array, start first, for the chosen
        /// arrow/round style; a style not listed here leaves both caps as NoAnchor.
        /// </summary>
        private LineCap[] GetLineCaps()
        {
            LineCap StartCap = LineCap.NoAnchor;
            LineCap EndCap   = LineCap.NoAnchor;

            if ( Coordinative.LineArrowAndRounds == LineArrowAndRound.Default )
            {
                StartCap = LineCap.NoAnchor;
                EndCap   = LineCap.NoAnchor;

            }		
            else if ( Coordinative.LineArrowAndRounds == LineArrowAndRound.Arrow)
            {
                StartCap = LineCap.ArrowAnchor;
                EndCap   = LineCap.ArrowAnchor;
            }
            else if ( Coordinative.LineArrowAndRounds == LineArrowAndRound.EndArrow)
            {
                EndCap   = LineCap.ArrowAnchor;
            }
            else if ( Coordinative.LineArrowAndRounds == LineArrowAndRound.StartArrow)
            {
                StartCap = LineCap.ArrowAnchor;
            }
            else if ( Coordinative.LineArrowAndRounds == LineArrowAndRound.Round)
            {
                StartCap = LineCap.Round;
                EndCap   = LineCap.Round;
            }
            else if ( Coordinative.LineArrowAndRounds == LineArrowAndRound.EndRound)
            {
                EndCap   = LineCap.Round;
            }
            else if ( Coordinative.LineArrowAndRounds == LineArrowAndRound.StartRound)
            {
                StartCap = LineCap.Round;
            }
            else if ( Coordinative.LineArrowAndRounds == LineArrowAndRound.RoundArrow)
            {
                StartCap = LineCap.Round;
                EndCap = LineCap.ArrowAnchor;
            }
            return new LineCap [] { StartCap , EndCap };
        }
        /// <summary>
        /// Cuts the text at the first '.' and turns blank or whitespace text into "0": "-0.5"
        /// becomes "-0", which parses as 0, and ".5" becomes "0". Text that is not an integer still
        /// reaches int.Parse at the callers, which throws FormatException.
        /// </summary>
        protected string CheckDataValidation ( string chartdata )
        {
            string returndata = chartdata;
            if(chartdata.IndexOf('.') > -1)
            {
                returndata = returndata.Substring(0,chartdata.IndexOf('.'));
            }
            if(returndata.Trim().Length == 0)
            {
                returndata = "0";
            }
            return returndata;
        }
        /// <summary>
        /// Resets TextFont to size 8 and reports whether an X label fits its slot. The measured
        /// text height is compared with the slot width as a horizontal-fit test (returns 2).
        /// Otherwise sizes 8 down to 5 are tried for vertical fit (returns 1), and 0 means even
        /// size 5 fails.
        /// </summary>
        private int ControlxTextSize ( string xText , Rectangle xStrRec )
        {
            TextFont = new Font ("굴림",8,FontStyle.Regular );
            int isLength = 1;
            if ( (int) ChartGraphic.MeasureString( xText , TextFont ).Height < xStrRec.Width)
            {
                isLength = 2;
            }
            else
            {
                for ( int i = 8 ; i >= 5 ; i-- )
                {
                    if( (int)ChartGraphic.MeasureString( xText , TextFont ).Height > xStrRec.Width || 
                        (int)ChartGraphic.MeasureString( xText , TextFont ).Width > xStrRec.Height)
                    {
                        // On the last size tried, the check gives up and reports 0; on earlier
                        // sizes the font shrinks by one point and the loop measures again.
                        if ( i == 5 )
                        {
                            //text too large
                            isLength = 0;
                        }
                        else
                        {
                            TextFont = new Font ( "굴림" , i-1 , FontStyle.Regular);
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }				
            return isLength;
        }
        /// <summary>
        /// Same shrink loop as the X check, but compares the text's width and height directly with
        /// the label box. It returns 1 when a size from 8 down to 5 fits and 0 otherwise, leaving
        /// TextFont at the size it reached.
        /// </summary>
        private int ControlyTextSize ( string xText , Rectangle xStrRec )
        {
            TextFont = new Font ( "굴림" , 8 , FontStyle.Regular);
            int isLength = 1;
            for ( int i = 8 ; i >= 5 ; i-- )
            {
                if((int)ChartGraphic.MeasureString( xText , TextFont ).Width > xStrRec.Width ||
                    (int)ChartGraphic.MeasureString( xText , TextFont ).Height > xStrRec.Height)
                {
                    if ( i == 5 )
                    {
                        //text too large
                        isLength = 0;
                    }
                    else
                    {
                        TextFont = new Font ( "굴림" , i-1 , FontStyle.Regular);
                    }
                }
                else
                {
                    break;
                }
            }
            return isLength;
        }
        
        /// <summary>
        /// Draw LineChart with values
        /// </summary>
        /// <param name="chartSource">chartSource is Datatable from datasource</param>
        /// <param name="NameColumn">NameColumn is Column in datatable source</param>
        /// <param name="ValueColumn">String ValueColumn is Column in datatable source</param>
        public override void DrawChart(DataTable chartSource, string NameColumn , string ValueColumn)
        {
            // Layout must run first: it sets the scale, TextBrush, ThreeDwidth and lineWidth that
            // everything below reads.
            ReadyToCoordinate(chartSource , NameColumn , ValueColumn);

            // This overload draws one series with the pen and brush at BrushFirstIndex, and its
            // legend, if shown, is drawn before the curve.
            int BrushIndex = BrushFirstIndex;
            BrushPenSets = new BrushPenSet(Palette , IsTransParent ,1, ChartKind.LineChart );

            if(Designer.IsDisplayLegendBox)
            {
                LegendItem li = new LegendItem();
                li.BackColor = BrushPenSets.BrushSetDefalut[BrushIndex].Color;
                li.ItemText = ValueColumn;

                LegendItemList l = new LegendItemList();
                l.Add(0,li);

                DrawLegemdBox(l);
            }
            Point [] pointValues = new Point [ Coordinative.XitemCount ];
            // In 3D the series is drawn ThreeDwidth times, each layer shifted one pixel left and
            // down, to give the line depth; ThreeDmargin stays 0 because there is only one series.
            int ThreeDgap = 1;
            int CircleWidth = lineWidth;
            int ThreeDmargin = 0;
            if (ThreeDivision.Is3D)
            {
                ThreeDgap = ThreeDwidth;
                ThreeDmargin = 0;
            }
            
            for(int a = 0 ; a < ThreeDgap ; a ++)
            {
                for ( int i = 1 ; i < Coordinative.XitemCount + 1; i++ )
                {
                    // Converts a cell to pixels: X is the i-th tick, and Y is value * yUnitPixel /
                    // RepsntValue above Zero. For example 250 * 50 / 100 = 125 pixels, with the
                    // multiplication done first so integer division loses less.
                    int XPos   = Coordinative.Zero.X + Coordinative.xUnitPixel * i ;
                    string temp = CheckDataValidation ( chartSource.Rows[i-1][ValueColumn].ToString() );
                    int YPos   = int.Parse( temp ) * Coordinative.yUnitPixel / Coordinative.RepsntValue ;

                    pointValues.SetValue ( new Point ( XPos - a - ThreeDmargin , Coordinative.Zero.Y - (YPos - a - ThreeDmargin ) ) , i - 1);
                    //display YPointER

                    if ( a == 0 && IsDisplayFigures)
                    {
                        // Value text is written only once, on the first layer, 10 pixels above the
                        // point.
                        ChartGraphic.DrawString( chartSource.Rows[i-1][ValueColumn].ToString() ,
                            new Font("Arial",7,FontStyle.Regular)   ,
                            TextBrush ,
                            pointValues[i-1].X ,
                            pointValues[i-1].Y - 10              ) ;
                    }
                    //draw 
                    ChartGraphic.FillEllipse ( new SolidBrush ( Color.White ) ,
                        new Rectangle ( pointValues [ i - 1 ].X - CircleWidth / 2 ,
                        pointValues [ i - 1 ].Y - CircleWidth / 2,
                        CircleWidth , CircleWidth));
                }
                // Dash style is only set for Dash or Dot; any other setting keeps the pen's
                // existing style.
                if ( Coordinative.DashTypes == DashType.Dash )
                {
                    BrushPenSets.PenSet[BrushIndex].DashStyle = DashStyle.Dash;
                }
                else if ( Coordinative.DashTypes == DashType.Dot )
                {
                    BrushPenSets.PenSet[BrushIndex].DashStyle = DashStyle.Dot ;
                }
                //LinePen LinePointWidth
                BrushPenSets.PenSet[BrushIndex].Color = BrushPenSets.BrushSetDefalut[BrushIndex].Color ;
                LineCap [] linecaps = GetLineCaps();
                BrushPenSets.PenSet[BrushIndex].StartCap = linecaps [ 0 ];
                BrushPenSets.PenSet[BrushIndex].EndCap   = linecaps [ 1 ];

                // The default width setting uses the spacing-based lineWidth; any other setting
                // forces a 1-pixel line.
                if ( Coordinative.Linewidth == LineWidth.Default )
                {
                    BrushPenSets.PenSet[BrushIndex].Width = lineWidth ;
                }
                else
                {
                    BrushPenSets.PenSet[BrushIndex].Width = 1 ;
                }

                // Both line types are drawn as cardinal curves and differ only in tension; no
                // curve is drawn for zero or one row.
                if ( Coordinative.XitemCount > 1 && Coordinative.LineType == Hippo.LineType.Default )
                {
                    ChartGraphic.DrawCurve ( BrushPenSets.PenSet[BrushIndex] , pointValues , Figures.LineChartDefaultTention );
                }
                else if ( Coordinative.XitemCount > 1 )
                {
                    ChartGraphic.DrawCurve ( BrushPenSets.PenSet[BrushIndex] , pointValues , Figures.LineChartCurvedTention );
                }		
                if(Coordinative.LineApears == LineApears.Point)
                {
                    for ( int i = 0 ; i < Coordinative.XitemCount ; i ++ )
                    {
                        // Markers are skipped at an end that carries an arrow cap, so the
                        // arrowhead is not covered by a circle.
                        if ( linecaps[1] == LineCap.ArrowAnchor && i == ( Coordinative.XitemCount - 1 ) )
                        {
                            continue;
                        }						
                        else if ( linecaps[0] == LineCap.ArrowAnchor && i == 0 )
                        {
                            continue;
                        }
                        ChartGraphic.FillEllipse( new SolidBrush ( Color.White )  , 
                            new Rectangle ( pointValues [ i ].X - CircleWidth / 2 ,
                            pointValues [ i ].Y - CircleWidth / 2,
                            CircleWidth , CircleWidth));
                        ChartGraphic.DrawEllipse( new Pen (BrushPenSets.PenSet[BrushIndex].Color) 
                            , new Rectangle ( pointValues [ i ].X - CircleWidth / 2 ,
                            pointValues [ i ].Y - CircleWidth / 2,
                            CircleWidth , CircleWidth));
                    }

                }
            }
        }
        /// <summary>
        /// Draw LineChart with values
        /// </summary>
        /// <param name="chartSource">chartSource is Datatable from datasource</param>
        /// <param name="NameColumn">NameColumn is Column in datatable source</param>
        /// <param name="ValueColumns">String ValueColumns is Columns in datatable source</param>
        public override void DrawChart(DataTable chartSource, string NameColumn, params string[] ValueColumns)
        {
            // Draws every value column as its own series, index q matching its pen, brush and
            // legend entry; the legend is drawn once after all series.
            ReadyToCoordinate(chartSource , NameColumn , ValueColumns);
			
            
            BrushPenSets = new BrushPenSet(Palette , IsTransParent ,1, ChartKind.LineChart );

            LegendItemList l = new LegendItemList();
            Point [] pointValues = new Point [ Coordinative.XitemCount ];
            for (int q = 0 ; q < ValueColumns.Length ; q++ )
            {
                LegendItem li = new LegendItem();
                try
                {
                    // The legend colour is read from a fresh non-transparent set at index q. If
                    // that read throws, a colour is built from q, each channel masked into 0..255
                    // (q = 16 gives green 151 - 160 = -9, masked to 247). That colour is added at
                    // key q to the brush, pen and outline collections used below.
                    li.BackColor = new BrushPenSet ( Palette , false , 1 , ChartKind.LineChart ).BrushSetDefalut[q].Color;
                }
                catch
                {
                    li.BackColor = Color.FromArgb( (86 + (q*15)) & 255 , (151-(q*10)) & 255 , (q*30) & 255);
                    BrushPenSets.BrushSetDefalut.Add(q, new SolidBrush(li.BackColor));
                    BrushPenSets.PenSet.Add(q, new Pen(li.BackColor));
                    BrushPenSets.PenOutline.Add(q, new Pen(li.BackColor));
                }
                li.ItemText = ValueColumns[q];
                l.Add(q,li);

                int ThreeDgap = 1;
                int CircleWidth = lineWidth;
                int ThreeDmargin = 0;
                int prev = 0;
                int bigger = 15;
                int yPlus = 0;
                // In 3D each series is shifted by q depth units so the series stand side by side
                // across the floor, and each is drawn in ThreeDwidth one-pixel layers.
                if(ThreeDivision.Is3D)
                {
                    ThreeDgap = ThreeDwidth;
                    ThreeDmargin = q * ThreeDwidth;
                }
                for (int a = 0 ; a < ThreeDgap ; a++)
                {
                    for ( int i = 1 ; i < Coordinative.XitemCount + 1; i++ )
                    {
                        int XPos   = Coordinative.Zero.X + Coordinative.xUnitPixel * i ;
                        string temp = CheckDataValidation ( chartSource.Rows[i-1][ValueColumns[q]].ToString() );
                        int YPos   = int.Parse( temp ) * Coordinative.yUnitPixel / Coordinative.RepsntValue ;

                        pointValues.SetValue ( new Point ( XPos - a - ThreeDmargin , Coordinative.Zero.Y - (YPos - a - ThreeDmargin ) ) , i - 1);
                        //display YPointER

                        if ( prev < YPos )
                        {
                            yPlus = bigger * -1;
                        }
                        else if ( prev > YPos )
                        {
                            yPlus = bigger - 10;
                        }

                        if ( a == 0 && IsDisplayFigures)
                        {
                            ChartGraphic.DrawString( chartSource.Rows[i-1][ValueColumns[q]].ToString() ,
                                new Font("Arial",7,FontStyle.Regular)   ,
                                TextBrush ,
                                pointValues[i-1].X ,
                                pointValues[i-1].Y + yPlus)  ;
                        }


                        prev = YPos;
                    }	


                    BrushPenSets.PenSet[q].Color = BrushPenSets.BrushSetDefalut[q].Color ;
                    LineCap [] linecaps = GetLineCaps();
                    BrushPenSets.PenSet[q].StartCap = linecaps [ 0 ];
                    BrushPenSets.PenSet[q].EndCap   = linecaps [ 1 ];
                    if ( Coordinative.DashTypes == DashType.Dash )
                    {
                        BrushPenSets.PenSet[q].DashStyle = DashStyle.Dash;
                    }
                    else if ( Coordinative.DashTypes == DashType.Dot )
                    {
                        BrushPenSets.PenSet[q].DashStyle = DashStyle.Dot ;
                    }
					if ( Coordinative.Linewidth == LineWidth.Default )
					{
						BrushPenSets.PenSet[q].Width = lineWidth ;
					}
					else
					{
						BrushPenSets.PenSet[q].Width = 1 ;
					}
                    // Any exception from drawing the curve is swallowed, so the point markers
                    // below are still drawn. In 3D the first and last layers use the outline pen
                    // to edge the ribbon.
                    try{
                        if ( Coordinative.LineType == Hippo.LineType.Default )
                        {
                            if(ThreeDgap != 1 && ( a == 0 || a == ( ThreeDgap - 1 )))
                            {							
                                ChartGraphic.DrawCurve ( BrushPenSets.PenOutline[q] , pointValues , Figures.LineChartDefaultTention );
                            }
                            else
                            {
                                ChartGraphic.DrawCurve ( BrushPenSets.PenSet[q] , pointValues , Figures.LineChartDefaultTention );
                            }
                        }
                        else
                        {
                            if(ThreeDgap != 1 && ( a == 0 || a == ( ThreeDgap - 1 )))
                            {
                                ChartGraphic.DrawCurve ( BrushPenSets.PenOutline[q] , pointValues , Figures.LineChartCurvedTention );
                            }
                            else
                            {
                                ChartGraphic.DrawCurve ( BrushPenSets.PenSet[q] , pointValues , Figures.LineChartCurvedTention );
                            }	
                        }
                    }
                    catch{}
                    if(Coordinative.LineApears == LineApears.Point)
                    {
                        for ( int i = 0 ; i < Coordinative.XitemCount ; i ++ )
                        {
                            if ( linecaps[1] == LineCap.ArrowAnchor && i == ( Coordinative.XitemCount - 1 ) )
                            {
                                continue;
                            }						
                            else if ( linecaps[0] == LineCap.ArrowAnchor && i == 0 )
                            {
                                continue;
                            }

                            // Flat markers are white dots of the line width. In 3D only a 2-pixel
                            // dot in the outline colour is filled on each layer.
                            if ( !ThreeDivision.Is3D )
                            {
                                ChartGraphic.FillEllipse( new SolidBrush ( Color.White )  , 
                                    new Rectangle ( pointValues [ i ].X - CircleWidth / 2 ,
                                    pointValues [ i ].Y - CircleWidth / 2,
                                    CircleWidth , CircleWidth));
                            }
                            else
                            {
                                ChartGraphic.FillEllipse( new SolidBrush (BrushPenSets.PenOutline[q].Color)  , 
                                    new Rectangle ( pointValues [ i ].X - 1 ,
                                    pointValues [ i ].Y - 1,
                                    2 , 2));
                            }
                            // A flat chart, which has a single layer, gets an outline ring on
                            // every marker. In 3D the first and last layers draw no ring, and the
                            // layers between draw one in the series colour.
                            if ( a == 0 || a == ( ThreeDgap - 1 ))
                            {
                                if( !ThreeDivision.Is3D )
                                {
                                    ChartGraphic.DrawEllipse( BrushPenSets.PenOutline[q] , new Rectangle ( pointValues [ i ].X - CircleWidth / 2 ,
                                        pointValues [ i ].Y - CircleWidth / 2,
                                        CircleWidth , CircleWidth));
                                }
                            }
                            else
                            {
                                ChartGraphic.DrawEllipse( new Pen (BrushPenSets.PenSet[q].Color) 
                                    , new Rectangle ( pointValues [ i ].X - CircleWidth / 2 ,
                                    pointValues [ i ].Y - CircleWidth / 2,
                                    CircleWidth , CircleWidth));
                            }
                        }

                    }
                }
            }
            // The legend lists every series with the colour chosen for it in the loop, including
            // fallback colours.
            if(Designer.IsDisplayLegendBox)
            {
                DrawLegemdBox( l );
            }
        }
    }
}
