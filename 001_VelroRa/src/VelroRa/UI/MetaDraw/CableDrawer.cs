/*
 * Draws one cable module as a grouped set of MetaDraw objects and recolors it by position.
 * DrawCable adds a filled square, a horizontal middle line, a centered circle and optionally a
 * "P"/"PW" marker and a text label. It then groups them, attaches the cable through MetaDrawUtil
 * and calls SetColorByPosition. SetColorByPosition can also be called later with an explicit
 * position to recolor an existing group by its handle.
 */
using System.Drawing;
using BTIS.MetaDraw;
using VelroRa.Core.Domain;
using VelroRa.UI.ColorScheme;

namespace VelroRa.UI.MetaDraw
{
    public static class CableDrawer
    {
        public static ObjHandle DrawCable(Cable cable, global::BTIS.MetaDraw.MetaDraw metaDraw, IColorScheme colorScheme, int lngOffsetX,
                                          int lngOffsetY, bool blnTextLabel, DrawMode drawMode)
        {
            // Model coordinates are shifted by the caller's offset so the same cable can be placed
            // in different drawings.
            var x = cable.X + lngOffsetX;
            var y = cable.Y + lngOffsetY;

            // Model sizes are multiplied by 10 into drawing units. For example, ModuleSize 20 and
            // ActualDiameter 15 give size 200 and diameter 150.
            var size = (int)cable.CableModuleType.ModuleSize * 10;
            var diameter = cable.CableModuleType.ActualDiameter * 10;

            //Legt ein rechteckiges Objekt für ein Kabelmodul an
            metaDraw.Current = ObjHandle.Selected;
            // Clears the current selection so the objects added below are the ones gathered into
            // the group later.
            metaDraw.ObjSelected = false;
            metaDraw.FillStyle = FillStyle.Solid;
            metaDraw.AddObject(ObjectTypes.Rectangle, x, y, x + size, y + size);
            metaDraw.LineWidth = 0f;
            metaDraw.LineStyle = LineStyle.Transparent;
            metaDraw.FillColor = colorScheme.CableColor;
            metaDraw.ObjSelected = true;

            // The line runs horizontally across the square at half its height, from x to x + size.
            metaDraw.AddObject(ObjectTypes.Line, x, y + size / 2, x + size, y + size / 2);
            metaDraw.LineWidth = 0f;
            metaDraw.LineStyle = LineStyle.Solid;
            metaDraw.ObjSelected = true;
            // The circle is inset by (size - diameter) / 2 on each side. With size 200 and
            // diameter 150, it spans x+25 to x+175 and y+25 to y+175.
            metaDraw.AddObject(ObjectTypes.Ellipse, x + (size - diameter) / 2, y + (size - diameter) / 2,
                               x + diameter + (size - diameter) / 2, y + diameter + (size - diameter) / 2);
            metaDraw.LineWidth = 0f;
            metaDraw.LineStyle = LineStyle.Transparent;
            // Only AddBlockPlugged cables get a circle filled in the cable color. All other types
            // get a white circle.
            metaDraw.FillColor = cable.CableModuleType.CableType != CableType.AddBlockPlugged
                                     ? Color.FromArgb(255, 255, 255)
                                     : colorScheme.CableColor;
            metaDraw.FillStyle = FillStyle.Solid;
            metaDraw.ObjSelected = true;

            // The plug marker is drawn in every mode except DesktopEdit, and only for
            // AddBlockPlugged cables.
            if (drawMode != DrawMode.DesktopEdit && cable.CableModuleType.CableType == CableType.AddBlockPlugged)
            {
                // The marker is anchored at the center of the cable's Width/Height, scaled by 10.
                var halfX = x + cable.Width * 10 / 2;
                var halfY = y + cable.Height * 10 / 2;
                metaDraw.AddObject(ObjectTypes.Text, halfX, halfY, halfX, halfY);
                metaDraw.FontSize = -51.8f;

                // The text is "PW" when the add block requires wrapping, otherwise "P".
                metaDraw.Text = "P" + (cable.CableModuleType.AddBlockRequireWrap ? "W" : "");


                metaDraw.LineWidth = 1;
                metaDraw.TextColor = colorScheme.TextColor;
                metaDraw.TextHAlign = TextHAlign.Center;
                metaDraw.TextVAlign = TextVAlign.Middle;
                metaDraw.ObjSelected = true;
                var textWidth = metaDraw.ObjRight - metaDraw.ObjLeft;
                // Moves the text box left by half its own width so it is centered on halfX, with
                // its top at halfY.
                metaDraw.ObjSetBounds(new Rectangle(metaDraw.ObjLeft - textWidth / 2, halfY, metaDraw.ObjRight - metaDraw.ObjLeft, 0), CoordType.Screen);
            }

            //Legt ein Textobjekt für das Label an
            if (blnTextLabel)
            {
                // The label is anchored at the horizontal middle of the module's top edge.
                DrawTextlabel(metaDraw, colorScheme, x + (size / 2), y, cable.TextLabel, size);
            }
            // Grouping through the New handle combines the objects just added into one group,
            // whose handle is then returned to the caller.
            metaDraw.Current = ObjHandle.New;
            metaDraw.Action(Actions.MakeGroup);
            var newrec = metaDraw.Current;


            MetaDrawUtil.SetObjectDetails(metaDraw, cable,false, true);

            SetColorByPosition(metaDraw,cable,colorScheme,metaDraw.Current);
            return newrec;
        }

        /// <summary>
        /// Adds a centered, top-aligned text object 5 units below lngY with an opaque background.
        /// The width argument only selects the font size.
        /// </summary>
        private static void DrawTextlabel(global::BTIS.MetaDraw.MetaDraw metaDraw, IColorScheme colorScheme, int lngX, int lngY, string strText,
                                          int width)
        {
            var textY = lngY + 5;
            metaDraw.AddObject(ObjectTypes.Text, lngX, textY, lngX, textY);
            // The label "5/0" always gets the -37 size. Other labels get -37 only when the module
            // is 200 units wide (ModuleSize 20), and -51.8 otherwise.
            if (strText == "5/0")
                metaDraw.FontSize = -37;
            else
            {
                if (width == 200)
                    metaDraw.FontSize = -37;
                else
                    metaDraw.FontSize = -51.8f;
            }
            metaDraw.TextHAlign = TextHAlign.Center;
            metaDraw.TextVAlign = TextVAlign.Top;
            metaDraw.Text = strText;
            metaDraw.LineWidth = 1;
            metaDraw.BackStyle = BackStyle.Opaque;
            metaDraw.BackColor = colorScheme.CableTextBackgroundColor;
            metaDraw.TextColor = colorScheme.TextColor;
            metaDraw.ObjSelected = true;
            // Pins the text box top to textY, keeping the left edge and width the library computed
            // for the text.
            metaDraw.ObjSetBounds(new Rectangle(metaDraw.ObjLeft, textY, metaDraw.ObjRight - metaDraw.ObjLeft, 0),
                                  CoordType.Screen);
        }

        public static void SetColorByPosition(global::BTIS.MetaDraw.MetaDraw metaDraw, Cable cable, IColorScheme colorScheme, ObjHandle mdHandle)
        {
            // A cable assigned to a window counts as Overlap; a cable without a window counts as
            // Desktop.
            SetColorByPosition(metaDraw, cable, colorScheme, mdHandle, cable.Window != null?ModulePosition.Overlap:ModulePosition.Desktop);
            
        }

        public static void SetColorByPosition(global::BTIS.MetaDraw.MetaDraw metaDraw, Cable cable, IColorScheme colorScheme, ObjHandle mdHandle, ModulePosition position)
        {
            // Overlap uses CableColor; every other position uses CableColorOnDesktop.
            var color = position == ModulePosition.Overlap ? colorScheme.CableColor : colorScheme.CableColorOnDesktop;
            metaDraw.Current = mdHandle;
            // Selects the whole group at mdHandle so the fill color assignment below applies to
            // the group.
            metaDraw.ObjMove(BTIS.MetaDraw.ObjMove.SelectGroup);

            metaDraw.FillColor = color;
        }

    }
}
