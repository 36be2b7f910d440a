/*
 * Holds layout sizes and two curve tension factors that the charts read. They are public static
 * fields shared by every chart in the process, so assigning one changes all later layouts.
 */
namespace Hippo
{
    public
	class
	Figures
	{
        #region constructor
		/// <summary>
		/// Nothing to set up: every member is static, so no instance is needed to read them.
		/// </summary>
		public
        Figures()
        {
		}
        #endregion constructor

        #region figures
        // GENERAL
        public static
        int
        InnerPadding        = 20;
        public static
        int
        TitleSpareEmpty     = 15;
        public static
        int
        MaximumMargins      = 60;
        public static
        int
        LegendBoxWidth      = 75;
        public static
        int
        DefaultLineWidth    = 1;
        public static
        int
        DefaultCoordinateWidth
                            = 1;

        // COORDINATE
        public static
        int
        CoordinateRecRightEmpty
                            = 15;
        public static
        int
        CoordinateRecTopEmpty
                            = 15;

        public static
        int
        CoordinateXtextLimitEmpty
                            = 25;
        public static
        int
        CoordinateYnameMinEmpty
                            = 5;
        /// <summary>
        /// Also the starting value of CoordinateChart.YTextWidthGap, read each time a
        /// CoordinateChart is created.
        /// </summary>
        public static
        int
        CoordinateYnameEmpty
                            = 25;

        public static
        int
        Coordinate3DWidth   = 10;

        public static
        int
        XunitLimitPixel     = 10;

        /// <summary>
        /// Float factors, unlike the integer sizes around them.
        /// </summary>
        public static
        float
        LineChartDefaultTention
                            = 0.09f;
        public static
        float
        LineChartCurvedTention
                            = 0.2f;

        // PIE
        public static
        int
        Pie3DWidth          = 35;

        public static
        int
        PieMargins          = 50;
        public static
        int
        ColumnValueRecWidth = 25;
        #endregion figures
	}
}
