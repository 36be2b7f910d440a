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
            // The box is white with a gray border and does not grow with the number of items. Each
            // row has a 10 px square at 5 px in and one line of text from 19 px, cut with an
            // ellipsis.
            Rectangle box = new Rectangle(location, boxSize);
            graphic.FillRectangle(Brushes.White, box);
            graphic.DrawRectangle(Pens.Gray, box);

            using (Font font = new Font("Arial", 7, FontStyle.Regular))
            using (StringFormat format = new StringFormat())
            {
                format.Trimming = StringTrimming.EllipsisCharacter;
                format.FormatFlags = StringFormatFlags.NoWrap;
                int y = location.Y + 5;
                // Items are drawn top to bottom in ascending key order, 16 px per row.
                foreach (LegendItem item in items.Values)
                {
                    using (SolidBrush square = new SolidBrush(item.BackColor))
                    {
                        graphic.FillRectangle(square, location.X + 5, y, 10, 10);
                    }
                    graphic.DrawString(item.ItemText, font, Brushes.Black, new RectangleF(location.X + 19, y - 1, boxSize.Width - 22, 13), format);
                    y += 16;
                }
            }
            return graphic;
        }
    }
}
