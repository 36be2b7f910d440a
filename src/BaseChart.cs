/*
 * Renders the shared frame of a chart onto a fresh bitmap: the outer background, the title band, a
 * shadowed inner plotting rectangle, the logo text and, on request, a legend beside the plot.
 * DrawDefaultImage drives the work: it calls Init to rebuild the bitmap and its Graphics, fills in
 * default Titles, Designer and ThreeDivision objects when they are null, then draws in one of
 * three styles chosen by ChartDesignType. The outlines of the rounded styles come from eight- or
 * nine-point arrays that are joined by closed cardinal curves of very low tension. DrawLegemdBox
 * relies on the InnerRectangle, RegendSize and ChartGraphic set up by DrawDefaultImage, so it has
 * to run after that call.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Reflection;


namespace Hippo
{
    /// <summary>
    /// Subclasses supply the two DrawChart overloads; the image, graphics and rectangles below are
    /// the state that DrawDefaultImage prepares for that drawing.
    /// </summary>
    abstract class BaseChart
    {
        private Bitmap _ChartImage;
        private Graphics _ChartGraphic;
        private Rectangle _ChartRectangle;
        private Rectangle _InnerRectangle;
        private Pen _BackLinePen;
        /// <summary>
        /// Width and Height are fixed at construction, and Init sizes every new bitmap from them.
        /// </summary>
        private readonly int _Width;
        private readonly int _Height;
        private ChartDesigner _Designer;
        private Titles _Titles;
        private bool _IsDisplayFigures;
        private bool _IsTransparent = false;
        private int _Margin;
        private Palette _Palette;
        private PenCase _Pencils;
        private ChartDesignType _designType;
        /// <summary>
        /// Reset by Init on each redraw; its width reserves room to the right of the inner
        /// rectangle and is passed to LegendBox as the legend size.
        /// </summary>
        Size RegendSize;
        
        int _BrushFirstIndex = 0;

        /// <summary>
        /// Index 0 is the left inset of the inner rectangle, index 1 is taken off its width and
        /// index 3 off its bottom; its top comes from the title band instead.
        /// </summary>
        int[] InnerRecPaddings = new int[4] {Figures.InnerPadding,Figures.InnerPadding,Figures.InnerPadding,Figures.InnerPadding};
        /// <summary>
        /// Added to the measured title height, so the title band and the top of InnerRectangle both
        /// sit at text height plus this value.
        /// </summary>
        int _TitleY = Figures.TitleSpareEmpty;
        protected Rectangle graphArea;
        CoordinateChart _Coordinative;
        BrushPenSet _BrushPenSets;
        /// <summary>
        /// With a tension this close to zero, the cardinal curves through the outline points stay
        /// nearly straight and only soften the cut corners.
        /// </summary>
        float Tension = 0.02F;
        ThreeDimention _threeDivision;

        abstract public void DrawChart(DataTable chartSource, string NameColumn, string ValueColumn);
        abstract public void DrawChart(DataTable chartSource, string NameColumn,params string[] ValueColumns);
        public int BrushFirstIndex
        {
            get { return _BrushFirstIndex; }
            set { _BrushFirstIndex = value; }
        }
        public ThreeDimention ThreeDivision
        {
            get { return _threeDivision; }
            set { _threeDivision = value; }
        }
        public BrushPenSet BrushPenSets
        {
            get { return _BrushPenSets; }
            set { _BrushPenSets = value; }
        }
        public CoordinateChart Coordinative
        {
            get { return _Coordinative; }
            set { _Coordinative = value; }
        }
        public int Height
        {
            get { return _Height; }
        }
        public ChartDesigner Designer
        {
            get { return _Designer; }
            set { _Designer = value; }
        }
        public Bitmap ChartImage
        {
            get { return _ChartImage; }
            set { _ChartImage = value; }
        }
        public Graphics ChartGraphic
        {
            get { return _ChartGraphic; }
            set { _ChartGraphic = value; }
        }
        public Rectangle ChartRectangle
        {
            get { return _ChartRectangle; }
            set { _ChartRectangle = value; }
        }
        public Rectangle InnerRectangle
        {
            get { return _InnerRectangle; }
            set { _InnerRectangle = value; }
        }
        public int Width
        {
            get { return _Width; }
        }
        public Titles Titles
        {
            get { return _Titles; }
            set { _Titles = value; }
        }
        public int Margins
        {
            get { return _Margin; }
            set { _Margin = value; }
        }
        public bool IsTransParent
        {
            get { return _IsTransparent; }
            set { _IsTransparent = value; }
        }
        public Palette Palette
        {
            get { return _Palette; }
            set { _Palette = value; }
        }
        public PenCase Pencils
        {
            get { return _Pencils; }
            set { _Pencils = value; }
        }
        public bool IsDisplayFigures
        {
            get { return _IsDisplayFigures; }
            set { _IsDisplayFigures = value; }
        }
        public ChartDesignType DesignType
        {
            get { return _designType; }
            set { _designType = value; }
        }
        /// <summary>
        /// Init base.
        /// </summary>
        /// <param name="width">width of the chart image</param>
        /// <param name="height">height of the chart image</param>
        public BaseChart(int width, int height)
        {
            // Only the size is stored here; no bitmap or Graphics exists until DrawDefaultImage
            // calls Init.
            this._Width = width;
            this._Height = height;

        }
        /// <summary>
        /// initinalize 
        /// </summary>
        private void Init()
        {
            // The old Graphics is disposed before the bitmap it draws on. Anyone still holding the
            // previous ChartImage or ChartGraphic ends up with disposed objects after a redraw.
            if (ChartGraphic != null)
                ChartGraphic.Dispose();
            if (ChartImage != null)
                ChartImage.Dispose();
            ChartImage = new Bitmap(Width, Height);
            ChartGraphic = Graphics.FromImage(ChartImage);
            ChartGraphic.SmoothingMode = SmoothingMode.AntiAlias;

            // The legend height is fixed at 105 pixels, whatever the number of legend items.
            RegendSize = new Size(Figures.LegendBoxWidth, 105);
        }
        /// <summary>
        /// 画出图形，包含背景色
        /// </summary>
        protected internal void DrawDefaultImage(ChartDesignType designTyp)
        {
            // Init must come first, because every later step draws on, or measures text with, the
            // new ChartGraphic.
            Init();
            if (this.Titles == null)
                this.Titles = new Titles();
            if (Designer == null)
                Designer = new ChartDesigner();
            if (ThreeDivision == null)
                ThreeDivision = new ThreeDimention();
            _BackLinePen = new Pen(new SolidBrush(Designer.BackLine), 1);
            ChartRectangle = new Rectangle(0, 0, Width, Height);

            // Round and Designable both get the rounded outer shape. The fill uses span 0 and the
            // border uses span 1, so the stroke sits one pixel inside the image edge.
            if (designTyp != ChartDesignType.Classic)
            {
                ChartGraphic.FillClosedCurve(GetBackColor(), GetBackRoundLineArray(0, 0, Width, Height, 0), FillMode.Alternate, Tension);
                if (Designer.IsBackGroundLine)
                {
                    ChartGraphic.DrawClosedCurve(_BackLinePen, GetBackRoundLineArray(0, 0, Width, Height, 1), Tension, FillMode.Alternate);
                }
            }
            else
            {
                //fill Image color
                ChartGraphic.FillRectangle(GetBackColor(), 1, 1, Width - 2, Height - 2);

                //画背景边缘
                if (Designer.IsBackGroundLine)
                {
                    // Width - 1 and Height - 1 are used because DrawRectangle covers one pixel
                    // more than its size, which keeps the border inside the bitmap.
                    ChartGraphic.DrawRectangle(_BackLinePen, 0, 0, Width - 1, Height - 1);
                }
            }
            //画主标题
            SizeF sf = GetMeasurestring(Titles.TitleName,Titles.TitleFont);
            // The title band spans the full width, and the string format centres the text
            // vertically within it.
            RectangleF rf = new RectangleF(0, 0, Width, sf.Height + _TitleY);
            ChartGraphic.DrawString(Titles.TitleName,Titles.TitleFont,new SolidBrush(Titles.TitleForeColor),rf,GetTitleStringFormat());
            //画inner矩形边缘
            if (Designer.IsDisplayLegendBox)
            {
                // The extra 10 matches the gap DrawLegemdBox leaves before the legend. Example:
                // Width 400, padding 10 and legend width 100 give 400-10-10-100-10 = 270, so the
                // legend starts at 10+270+10 = 290 and ends at 390.
                InnerRectangle = new Rectangle(InnerRecPaddings[0], (int)sf.Height + _TitleY, Width - InnerRecPaddings[0] - InnerRecPaddings[1]- RegendSize.Width-10, Height - (int)sf.Height - _TitleY - InnerRecPaddings[3]);
            }
            else
            {
                InnerRectangle = new Rectangle(InnerRecPaddings[0], (int)sf.Height + _TitleY, Width - InnerRecPaddings[0] - InnerRecPaddings[1], Height - (int)sf.Height - _TitleY - InnerRecPaddings[3]);
            }
            //inner背影投影
            if (designTyp != ChartDesignType.Classic)
            {
                // The shadow is two translucent black fills offset by 5 and 7 pixels, with alpha
                // 60 and 33. They are drawn before the inner fill, so only their bottom and right
                // edges stay visible.
                if (designTyp == ChartDesignType.Designable)
                {
                    ChartGraphic.FillClosedCurve(new SolidBrush(Color.FromArgb(60, Color.Black)), GetBackRoundDesingLineArray(InnerRectangle.Left + 5, InnerRectangle.Top + 5, InnerRectangle.Width, InnerRectangle.Height, 1, 1, 8), FillMode.Alternate, Tension);
                    ChartGraphic.FillClosedCurve(new SolidBrush(Color.FromArgb(33, Color.Black)), GetBackRoundDesingLineArray(InnerRectangle.Left + 7, InnerRectangle.Top + 7, InnerRectangle.Width, InnerRectangle.Height, 1, 1, 8), FillMode.Alternate, Tension);

                }
                else
                {
                    ChartGraphic.FillClosedCurve(new SolidBrush(Color.FromArgb(60, Color.Black)), GetBackRoundLineArray(InnerRectangle.Left + 5, InnerRectangle.Top + 5, InnerRectangle.Width, InnerRectangle.Height, 1), FillMode.Alternate, Tension);
                    ChartGraphic.FillClosedCurve(new SolidBrush(Color.FromArgb(33, Color.Black)), GetBackRoundLineArray(InnerRectangle.Left + 7, InnerRectangle.Top + 7, InnerRectangle.Width, InnerRectangle.Height, 1), FillMode.Alternate, Tension);

                }
            }
            // This rectangle is one pixel larger on every side. Its outline is drawn before the
            // inner fill, and the fill then covers the inner half, leaving a one-pixel ring.
            Rectangle tmpInnerRectangle = new Rectangle(InnerRectangle.X - 1, InnerRectangle.Y - 1, InnerRectangle.Width + 2, InnerRectangle.Height + 2);
            //Inner color
            if (designTyp != ChartDesignType.Classic)
            {
                if (designTyp == ChartDesignType.Designable)
                {
                    if (Designer.IsBackGroundLine)
                    {
                        ChartGraphic.DrawClosedCurve(_BackLinePen, GetBackRoundDesingLineArray(tmpInnerRectangle.Left, tmpInnerRectangle.Top, tmpInnerRectangle.Width, tmpInnerRectangle.Height, 1, 1, 8), Tension, FillMode.Alternate);
                    }
                    ChartGraphic.FillClosedCurve(new SolidBrush(Designer.BackColorInner), GetBackRoundDesingLineArray(InnerRectangle.Left, tmpInnerRectangle.Top, InnerRectangle.Width, InnerRectangle.Height, 1, 1, 8), FillMode.Alternate, Tension);
                    try
                    {
                        // The pin image comes from the assembly's embedded resources. Any failure,
                        // including a missing resource whose null makes DrawImage throw, is
                        // swallowed and the chart renders without the pin.
                        ResourceManager manager = new ResourceManager("Hippo.Properties.Resources", Assembly.GetExecutingAssembly());
                        Bitmap pin = (Bitmap)manager.GetObject("pin");
                        // The pin is placed 8 pixels above the inner top, so it overlaps the inner
                        // rectangle's upper edge.
                        ChartGraphic.DrawImage(pin, InnerRectangle.Left + 5, InnerRectangle.Top - 8);
                        pin.Dispose();
                    }
                    catch
                    {
                        ;
                    }
                }
                else
                {
                    if (Designer.IsBackGroundLine)
                    {
                        ChartGraphic.DrawClosedCurve(_BackLinePen, GetBackRoundLineArray(tmpInnerRectangle.Left, tmpInnerRectangle.Top, tmpInnerRectangle.Width, tmpInnerRectangle.Height, 1), Tension, FillMode.Alternate);
                    }
                    ChartGraphic.FillClosedCurve(new SolidBrush(Designer.BackColorInner), GetBackRoundLineArray(InnerRectangle.Left, tmpInnerRectangle.Top, InnerRectangle.Width, InnerRectangle.Height, 1), FillMode.Alternate, Tension);
                }
            }
            else
            {
                if (Designer.IsBackGroundLine)
                {
                    ChartGraphic.DrawRectangle(_BackLinePen, tmpInnerRectangle.Left, tmpInnerRectangle.Top, tmpInnerRectangle.Width, tmpInnerRectangle.Height);
                }
                ChartGraphic.FillRectangle(new SolidBrush(Designer.BackColorInner), InnerRectangle);
            }

            // The logo text is drawn in 8-point Arial, centred horizontally on the image, 15
            // pixels above the bottom edge.
            Font font = new Font("Arial", 8, FontStyle.Regular);
            ChartGraphic.DrawString(Designer.LogoText, font, new SolidBrush(Designer.BackColor2), GetCenterXPositionStr(Designer.LogoText, font, Width), Height - 15);
        }
        /// <summary>
        /// A null list draws nothing. Otherwise the legend goes 10 pixels to the right of
        /// InnerRectangle at its top, and the Graphics returned by LegendBox replaces ChartGraphic.
        /// </summary>
        protected void DrawLegemdBox(LegendItemList LegendList)
        {
            if (LegendList != null)
            {

                LegendBox legendBox = new LegendBox();
                ChartGraphic = legendBox.AddRegendBox(ChartGraphic, RegendSize, new Point(InnerRectangle.Left + InnerRectangle.Width + 10, InnerRectangle.Top), LegendList);
            }
        }
        #region 基础方法：画背景色，背景边缘，求文字大小
        /// <summary>
        /// When the gradient is on, the colour runs vertically from BackColor2 at the top to white
        /// at the bottom. A new brush is built on each call.
        /// </summary>
        private Brush GetBackColor()
        {
            if (Designer.IsGradatient == true)
            {
                LinearGradientBrush LGB = new LinearGradientBrush(new Point(Width / 2, 0), new Point(Width / 2, Height), Designer.BackColor2, Color.White);
                return LGB;
            }
            else
            {
                return new SolidBrush(Designer.BackColor2);
            }
        }
        /// <summary>
        /// 获得四边形坐标
        /// </summary>
        private Point[] GetBackLineArray(int Left, int Top, int Width, int Height)
        {
            // The four corners run clockwise from the top-left.
            Point[] P = new Point[]{
                new Point(Left, Top),
                new Point(Left + Width, Top),
                new Point(Left + Width, Top + Height),
                new Point(Left, Top + Height),
            };
            return P;
        }
        /// <summary>
        /// Get Point array (for background image）
        /// </summary>
        private Point[] GetBackRoundLineArray(int Left, int Top, int Width, int Height, int CurvedSPan)
        {
            // Each corner is cut 7 pixels along both sides, and CurvedSPan insets the points from
            // the edges. Example: Left 0, Top 0, Width 100, Height 50, span 1 gives
            // (7,1),(93,1),(99,7),(99,43),(93,49),(7,49),(1,43),(1,7).
            int Corner = 7;
            Point[] P = new Point[]{
                new Point(Left+ Corner, Top+CurvedSPan),
                new Point(Left + Width - Corner, Top+CurvedSPan),
                new Point(Left + Width-CurvedSPan, Top+Corner),
                new Point(Left + Width-CurvedSPan, Top+Height-Corner),
                new Point(Left + Width - Corner, Top+Height-CurvedSPan),
                new Point(Left+ Corner, Top+Height-CurvedSPan),
                new Point(Left+CurvedSPan, Top+Height-Corner),
                new Point(Left+CurvedSPan, Top+Corner),
            };
            return P;
        }
        /// <summary>
        /// Get Point array (for background image）
        /// </summary>
        private Point[] GetBackRoundDesingLineArray(int Left, int Top, int Width, int Height, int CurvedSPan, int CurvedSPan2,int FoldCorner)
        {
            // This works like the rounded outline, but the top-right corner becomes a step of nine
            // points in total. With FoldCorner 8 and spans of 1 at Left 0, Top 0, Width 100, the
            // top edge stops at (92,1), drops to (92,8) and steps out to (99,8), which gives the
            // folded-corner look.
            int Corner = 7;
            Point[] P = new Point[]{
                new Point(Left+ Corner, Top+CurvedSPan),
                new Point(Left + Width - FoldCorner, Top+CurvedSPan2),
                new Point(Left + Width-FoldCorner, Top+FoldCorner),
                new Point(Left + Width-CurvedSPan2, Top+FoldCorner),
                new Point(Left + Width-CurvedSPan, Top+Height - Corner),
                new Point(Left + Width - Corner, Top+Height-CurvedSPan),
                new Point(Left+ Corner, Top+Height-CurvedSPan2),
                new Point(Left+CurvedSPan2, Top+Height-Corner),
                new Point(Left+CurvedSPan, Top+Corner),

            };
            return P;
        }
        private StringFormat GetTitleStringFormat()
        {
            // The title alignment comes from Titles.TitleAlign. Text wider than the band is
            // trimmed with an ellipsis, and trailing spaces count when the text is measured.
            StringFormat S = new StringFormat();
            S.Alignment = Titles.TitleAlign;
            S.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
            S.Trimming = StringTrimming.EllipsisCharacter;
            S.LineAlignment = StringAlignment.Center;
            return S;
        }
        /// <summary>
        /// 获得文字居中位置
        /// </summary>
        private int GetCenterXPositionStr(String str, Font font, int parentWidth)
        {
            // This returns the left x that centres the text. It goes negative when the text is
            // wider than parentWidth, and the cast to int truncates any fraction.
            SizeF sf = GetMeasurestring(str, font);
            return (int)((parentWidth - sf.Width) / 2);

        }
        /// <summary>
        /// 求文字大小
        /// </summary>
        private SizeF GetMeasurestring(String str, Font font)
        {
            // The measurement uses ChartGraphic, so it only works after Init has created that
            // Graphics.
            return ChartGraphic.MeasureString(str, font);
        }
        #endregion
    }
}
