/*
 * Holds the colour and text of one legend line. Both setters store the value without checks, so
 * null text is accepted.
 */
using System.Drawing;

namespace Hippo
{
    /// <summary>
    /// one line of the legend box
    /// </summary>
    internal class LegendItem
    {
        private Color _BackColor;
        private string _ItemText;

        public Color BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }
        public string ItemText
        {
            get { return _ItemText; }
            set { _ItemText = value; }
        }
    }
}
