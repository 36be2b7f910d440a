/*
 * Builds four six-entry sets of GDI+ drawing tools from a Palette: fill brushes, shadow brushes,
 * 1.0-wide pens and outline pens whose width the caller picks. Each set is a SortedList keyed 0 to
 * 5, so a renderer can use the same key n in every list to get the matching tools for one series
 * or slice. Both constructors first create twelve brushes and twelve pens in private fields, then
 * add those same objects to the lists, so each list entry and its field are one instance. The
 * first constructor uses the palette colors as they are; the second can replace alpha according to
 * the chart kind.
 */
using System.Collections.Generic;
using System.Drawing;
namespace Hippo
{
    class BrushPenSet
    {
        /// <summary>
        /// Fill brushes for slots 0 to 5; slot 5 takes the palette's ETC color.
        /// </summary>
        SolidBrush pie1 = null;
        SolidBrush pie2 = null;
        SolidBrush pie3 = null;
        SolidBrush pie4 = null;
        SolidBrush pie5 = null;
        SolidBrush pie6 = null;
        /// <summary>
        /// Pens of width 1.0 for slots 0 to 5, later placed in PenSet.
        /// </summary>
        System.Drawing.Pen bp1 = null;
        System.Drawing.Pen bp2 = null;
        System.Drawing.Pen bp3 = null;
        System.Drawing.Pen bp4 = null;
        System.Drawing.Pen bp5 = null;
        System.Drawing.Pen bp6 = null;

        /// <summary>
        /// Shadow brushes for slots 0 to 5, in the same slot order as pie1 to pie6.
        /// </summary>
        SolidBrush pie11 = null;
        SolidBrush pie21 = null;
        SolidBrush pie31 = null;
        SolidBrush pie41 = null;
        SolidBrush pie51 = null;
        SolidBrush pie61 = null;
        /// <summary>
        /// Outline pens at the caller's pen width for slots 0 to 5, later placed in PenOutline.
        /// </summary>
        System.Drawing.Pen bp12 = null;
        System.Drawing.Pen bp22 = null;
        System.Drawing.Pen bp32 = null;
        System.Drawing.Pen bp42 = null;
        System.Drawing.Pen bp52 = null;
        System.Drawing.Pen bp62 = null;

        SortedList<int, SolidBrush> _BrushSetDefalut;
        /// <summary>
        /// Fill brushes keyed 0 to 5. The setter replaces the whole list, and a later Add of a key
        /// already present throws ArgumentException, because SortedList rejects duplicate keys.
        /// </summary>
        public SortedList<int, SolidBrush> BrushSetDefalut
        {
            get { return _BrushSetDefalut; }
            set { _BrushSetDefalut = value; }
        }

        SortedList<int, SolidBrush> _BrushSetShadow;
        /// <summary>
        /// Shadow brushes keyed like BrushSetDefalut, so key n holds the shadow tone for fill n.
        /// </summary>
        public SortedList<int, SolidBrush> BrushSetShadow
        {
            get { return _BrushSetShadow; }
            set { _BrushSetShadow = value; }
        }

        SortedList<int, System.Drawing.Pen> _PenSet;
        /// <summary>
        /// Thin pens keyed 0 to 5. Their colors are the shadow colors when no transparency is
        /// applied, and the line colors at alpha 120 in every transparent case.
        /// </summary>
        public SortedList<int, System.Drawing.Pen> PenSet
        {
            get { return _PenSet; }
            set { _PenSet = value; }
        }

        SortedList<int, System.Drawing.Pen> _PenOutline;
        /// <summary>
        /// Outline pens keyed 0 to 5, always built from the palette line colors with the palette's
        /// own alpha and the given pen width.
        /// </summary>
        public SortedList<int, System.Drawing.Pen> PenOutline
        {
            get { return _PenOutline; }
            set { _PenOutline = value; }
        }

        /// <summary>
        /// Builds every set from the palette colors unchanged. The int penWidth widens to float for
        /// the Pen constructor, so a width of 2 gives outline pens 2.0 wide, while the thin pens
        /// stay at 1.0.
        /// </summary>
        public BrushPenSet(Palette palette, int penWidth)
        {
            // Slot 1 takes DefaultPieColor3 and slot 2 takes DefaultPieColor2. The same crossed
            // order runs through the shadows, thin pens and outlines, so key n names the same
            // palette color family in all four lists.
            pie1 = new SolidBrush(palette.DefaultPieColor1); pie2 = new SolidBrush(palette.DefaultPieColor3); pie3 = new SolidBrush(palette.DefaultPieColor2);
            pie4 = new SolidBrush(palette.DefaultPieColor4); pie5 = new SolidBrush(palette.DefaultPieColor5); pie6 = new SolidBrush(palette.DefaultPieETCColor);
            pie11 = new SolidBrush(palette.DefaultPieColor1Shadow); pie21 = new SolidBrush(palette.DefaultPieColor3Shadow); pie31 = new SolidBrush(palette.DefaultPieColor2Shadow);
            pie41 = new SolidBrush(palette.DefaultPieColor4Shadow); pie51 = new SolidBrush(palette.DefaultPieColor5Shadow); pie61 = new SolidBrush(palette.DefaultPieETCColorShadow);
            bp1 = new System.Drawing.Pen(palette.DefaultPieColor1Shadow, 1.0f); bp2 = new System.Drawing.Pen(palette.DefaultPieColor3Shadow, 1.0f); bp3 = new System.Drawing.Pen(palette.DefaultPieColor2Shadow, 1.0f);
            bp4 = new System.Drawing.Pen(palette.DefaultPieColor4Shadow, 1.0f); bp5 = new System.Drawing.Pen(palette.DefaultPieColor5Shadow, 1.0f); bp6 = new System.Drawing.Pen(palette.DefaultPieETCColorShadow, 1.0f);
            bp12 = new System.Drawing.Pen(palette.DefaultPieColor1Line, penWidth); bp22 = new System.Drawing.Pen(palette.DefaultPieColor3Line, penWidth); bp32 = new System.Drawing.Pen(palette.DefaultPieColor2Line, penWidth);
            bp42 = new System.Drawing.Pen(palette.DefaultPieColor4Line, penWidth); bp52 = new System.Drawing.Pen(palette.DefaultPieColor5Line, penWidth); bp62 = new System.Drawing.Pen(palette.DefaultPieETCColorLine, penWidth);

            // The lists are created fresh here, so the Adds below never meet a key that is already
            // present.
            BrushSetDefalut = new SortedList<int, SolidBrush>();
            BrushSetShadow = new SortedList<int, SolidBrush>();
            PenSet = new SortedList<int, Pen>();
            PenOutline = new SortedList<int, Pen>();

            // Keys go in as 0 to 5. SortedList keeps them in key order, so index n and key n point
            // to the same entry.
            BrushSetDefalut.Add(0, pie1); BrushSetDefalut.Add(1, pie2); BrushSetDefalut.Add(2, pie3); BrushSetDefalut.Add(3, pie4); BrushSetDefalut.Add(4, pie5); BrushSetDefalut.Add(5, pie6);
            BrushSetShadow.Add(0, pie11); BrushSetShadow.Add(1, pie21); BrushSetShadow.Add(2, pie31); BrushSetShadow.Add(3, pie41); BrushSetShadow.Add(4, pie51); BrushSetShadow.Add(5, pie61);
            PenSet.Add(0, bp1); PenSet.Add(1, bp2); PenSet.Add(2, bp3); PenSet.Add(3, bp4); PenSet.Add(4, bp5); PenSet.Add(5, bp6);
            PenOutline.Add(0, bp12); PenOutline.Add(1, bp22); PenOutline.Add(2, bp32); PenOutline.Add(3, bp42); PenOutline.Add(4, bp52); PenOutline.Add(5, bp62);
        }
        /// <summary>
        /// Builds the same four sets. When IsTransparent is false, cKind is ignored and the result
        /// matches the first constructor. When it is true, each fill, shadow and thin-pen color is
        /// rebuilt with Color.FromArgb(alpha, color). That call keeps the palette's RGB and
        /// replaces only its alpha, with the alpha values chosen by cKind.
        /// </summary>
        public BrushPenSet(Palette palette, bool IsTransparent, int penWidth, ChartKind cKind)
        {
            if (IsTransparent == false)
            {
                pie1 = new SolidBrush(palette.DefaultPieColor1); pie2 = new SolidBrush(palette.DefaultPieColor3); pie3 = new SolidBrush(palette.DefaultPieColor2);
                pie4 = new SolidBrush(palette.DefaultPieColor4); pie5 = new SolidBrush(palette.DefaultPieColor5); pie6 = new SolidBrush(palette.DefaultPieETCColor);
                pie11 = new SolidBrush(palette.DefaultPieColor1Shadow); pie21 = new SolidBrush(palette.DefaultPieColor3Shadow); pie31 = new SolidBrush(palette.DefaultPieColor2Shadow);
                pie41 = new SolidBrush(palette.DefaultPieColor4Shadow); pie51 = new SolidBrush(palette.DefaultPieColor5Shadow); pie61 = new SolidBrush(palette.DefaultPieETCColorShadow);
                bp1 = new System.Drawing.Pen(palette.DefaultPieColor1Shadow, 1.0f); bp2 = new System.Drawing.Pen(palette.DefaultPieColor3Shadow, 1.0f); bp3 = new System.Drawing.Pen(palette.DefaultPieColor2Shadow, 1.0f);
                bp4 = new System.Drawing.Pen(palette.DefaultPieColor4Shadow, 1.0f); bp5 = new System.Drawing.Pen(palette.DefaultPieColor5Shadow, 1.0f); bp6 = new System.Drawing.Pen(palette.DefaultPieETCColorShadow, 1.0f);
            }
            else
            {
                // Pie: fills use alpha 222 for slots 0 to 2 and 230 for slots 3 to 5. Shadows use
                // alpha 50, which is 50/255, about 20% opacity.
                if (cKind == ChartKind.PieGragh)
                {
                    pie1 = new SolidBrush(Color.FromArgb(222, palette.DefaultPieColor1)); pie2 = new SolidBrush(Color.FromArgb(222, palette.DefaultPieColor3)); pie3 = new SolidBrush(Color.FromArgb(222, palette.DefaultPieColor2));
                    pie4 = new SolidBrush(Color.FromArgb(230, palette.DefaultPieColor4)); pie5 = new SolidBrush(Color.FromArgb(230, palette.DefaultPieColor5)); pie6 = new SolidBrush(Color.FromArgb(230, palette.DefaultPieETCColor));
                    pie11 = new SolidBrush(Color.FromArgb(50, palette.DefaultPieColor1Shadow)); pie21 = new SolidBrush(Color.FromArgb(50, palette.DefaultPieColor3Shadow)); pie31 = new SolidBrush(Color.FromArgb(50, palette.DefaultPieColor2Shadow));
                    pie41 = new SolidBrush(Color.FromArgb(50, palette.DefaultPieColor4Shadow)); pie51 = new SolidBrush(Color.FromArgb(50, palette.DefaultPieColor5Shadow)); pie61 = new SolidBrush(Color.FromArgb(50, palette.DefaultPieETCColorShadow));
                    // In every transparent branch the thin pens change from shadow colors to line
                    // colors at alpha 120, which is 120/255, about 47% opacity.
                    bp1 = new System.Drawing.Pen(Color.FromArgb(120, palette.DefaultPieColor1Line), 1.0f); bp2 = new System.Drawing.Pen(Color.FromArgb(120, palette.DefaultPieColor3Line), 1.0f); bp3 = new System.Drawing.Pen(Color.FromArgb(120, palette.DefaultPieColor2Line), 1.0f);
                    bp4 = new System.Drawing.Pen(Color.FromArgb(120, palette.DefaultPieColor4Line), 1.0f); bp5 = new System.Drawing.Pen(Color.FromArgb(120, palette.DefaultPieColor5Line), 1.0f); bp6 = new System.Drawing.Pen(Color.FromArgb(120, palette.DefaultPieETCColorLine), 1.0f);
                }
                else if (cKind == ChartKind.ColumnChart)
                {
                    // Column: fills mostly use alpha 200, with slot 1 at 220 and slot 4 at 150.
                    // Shadows use 190, except slot 4 at 100.
                    pie1 = new SolidBrush(Color.FromArgb(200, palette.DefaultPieColor1)); pie2 = new SolidBrush(Color.FromArgb(220, palette.DefaultPieColor3)); pie3 = new SolidBrush(Color.FromArgb(200, palette.DefaultPieColor2));
                    pie4 = new SolidBrush(Color.FromArgb(200, palette.DefaultPieColor4)); pie5 = new SolidBrush(Color.FromArgb(150, palette.DefaultPieColor5)); pie6 = new SolidBrush(Color.FromArgb(200, palette.DefaultPieETCColor));
                    pie11 = new SolidBrush(Color.FromArgb(190, palette.DefaultPieColor1Shadow)); pie21 = new SolidBrush(Color.FromArgb(190, palette.DefaultPieColor3Shadow)); pie31 = new SolidBrush(Color.FromArgb(190, palette.DefaultPieColor2Shadow));
                    pie41 = new SolidBrush(Color.FromArgb(190, palette.DefaultPieColor4Shadow)); pie51 = new SolidBrush(Color.FromArgb(100, palette.DefaultPieColor5Shadow)); pie61 = new SolidBrush(Color.FromArgb(190, palette.DefaultPieETCColorShadow));
                    bp1 = new System.Drawing.Pen(Color.FromArgb(120, palette.DefaultPieColor1Line), 1.0f); bp2 = new System.Drawing.Pen(Color.FromArgb(120, palette.DefaultPieColor3Line), 1.0f); bp3 = new System.Drawing.Pen(Color.FromArgb(120, palette.DefaultPieColor2Line), 1.0f);
                    bp4 = new System.Drawing.Pen(Color.FromArgb(120, palette.DefaultPieColor4Line), 1.0f); bp5 = new System.Drawing.Pen(Color.FromArgb(120, palette.DefaultPieColor5Line), 1.0f); bp6 = new System.Drawing.Pen(Color.FromArgb(120, palette.DefaultPieETCColorLine), 1.0f);
                }
                else if (cKind == ChartKind.LineChart)
                {
                    // Line chart: every fill uses alpha 70, which is 70/255, about 27% opacity.
                    // Shadows use 190, except slot 4 at 100.
                    pie1 = new SolidBrush(Color.FromArgb(70, palette.DefaultPieColor1)); pie2 = new SolidBrush(Color.FromArgb(70, palette.DefaultPieColor3)); pie3 = new SolidBrush(Color.FromArgb(70, palette.DefaultPieColor2));
                    pie4 = new SolidBrush(Color.FromArgb(70, palette.DefaultPieColor4)); pie5 = new SolidBrush(Color.FromArgb(70, palette.DefaultPieColor5)); pie6 = new SolidBrush(Color.FromArgb(70, palette.DefaultPieETCColor));
                    pie11 = new SolidBrush(Color.FromArgb(190, palette.DefaultPieColor1Shadow)); pie21 = new SolidBrush(Color.FromArgb(190, palette.DefaultPieColor3Shadow)); pie31 = new SolidBrush(Color.FromArgb(190, palette.DefaultPieColor2Shadow));
                    pie41 = new SolidBrush(Color.FromArgb(190, palette.DefaultPieColor4Shadow)); pie51 = new SolidBrush(Color.FromArgb(100, palette.DefaultPieColor5Shadow)); pie61 = new SolidBrush(Color.FromArgb(190, palette.DefaultPieETCColorShadow));
                    bp1 = new System.Drawing.Pen(Color.FromArgb(120, palette.DefaultPieColor1Line), 1.0f); bp2 = new System.Drawing.Pen(Color.FromArgb(120, palette.DefaultPieColor3Line), 1.0f); bp3 = new System.Drawing.Pen(Color.FromArgb(120, palette.DefaultPieColor2Line), 1.0f);
                    bp4 = new System.Drawing.Pen(Color.FromArgb(120, palette.DefaultPieColor4Line), 1.0f); bp5 = new System.Drawing.Pen(Color.FromArgb(120, palette.DefaultPieColor5Line), 1.0f); bp6 = new System.Drawing.Pen(Color.FromArgb(120, palette.DefaultPieETCColorLine), 1.0f);
                }
                else
                {
                    // Every other kind lands here, including GanttChart, CurcularColumnChart and
                    // MathFunctionChart. Fills use alpha 150, and shadows use 190 except slot 4 at
                    // 100.
                    pie1 = new SolidBrush(Color.FromArgb(150, palette.DefaultPieColor1)); pie2 = new SolidBrush(Color.FromArgb(150, palette.DefaultPieColor3)); pie3 = new SolidBrush(Color.FromArgb(150, palette.DefaultPieColor2));
                    pie4 = new SolidBrush(Color.FromArgb(150, palette.DefaultPieColor4)); pie5 = new SolidBrush(Color.FromArgb(150, palette.DefaultPieColor5)); pie6 = new SolidBrush(Color.FromArgb(150, palette.DefaultPieETCColor));
                    pie11 = new SolidBrush(Color.FromArgb(190, palette.DefaultPieColor1Shadow)); pie21 = new SolidBrush(Color.FromArgb(190, palette.DefaultPieColor3Shadow)); pie31 = new SolidBrush(Color.FromArgb(190, palette.DefaultPieColor2Shadow));
                    pie41 = new SolidBrush(Color.FromArgb(190, palette.DefaultPieColor4Shadow)); pie51 = new SolidBrush(Color.FromArgb(100, palette.DefaultPieColor5Shadow)); pie61 = new SolidBrush(Color.FromArgb(190, palette.DefaultPieETCColorShadow));
                    bp1 = new System.Drawing.Pen(Color.FromArgb(120, palette.DefaultPieColor1Line), 1.0f); bp2 = new System.Drawing.Pen(Color.FromArgb(120, palette.DefaultPieColor3Line), 1.0f); bp3 = new System.Drawing.Pen(Color.FromArgb(120, palette.DefaultPieColor2Line), 1.0f);
                    bp4 = new System.Drawing.Pen(Color.FromArgb(120, palette.DefaultPieColor4Line), 1.0f); bp5 = new System.Drawing.Pen(Color.FromArgb(120, palette.DefaultPieColor5Line), 1.0f); bp6 = new System.Drawing.Pen(Color.FromArgb(120, palette.DefaultPieETCColorLine), 1.0f);
                }
            }
            // Outline pens are built after the branch and do not depend on IsTransparent or cKind.
            // Outlines therefore keep the palette's own alpha in every case.
            bp12 = new System.Drawing.Pen(palette.DefaultPieColor1Line, penWidth); bp22 = new System.Drawing.Pen(palette.DefaultPieColor3Line, penWidth); bp32 = new System.Drawing.Pen(palette.DefaultPieColor2Line, penWidth);
            bp42 = new System.Drawing.Pen(palette.DefaultPieColor4Line, penWidth); bp52 = new System.Drawing.Pen(palette.DefaultPieColor5Line, penWidth); bp62 = new System.Drawing.Pen(palette.DefaultPieETCColorLine, penWidth);

            BrushSetDefalut = new SortedList<int, SolidBrush>();
            BrushSetShadow = new SortedList<int, SolidBrush>();
            PenSet = new SortedList<int, Pen>();
            PenOutline = new SortedList<int, Pen>();

            // The same key order as the first constructor keeps key n equal to slot n in every
            // list. The crossed Color3/Color2 mapping is kept as well.
            BrushSetDefalut.Add(0, pie1); BrushSetDefalut.Add(1, pie2); BrushSetDefalut.Add(2, pie3); BrushSetDefalut.Add(3, pie4); BrushSetDefalut.Add(4, pie5); BrushSetDefalut.Add(5, pie6);
            BrushSetShadow.Add(0, pie11); BrushSetShadow.Add(1, pie21); BrushSetShadow.Add(2, pie31); BrushSetShadow.Add(3, pie41); BrushSetShadow.Add(4, pie51); BrushSetShadow.Add(5, pie61);
            PenSet.Add(0, bp1); PenSet.Add(1, bp2); PenSet.Add(2, bp3); PenSet.Add(3, bp4); PenSet.Add(4, bp5); PenSet.Add(5, bp6);
            PenOutline.Add(0, bp12); PenOutline.Add(1, bp22); PenOutline.Add(2, bp32); PenOutline.Add(3, bp42); PenOutline.Add(4, bp52); PenOutline.Add(5, bp62);
        }
    }
}
