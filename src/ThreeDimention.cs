namespace Hippo
{
    /// <summary>
    /// 3-D settings of the chart
    /// </summary>
    public class ThreeDimention
    {
        private bool _Is3D = false;
        private int _DivisionWidth = Figures.Coordinate3DWidth;

        public bool Is3D
        {
            get { return _Is3D; }
            set { _Is3D = value; }
        }
        /// <summary>
        /// depth in pixels of each value column
        /// </summary>
        public int DivisionWidth
        {
            get { return _DivisionWidth; }
            set { _DivisionWidth = value; }
        }
    }
}
