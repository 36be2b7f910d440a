using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace Hippo
{
    /// <summary>
    /// 差异化图形
    /// </summary>
    public enum ChartDesignType
    {
        /// <summary>
        ///经典图形
        /// </summary>
        Classic = 1,
        /// <summary>
        /// 圆滑无折叠
        /// </summary>
        Round = 2,
        /// <summary>
        /// 多边形折叠
        /// </summary>
        Designable = 3
    }
    /// <summary>
    /// 产生各种类型的图形 条形图、折线图、饼状图。最终返回的是组合后的图形
    /// </summary>
    public sealed class HippoChart
    {
        /// <summary>
        /// BaseChart
        /// </summary>
        BaseChart Chart;
        /// <summary>
        /// ChartFactory
        /// </summary>
        ChartFactory CFac;
        /// <summary>
        /// ChartKind
        /// </summary>
        private readonly ChartKind _chartKind;
        /// <summary>
        /// ChartDesignType
        /// </summary>
        ChartDesignType _designType;
        /// <summary>
        /// Graphics
        /// </summary>
        private Graphics _graphic;
        /// <summary>
        /// Bitmap
        /// </summary>
        private Bitmap _Image;
        /// <summary>
        /// int
        /// </summary>
        int _Margin;
        /// <summary>
        /// Palette
        /// </summary>
        Palette _Palette;
        /// <summary>
        /// PenCase
        /// </summary>
        PenCase _Pencils;
        /// <summary>
        /// CoordinateChart
        /// </summary>
        CoordinateChart _coordinative;
        /// <summary>
        /// ThreeDimention
        /// </summary>
        ThreeDimention _threeDivision;
        /// <summary>
        /// Titles
        /// </summary>
        Titles _titles;
        /// <summary>
        /// ChartDesigner
        /// </summary>
        ChartDesigner _desiner;
        /// <summary>
        /// bool
        /// </summary>
        private bool _IsDisplayFigures = false;
        /// <summary>
        /// bool
        /// </summary>
        private bool _IsTransparent = false;
        /// <summary>
        /// 采用图表类型initilize一个图表
        /// </summary>
        /// <param name="cKind">chart types</param>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        public HippoChart(ChartKind cKind, int width, int height)
        {
            // The chart kind selects the concrete chart through the factory. Width and height are
            // fixed for the lifetime of this object.
            CFac = new ChartFactory();
            _chartKind = cKind;
            Chart = CFac.GetChartInstance(_chartKind, width, height);
        }
        /// <summary>
        /// draw Default chart
        /// </summary>
        public void DrawDefault()
        {
            // Settings are copied on every call, so changes made here only reach the chart at the
            // next DrawDefault. Null Titles, Desiner and ThreeDivision get defaults inside
            // DrawDefaultImage, on the chart only.
            Chart.Titles = this.Titles;
            Chart.IsDisplayFigures = IsDisplayFigures;
            Chart.IsTransParent = IsTransParent;
            Chart.Margins = Margins;
            Chart.DesignType = DesignType;
            Chart.Designer = Desiner;

            Chart.ThreeDivision = ThreeDivision;
            // A null Coordinative is replaced with a fresh CoordinateChart. This also replaces the
            // one the chart's constructor created.
            if (Coordinative == null)
            {
                Chart.Coordinative = new CoordinateChart();
            }
            else
            {
                Chart.Coordinative = Coordinative;
            }
            // Must run before DrawChart. DrawChart reads Designer, ThreeDivision, ChartGraphic and
            // InnerRectangle, which are set up here.
            Chart.DrawDefaultImage(DesignType);
            // These reference the chart's own bitmap and Graphics. The next DrawDefault disposes
            // both and replaces them.
            Image = Chart.ChartImage;
            graphic = Chart.ChartGraphic;
        }

        /// <summary>
        /// draw chart
        /// </summary>
        /// <param name="chartSource">datasource of chart</param>
        /// <param name="NameColumn">Names column of source</param>
        /// <param name="ValueColumn">Value column of source</param>
        public void DrawChart(DataTable chartSource, string NameColumn, string ValueColumn)
        {
            // The palette is pushed only when one is set; otherwise the chart keeps the one from
            // its constructor. It must be set before DrawChart, because layout rebuilds the pens
            // from it.
            if (this.Palette != null) Chart.Palette = this.Palette;
            Chart.DrawChart(chartSource, NameColumn, ValueColumn);
            Image = Chart.ChartImage;
            graphic = Chart.ChartGraphic;
        }
        /// <summary>
        /// draw chart
        /// </summary>
        /// <param name="chartSource">datasource of chart</param>
        /// <param name="NameColumn">Names column of source</param>
        /// <param name="ValueColumns">Value columns of source</param>
        public void DrawChart(DataTable chartSource, string NameColumn, params string[] ValueColumns)
        {
            // Same as the single-column overload, for one series per value column.
            if (this.Palette != null) Chart.Palette = this.Palette;
            Chart.DrawChart(chartSource, NameColumn, ValueColumns);
            Image = Chart.ChartImage;
            graphic = Chart.ChartGraphic;
        }

        /// <summary>
        /// change chart style
        /// </summary>
        public ChartDesigner Desiner
        {
            get { return _desiner; }
            set { _desiner = value; }
        }
        /// <summary>
        /// change headline. You could use default settings if null
        /// </summary>
        public Titles Titles
        {
            get { return _titles; }
            set { _titles = value; }
        }
        /// <summary>
        /// 3-D settings of the chart. Default settings are used if null
        /// </summary>
        public ThreeDimention ThreeDivision
        {
            get { return _threeDivision; }
            set { _threeDivision = value; }
        }
        /// <summary>
        /// Coordinative which with default settings
        /// </summary>
        public CoordinateChart Coordinative
        {
            get { return _coordinative; }
            set { _coordinative = value; }
        }
        /// <summary>
        /// 	ChartDesignTypes
        /// </summary>
        public ChartDesignType DesignType
        {
            get { return _designType; }
            set { _designType = value; }
        }
        /// <summary>
        /// width of image edge
        /// </summary>
        public int Margins
        {
            get { return _Margin; }
            set { _Margin = value; }
        }
        /// <summary>
        /// do not use!
        /// </summary>
        public bool IsTransParent
        {
            get { return _IsTransparent; }
            set { _IsTransparent = value; }
        }
        /// <summary>
        /// palette which you use
        /// </summary>
        public Palette Palette
        {
            get { return _Palette; }
            set { _Palette = value; }
        }
        /// <summary>
        /// Display default values of names and values. Default: False
        /// </summary>
        public bool IsDisplayFigures
        {
            get { return _IsDisplayFigures; }
            set { _IsDisplayFigures = value; }
        }
        /// <summary>
        /// return a image of chart
        /// </summary>
        public Bitmap Image
        {
            get { return _Image; }
            set { _Image = value; }
        }
        /// <summary>
        /// return the Graphics used to draw the chart
        /// </summary>
        public Graphics graphic
        {
            get { return _graphic; }
            set { _graphic = value; }
        }
    }
}
