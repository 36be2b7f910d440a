using System.Drawing;

namespace Hippo
{
    /// <summary>
    /// colours used to draw a chart
    /// </summary>
    public class Palette
    {
        Color _DefaultPenColor = Color.FromArgb(64, 64, 64);
        Color _DefaultGraphBackColor = Color.FromArgb(240, 244, 250);
        Color _DefaultPieColor1 = Color.FromArgb(65, 105, 225);
        Color _DefaultPieColor1Shadow = Color.FromArgb(39, 63, 135);
        Color _DefaultPieColor1Line = Color.FromArgb(26, 42, 90);
        Color _DefaultPieColor2 = Color.FromArgb(220, 80, 60);
        Color _DefaultPieColor2Shadow = Color.FromArgb(132, 48, 36);
        Color _DefaultPieColor2Line = Color.FromArgb(88, 32, 24);
        Color _DefaultPieColor3 = Color.FromArgb(80, 170, 80);
        Color _DefaultPieColor3Shadow = Color.FromArgb(48, 102, 48);
        Color _DefaultPieColor3Line = Color.FromArgb(32, 68, 32);
        Color _DefaultPieColor4 = Color.FromArgb(240, 170, 40);
        Color _DefaultPieColor4Shadow = Color.FromArgb(144, 102, 24);
        Color _DefaultPieColor4Line = Color.FromArgb(96, 68, 16);
        Color _DefaultPieColor5 = Color.FromArgb(150, 90, 190);
        Color _DefaultPieColor5Shadow = Color.FromArgb(90, 54, 114);
        Color _DefaultPieColor5Line = Color.FromArgb(60, 36, 76);
        Color _DefaultPieETCColor = Color.FromArgb(150, 150, 150);
        Color _DefaultPieETCColorShadow = Color.FromArgb(90, 90, 90);
        Color _DefaultPieETCColorLine = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// text and axis colour of the coordinate
        /// </summary>
        public Color DefaultPenColor
        {
            get { return _DefaultPenColor; }
            set { _DefaultPenColor = value; }
        }
        /// <summary>
        /// back colour of the graph area
        /// </summary>
        public Color DefaultGraphBackColor
        {
            get { return _DefaultGraphBackColor; }
            set { _DefaultGraphBackColor = value; }
        }
        /// <summary>
        /// fill colour of an item
        /// </summary>
        public Color DefaultPieColor1
        {
            get { return _DefaultPieColor1; }
            set { _DefaultPieColor1 = value; }
        }
        /// <summary>
        /// shadow colour of an item
        /// </summary>
        public Color DefaultPieColor1Shadow
        {
            get { return _DefaultPieColor1Shadow; }
            set { _DefaultPieColor1Shadow = value; }
        }
        /// <summary>
        /// outline colour of an item
        /// </summary>
        public Color DefaultPieColor1Line
        {
            get { return _DefaultPieColor1Line; }
            set { _DefaultPieColor1Line = value; }
        }
        /// <summary>
        /// fill colour of an item
        /// </summary>
        public Color DefaultPieColor2
        {
            get { return _DefaultPieColor2; }
            set { _DefaultPieColor2 = value; }
        }
        /// <summary>
        /// shadow colour of an item
        /// </summary>
        public Color DefaultPieColor2Shadow
        {
            get { return _DefaultPieColor2Shadow; }
            set { _DefaultPieColor2Shadow = value; }
        }
        /// <summary>
        /// outline colour of an item
        /// </summary>
        public Color DefaultPieColor2Line
        {
            get { return _DefaultPieColor2Line; }
            set { _DefaultPieColor2Line = value; }
        }
        /// <summary>
        /// fill colour of an item
        /// </summary>
        public Color DefaultPieColor3
        {
            get { return _DefaultPieColor3; }
            set { _DefaultPieColor3 = value; }
        }
        /// <summary>
        /// shadow colour of an item
        /// </summary>
        public Color DefaultPieColor3Shadow
        {
            get { return _DefaultPieColor3Shadow; }
            set { _DefaultPieColor3Shadow = value; }
        }
        /// <summary>
        /// outline colour of an item
        /// </summary>
        public Color DefaultPieColor3Line
        {
            get { return _DefaultPieColor3Line; }
            set { _DefaultPieColor3Line = value; }
        }
        /// <summary>
        /// fill colour of an item
        /// </summary>
        public Color DefaultPieColor4
        {
            get { return _DefaultPieColor4; }
            set { _DefaultPieColor4 = value; }
        }
        /// <summary>
        /// shadow colour of an item
        /// </summary>
        public Color DefaultPieColor4Shadow
        {
            get { return _DefaultPieColor4Shadow; }
            set { _DefaultPieColor4Shadow = value; }
        }
        /// <summary>
        /// outline colour of an item
        /// </summary>
        public Color DefaultPieColor4Line
        {
            get { return _DefaultPieColor4Line; }
            set { _DefaultPieColor4Line = value; }
        }
        /// <summary>
        /// fill colour of an item
        /// </summary>
        public Color DefaultPieColor5
        {
            get { return _DefaultPieColor5; }
            set { _DefaultPieColor5 = value; }
        }
        /// <summary>
        /// shadow colour of an item
        /// </summary>
        public Color DefaultPieColor5Shadow
        {
            get { return _DefaultPieColor5Shadow; }
            set { _DefaultPieColor5Shadow = value; }
        }
        /// <summary>
        /// outline colour of an item
        /// </summary>
        public Color DefaultPieColor5Line
        {
            get { return _DefaultPieColor5Line; }
            set { _DefaultPieColor5Line = value; }
        }
        /// <summary>
        /// fill colour of an item
        /// </summary>
        public Color DefaultPieETCColor
        {
            get { return _DefaultPieETCColor; }
            set { _DefaultPieETCColor = value; }
        }
        /// <summary>
        /// shadow colour of an item
        /// </summary>
        public Color DefaultPieETCColorShadow
        {
            get { return _DefaultPieETCColorShadow; }
            set { _DefaultPieETCColorShadow = value; }
        }
        /// <summary>
        /// outline colour of an item
        /// </summary>
        public Color DefaultPieETCColorLine
        {
            get { return _DefaultPieETCColorLine; }
            set { _DefaultPieETCColorLine = value; }
        }
    }
}
