/*
 * Stores the settings of a chart's coordinate system: axis names, value range, the pixel size of
 * one unit on each axis, the axis origin and end points, and the line, dash, grid and alignment
 * styles. Every property is a plain get/set over its field, with no checks and no change notice.
 * Values stay exactly as the caller wrote them until drawing code reads them. The column chart
 * builds its bar geometry from members with these names. Zero gives the origin and xUnitPixel the
 * width of one item slot. A bar's height is value × yUnitPixel / RepsntValue.
 */
namespace Hippo {
    using System.Drawing;

    // 좌표계 관련 클래스 각종 제원을 설정한다.
    public class CoordinateChart
    {
        string _XName;
        string _YName;
        int _MaxValue;
        int _MinValue;
        int _MaxUnitValue;
        int _MinUnitValue;
        /// <summary>
        /// Used as the divisor when the column chart turns data values into pixels, so a zero here
        /// makes that division throw DivideByZeroException.
        /// </summary>
        int _RepsntValue;
        int _XitemCount;
        /// <summary>
        /// Pixels per RepsntValue on the y axis. With yUnitPixel 20 and RepsntValue 10, a value of
        /// 50 becomes 50 × 20 / 10 = 100 pixels, and integer division truncates any fraction.
        /// </summary>
        int _yUnitPixel;
        /// <summary>
        /// Width in pixels of one x item slot. Counting items from 1, item i ends at Zero.X +
        /// xUnitPixel × i.
        /// </summary>
        int _xUnitPixel;

        /// <summary>
        /// Pixel origin of the axes. Bars are drawn upward from Zero.Y, so a larger value gives a
        /// smaller y coordinate.
        /// </summary>
        Point _Zero;
        Point _Xend;
        Point _Yend;
        Point _Yend2;

        bool _IsBackGrid = true;
        CoodinateZeroPointAlign _ZeroPointAlign = CoodinateZeroPointAlign.LeftBottom;
        LineType _LineType = LineType.Default;
        DashType _DashType = DashType.Default;

        /// <summary>
        /// Default end style is Round and default appearance is Point. Nothing in this class reads
        /// these values.
        /// </summary>
        LineArrowAndRound _LineArrowAndRounds = LineArrowAndRound.Round;
        LineApears _LineApears = LineApears.Point;

        LineWidth _Linewidth = LineWidth.Default;
        /// <summary>
        /// Starts at Figures.CoordinateYnameEmpty, which is 25 unless that static field was changed
        /// before this object is created.
        /// </summary>
        int _YTextWidthGap = Figures.CoordinateYnameEmpty;

        /// <summary>
        /// Only the axis captions get defaults here. Numeric fields start at 0 and points at (0, 0)
        /// until the caller fills them.
        /// </summary>
        public CoordinateChart()
        {
            XName = "Data Names";
            YName = "Data Values";
        }

        #region Abstract

        #region Additional Setting
        public LineWidth Linewidth {
            get {
                return _Linewidth;
            }
            set {
                _Linewidth = value;
            }
        }
        public LineApears LineApears {
            get {
                return _LineApears;
            }
            set {
                _LineApears = value;
            }
        }
        public LineArrowAndRound LineArrowAndRounds {
            get {
                return _LineArrowAndRounds;
            }
            set {
                _LineArrowAndRounds = value;
            }
        }
        #endregion Additional Setting

        #region  BaseSetting
        public Point Yend2 {
            get {
                return _Yend2;
            }
            set {
                _Yend2 = value;
            }
        }

        public int MinUnitValue {
            get {
                return _MinUnitValue;
            }
            set {
                _MinUnitValue = value;
            }
        }
        public int MinValue {
            get {
                return _MinValue;
            }
            set {
                _MinValue = value;
            }
        }

        public bool IsBackGrid {
            get {
                return _IsBackGrid;
            }
            set {
                _IsBackGrid = value;
            }
        }
        public int YTextWidthGap {
            get {
                return _YTextWidthGap;
            }
            set {
                _YTextWidthGap = value;
            }
        }
        public CoodinateZeroPointAlign ZeroPointAlign {
            get {
                return _ZeroPointAlign;
            }
            set {
                _ZeroPointAlign = value;
            }
        }
        public LineType LineType {
            get {
                return _LineType;
            }
            set {
                _LineType = value;
            }
        }
        public DashType DashTypes {
            get {
                return _DashType;
            }
            set {
                _DashType = value;
            }
        }
        public string XName {
            get {
                return _XName;
            }
            set {
                _XName = value;
            }
        }
        public string YName {
            get {
                return _YName;
            }
            set {
                _YName = value;
            }
        }
        public int MaxValue {
            get {
                return _MaxValue;
            }
            set {
                _MaxValue = value;
            }
        }
        public int MaxUnitValue {
            get {
                return _MaxUnitValue;
            }
            set {
                _MaxUnitValue = value;
            }
        }
        public int RepsntValue {
            get {
                return _RepsntValue;
            }
            set {
                _RepsntValue = value;
            }
        }
        public int XitemCount {
            get {
                return _XitemCount;
            }
            set {
                _XitemCount = value;
            }
        }
        public int yUnitPixel {
            get {
                return _yUnitPixel;
            }
            set {
                _yUnitPixel = value;
            }
        }
        public int xUnitPixel {
            get {
                return _xUnitPixel;
            }
            set {
                _xUnitPixel = value;
            }
        }
        public Point Zero {
            get {
                return _Zero;
            }
            set {
                _Zero = value;
            }
        }
        public Point Xend {
            get {
                return _Xend;
            }
            set {
                _Xend = value;
            }
        }
        public Point Yend {
            get {
                return _Yend;
            }
            set {
                _Yend = value;
            }
        }
        #endregion BaseSetting (Abstract)

        #endregion Abstract

        #region Events
        /// <summary>
        /// Raises PropertiesChanged with this object as the sender, but only when at least one
        /// handler is attached.
        /// </summary>
        protected virtual void OnPropertiesChanged(System.EventArgs e) {
            if ( PropertiesChanged != null )
                PropertiesChanged(this, e);
        }
        public event System.EventHandler PropertiesChanged;
        #endregion Events
    }
}
