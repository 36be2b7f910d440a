using System.Drawing;

namespace Hippo
{
    /// <summary>
    /// draws the legend box beside the graph
    /// </summary>
    internal class LegendBox
    {
        /// <summary>
        /// draw a box with a coloured square and the text of each item, top to bottom
        /// </summary>
        public Graphics AddRegendBox(Graphics graphic, Size boxSize, Point location, LegendItemList items)
        {
            Rectangle box = new Rectangle(location, boxSize);
            graphic.FillRectangle(new SolidBrush(Color.White), box);
            graphic.DrawRectangle(new Pen(Color.Gray, 1), box);

            Font font = new Font("Arial", 7, FontStyle.Regular);
            StringFormat format = new StringFormat();
            format.Trimming = StringTrimming.EllipsisCharacter;
            format.FormatFlags = StringFormatFlags.NoWrap;
            int y = location.Y + 5;
            foreach (LegendItem item in items.Values)
            {
                graphic.FillRectangle(new SolidBrush(item.BackColor), location.X + 5, y, 10, 10);
                graphic.DrawString(item.ItemText, font, new SolidBrush(Color.Black), new RectangleF(location.X + 19, y - 1, boxSize.Width - 22, 13), format);
                y += 16;
            }
            return graphic;
        }
    }
}
