using System.Drawing;

namespace Hippo
{
    /// <summary>
    /// pens of the coordinate, made from a palette
    /// </summary>
    internal class PenCase
    {
        private Pen _PenYrepresentCoodinate;
        private Pen _PenCoodinate;

        public PenCase(Palette palette)
        {
            _PenYrepresentCoodinate = new Pen(palette.DefaultPenColor, Figures.DefaultCoordinateWidth);
            _PenCoodinate = new Pen(Color.FromArgb(60, palette.DefaultPenColor), Figures.DefaultCoordinateWidth);
        }
        /// <summary>
        /// pen of the axes and their ticks
        /// </summary>
        public Pen PenYrepresentCoodinate
        {
            get { return _PenYrepresentCoodinate; }
        }
        /// <summary>
        /// pen of the back grid
        /// </summary>
        public Pen PenCoodinate
        {
            get { return _PenCoodinate; }
        }
    }
}
