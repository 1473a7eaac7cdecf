/*
 * Sets up MetaDraw canvases for a frame overview, a single-window editor, a report and a
 * navigation grid, and draws frames or windows into them. NewDrawing is the shared reset: it
 * clears the canvas and sizes it from drawing units divided by 10, with an optional dot grid.
 * Frame and window drawing delegate to WindowDrawer, with redrawing paused meanwhile. The
 * navigation canvas holds one rectangle per window, tagged with its X/Y index. SetShadedNavWindow
 * reads these tags to shade the selected window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BTIS.MetaDraw;
using VelroRa.Core.Domain;
using VelroRa.UI.ColorScheme;

namespace VelroRa.UI.MetaDraw
{
    public static class MetaDrawHandler
    {
        /// <summary>
        /// Raised after CreateNewDrawing and CreateNewWindowDrawing only. The report and navigation
        /// canvases do not raise it.
        /// </summary>
        public static event Action NewDrawingCreated;

        public static void CreateNewDrawing(Frame frame, global::BTIS.MetaDraw.MetaDraw metaDraw)
        {
            // The canvas size is taken from the bottom-right window's Right/Bottom plus the round
            // frame offset on both sides. This requires at least one window in each direction.
            var picHeight = frame.Windows[frame.ActualWindowsCountX - 1, frame.ActualWindowsCountY - 1].Bottom + frame.FrameType.RoundFrameOffset * 10 * 2;
            var picWidth = frame.Windows[frame.ActualWindowsCountX - 1, frame.ActualWindowsCountY - 1].Right + frame.FrameType.RoundFrameOffset * 10 * 2;
            NewDrawing(picWidth, picHeight, metaDraw,false);
            // The canvas is switched to placed editing, and everything is deselected.
            metaDraw.EditMode = EditMode.Placed;
            metaDraw.Current = ObjHandle.World;
            metaDraw.ObjSelected = false;
            if (NewDrawingCreated != null)
                NewDrawingCreated();
        }

        public static void CreateNewWindowDrawing(Frame frame, global::BTIS.MetaDraw.MetaDraw metaDraw)
        {
            var width = frame.FrameType.WindowWidth * 10;
            var height = (frame.FrameType.WindowSize * 10);
            // The canvas is the window size plus 100 and the four desktop margins, leaving room
            // around the window for desktop items.
            NewDrawing(width + 100 + Core.Configuration.DESKTOP_LEFT + Core.Configuration.DESKTOP_RIGHT, height + 100 + Core.Configuration.DESKTOP_TOP + Core.Configuration.DESKTOP_BOTTOM, metaDraw, true);
            metaDraw.EditMode = EditMode.WindowEdit;
            if (NewDrawingCreated != null)
                NewDrawingCreated();
        }

        public static void CrateNewReportDrawing(int lngWidth, int lngHeight, global::BTIS.MetaDraw.MetaDraw metaDraw, float scale)
        {
            metaDraw.PicWidth = 0;
            metaDraw.PicHeight = 0;
            metaDraw.Clear();
            // Coordinates are divided by 10 and by scale, while the picture size is multiplied
            // back. For example, width 2000 at scale 0.5 gives OrigWidth 400 and PicWidth 2000, so
            // the picture keeps the requested size while the drawing content is scaled.
            metaDraw.OrigWidth = Convert.ToInt32(lngWidth * 1.0/ 10.0/scale);
            metaDraw.OrigHeight = Convert.ToInt32(lngHeight * 1.0/ 10.0/scale);
            metaDraw.PicLeft = 1;
            metaDraw.PicTop = 1;
            metaDraw.PicWidth = Convert.ToInt32(metaDraw.OrigWidth * 10 * scale);
            metaDraw.PicHeight = Convert.ToInt32(metaDraw.OrigHeight * 10 * scale);
            metaDraw.GridShow = GridView.Off;
            metaDraw.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // The border color is fully transparent, so no border is visible in the report.
            metaDraw.PicBorderColor = Color.FromArgb(0, 255, 255, 255);
        }

        public static void CreateNavDrawing(Frame frame, global::BTIS.MetaDraw.MetaDraw navigationMetaDraw)
        {
            // Each window becomes one fixed-size cell, so the navigation canvas is the window
            // count times the cell size.
            var picHeight = frame.ActualWindowsCountY * Core.Configuration.NAVWINDOW_SIZEY;
            var picWidth = frame.ActualWindowsCountX * Core.Configuration.NAVWINDOW_SIZEX;

            NewDrawing(picWidth, picHeight, navigationMetaDraw, false);

            for (int windowY = 0; windowY < frame.ActualWindowsCountY; windowY++)
            {
                for (int windowX = 0; windowX < frame.ActualWindowsCountX; windowX++)
                {
                    navigationMetaDraw.AddObject(ObjectTypes.Rectangle, windowX * Core.Configuration.NAVWINDOW_SIZEX, windowY * Core.Configuration.NAVWINDOW_SIZEY, (windowX + 1) * Core.Configuration.NAVWINDOW_SIZEX, (windowY + 1) * Core.Configuration.NAVWINDOW_SIZEY);
                    navigationMetaDraw.LineWidth = 0;
                    navigationMetaDraw.LineColor = Color.FromArgb(0, 0, 0);
                    navigationMetaDraw.LineStyle = LineStyle.Transparent;
                    navigationMetaDraw.FillColor = Color.FromArgb(255, 255, 255);
                    navigationMetaDraw.FillStyle = FillStyle.Solid;
                    // The X/Y tags hold the grid indices that SetShadedNavWindow matches against.
                    navigationMetaDraw.set_ObjTags("X", windowX);
                    navigationMetaDraw.set_ObjTags("Y", windowY);
                }
            }
            navigationMetaDraw.Current = ObjHandle.World;
            navigationMetaDraw.ObjSelected = false;

            // The picture size is set to the unscaled original dimensions.
            navigationMetaDraw.PicXSize = navigationMetaDraw.OrigWidth;
            navigationMetaDraw.PicYSize = navigationMetaDraw.OrigHeight;
        }





        public static void DrawFrame(Frame frame, global::BTIS.MetaDraw.MetaDraw metaDraw, IColorScheme colorScheme, bool reportMode)
        {
            var startTime = DateTime.Now;
            // Redrawing is suspended during drawing and restored afterwards, so the canvas
            // repaints once at the end.
            metaDraw.Redraw = false;
            Draw(frame, metaDraw, colorScheme, false, reportMode);
            metaDraw.Redraw = true;
            var endTime = DateTime.Now;
        }

        public static void DrawWindow(Window window, global::BTIS.MetaDraw.MetaDraw metaDraw, IColorScheme colorScheme)
        {
            metaDraw.Redraw = false;

            // Round frames add their window offset, scaled by 10, on both axes.
            int r = window.Frame.FrameSpecification.IsRound ? Core.Helper.RoundFrameHelper.GetWindowOffset(window.Frame.FrameType)*10 : 0;
            // The offset moves the window so its top-left corner lands at the desktop margin (plus
            // r), whatever its position in the frame.
            WindowDrawer.DrawWindow(metaDraw, window, window.Frame, colorScheme, Core.Configuration.DESKTOP_LEFT - window.Left+r, Core.Configuration.DESKTOP_TOP - window.Top+r, true, true, DrawMode.WindowEdit,true, false);
            metaDraw.Current = ObjHandle.Selected; 
            metaDraw.ObjSelected = false;
            metaDraw.Redraw = true;
        }

        private static void Draw(Frame frame, global::BTIS.MetaDraw.MetaDraw mdrMetaDraw, IColorScheme colorScheme, bool blnTextLabels, bool reportMode)
        {
            // Rows run in the outer loop and columns in the inner one, while Windows is indexed
            // [column, row].
            for (int windowRow = 0; windowRow < frame.ActualWindowsCountY; windowRow++)
            {
                for (int windowColumn = 0; windowColumn < frame.ActualWindowsCountX; windowColumn++)
                {
                    // Every window is drawn with the same round frame shift, matching the margin
                    // that CreateNewDrawing adds.
                    int r = frame.FrameSpecification.IsRound ? frame.FrameType.RoundFrameOffset * 10 : 0;
                    WindowDrawer.DrawWindow(mdrMetaDraw, frame.Windows[windowColumn, windowRow], frame, colorScheme, r, r, false, blnTextLabels, DrawMode.FrameOverview,true, reportMode);
                }
            }
        }

        private static void NewDrawing(int lngWidth, int lngHeight, global::BTIS.MetaDraw.MetaDraw metaDraw, bool blnGrid)
        {
            metaDraw.PicWidth = 0;
            metaDraw.PicHeight = 0;
            metaDraw.Clear();
            // Integer division drops the last digit, so the picture size is rounded down to a
            // multiple of 10. For example, 1234 gives OrigWidth 123 and PicWidth 1230.
            metaDraw.OrigWidth = lngWidth / 10;
            metaDraw.OrigHeight = lngHeight / 10;
            metaDraw.PicLeft = 1;
            metaDraw.PicTop = 1;
            metaDraw.PicWidth = Convert.ToInt32(metaDraw.OrigWidth * 10);
            metaDraw.PicHeight = Convert.ToInt32(metaDraw.OrigHeight * 10);
            if (blnGrid)
            {
                metaDraw.GridShow = GridView.Dots;
                metaDraw.GridWidth = Core.Configuration.GRID_WIDTH;
                metaDraw.GridHeight = Core.Configuration.GRID_HEIGHT;
                metaDraw.GridAlign = true;
                metaDraw.GridStyle = GridStyle.Points;
            }
            else
            {
                metaDraw.GridShow = GridView.Off;
            }
        }

        public static void SetShadedNavWindow(int lngWindowX, int lngWindowY, global::BTIS.MetaDraw.MetaDraw mdrNav)
        {
            mdrNav.Current = ObjHandle.World;
            // The walk starts at the first object and steps with Next, visiting as many objects as
            // the World count reports.
            mdrNav.ObjMove(ObjMove.SelectGroup);
            for (int i = 0; i < mdrNav.get_ObjCount(ObjHandle.World); i++)
            {
                if (mdrNav.Current != ObjHandle.Null)
                {

                    // Objects without tags read as -2, which never matches a requested index, so
                    // they are filled with the unshaded color.
                    int actWindowX = (int)(mdrNav.get_ObjTags("X") ?? -2);
                    int actWindowY = (int)(mdrNav.get_ObjTags("Y") ?? -2);
                    // The matching cell is shaded gray and every other cell is filled white.
                    // Passing -1/-1 therefore leaves all cells white.
                    if (actWindowX == lngWindowX && actWindowY == lngWindowY)
                        mdrNav.FillColor = Color.FromArgb(100, 100, 100);
                    else
                        if (lngWindowX == -1 && lngWindowY == -1)
                            mdrNav.FillColor = Color.FromArgb(255, 255, 255);
                        else
                            mdrNav.FillColor = Color.FromArgb(255, 255, 255);
                }
                mdrNav.ObjMove(ObjMove.Next);
            }
        }

    }
}
