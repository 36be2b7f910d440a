/*
 * Holds the headline's text, font, colour and alignment. Each setting starts with a default, and
 * each setter stores its value without checks.
 */
using System.Drawing;

namespace Hippo
{
    /// <summary>
    /// headline of the chart
    /// </summary>
    public class Titles
    {
        private string _TitleName = "Hippo Chart";
        /// <summary>
        /// Each Titles instance creates its own bold 12-point Arial font.
        /// </summary>
        private Font _TitleFont = new Font("Arial", 12, FontStyle.Bold);
        private Color _TitleForeColor = Color.Black;
        /// <summary>
        /// Text is centred unless another StringAlignment is set.
        /// </summary>
        private StringAlignment _TitleAlign = StringAlignment.Center;

        public string TitleName
        {
            get { return _TitleName; }
            set { _TitleName = value; }
        }
        public Font TitleFont
        {
            get { return _TitleFont; }
            set { _TitleFont = value; }
        }
        public Color TitleForeColor
        {
            get { return _TitleForeColor; }
            set { _TitleForeColor = value; }
        }
        public StringAlignment TitleAlign
        {
            get { return _TitleAlign; }
            set { _TitleAlign = value; }
        }
    }
}
