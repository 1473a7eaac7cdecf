/*
 * Packs the cables and U-shaped spare blocks of a frame into its grid of windows, then fills every
 * gap with spare blocks and end packings. CalculateFrame refreshes U-block containment and sizes
 * the grid with GetOptimalWindowCount when a window count is zero. It then fills window rows from
 * the bottom up, adding columns or rows while an auto-sized count may still grow; CalculateWindow
 * and FillEmptySpace redo a single window. Each window carries CalcCurrentY, its remaining free
 * height counted down from the inner top, which the cable, top-space and rounded-corner steps
 * reduce in turn. Module X and Y are stored at ten times the fill-grid resolution with a 50-unit
 * inner margin, so rectangles are built with (edge + 50) / 10 and written back with * 10.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelroRa.Core.Domain;
using VelroRa.Core.Extension;
using VelroRa.Core.Helper;
using VelroRa.Core.Service.Impl.Frames.Strategy;

namespace VelroRa.Core.Service.Impl.Frames
{
    /// <summary>
    /// Service für die Frame Berechnung (Module einfüllen)
    /// </summary>
    public class FrameCalculationService : IFrameCalculationService
    {
        /// <summary>
        /// Supplies the filler spare block types and type lookups by key. CalculateFrame,
        /// CalculateWindow and FillEmptySpace all dereference it without a null check, so it has to
        /// be assigned before any of them is called.
        /// </summary>
        public ISpareBlockService SpareBlockService { get; set; }
        /// <summary>
        /// Spare blocks, end packings and window counts are added or changed through this service;
        /// removals of spare blocks and end packings are done directly on the frame collections in
        /// this class.
        /// </summary>
        public IFrameService FrameService { get; set; }

        /// <summary>
        /// Füllt ein Frame mit den Cables und SpareBlocks voll
        /// </summary>
        /// <param name="frame"></param>
        /// <param name="useOptimizedCalculation"></param>
        /// <returns></returns>
        public CalculateResult CalculateFrame(Frame frame, bool useOptimizedCalculation)
        {
            // Full frame calculation, returning Success, FailedAllCablesDidntFit with the number
            // of modules left over, or the first other failure code. The two flags record whether
            // the caller left the X or Y window count at zero. Only a dimension whose flag is set
            // may be enlarged by the retry loop; when neither is set, a single failed fill is
            // final.
            var xCountShouldBeUpdated = false;
            var yCountShouldBeUpdated = false;

            SetModuleContainment(frame);
            var endPackingHeight = frame.FrameType.EndPackingHeightMilimeters;
            var windowCountXmax = frame.FrameSpecification.MaxWindowXCount;
            var windowCountYmax = frame.FrameSpecification.MaxWindowYCount;
            var windowCountX = frame.WindowCountX;
            var windowCountY = frame.WindowCountY;

            //if it is not possible to insert
            var result = GetOptimalWindowCount(frame, ref windowCountX, ref windowCountY, windowCountXmax, windowCountYmax, endPackingHeight);
            // GetOptimalWindowCount reports a failure only when the usable area per window is
            // zero; the frame is then returned before any spare block is deleted or any module
            // placed.
            if (result != CalculateResultCode.Success)
            {
                return new CalculateResult(result);
            }

            // The flags are taken from the frame's own counts, not from the computed locals. A
            // frame given X = 3 and Y = 0 therefore keeps three columns fixed and only lets the
            // row count be chosen and grown.
            if (frame.WindowCountX == 0)
                xCountShouldBeUpdated = true;
            if (frame.WindowCountY == 0)
                yCountShouldBeUpdated = true;

            if (xCountShouldBeUpdated || yCountShouldBeUpdated)
            {
                // The computed counts are written to the frame before filling because
                // FillWindowsWithCables reads the window grid from the frame itself.
                FrameService.UpdateWindowCount(frame, windowCountX, windowCountY);
            }

            // Fetched once and reused by every pass of the retry loop and by the final top-space
            // fill.
            var spaBlocksToFillWith = SpareBlockService.GetSpareBlocksToFillWith();
            var insertedNumber = 0;
            var calculateResultCode = CalculateResultCode.Success;

            //run as long as counts need to be updated, otherwise break and return
            do
            {
                // Each pass starts again from the placed modules only. All end packings are
                // cleared and loose filler blocks are removed, while U-blocks, blocks inside a
                // U-block and rounded-corner blocks survive. Cables are not removed; their X, Y
                // and Window are simply overwritten when they are placed again.
                frame.EndPackings.Clear();
                // Spareblocks löschen

                var sparsToDelete = frame.SpareBlocks.Where(s => s.SpareBlockType.SpareBlockDataType != SpareBlockDataType.UBlock 
                    && s.ParentBlock == null && !s.HasRoundCorner()).ToList();
                // Leere Spareblocks löschen, da diese später neu angelegt werden
                sparsToDelete.ForEach(s => frame.SpareBlocks.Remove(s));

                //!!All cables and spareblocks in ubloick toogether, order by heigth, diameter
                var colCablesToInsert = GetModulesToInsert(frame);

                // Zu bestückende Fensterhöhe durch Cables berechnen
                calculateResultCode = FillWindowsWithCables(frame, colCablesToInsert, spaBlocksToFillWith, useOptimizedCalculation);

                // Without an auto-sized dimension, a failed fill ends the loop. Every module still
                // in colCablesToInsert is positioned outside the frame, and insertedNumber
                // receives how many that is; placed modules have already been removed from the
                // list. The failure code is kept, so the switch below decides whether top spaces
                // are still filled.
                if (calculateResultCode != CalculateResultCode.Success && !xCountShouldBeUpdated && !yCountShouldBeUpdated)
                {
                    FramePositionHelper.PositionCablesOutsideFrame(frame, colCablesToInsert.Cast<ModuleBase>().ToList());
                    insertedNumber = colCablesToInsert.Count;
                    break;
                }

                //Set next counts
                if (calculateResultCode != CalculateResultCode.Success && xCountShouldBeUpdated != false && frame.WindowCountX < windowCountXmax)
                {
                    // Columns grow first, one at a time. When both locals are already non-zero,
                    // neither case in GetOptimalWindowCount applies and the call returns them
                    // unchanged. For example, with X auto, a maximum of 4 and a frame of 2 columns
                    // by 3 rows, the frame becomes 3 by 3 and the next pass refills it.
                    windowCountX = frame.WindowCountX + 1;

                    GetOptimalWindowCount(frame, ref windowCountX, ref windowCountY, windowCountXmax, windowCountYmax, endPackingHeight);
                    FrameService.UpdateWindowCount(frame, Convert.ToInt32(windowCountX), Convert.ToInt32(windowCountY));
                }
                else if (calculateResultCode != CalculateResultCode.Success && yCountShouldBeUpdated && frame.WindowCountY < windowCountYmax)
                {
                    // Once columns can no longer grow, a row is added and X is reset to zero, so
                    // case 2 of GetOptimalWindowCount recomputes the columns for the new row
                    // count. With 6 windows needed and Y raised to 3, X becomes 6 / 3 = 2, capped
                    // at the X maximum. This branch also runs when only Y was auto, and then
                    // re-derives the column count as well.
                    windowCountX = 0;
                    windowCountY = frame.WindowCountY + 1;

                    GetOptimalWindowCount(frame, ref windowCountX, ref windowCountY, windowCountXmax, windowCountYmax, endPackingHeight);
                    FrameService.UpdateWindowCount(frame, Convert.ToInt32(windowCountX), Convert.ToInt32(windowCountY));
                }
                else
                {
                    // No dimension may grow any further, so the leftover modules go outside the
                    // frame and the loop ends with this pass's failure code.
                    FramePositionHelper.PositionCablesOutsideFrame(frame, colCablesToInsert.Cast<ModuleBase>().ToList());
                    insertedNumber = colCablesToInsert.Count;
                    break;
                }
            } while (calculateResultCode != CalculateResultCode.Success);


            // Only a full success or a partial fit goes on to close the windows. Any other code,
            // such as a rejected spare block choice, is returned at once without filling top
            // spaces or adding end packings.
            switch (calculateResultCode)
            {
                case CalculateResultCode.Success:
                case CalculateResultCode.FailedAllCablesDidntFit:
                    foreach (var window in frame.AllWindows)
                    {
                        // Top filling runs for every window, including windows where no cable was
                        // placed. On non-round frames it puts the end packing directly above the
                        // remaining free height.
                        var reservedTopSpaceForWindow = FrameSpaceCalculationHelper.GetReservedTopSpaceForWindow(window);
                        var fillTopSpace = FillWindowTopSpace(frame, window, endPackingHeight, reservedTopSpaceForWindow, spaBlocksToFillWith);

                        if (!fillTopSpace)
                        {
                            // The first window whose top cannot be filled stops the calculation;
                            // blocks already placed in this and earlier windows remain in the
                            // frame.
                            return new CalculateResult(CalculateResultCode.FailedRejectedSpareBlockOptions);
                        }
                    }

                    if (calculateResultCode == CalculateResultCode.FailedAllCablesDidntFit)
                    {
                        // insertedNumber holds the count of modules that stayed in the list and
                        // were moved outside the frame.
                        return new CalculateResult(CalculateResultCode.FailedAllCablesDidntFit, insertedNumber);
                    }

                    return new CalculateResult(CalculateResultCode.Success);
                default:
                    return new CalculateResult(calculateResultCode);
            }
        }

        /// <summary>
        /// Füllt den oberen Rand eines Fensters mit Spareblocks und den EndPackings auf
        /// </summary>
        /// <param name="frame"></param>
        /// <param name="window"></param>
        /// <param name="lngEndPackingHeight"></param>
        /// <param name="reservedSpace"></param>
        /// <param name="colSpareBlocksToFillWith"></param>
        /// <returns></returns>
        private bool FillWindowTopSpace(Frame frame, Window window, int lngEndPackingHeight, int reservedSpace, IList<SpareBlockTypeDto> colSpareBlocksToFillWith)
        {
            // CalcCurrentY is still the free height from the inner top edge down to the highest
            // placed strip, and anything beyond the reserved top band is filled first. With
            // CalcCurrentY 40 and reservedSpace 12, the rectangle starts 12 grid rows below the
            // inner top, is 28 rows high and spans the inner width; afterwards CalcCurrentY is 12.
            if (window.CalcCurrentY > reservedSpace)
            {
                var fillRectangle = new FillRect
                {
                    OffsetX = (window.Left + 50) / 10,
                    OffsetY = (window.Top + 50) / 10 + reservedSpace,
                    Width = (window.Right - window.Left - 100) / 10,
                    Height = window.CalcCurrentY - reservedSpace,
                };

                var fillRectangleWithSpareBlocks = FillRectangleWithSpareBlocks(frame, window, colSpareBlocksToFillWith, fillRectangle);

                // A failed fill returns false before the end packing is added; spare blocks placed
                // so far stay in the frame.
                if (!fillRectangleWithSpareBlocks)
                {
                    return false;
                }

                window.CalcCurrentY -= fillRectangle.Height;
            }
            // Runs whether or not a gap was filled, so the end packing sits directly above the
            // remaining free height; on round frames nothing is added.
            AddEndPackingToWindowTop(frame, window, lngEndPackingHeight);

            // On rounded-corner frames whose frame type has a non-zero EndPacking value, the area
            // from the inner top down to the remaining CalcCurrentY becomes the space for the top
            // corner row. FillTopRowOnFramesWithRoundedCorners puts the corner blocks at the
            // bottom of this area and a Radius-high strip at its top.
            if (window.Frame.FrameSpecification.HasRoundCorners && window.Frame.FrameType.EndPacking != 0)
            {
                var topSpaceForRoundedCorners = new FillRect
                {
                    OffsetX = Convert.ToInt32((window.Left + 50) / 10),
                    OffsetY = Convert.ToInt32((window.Top + 50) / 10),
                    Width = Convert.ToInt32((window.Right - window.Left - 100) / 10),
                    Height = window.CalcCurrentY,
                };

                var fillTopRowOnFramesWithRoundedCorners = FillTopRowOnFramesWithRoundedCorners(window, colSpareBlocksToFillWith, topSpaceForRoundedCorners);

                if (!fillTopRowOnFramesWithRoundedCorners)
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Places one end packing at the inner left edge, just above the free height, and shrinks
        /// CalcCurrentY by its height; lngEndPackingHeight counts grid rows here. With CalcCurrentY
        /// 12 and a height of 8, the packing's Y is Top + 40 + 50, which is grid row 4 below the
        /// inner top, and CalcCurrentY becomes 4.
        /// </summary>
        private void AddEndPackingToWindowTop(Frame frame, Window window, int lngEndPackingHeight)
        {
            // Round frames get no end packing here and keep their CalcCurrentY.
            if (frame.FrameSpecification.IsRound) return;

            var endPacking = new EndPacking();
            endPacking.X = window.Left + 50;    // Linkes Fensterrand + 5cm
            endPacking.Y = window.Top + (window.CalcCurrentY - lngEndPackingHeight) * 10 + 50; //Oben links + FillHeight - EndPackingHeight + 5cm
            endPacking.Window = window;
            FrameService.AddEndpacking(frame, endPacking);
            window.CalcCurrentY -= lngEndPackingHeight;
        }

        /// <summary>
        /// Recursively tiles a rectangle with spare block types and returns false as soon as any
        /// part cannot be covered; blocks inserted before the failure remain. The chosen block goes
        /// in the bottom-left corner, then the same-height strip to its right is filled, then the
        /// band above it across the full width. Take a 25 by 12 rectangle narrower than the window,
        /// with types 10x10 and 5x2. Two 10x10 blocks sit at the bottom, the 5 by 10 remainder
        /// takes five stacked 5x2 blocks, and the 25 by 2 top band takes five more.
        /// </summary>
        internal bool FillRectangleWithSpareBlocks(Frame frame, Window objWindow, IList<SpareBlockTypeDto> colSpareblocksFillFrom, FillRect fillRect)
        {
            #region Get a SpareBlockType to fill the space
            // Prüfen ob einer der Bausteinen exakt Breite- und Höhengleich ist - anschließend mit Dicken Bausteinen zuerst füllen (desc)
            var startNewRow = fillRect.Width == (objWindow.Right - objWindow.Left - 100) / 10;  // Falls links oben gestartet wird
            // The tallest fitting type wins, with the wider one preferred among equal heights.
            var st = colSpareblocksFillFrom
                .Where(s => s.Height <= fillRect.Height &&
                            s.Width <= fillRect.Width && (!startNewRow || s.CanBeUsedForEntireRow))
                .OrderByDescending(s => s.Height)
                .ThenByDescending(s => s.Width)
                .FirstOrDefault();

            // Hat er einen Block gefunden?
            if (st == null)
            {
                //Fehler - Es kann kein Passender Leerblock gefunden werden
                return false;
            }
            #endregion

            // berechnen wie viel es noch frei ist und mit dieser neue Spacing(Spareblock anlegen)
            int verticalSpacing = fillRect.Height - st.Height;

            // Y grows downward, so adding the unused height to OffsetY sets the block flush with
            // the bottom edge. For example, a 12-high rectangle at OffsetY 100 with a 10-high
            // block puts the block at 102. The sizes used next are read from the inserted block.
            var spBlock = FrameService.CreateAndInsertSpareBlock(frame, objWindow, fillRect.OffsetX, fillRect.OffsetY + verticalSpacing, st);

            //nach rechts weitere Bausteine einfuegen
            if (st.Width != fillRect.Width)
            {
                var neuRect = new FillRect
                {
                    OffsetY = fillRect.OffsetY + verticalSpacing,
                    OffsetX = fillRect.OffsetX + spBlock.Width,
                    Height = spBlock.Height,
                    Width = fillRect.Width - spBlock.Width
                };

                // The right-hand strip has the block's height and starts at its right edge; a
                // failure there is passed straight back.
                var hfs = FillRectangleWithSpareBlocks(frame, objWindow, colSpareblocksFillFrom, neuRect);

                if (!hfs)
                {
                    return hfs;
                }

            }

            // nach oben weitere Baustein 
            if (st.Height != fillRect.Height)
            {
                // The band above covers the full rectangle width, from the original OffsetY down
                // to the top of the placed block.
                var neuRect = new FillRect
                {
                    OffsetX = fillRect.OffsetX,
                    OffsetY = fillRect.OffsetY,
                    Width = fillRect.Width,
                    Height = fillRect.Height - spBlock.Height
                };

                var hfs = FillRectangleWithSpareBlocks(frame, objWindow, colSpareblocksFillFrom, neuRect);

                if (!hfs)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Resets every window and fills them with cables in strips, processing the rows of the
        /// window grid from the bottom. Within a row, each window in turn takes one strip of
        /// same-height modules at the bottom of its free height, topped up with filler blocks. A
        /// grid row is swept again while anything was placed in it, and is left for the row above
        /// only when a full sweep placed nothing. The list passed in is consumed as modules are
        /// placed.
        /// </summary>
        private CalculateResultCode FillWindowsWithCables(Frame frame, IList<ICableModule> colCablesToInsert, IList<SpareBlockTypeDto> spareBlocksToFillWith, bool useOptimizedCalculation)
        {

            foreach (var currWindow in frame.AllWindows)
            {
                // Free height starts as the full inner height in grid rows; for example, Top 0 and
                // Bottom 4100 give 400. Rounded corners, strips and top fills then subtract from
                // it.
                currWindow.CalcCurrentY = Convert.ToInt32((currWindow.Bottom - currWindow.Top - 100) / 10);
            }

            // The bottom rounded-corner row has to exist before any cable strip. It takes Radius
            // rows off CalcCurrentY and may already use cables of the corner block's size.
            if (frame.FrameSpecification.HasRoundCorners)
            {
                foreach (var window in frame.AllWindows)
                {
                    var fillTopRowOnFramesWithRoundedCorners = FillFirstRowOnFramesWithRoundedCorners(window, spareBlocksToFillWith, colCablesToInsert);
                    if (!fillTopRowOnFramesWithRoundedCorners)
                    {
                        return CalculateResultCode.FailedRejectedSpareBlockOptions;
                    }
                }
            }

            //Reihenweise auffüllen von unten
            var curY = frame.ActualWindowsCountY - 1;
            // curY starts at the bottom grid row. The loop ends when the list is empty; running
            // out of rows is reported from inside as FailedAllCablesDidntFit.
            while (curY >= 0 && colCablesToInsert.Count > 0)
            {
                var blOnlyEmptySpaces = true;

                for (var curX = 0; curX < frame.ActualWindowsCountX; curX++)
                {
                    // Windows are indexed [column, row]. The free height for the next strip is
                    // CalcCurrentY minus the reserved top band and the helper's remaining-space
                    // value; for example, 300 - (0 + 20) leaves 280 rows for the next cable.
                    var objWindow = frame.Windows[curX, curY];

                    // Berechne die maximale CalcCurrentY für das Window basierend auf JFC-Nr und JFC-P's
                    var lngReservedSpaceOnTop = FrameSpaceCalculationHelper.GetReservedTopSpaceForWindow(objWindow);  //Wird im gleichen Fenster von oben nach unten aufgefuellt

                    // Berechne den freien Platz im Fenster basierend auf Cables/EndPackings oder Spareblock falls das Cable bereits im Rahmen eingefuegt wurde - somit wurde die Methode zweimal aufgerufen
                    var lngTempSpace = FrameSpaceCalculationHelper.GetRemainingFreeSpaceHeightForWindow(objWindow);

                    //Berechnen wieviel Platz ueber(von unten) den von Cables/EndPackings gefuellten Rechtecken noch frei ist. Falls bereits Spareblocks eingefuegt wurde muss nochmal durchgelaufen werden - macht Sinn!
                    var freeWindowSpaceHeight = objWindow.CalcCurrentY - (lngTempSpace + lngReservedSpaceOnTop);

                    // Mit der ermittelten Höhe eine passendes Cable holen.
                    var cableBlock = GetNextBlock(colCablesToInsert, freeWindowSpaceHeight, useOptimizedCalculation);

                    //wenn nichts gefunden wurde -> nächstes Fenster
                    if (cableBlock == null)
                    {
                        // When no module fits this window, the row sweep stops once curX reaches
                        // the frame's WindowCountX - 1; otherwise it moves to the next column.
                        if (curX >= frame.WindowCountX - 1)
                        {
                            break;
                        }

                        continue;
                    }

                    // Marks the row as productive, so the outer loop sweeps the same grid row
                    // again instead of moving up.
                    blOnlyEmptySpaces = false;
                    // The strip is cut from the bottom of the remaining free height and spans the
                    // full inner width. With CalcCurrentY 400 and a 30-high cable, CalcCurrentY
                    // becomes 370 and the strip's OffsetY is 370 grid rows below the inner top
                    // edge.
                    objWindow.CalcCurrentY = objWindow.CalcCurrentY - cableBlock.Height;

                    // Platz im Fenster mit Cables auffüllen
                    var fillRect = new FillRect
                    {
                        OffsetX = Convert.ToInt32((objWindow.Left + 50) / 10),
                        OffsetY = objWindow.CalcCurrentY + (objWindow.Top + 50) / 10,
                        Width = Convert.ToInt32((objWindow.Right - objWindow.Left - 100) / 10),
                        Height = Convert.ToInt32(cableBlock.Height)
                    };

                    // Places, left to right, every module of exactly the strip height that still
                    // fits, removes each from the list, and returns the unused part of the strip
                    // to the right.
                    var fillRectangleWithCableModules = FillRectangleWithCableModules(frame, objWindow, colCablesToInsert, fillRect);

                    // A non-zero width means the modules did not fill the strip, and the rest is
                    // covered with filler; on non-round frames that filler must be exactly the
                    // strip height.
                    if (fillRectangleWithCableModules.Width != 0)
                    {
                        // Jetzt befüllt die RECT mit den Spareblocks
                        var spareBlocksToFillFrom = FilterFillableSpareBlocks(spareBlocksToFillWith, fillRectangleWithCableModules.Height, objWindow.Frame.FrameSpecification);

                        var fillRectangleWithSpareBlocks = FillRectangleWithSpareBlocks(frame, objWindow, spareBlocksToFillFrom, fillRectangleWithCableModules);

                        if (!fillRectangleWithSpareBlocks)
                        {
                            // The modules placed so far stay where they are, and CalculateFrame
                            // may still retry with a larger grid.
                            return CalculateResultCode.FailedRejectedSpareBlockOptions;
                        }
                    }

                    // A strip taller than the free height drives CalcCurrentY below zero. This is
                    // reported as cables not fitting, after the strip has already been placed.
                    if (objWindow.CalcCurrentY < 0)
                    {
                        return CalculateResultCode.FailedAllCablesDidntFit; //es kann sein, dass aufgrund von zu kleinen leerblock Optionen ein negativer wert entstehen kann
                    }

                    // Stops the column sweep as soon as the last module is placed.
                    if (colCablesToInsert.Count < 1)
                    {
                        break;
                    }

                }
                if (colCablesToInsert.Count < 1)
                {
                    break;
                }
                
                // In der ganzen Reihe wurde nichts eingefügt -> mit der Reihe darüber fortsetzen
                if (blOnlyEmptySpaces)
                {
                    // A sweep that placed nothing moves one grid row up; when even the top row
                    // placed nothing, the remaining modules do not fit the current grid.
                    if (curY > 0)
                    {
                        curY--;
                    }
                    else
                    {
                        return CalculateResultCode.FailedAllCablesDidntFit;
                    }
                }
            }

            // Reached only once every module has been placed.
            return CalculateResultCode.Success;
        }

        /// <summary>
        /// Returns the next Block from a list that fits in a given Height
        /// </summary>    
        /// <param name="colCablesToInsert"></param>
        /// <param name="spaceLeft"></param>
        /// <param name="useOptimizedCalculation"></param>
        /// <returns></returns>
        private static ICableModule GetNextBlock(IList<ICableModule> colCablesToInsert, int spaceLeft, bool useOptimizedCalculation)
        {
            // The list is ordered by height and then diameter, both descending. In optimized mode
            // the first, and so tallest, module that fits is chosen; otherwise only the head is
            // considered. With heights 40 and 20 and 30 rows free, optimized mode returns the 20
            // and plain mode returns null, and the caller moves on.
            if (useOptimizedCalculation)
            {
                //cables ordered by (y,d) desc
                return colCablesToInsert.FirstOrDefault(c => c.Height <= spaceLeft);
            }
            
            // An empty list yields null.
            var cable = colCablesToInsert.FirstOrDefault();
            if (cable == null)
            {
                return null;
            }

            //order of insertion is important! so this will not retrieve the next largest cable
            if (cable.Height > spaceLeft)
            {
                return null;
            }
            /*
             * Eventuell wird ein Fehler bei der Berechnung auftauchen:
             * Beispiel leftOverHeight = 3; cables:100x40, 100x3. 
             * Aufgrund der Einfügeart wird zuerst 40 eingefügt, 
             * danach muss ein sparblock platziert werden, falls man aber ZUERST 2 spareblocks einfügt (speziell bei RECT Frames),
             * kann eventuell auch noch die 100x3 Cable einfügt werden
             */
            return cable;
        }

        /// <summary>
        /// Fullage the Window with CableModules
        /// </summary>    
        /// <param name="frame"></param>
        /// <param name="objWindow"></param>
        /// <param name="colModules"></param>
        /// <param name="udtFillRect"></param>
        /// <returns></returns>
        internal FillRect FillRectangleWithCableModules(Frame frame, Window objWindow, IList<ICableModule> colModules, FillRect udtFillRect)
        {
            // Running total, in grid units, of the module widths placed in this strip; it sets
            // each module's X and the returned remainder.
            var horizontalSpacing = 0;

            // Stops when the list is empty or no remaining module matches. A match needs a height
            // exactly equal to the strip height and a width no larger than the space left, and the
            // first match in list order is taken.
            while (colModules.Count != 0) //test fill till width is fully
            {
                ICableModule module = null;

                //durch liste durchgehen bis means gefunden wird.
                foreach (var m in colModules)
                {
                    if (udtFillRect.Width - horizontalSpacing >= m.Width && m.Height == udtFillRect.Height)
                    {
                        module = m;
                        break;
                    }
                }

                if (module == null)
                    break;   // Es konnte kein Block eingefuegt werrden

                // A U-block carries its contents along, each child keeping its offset from the
                // block. A child at X 1200 in a block at X 1000 sits 200 to the right; when the
                // block moves to X 3000, the child goes to 3200. This must happen before the
                // block's own X and Y are overwritten below, because the old block position is
                // read here.
                if (module is SpareBlock)
                {
                    var spareBlock = (SpareBlock)module;
                    // wenn innerBlock gefunden wird, dann auch adjustieren
                    foreach (var childBlock in spareBlock.ChildBlocks.OfType<ModuleBase>())
                    {
                        childBlock.X = childBlock.X - spareBlock.X;
                        childBlock.Y = childBlock.Y - spareBlock.Y;

                        childBlock.X = childBlock.X + 10 * (udtFillRect.OffsetX + horizontalSpacing);
                        childBlock.Y = childBlock.Y + 10 * (udtFillRect.OffsetY);

                        childBlock.Window = objWindow;
                    }
                }

                // The cast requires every module in the list to derive from ModuleBase; positions
                // are stored at ten times the grid value.
                var moduleBase = (ModuleBase)module;
                moduleBase.X = 10 * (udtFillRect.OffsetX + horizontalSpacing);
                moduleBase.Y = 10 * (udtFillRect.OffsetY);
                moduleBase.Window = objWindow;

                //pushen Richtung Rechts in X
                horizontalSpacing += module.Width;

                // Block aus der Collection entfernen, da er bereits eingefuegt wurde
                colModules.Remove(module);
            }


            // Returns the part of the strip to the right of the placed modules. For example, a
            // 50-wide strip holding modules of 20 and 20 yields OffsetX + 40 and Width 10, and a
            // completely filled strip yields Width 0.
            return horizontalSpacing <= udtFillRect.Width 
                ? new FillRect
                {
                    OffsetX = udtFillRect.OffsetX + horizontalSpacing,
                    OffsetY = udtFillRect.OffsetY,
                    Width = udtFillRect.Width - horizontalSpacing,
                    Height = udtFillRect.Height
                }
                : udtFillRect;
        }

        /// <summary>
        /// Gibt alle Cables und Spareblocks zurück, die keine ParentBlocks haben (somit frei schweben) und Blöcke in der U-Form werden
        /// auch mit Inhalt gypgerüft: Cables in den Blöcken werden nicht hierrein gelistet
        /// </summary>
        /// <param name="frame"></param>
        /// <returns></returns>  
        public IList<ICableModule> GetModulesToInsert(Frame frame)
        {
            // Lists only top-level cables and U-blocks, so modules inside a U-block are moved with
            // it. GetNextBlock and the strip packing rely on the height-then-diameter descending
            // order. ParentBlock comes from SetModuleContainment, which callers run first.
            var result = frame.Cables.Where(c => c.ParentBlock == null).Cast<ICableModule>().ToList();
            var blocks = frame.SpareBlocks.Where(s => s.ParentBlock == null && s.SpareBlockType.SpareBlockDataType == SpareBlockDataType.UBlock).Cast<ICableModule>();
            result.AddRange(blocks);
            return result.OrderByDescending(c => c.Height).ThenByDescending(c => c.Diameter).ToList();
        }
        
        /// <summary>
        /// Returns all cables and spareblocks in a window that arent already in any containing spareblock
        /// </summary>
        /// <param name="window"></param>
        /// <param name="includeRoundedCornerBlocks"></param>
        /// <returns></returns>
        public IList<ICableModule> GetModulesToInsert(Window window, bool includeRoundedCornerBlocks = false)
        {
            // Window-scoped variant with the same filter and order. Rounded-corner spare blocks of
            // the window can be added on request, and those are taken regardless of ParentBlock.
            var result = window.Frame.Cables.Where(c => c.Window == window).Where(c => c.ParentBlock == null).Cast<ICableModule>().ToList();
            var blocks = window.Frame.SpareBlocks.Where(c => c.Window == window).Where(s => s.ParentBlock == null
                && s.SpareBlockType.SpareBlockDataType == SpareBlockDataType.UBlock).Cast<ICableModule>();
            result.AddRange(blocks);
            if (includeRoundedCornerBlocks)
            {
                result.AddRange(window.Frame.SpareBlocks.Where(s => s.Window == window && s.HasRoundCorner()).Cast<ICableModule>());
            }

            return result.OrderByDescending(c => c.Height).ThenByDescending(c => c.Diameter).ToList();
        }
        

        /// <summary>
        /// Estimates the grid size from area. Module areas plus the area removed for rounded
        /// corners are divided by 10 and by the usable area of one window, then rounded up to at
        /// least 1. With totalArea 12000 and areaPerWindow 500, that is 1200 / 500 = 2.4, so 3
        /// windows. A zero input count is derived from the other one, and non-zero counts are
        /// passed back unchanged.
        /// </summary>
        private CalculateResultCode GetOptimalWindowCount(Frame frame, ref int windowsNeededX, ref int windowsNeededY, int lngWindowCountXMax, int lngWindowCountYMax, int lngEndPackingHeight)
        {
            // pseudocode case 1:
            // find count y, so that: count y * winHeight = total height + endPackingheight (check if it is more than max count)

            // pseudocode case 2:
            // find count x, so that: count x * count y * winWidth * winHeight = total area (check if it is more than max count)
            //keyword roundUp()

            var originalWindowCountYvalue = (decimal)windowsNeededY;
            var originalWindowCountXvalue = (decimal)windowsNeededX;

            var colCables = GetModulesToInsert(frame);

            var lngMinFreeSpaceHeight = FrameSpaceCalculationHelper.GetFreeSpaceHeightForNormalWindow(frame);

            var removedAreaForRoundedCorners = FrameSpaceCalculationHelper.GetRemovedAreaForRoundedCorners(frame);
            var totalArea = 0;
            foreach (var cableModule in colCables)
            {
                totalArea += cableModule.Width * cableModule.Height;
            }

            totalArea += removedAreaForRoundedCorners;
            // Höhe für *ein* Fenster
            var areaPerWindow = frame.FrameType.WindowWidth * (frame.FrameType.WindowSize - lngEndPackingHeight - lngMinFreeSpaceHeight);
            // The usable height per window is WindowSize minus the end packing height and the
            // helper's minimum free height. When the resulting area is zero,
            // FailedInsufficentFreeSpace is returned without touching the ref values.
            if (areaPerWindow == 0) return CalculateResultCode.FailedInsufficentFreeSpace;

            var windowsTotalNeeded = ((decimal)totalArea) / 10 / areaPerWindow;
            if (windowsTotalNeeded - Math.Floor(windowsTotalNeeded) > 0) windowsTotalNeeded = Math.Floor(windowsTotalNeeded) + 1; // runden auf den nächsten Ganzen Wert gerundet
            // Even an empty frame gets one window.
            if (windowsTotalNeeded == 0) windowsTotalNeeded = 1;

            //Case 1:
            if (originalWindowCountYvalue == 0)
            {
                // Case 1, unknown rows: the needed windows are divided by the frame's column count
                // when one is given, otherwise by the column maximum. The result is rounded up and
                // capped at the row maximum; 3 windows with a maximum of 2 columns give 1.5, so 2
                // rows.
                if (originalWindowCountXvalue > 0)
                {
                    originalWindowCountYvalue = windowsTotalNeeded / frame.WindowCountX;
                }
                else
                {
                    originalWindowCountYvalue = windowsTotalNeeded / lngWindowCountXMax;
                }

                if (originalWindowCountYvalue - Math.Floor(originalWindowCountYvalue) > 0)
                    originalWindowCountYvalue = Math.Floor(originalWindowCountYvalue) + 1;

                if (originalWindowCountYvalue > lngWindowCountYMax)
                    originalWindowCountYvalue = lngWindowCountYMax;
            }

            //Case 2:
            if (originalWindowCountXvalue == 0) // wenn nur eine Zahl vorgeben wurde, soll es auf alle Flächen Optimiert werden
            {
                // Case 2, unknown columns: the needed windows are divided by the row count from
                // case 1 or from the caller. The result is rounded up and capped at the column
                // maximum; 3 windows over 2 rows give 2 columns.
                originalWindowCountXvalue = windowsTotalNeeded / originalWindowCountYvalue;
                if (originalWindowCountXvalue - Math.Floor(originalWindowCountXvalue) > 0)
                    originalWindowCountXvalue = Math.Floor(originalWindowCountXvalue) + 1;

                if (originalWindowCountXvalue > lngWindowCountXMax)
                    originalWindowCountXvalue = lngWindowCountXMax;
            }

            // Both values are whole numbers by now, so the conversion does not round.
            windowsNeededX = Convert.ToInt32(originalWindowCountXvalue);
            windowsNeededY = Convert.ToInt32(originalWindowCountYvalue);

            return CalculateResultCode.Success;
        }

        /// <summary>
        /// Completes one window around whatever it already holds, without moving any cable.
        /// Existing modules and end packings become obstacles, and an end packing is added if the
        /// window has none. Rounded-corner extras are set, and the free rectangles between
        /// obstacles are covered with filler blocks. Loose filler blocks of the window are deleted
        /// first and rebuilt.
        /// </summary>
        public CalculateResult FillEmptySpace(Window window)
        {
            // Containment is refreshed so that modules lying inside a U-block are not listed on
            // their own; the U-block stands for them as one obstacle.
            SetModuleContainment(window.Frame);

            // Blöcke (Bausteine) und Endverschlüsse, die im Fenster bereits liegen holen
            var insertedBlocks = GetModulesToInsert(window, true);

            // Bausteine, die zum Auffüllen verwendet werden können holen
            IList<SpareBlockTypeDto> spaBlocksToFillWith = SpareBlockService.GetSpareBlocksToFillWith();

            // Spareblocks löschen
            DeleteSpareBlocks(false, window);

            //Endpackings um sie bei der Bestimmung des freien Platzes zu berücksichtigen (JEM)
            var endPackings = window.Frame.EndPackings.Where(e => e.Window == window).Cast<ICableModule>();
            // Existing end packings of this window count as obstacles; DeleteSpareBlocks is called
            // with false, so they survive.
            foreach (var endPacking in endPackings)
            {
                insertedBlocks.Add(endPacking);
            }

            // Falls möglich Endpackung einfügen (nur einmal, falls kein Round Window)
            if (!endPackings.Any() && !window.Frame.FrameSpecification.IsRound)
            {
                // A zero EndPacking value in the frame type pins the packing to the inner top-left
                // corner. The packing is added to the frame before the area check, and any listed
                // module in that area ends the call with FailedToInsertEndPacking.
                if (window.Frame.FrameType.EndPacking == 0)
                {
                    // links oben
                    EndPacking endPacking = new EndPacking();
                    endPacking.X = window.Left + 50; //5cm
                    endPacking.Y = window.Top + 50; // 5cm
                    endPacking.Window = window;
                    FrameService.AddEndpacking(window.Frame, endPacking);

                    //Wenn ein Modul im Bereich des Endpackings platziert ist, kann das Endpacking nicht eingefügt werden
                    if (WindowHelper.IsModulesInArea(insertedBlocks, endPacking))
                    {
                        return new CalculateResult(CalculateResultCode.FailedToInsertEndPacking);
                    }

                    insertedBlocks.Add(endPacking);
                }
                else
                {
                    //von oben runter
                    var lngReservedSpaceOnTop = 0;
                    // linker Rand + 5 cm, obere Tiefe immer 0

                    var endPacking = new EndPacking();
                    endPacking.X = window.Left + 50;
                    endPacking.Window = window;
                    FrameService.AddEndpacking(window.Frame, endPacking);

                    // Otherwise the packing goes at the inner left edge, at the first height,
                    // searched from the top with no reserved band, where its height is free. If
                    // there is none, it is taken off the frame again and the call fails. The
                    // returned row is scaled by 10 into position units for Y.
                    var topPosition = WindowHelper.FindFirstAvailableSpaceFromTop(window, insertedBlocks, endPacking.Height, lngReservedSpaceOnTop);
                    if (topPosition == null)
                    {
                        window.Frame.EndPackings.Remove(endPacking);
                        return new CalculateResult(CalculateResultCode.FailedToInsertEndPacking);
                    }
                    endPacking.Y = topPosition.Value * 10;
                    insertedBlocks.Add(endPacking);
                }
            }

            //Reserved window space for rounded corners;
            if (window.Frame.FrameSpecification.HasRoundCorners)
            {
                // The strategy for the frame's corner radius says whether an additional block fits
                // into each rounded corner. In a top corner the block's bottom edge lies Radius
                // rows below the inner top; in a bottom corner its top edge lies Radius rows above
                // the inner bottom. windowHeight is the absolute grid coordinate of the inner
                // bottom edge, whereas windowWidth is a width.
                var strategy = RoundedCornersStrategyFactory.GetStrategy(window.Frame.FrameType.CornerRadius);

                if (strategy.HaveEmptySpaceForAdditionalBlock)
                {

                    var windowOffsetX = (window.Left + 50) / 10;
                    var windowOffsetY = (window.Top + 50) / 10;
                    var windowWidth = window.Frame.FrameType.WindowWidth;
                    var windowHeight = (window.Bottom - 50) / 10;
                    var cornerRadius = strategy.Radius;
                    var bottomCornerOffset = windowHeight - cornerRadius;
                    var roundedCorners = window.GetRoundedCornersForWindow();

                    var additionalSpareBlock = SpareBlockService.GetTypeByKey(strategy.AdditionalSpareBlockKey);
                    if (additionalSpareBlock != null)
                    {

                        // The obstacles used for the corner check are all listed modules except
                        // spare blocks whose type has a round corner.
                        var cables = insertedBlocks.Where(m => m.DomainType != DomainType.SpareBlock || !((SpareBlock) m).SpareBlockType.HasRoundCorner).ToList();

                        if (roundedCorners.HasTopLeftCorner())
                        {
                            CreateAndInsertSpareBlockValidateExistingCables(window, 
                                windowOffsetX + strategy.AdditionalSpareBlockOffsetX, windowOffsetY + cornerRadius - additionalSpareBlock.Height, 
                                additionalSpareBlock, cables, insertedBlocks);
                        }
                        if (roundedCorners.HasTopRightCorner())
                        {
                            CreateAndInsertSpareBlockValidateExistingCables(window,
                                windowOffsetX + windowWidth - strategy.AdditionalSpareBlockOffsetX - additionalSpareBlock.Width, 
                                windowOffsetY + cornerRadius - additionalSpareBlock.Height, 
                                additionalSpareBlock, cables, insertedBlocks);
                        }
                        if (roundedCorners.HasBottomLeftCorner())
                        {
                            CreateAndInsertSpareBlockValidateExistingCables(window,
                                windowOffsetX + strategy.AdditionalSpareBlockOffsetX,
                                bottomCornerOffset,
                                additionalSpareBlock, cables, insertedBlocks);
                        }
                        if (roundedCorners.HasBottomRightCorner())
                        {
                            CreateAndInsertSpareBlockValidateExistingCables(window,
                                windowOffsetX + windowWidth - strategy.AdditionalSpareBlockOffsetX - additionalSpareBlock.Width,
                                bottomCornerOffset,
                                additionalSpareBlock,cables, insertedBlocks);
                        }
                    }
                }
            }


            // wie viel Platz hat das Fenster noch nach links und noch nach unten (Höhe) (in lngIntervalls)

            var lngWindowFreeSpace = (window.Bottom - window.Top - 100) / 10;

            // Bands are filled from the bottom up. lngWindowFreeSpace is the lower edge of the
            // current band in grid rows below the inner top, and i becomes the nearest module
            // edge, top or bottom, above it. The band between them is filled, then
            // lngWindowFreeSpace moves up to i. With an inner height of 400 and one module from
            // row 100 to 130, the bands are 130 to 400, 100 to 130 and 0 to 100; after that i is 0
            // and the loop ends.
            for (var i = 0; lngWindowFreeSpace > 0; lngWindowFreeSpace = i)
            {
                // obere linke Ecke des verfügbaren Platzes untersuchen (ist noch anzupassen für die Endpacking und den Freiraum an der Oberkante des Fensters)

                // der ausgewählte Block sollte von links nach rechts eingefügt werden
                i = 0;

                //Falls mehr als einen Block im Fenster sitzt dann berechnen(von oben links) wo noch ein Blöck mit 10 mm Abstand zum vorhandenen eingefügt werden kann
                foreach (var module in insertedBlocks)
                {
                    // relTop and relBottom are the module's upper and lower edges in grid rows
                    // below the inner top, since Y grows downward.
                    var relTop = (module.Y - window.Top - 50) / 10;
                    var relBottom = relTop + module.Height;

                    // wenn sich der Platz nach unten vergrößern würde:
                    // als neue MinUnusedSpareSpaceHeight relBottom vom Block aber in lngWindowFreeSpace eingeführeten abstand plus 10 und wieder nochmal über alle Blöcke durchlaufen
                    if (relBottom < lngWindowFreeSpace && relBottom > i)
                    {
                        i = relBottom;
                    }

                    // wenn der obere Rand vom Block (relTop) kleiner mit eingeführten Abstand+10 als LowestXpos ist dann ist unter dem Block noch ein Rechteck frei
                    // dann muss unter dem block an diesem horizontalen Position ein neuer chteck ausgewählt werden blFreeSpace = true, linHeight = einingefuegter abstand + 10
                    if (relTop < lngWindowFreeSpace && relTop > i)
                    {
                        i = relTop;
                    }
                }

                var lngCurrWindowFreeSpaceWidth = (window.Right - window.Left - 100) / 10;

                // Scans the band left to right. No module edge lies strictly inside the band, so a
                // module either spans the whole band or misses it. The test below keeps only
                // spanning modules; relBlockBottom holds the upper edge and relBlockTop the lower
                // edge.
                for (var lngLowestXpos = 0; lngCurrWindowFreeSpaceWidth > lngLowestXpos;)
                {
                    // minY is an X position: the left edge of the nearest spanning module at or
                    // right of lngLowestXpos, defaulting to the inner width. After each gap the
                    // scan resumes at that module's right edge, minY + curWidth. When no module is
                    // left, curWidth stays 0 and the scan ends at the inner width.
                    var minY = lngCurrWindowFreeSpaceWidth;

                    var curWidth = 0;

                    //Falls mehr als einen Block im Fenster sitzt dann berechnen(von oben links) wo noch ein Blöck mit 10 mm Abstand zum vorhandenen eingefügt werden kann
                    foreach (var module in insertedBlocks)
                    {
                        var relBlockBottom = (module.Y - window.Top - 50) / 10;
                        var relBlockTop = relBlockBottom + module.Height;

                        if (relBlockBottom > i || relBlockTop < lngWindowFreeSpace)
                            continue;

                        var relBlockLeft = (module.X - window.Left - 50) / 10;

                        if (relBlockLeft >= lngLowestXpos && relBlockLeft < minY) // Block aus der Liste der Cables ausfuellen
                        {
                            // diese Block ist derzeit näher an diese Y-Position
                            minY = relBlockLeft;
                            curWidth = module.Width;
                        }
                    }

                    //Falls mehr als ein Block im Fenster sitzt wird entsprechend auch die Rectholbewerte angepasst mit dem naechsten X freien Wert bzwe mehr um eine Posiotn im 10 cm Raster zu halten!
                    if (lngLowestXpos < minY)
                    {
                        // Covers the gap from lngLowestXpos to the next module's left edge over
                        // the band's full height. For example, lngLowestXpos 0, a module at column
                        // 20 and band rows 130 to 400 give a 20 by 270 rectangle.
                        var neuRect = new FillRect
                        {
                            OffsetX = lngLowestXpos + (window.Left + 50) / 10,
                            OffsetY = i + (window.Top + 50) / 10,
                            Width = minY - lngLowestXpos,
                            Height = lngWindowFreeSpace - i
                        };

                        // In das gefundene Rechteck alle Bausteineinfuellen
                        var hfs = FillRectangleWithSpareBlocks(window.Frame, window, spaBlocksToFillWith, neuRect);

                        // A gap that no available type can cover aborts the call; end packings and
                        // blocks placed so far stay.
                        if (!hfs)
                        {
                            return new CalculateResult(CalculateResultCode.FailedRejectedSpareBlockOptions);
                        }
                    }

                    //Weiter in X-Richtung fortsetzen
                    lngLowestXpos = minY + curWidth;
                }
            }

            return new CalculateResult(CalculateResultCode.Success);
        }


        /// <summary>
        /// x and y are grid coordinates and are compared with module positions divided by 10. If a
        /// module of exactly the block's size already sits at that spot, nothing new is inserted
        /// and the module is dropped from totalList, so the band scan no longer treats it as an
        /// obstacle. Otherwise a block is inserted only when no existing module lies in that area.
        /// </summary>
        private void CreateAndInsertSpareBlockValidateExistingCables(Window window, int x, int y, SpareBlockTypeDto selectedSpareBlockType, IList<ICableModule> existingModules, IList<ICableModule> totalList)
        {
            var cableModule = existingModules.FirstOrDefault(c => c.Width == selectedSpareBlockType.Width && c.Height == selectedSpareBlockType.Height && c.X == x * 10 && c.Y == y * 10 );
            if (cableModule != null)
            {
                totalList.Remove(cableModule);
                return;
            }

            if (!WindowHelper.IsModulesInArea(existingModules, x, y, selectedSpareBlockType.Width, selectedSpareBlockType.Height))
            {
                FrameService.CreateAndInsertSpareBlock(window.Frame, window, x, y, selectedSpareBlockType);
            }
        }


        /// <summary>
        /// Recalculates one window on its own. Its loose filler blocks and end packings are deleted
        /// and the bottom rounded-corner row is set. Strips are then stacked upward while the next
        /// module fits, and the top space is closed. Unlike CalculateFrame, the window grid never
        /// changes, and the reserved band and remaining-space value are computed once before
        /// stacking.
        /// </summary>
        public CalculateResult CalculateWindow(Window window, bool useOptimizedCalculation)
        {
            SetModuleContainment(window.Frame);
            var endPackingHeight = window.Frame.FrameType.EndPackingHeightMilimeters;
            IList<ICableModule> colCables = GetModulesToInsert(window, false);

            var spaBlocksToFillWith = SpareBlockService.GetSpareBlocksToFillWith();

            DeleteSpareBlocks(true, window);

            // Free height restarts at the full inner height, as in FillWindowsWithCables.
            window.CalcCurrentY = (window.Bottom - window.Top - 100) / 10;

            // Returns true without changes when the frame has no rounded corners or the window has
            // no bottom corner, so plain frames pass straight through.
            var fillTopRowOnFramesWithRoundedCorners = FillFirstRowOnFramesWithRoundedCorners(window, spaBlocksToFillWith, colCables);
            if (!fillTopRowOnFramesWithRoundedCorners)
            {
                return new CalculateResult(CalculateResultCode.FailedRejectedSpareBlockOptions);
            }

            var lngReservedSpaceOnTop = FrameSpaceCalculationHelper.GetReservedTopSpaceForWindow(window);
            var lngTempSpace = FrameSpaceCalculationHelper.GetRemainingFreeSpaceHeightForWindow(window);

            while (colCables.Count > 0)
            {

                var linCurrHeight = window.CalcCurrentY - (lngTempSpace + lngReservedSpaceOnTop);
                var block = GetNextBlock(colCables, linCurrHeight, useOptimizedCalculation);

                // The first module that does not fit ends stacking. The positioning helper
                // receives a new list built by ToList, so colCables still holds the leftovers for
                // the count returned below.
                if (block == null)
                {
                    FramePositionHelper.PositionCablesOutsideFrame(window.Frame, colCables.Cast<ModuleBase>().ToList());
                    break;
                }

                window.CalcCurrentY = window.CalcCurrentY - block.Height;

                var udtFillRect = new FillRect();
                udtFillRect.OffsetX = (window.Left + 50) / 10;
                udtFillRect.OffsetY = window.CalcCurrentY + (window.Top + 50) / 10;
                udtFillRect.Width = (window.Right - window.Left - 100) / 10;
                udtFillRect.Height = block.Height;

                udtFillRect = FillRectangleWithCableModules(window.Frame, window, colCables, udtFillRect);

                // Same top-up as in FillWindowsWithCables: unused strip width is covered with
                // filler, which on non-round frames must be exactly the strip height.
                if (udtFillRect.Width != 0)
                {
                    var spareBlocksToFillFrom = FilterFillableSpareBlocks(spaBlocksToFillWith, udtFillRect.Height, window.Frame.FrameSpecification);
                    //es kann sein, dass aufgrund von zu kleien leerblock optionen ein negativer linOpen wert entstehen kann
                    var success = FillRectangleWithSpareBlocks(window.Frame, window, spareBlocksToFillFrom, udtFillRect);
                    if (!success)
                    {
                        return new CalculateResult(CalculateResultCode.FailedRejectedSpareBlockOptions);
                    }
                }
            }

            // The top space is closed even when modules are left over.
            var fillWindowTopSpace = FillWindowTopSpace(window.Frame, window, endPackingHeight, lngReservedSpaceOnTop, spaBlocksToFillWith);
            if (!fillWindowTopSpace)
            {
                return new CalculateResult(CalculateResultCode.FailedRejectedSpareBlockOptions);
            }

            if (colCables.Count > 0)
            {
                return new CalculateResult(CalculateResultCode.FailedAllCablesDidntFit, colCables.Count);
            }

            return new CalculateResult(CalculateResultCode.Success);
        }

        /// <summary>
        /// On non-round frames only types exactly as tall as the strip are kept, so the filler
        /// stays in one row; a 10-high strip with types of height 10 and 5 keeps only the 10. Round
        /// frames get the same list instance back unfiltered.
        /// </summary>
        private static IList<SpareBlockTypeDto> FilterFillableSpareBlocks(IList<SpareBlockTypeDto> spareBlocksToFillWith, int height, IFrameSpecification frameType)
        {
            var spareBlocksToFillFrom = spareBlocksToFillWith;

            if (!frameType.IsRound)
            {
                spareBlocksToFillFrom = spareBlocksToFillWith.Where(s => s.Height == height).ToList();
            }
            return spareBlocksToFillFrom;
        }

        /// <summary>
        /// Filling space on top of a Window, but skip already inserted modules.
        /// </summary>
        /// <param name="window"></param>
        /// <param name="spareBlocksToFillWith"></param>
        /// <param name="topSpace"></param>
        /// <returns></returns>
        private bool FillTopRowOnFramesWithRoundedCorners(Window window, IList<SpareBlockTypeDto> spareBlocksToFillWith, FillRect topSpace)
        {
            // Acts only on windows with a top rounded corner, placing an additional block into
            // each top corner at the bottom of topSpace. The strip between the corners, Radius
            // rows high from the top of topSpace, is tiled with the strategy's filling type alone,
            // and Radius is taken off CalcCurrentY. With WindowWidth 60, Radius 10 and both top
            // corners, the strip starts 10 columns in and is 40 wide.
            var roundedCorners = window.GetRoundedCornersForWindow();

            if (window.Frame.FrameSpecification.HasRoundCorners && roundedCorners.HasTopCorner())
            {
                var strategy = RoundedCornersStrategyFactory.GetStrategy(window.Frame.FrameType.CornerRadius);

                var curY = topSpace.OffsetY;
                var windowWidth = window.Frame.FrameType.WindowWidth;
                var remainingX = topSpace.OffsetX;

                var topLeftCornerWidth = roundedCorners.HasTopLeftCorner() ? strategy.Radius : 0;
                var topCornersWidth = roundedCorners.HasTopLeftCorner() ? strategy.Radius : 0;
                topCornersWidth += roundedCorners.HasTopRightCorner() ? strategy.Radius : 0;


                if (strategy.HaveEmptySpaceForAdditionalBlock)
                {
                    var additionalSpareBlock = SpareBlockService.GetTypeByKey(strategy.AdditionalSpareBlockKey);
                    if (additionalSpareBlock == null)
                    {
                        // A missing additional type makes the whole top fill fail; no block has
                        // been inserted by this method at this point.
                        return false;
                    }

                    if (roundedCorners.HasTopLeftCorner())
                    {
                        FrameService.CreateAndInsertSpareBlock(window.Frame, window,
                            remainingX + strategy.AdditionalSpareBlockOffsetX, topSpace.OffsetY + topSpace.Height - additionalSpareBlock.Height,
                            additionalSpareBlock);
                    }
                    if (roundedCorners.HasTopRightCorner())
                    {
                        FrameService.CreateAndInsertSpareBlock(window.Frame, window,
                            remainingX + windowWidth - strategy.AdditionalSpareBlockOffsetX - additionalSpareBlock.Width, topSpace.OffsetY + topSpace.Height - additionalSpareBlock.Height,
                            additionalSpareBlock);
                    }
                }

                // The strip exists only when the corners leave width between them. Only the single
                // filling type may cover it, so any remainder that type cannot cover makes the
                // fill fail.
                if (windowWidth > topCornersWidth)
                {
                    IList<SpareBlockTypeDto> spareBlocks = new List<SpareBlockTypeDto>();
                    var defaultSpareBlock = SpareBlockService.GetTypeByKey(strategy.FillingSpareBlockKey);
                    spareBlocks.Add(defaultSpareBlock);

                    var fillRectangle = new FillRect
                    {
                        OffsetX = remainingX + topLeftCornerWidth,
                        OffsetY = curY,
                        Width = windowWidth - topCornersWidth,
                        Height = strategy.Radius
                    };

                    var fillRectangleWithSpareBlocks = FillRectangleWithSpareBlocks(window.Frame, window, spareBlocks, fillRectangle);
                    if (!fillRectangleWithSpareBlocks)
                    {
                        return false;
                    }
                }

                window.CalcCurrentY -= strategy.Radius;
            }
            return true;
        }

        /// <summary>
        /// Adds additional blocks to the first line of spare blocks where the cables are
        /// Must be called before cables are inserted in the windows!!
        /// </summary>
        /// <param name="window"></param>
        /// <param name="spareBlocksToFillWith"></param>
        /// <param name="cables"></param>
        /// <returns></returns>
        private bool FillFirstRowOnFramesWithRoundedCorners(Window window, IList<SpareBlockTypeDto> spareBlocksToFillWith, IList<ICableModule> cables)
        {
            // Counterpart for the bottom corners, run before any strip, placing the corner row
            // Radius rows above the current free bottom. Corner blocks and a run of filling blocks
            // are placed, each taken from a cable of the same size when the list has one. The run
            // holds (WindowWidth minus the corner widths) / filling width blocks, rounded down.
            // Width 60, Radius 10 on both sides and a filling width of 15 give 40 / 15 = 2 blocks,
            // leaving 10 columns open.
            var roundedCorners = window.GetRoundedCornersForWindow();
            if (window.Frame.FrameSpecification.HasRoundCorners && roundedCorners.HasBottomCorner())
            {
                var strategy = RoundedCornersStrategyFactory.GetStrategy(window.Frame.FrameType.CornerRadius);

                // curY is the absolute grid row of the corner row's top edge: the inner top offset
                // plus the free height, minus Radius.
                var curY = window.CalcCurrentY + (window.Top + 50) / 10 - strategy.Radius;
                var windowWidth = window.Frame.FrameType.WindowWidth;
                var remainingX = (window.Left + 50) / 10;

                var bottomLeftCornerWidth = roundedCorners.HasBottomLeftCorner() ? strategy.Radius : 0;
                var bottomCornersWidth = roundedCorners.HasBottomLeftCorner() ? strategy.Radius : 0;
                bottomCornersWidth += roundedCorners.HasBottomRightCorner() ? strategy.Radius : 0;

                if (strategy.HaveEmptySpaceForAdditionalBlock)
                {
                    var additionalSpareBlock = SpareBlockService.GetTypeByKey(strategy.AdditionalSpareBlockKey);
                    if (additionalSpareBlock == null)
                    {
                        return false;
                    }

                    if (roundedCorners.HasBottomLeftCorner())
                    {
                        InsertCableOrSpareBlock(window, cables, additionalSpareBlock, strategy, remainingX + strategy.AdditionalSpareBlockOffsetX, curY);
                    }
                    if (roundedCorners.HasBottomRightCorner())
                    {
                        InsertCableOrSpareBlock(window, cables, additionalSpareBlock, strategy, remainingX + windowWidth - strategy.AdditionalSpareBlockOffsetX - additionalSpareBlock.Width, curY);
                    }
                }

                if (windowWidth > bottomCornersWidth)
                {
                    var spareBlocks = new List<SpareBlockTypeDto>();
                    var defaultSpareBlock = SpareBlockService.GetTypeByKey(strategy.FillingSpareBlockKey);
                    var count = (windowWidth - bottomCornersWidth) / defaultSpareBlock.Width;
                    var actX = remainingX + bottomLeftCornerWidth;
                    for (var i = 0; i < count; i++)
                    {
                        InsertCableOrSpareBlock(window, cables, defaultSpareBlock, strategy, actX, curY);
                        actX += defaultSpareBlock.Width;
                    }
                }

                // The corner row's height is taken off whether or not the run covered the full
                // width.
                window.CalcCurrentY -= strategy.Radius;
            }
            return true;
        }

        /// <summary>
        /// Takes a cable with exactly the block's width and height, from anywhere in the list, out
        /// of the caller's list and places it at x, y through a one-element strip, so the strip
        /// loop later never sees it. When no cable matches, a spare block of the given type is
        /// created there.
        /// </summary>
        private void InsertCableOrSpareBlock(Window window, IList<ICableModule> cables, SpareBlockTypeDto additionalSpareBlock, IRoundedCornersStrategy strategy, int x, int y)
        {
            //if exists, then place cable (remove cable from list)
            var cableModule = cables.FirstOrDefault(c => c.Width == additionalSpareBlock.Width && c.Height == additionalSpareBlock.Height);
            if (cableModule != null)
            {
                cables.Remove(cableModule);
                var fillRectAdditionalSpareBlock = new List<ICableModule>();
                fillRectAdditionalSpareBlock.Add(cableModule);
                FillRectangleWithCableModules(window.Frame, window, fillRectAdditionalSpareBlock,
                    new FillRect
                    {
                        OffsetX = x,
                        OffsetY = y,
                        Width = cableModule.Width,
                        Height = cableModule.Height
                    });
            }
            else
            {
                FrameService.CreateAndInsertSpareBlock(window.Frame, window, x, y,
                    additionalSpareBlock);
            }
        }

        /// <summary>
        /// Deletes all unused spareblocks to prepare for again calculation
        /// </summary>
        /// <param name="deleteEndpackings"></param>
        /// <param name="window"></param>
        private void DeleteSpareBlocks(bool deleteEndpackings, Window window)
        {
            // End packings of the window are removed only on request; FillEmptySpace keeps them as
            // obstacles, while CalculateWindow rebuilds them. The spare block filter matches the
            // one in CalculateFrame: loose, non-U, non-rounded-corner blocks of this window.
            if (deleteEndpackings)
            {
                window.Frame.EndPackings.RemoveWhere(e => e.Window == window);
            }

            var blocksToDelete = window.Frame.SpareBlocks.Where(s => s.Window == window).Where(s => s.ParentBlock == null
                && s.SpareBlockType.SpareBlockDataType != SpareBlockDataType.UBlock && !s.HasRoundCorner());
            blocksToDelete.ToList().ForEach(s => window.Frame.SpareBlocks.Remove(s));
        }


        /// <summary>
        /// Rebuilds every parent and child link from coordinates alone. After all links are
        /// cleared, each U-block adopts every other spare block and every cable whose rectangle
        /// lies inside its cavity, which is the block inset by InnerWallSize on all four sides. A
        /// U-block at X 1000, 30 wide with a wall of 3, accepts modules between X 1030 and 1270.
        /// The window a module belongs to is not considered.
        /// </summary>
        public void SetModuleContainment(Frame frame)
        {
            //Zurücksetzen, alle Container
            foreach (var spareBlock in frame.SpareBlocks)
            {
                spareBlock.ParentBlock = null;
                spareBlock.ChildBlocks.Clear();
            }

            foreach (var cable in frame.Cables)
            {
                cable.ParentBlock = null;
            }



            //Suchen / Eintragen neue container
            foreach (var spareBlock in frame.SpareBlocks)
            {
                if (spareBlock.SpareBlockType.SpareBlockDataType == SpareBlockDataType.UBlock)
                {
                    foreach (var innerSpareBlock in frame.SpareBlocks)
                    {
                        // A U-block never contains itself; other U-blocks inside its cavity become
                        // children like any other block.
                        if (innerSpareBlock == spareBlock)
                            continue;

                        if (innerSpareBlock.X < spareBlock.X + spareBlock.SpareBlockType.InnerWallSize * 10 ||
                            innerSpareBlock.X + innerSpareBlock.Width * 10 > spareBlock.X + ((spareBlock.Width - spareBlock.SpareBlockType.InnerWallSize)) * 10 ||
                            innerSpareBlock.Y < spareBlock.Y + spareBlock.SpareBlockType.InnerWallSize * 10 ||
                            innerSpareBlock.Y + innerSpareBlock.Height * 10 > spareBlock.Y + ((spareBlock.Height - spareBlock.SpareBlockType.InnerWallSize)) * 10)
                            continue;

                        innerSpareBlock.ParentBlock = spareBlock;
                        spareBlock.ChildBlocks.Add(innerSpareBlock);
                    }

                    foreach (var innerCable in frame.Cables)
                    {
                        if (innerCable.X < spareBlock.X + spareBlock.SpareBlockType.InnerWallSize * 10 ||
                            innerCable.X + innerCable.Width * 10 > spareBlock.X + ((spareBlock.Width - spareBlock.SpareBlockType.InnerWallSize)) * 10 ||
                            innerCable.Y < spareBlock.Y + spareBlock.SpareBlockType.InnerWallSize * 10 ||
                            innerCable.Y + innerCable.Height * 10 > spareBlock.Y + ((spareBlock.Height - spareBlock.SpareBlockType.InnerWallSize)) * 10)
                            continue;

                        innerCable.ParentBlock = spareBlock;
                        spareBlock.ChildBlocks.Add(innerCable);
                    }
                }
            }
        }

        /// <summary>
        /// Lists overlapping pairs among the window's spare blocks, cables and end packings,
        /// sweeping over the modules sorted by Y. A pair is not reported when one module lies
        /// inside a U-block cavity or within the free corner area of a rounded-corner block.
        /// </summary>
        public IList<Overlap> GetOverlappingModulesForWindow(Window window)
        {
            var endpackings = window.Frame.EndPackings.Where(c => c.Window == window).Cast<ICableModule>();
            var spareBlocks = window.Frame.SpareBlocks.Where(c => c.Window == window).Cast<ICableModule>();
            var cables = window.Frame.Cables.Where(c => c.Window == window).Cast<ICableModule>();

            var all = spareBlocks.Concat(cables).Concat(endpackings);
            var y = all.OrderBy(m => m.Y).ToArray();

            IList<Overlap> overlaps = new List<Overlap>();
            for (var i = 0; i < y.Length; i++)
            {
                var thisModule = y[i];
                // Bottom and right edges are in position units, since Height and Width are in grid
                // units.
                var thisBottom = thisModule.Y + thisModule.Height*10;
                var thisRight = thisModule.X + thisModule.Width*10;
                for (var j = i + 1; j < y.Length; j++)
                {
                    var otherModule = y[j];
                    var otherBottom = otherModule.Y + otherModule.Height*10;
                    var otherRight = otherModule.X + otherModule.Width*10;

                    // The modules are sorted by Y, so once one starts below this module's bottom,
                    // all later ones do too.
                    if (otherModule.Y > thisBottom) break;

                    // Strict comparisons let modules share an edge: a module at Y 0 that is 10
                    // high ends at 100 and does not overlap one starting at Y 100.
                    var overlapsVertically = otherModule.Y < thisBottom && otherBottom > thisModule.Y;
                    var overlapsHorizontally = otherModule.X < thisRight && otherRight > thisModule.X;

                    if (overlapsVertically && overlapsHorizontally && !IsContainedInUBlock(y[i], y[j]) && !IsContainedInCBlock(y[i], y[j]))
                    {
                        overlaps.Add(new Overlap
                        {
                            FirstModule = thisModule,
                            SecondModule = otherModule
                        });
                    }
                }
            }


            return overlaps;
        }

        /// <summary>
        /// Returns true if cableModule1 or cableModule2 are contained within a U block
        /// It is assumed that teh u block contains other blococks
        /// </summary>
        /// <param name="cableModule1"></param>
        /// <param name="cableModule2"></param>
        /// <returns></returns>
        private bool IsContainedInUBlock(ICableModule cableModule1, ICableModule cableModule2)
        {
            // Both orders are tested because either module of the pair may be the U-block.
            return TestForUBlockContainment(cableModule1, cableModule2) || TestForUBlockContainment(cableModule2, cableModule1);
        }

        /// <summary>
        /// Returns true if cableModule1 or cableModule2 are contained within a C block
        /// It is assumed that teh C block contains other blococks
        /// </summary>
        /// <param name="cableModule1"></param>
        /// <param name="cableModule2"></param>
        /// <returns></returns>
        private bool IsContainedInCBlock(ICableModule cableModule1, ICableModule cableModule2)
        {
            return TestForCBlockContainment(cableModule1, cableModule2) || TestForCBlockContainment(cableModule2, cableModule1);
        }

        private bool TestForUBlockContainment(ICableModule cableModule1, ICableModule cableModule2)
        {
            var block1 = cableModule1 as SpareBlock;
            if (block1 == null) return false;

            if (block1.SpareBlockType.SpareBlockDataType != SpareBlockDataType.UBlock) return false;

            // Cavity edges in position units; the inner module may touch them.
            var c1Top = block1.Y + block1.SpareBlockType.InnerWallSize * 10;
            var c1Bottom = block1.Y + (block1.Height - block1.SpareBlockType.InnerWallSize) * 10;
            var c1Left = block1.X + block1.SpareBlockType.InnerWallSize * 10;
            var c1Right = block1.X + (block1.Width - block1.SpareBlockType.InnerWallSize) * 10;

            return c1Top <= cableModule2.Y && c1Bottom >= cableModule2.Y + cableModule2.Height * 10 && c1Left <= cableModule2.X && c1Right >= cableModule2.X + cableModule2.Width * 10;
        }

        /// <summary>
        /// Treats a rounded-corner block as a C-block and looks up the strategy by the block's
        /// height. For the block's single corner type, the other module must lie at least
        /// AdditionalSpareBlockOffsetX inside from that corner, on both axes. For a top-left
        /// corner, the module's top-left point must be at least that offset right of and below the
        /// block's origin. Corner values other than the four single ones return false.
        /// </summary>
        private bool TestForCBlockContainment(ICableModule cableModule1, ICableModule cableModule2)
        {
            var block1 = cableModule1 as SpareBlock;
            if (block1 == null) return false;

            if (!block1.SpareBlockType.HasRoundCorner) return false;

            var corners = block1.GetRoundedCorners();
            var strategy = RoundedCornersStrategyFactory.GetStrategy(block1.Height);
            if (!strategy.HaveEmptySpaceForAdditionalBlock) return false;
            if (corners == CornerType.TOP_LEFT_CORNER)
            {
                var rqShouldBeAboveY = block1.Y + strategy.AdditionalSpareBlockOffsetX * 10;
                var rqShouldBeAboveX = block1.X + strategy.AdditionalSpareBlockOffsetX * 10;

                return rqShouldBeAboveY <= cableModule2.Y && rqShouldBeAboveX <= cableModule2.X;
            }
            if (corners == CornerType.TOP_RIGHT_CORNER)
            {
                var rqShouldBeAboveY = block1.Y + strategy.AdditionalSpareBlockOffsetX * 10;
                var rqShouldBeAboveX = block1.X + (block1.Width - strategy.AdditionalSpareBlockOffsetX) * 10;

                // Top-right corner: the module's right edge must stay at least the offset left of
                // the block's right edge.
                return rqShouldBeAboveY <= cableModule2.Y &&  rqShouldBeAboveX >= cableModule2.X + cableModule2.Width * 10;
            }
            if (corners == CornerType.BOTTOM_LEFT_CORNER)
            {
                var rqShouldBeAboveY = block1.Y + (block1.Height - strategy.AdditionalSpareBlockOffsetX) * 10;
                var rqShouldBeAboveX = block1.X + strategy.AdditionalSpareBlockOffsetX * 10;

                // Bottom-left corner: the module's bottom edge must stay at least the offset above
                // the block's bottom edge.
                return rqShouldBeAboveY >= cableModule2.Y + cableModule2.Height * 10 && rqShouldBeAboveX <= cableModule2.X;
            }
            if (corners == CornerType.BOTTOM_RIGHT_CORNER)
            {
                var rqShouldBeAboveY = block1.Y + (block1.Height - strategy.AdditionalSpareBlockOffsetX) * 10;
                var rqShouldBeAboveX = block1.X + (block1.Width - strategy.AdditionalSpareBlockOffsetX) * 10;

                return rqShouldBeAboveY >= cableModule2.Y + cableModule2.Height * 10 
                    && rqShouldBeAboveX >= cableModule2.X + cableModule2.Width * 10;
            }

            return false;
        }
    }
}
