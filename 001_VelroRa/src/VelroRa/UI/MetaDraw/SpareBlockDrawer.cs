/*
 * Draws a spare block onto a MetaDraw canvas and keeps its colour and label placement in step with
 * where it sits. DrawSpareBlock deselects everything, then builds one of three shapes chosen from
 * the block type: a U-block outline of rectangles and two short lines, a rounded-corner picture
 * flipped to its corner with thin edge lines, or a plain filled rectangle. It can add a centred
 * text label, sends the selected pieces to the back, tags the result, then calls
 * SetColorByPosition and SetRoundedCornerByPosition, which both save and restore Current.
 * FixTextPositionOnPackingInstruction later shifts the labels of a window's rounded-corner blocks
 * sideways.
 */
using BTIS.MetaDraw;
using System;
using System.Linq;
using System.Drawing;
using VelroRa.Core.Domain;
using VelroRa.UI.ColorScheme;
using VelroRa.UI.Extensions;
using VelroRa.Core.Extension;

namespace VelroRa.UI.MetaDraw
{
    public static class SpareBlockDrawer
    {
        public static BTIS.MetaDraw.ObjHandle DrawSpareBlock(BTIS.MetaDraw.MetaDraw metaDraw, SpareBlock spareBlock, IColorScheme colorScheme, 
            int lngOffsetX, int lngOffsetY, bool blnTextLabel, DrawMode drawMode)
        {
            // X and Y plus the offsets are used as they are, while Width and Height are multiplied
            // by ten wherever they give a size; X 100, offset 0 and Width 30 give a rectangle from
            // 100 to 400.
            int left = spareBlock.X + lngOffsetX;
            int top = spareBlock.Y + lngOffsetY;

            // deselect all objects
            metaDraw.Current = ObjHandle.mdClientObjects;
            metaDraw.ObjSelected = false;

            int lngAdditionalHeight;
            int lngTextLabelY = 0;

            if (spareBlock.SpareBlockType.SpareBlockDataType == SpareBlockDataType.UBlock)
            {
                // get line width of line around the spareblock
                int lngInnerTransomWindowWall = spareBlock.SpareBlockType.InnerWallSize;
                // The scaled width is both the span of the two short lines and, halved, their drop
                // below top: with Width 20 and inner wall 2, the left line runs from left to
                // left+20 and the right one from left+180 to left+200, both at top+100.
                lngAdditionalHeight = spareBlock.Width * 10;

                // draw "spareblock" rectangle, without the transom window line on top
                metaDraw.AddObject(ObjectTypes.mdRect, left + 1, top + 1, left + spareBlock.Width * 10 - 2, top + spareBlock.Height * 10 - 2);
                metaDraw.FillStyle = FillStyle.mdTransparent;
                metaDraw.LineStyle = LineStyle.mdInsideSolid | LineStyle.mdNoEnds;
                metaDraw.LineWidth = lngInnerTransomWindowWall * 10 * -1;
                metaDraw.LineColor = colorScheme.SpareBlockColor;
                metaDraw.ObjSelected = true;

                // The label's y comes from this inset rectangle, before the other pieces are
                // added.
                lngTextLabelY = metaDraw.ObjTop;

                // draw line at the end of the "spareblock rectangle"
                metaDraw.AddObject(ObjectTypes.mdLine, left, top + lngAdditionalHeight / 2, left + lngInnerTransomWindowWall * 10, top + lngAdditionalHeight / 2);
                metaDraw.LineWidth = 0;
                metaDraw.LineStyle = LineStyle.mdSolidLine;
                metaDraw.ObjSelected = true;

                // draw line at the end of the "spareblock rectangle"
                metaDraw.AddObject(ObjectTypes.mdLine, left + lngAdditionalHeight - (lngInnerTransomWindowWall * 10), top + lngAdditionalHeight / 2, left + lngAdditionalHeight, top + lngAdditionalHeight / 2);
                metaDraw.LineWidth = 0;
                metaDraw.LineStyle = LineStyle.mdSolidLine;
                metaDraw.ObjSelected = true;

                // draw thin line outline around the spareblock rectangle (eg. in case of vitro color)
                metaDraw.AddObject(ObjectTypes.mdRect, left, top, left + spareBlock.Width * 10, top + spareBlock.Height * 10);
                metaDraw.LineColor = colorScheme.ContourColor;
                metaDraw.FillStyle = FillStyle.mdTransparent;
                metaDraw.LineWidth = 0;
                metaDraw.LineStyle = LineStyle.mdSolidLine;
                metaDraw.ObjSelected = true;

                metaDraw.AddObject(ObjectTypes.mdRect, left + lngInnerTransomWindowWall * 10, top + lngInnerTransomWindowWall * 10, left + (spareBlock.Width - lngInnerTransomWindowWall) * 10, top + (spareBlock.Height - lngInnerTransomWindowWall) * 10);
                metaDraw.LineColor = colorScheme.ContourColor;
                metaDraw.FillStyle = FillStyle.mdTransparent;
                metaDraw.LineWidth = 0;
                metaDraw.LineStyle = LineStyle.mdSolidLine;
                metaDraw.ObjSelected = true;
            }
            else if(spareBlock.SpareBlockType.HasRoundCorner)
            {
                // The strategy comes from the frame type's corner radius; its Radius and the
                // scheme's RoundSpareBlockColor together name the picture resource.
                var strategy =
                    Core.Service.Impl.Frames.Strategy.RoundedCornersStrategyFactory.GetStrategy(
                        spareBlock.Frame.FrameType.CornerRadius);

                var corners = spareBlock.GetRoundedCorners();

                var resource = Helper.ResourceHelper.GetResource("SpareBlockRadius" + strategy.Radius + colorScheme.RoundSpareBlockColor);

                var picture = metaDraw.LoadPicture(resource, PictureSource.mdFile, PictureType.mdMask);

                // The picture is a square of Radius times ten from the block's top-left,
                // regardless of the block's own width and height.
                metaDraw.AddObject(ObjectTypes.mdPicture, left, top, left + strategy.Radius*10,
                                   top + strategy.Radius*10);

                metaDraw.ObjSelected = true;

                // The top-left corner uses the picture as loaded; the other corners flip it
                // horizontally, vertically or both, and any other corner value leaves it
                // unflipped.
                if (corners == CornerType.TOP_LEFT_CORNER)
                {
                }
                else if (corners == CornerType.TOP_RIGHT_CORNER)
                {
                    //mirror horizontal
                    metaDraw.Action(Actions.mdObjFlipHorz);
                }
                else if (corners == CornerType.BOTTOM_RIGHT_CORNER)
                {
                    //mirror horizontal and vertical
                    metaDraw.Action(Actions.mdObjFlipHorz);
                    metaDraw.Action(Actions.mdObjFlipVert);
                }
                else if (corners == CornerType.BOTTOM_LEFT_CORNER)
                {
                    //mirror vertical
                    metaDraw.Action(Actions.mdObjFlipVert);
                }

                // Kept so the picture can be made current again after the thin lines, since the
                // label's y and centring read ObjTop, ObjLeft and ObjRight from the current
                // object.
                var roundedCornerHandle = metaDraw.Current;

                // Radius 20 lines follow the bottom and right edges of the square; with left and
                // top at 0 both run to 200. Top-right gets only the bottom line, bottom-left only
                // the right one, bottom-right none.
                if (strategy.Radius == 20)
                {
                    var additionalHeight = strategy.Radius*10;
                    var top2 = top;
                    var left2 = left;

                    var bottom = top2 + additionalHeight;
                    var right = left2 + additionalHeight;

                    if (corners == CornerType.TOP_LEFT_CORNER)
                    {
                        metaDraw.AddThinLine(left2, bottom, right, bottom); // -
                        metaDraw.AddThinLine(right, top2, right, bottom); // |
                    }
                    else if (corners == CornerType.TOP_RIGHT_CORNER)
                    {
                        metaDraw.AddThinLine(left2, bottom, right, bottom); // -
                    }
                    else if (corners == CornerType.BOTTOM_LEFT_CORNER)
                    {
                        metaDraw.AddThinLine(right, top2, right, bottom); // |
                    }
                }
                else if (strategy.Radius == 40)
                {
                    // Radius 40 lines are AdditionalSpareBlockHeight times ten long and start from
                    // the square's edges instead of spanning them.
                    var additionalHeight = strategy.AdditionalSpareBlockHeight*10;
                    var top2 = top;
                    var left2 = left;

                    var bottom = top2 + strategy.Radius*10;
                    var right = left2 + strategy.Radius*10;

                    if (corners == CornerType.TOP_LEFT_CORNER)
                    {
                        metaDraw.AddThinLine(left2, bottom, left2 + additionalHeight, bottom); // -
                        metaDraw.AddThinLine(right, top2, right, top2 + additionalHeight); // |
                    }
                    else if (corners == CornerType.TOP_RIGHT_CORNER)
                    {
                        metaDraw.AddThinLine(left2 + additionalHeight, bottom, right, bottom); // -
                    }
                    else if (corners == CornerType.BOTTOM_LEFT_CORNER)
                    {
                        metaDraw.AddThinLine(right, top2 + additionalHeight, right, bottom); // |
                    }
                }
                else if (strategy.Radius == 60)
                {
                    // Radius 60 draws only a bottom line of AdditionalSpareBlockOffsetX times ten,
                    // for top corners only. Any radius other than 20, 40 or 60 adds no thin lines.
                    var additionalWidth = strategy.AdditionalSpareBlockOffsetX * 10;
                    var top2 = top;
                    var left2 = left;

                    var bottom = top2 + strategy.Radius * 10;
                    var right = left2 + strategy.Radius * 10;

                    if (corners == CornerType.TOP_LEFT_CORNER)
                    {
                        metaDraw.AddThinLine(left2, bottom, left2 + additionalWidth, bottom); // -
                    }
                    else if (corners == CornerType.TOP_RIGHT_CORNER)
                    {
                        metaDraw.AddThinLine(right - additionalWidth, bottom, right, bottom); // -
                    }

                }

                metaDraw.Current = roundedCornerHandle;

                lngTextLabelY = metaDraw.ObjTop + 5;
            }
            else
            {
                // Plain blocks are one rectangle filled with SpareBlockColor.
                metaDraw.FillStyle = FillStyle.mdSolidFill;
                metaDraw.AddObject(ObjectTypes.mdRect, left, top, left + spareBlock.Width * 10, top + spareBlock.Height * 10);
                metaDraw.FillColor = colorScheme.SpareBlockColor;
                metaDraw.LineWidth = 0;
                metaDraw.LineStyle = LineStyle.mdInsideSolid;
                metaDraw.ObjSelected = true;

                lngTextLabelY = metaDraw.ObjTop + 5;
            }

            ObjHandle hDetail = ObjHandle.mdNoObject;

            if (blnTextLabel)
            {
                // Centred on the current object's midpoint: ObjLeft 100 and ObjRight 400 give x
                // 250.
                hDetail = DrawTextlabel(metaDraw, colorScheme, Convert.ToInt32(metaDraw.ObjLeft + (metaDraw.ObjRight - metaDraw.ObjLeft) / 2.0), lngTextLabelY, spareBlock.TextLabel, spareBlock);
            }

            // send spareblock shape to back
            if (metaDraw.get_ObjCount(ObjHandle.mdSelectedObjects) > 1)
            {
                metaDraw.Current = ObjHandle.mdSelectedObjects;
                metaDraw.Action(Actions.mdObjMoveBack);
            }

            // Editable blocks are tagged unlocked and selectable, others locked and not
            // selectable, on whatever is current here.
            MetaDrawUtil.SetObjectDetails(metaDraw, spareBlock, !spareBlock.IsEditable, spareBlock.IsEditable);

            if (hDetail != ObjHandle.mdNoObject)
            {
                MetaDrawUtil.SetTextObjectDetails(metaDraw, hDetail);
            }

            // Captured before the position helpers; both restore Current on exit.
            ObjHandle returnHandle = metaDraw.Current;

            SetColorByPosition(metaDraw, spareBlock, colorScheme, metaDraw.Current);

            SetRoundedCornerByPosition(metaDraw, spareBlock, metaDraw.Current, hDetail);

            return returnHandle;
        }

        public static void SetColorByPosition(BTIS.MetaDraw.MetaDraw metaDraw, SpareBlock spareBlock, IColorScheme colorScheme, ObjHandle mdHandle)
        {
            // A block with a window counts as Normal; one without gets the desktop colour.
            SetColorByPosition(metaDraw, spareBlock, colorScheme, mdHandle, spareBlock.Window != null ? ModulePosition.Normal : ModulePosition.Desktop);
        }

        public static void SetColorByPosition(BTIS.MetaDraw.MetaDraw metaDraw, SpareBlock spareBlock, IColorScheme colorScheme, ObjHandle mdHandle, ModulePosition position)
        {
            // Saved so the caller's current object is unchanged after recolouring mdHandle.
            var old = metaDraw.Current;

            metaDraw.Current = mdHandle;

            var color = position == ModulePosition.Normal
                            ? colorScheme.SpareBlockColor
                            : colorScheme.SpareBlockColorOnDesktop;

            // U-blocks carry their colour as a line colour, set after moving with mdRightSide;
            // other blocks change their fill.
            if (spareBlock.SpareBlockType.SpareBlockDataType == SpareBlockDataType.UBlock)
            {
                if (spareBlock.SpareBlockType.SpareBlockDataType == SpareBlockDataType.UBlock)
                {
                    metaDraw.ObjMove(ObjMove.mdRightSide);
                }
                metaDraw.LineColor = color;
            }
            else
            {
                // so the background of spareblock is not white when colorscheme changes
                metaDraw.FillColor = color;
            }

            metaDraw.Current = old;
        }

        private static ObjHandle DrawTextlabel
            (
            BTIS.MetaDraw.MetaDraw metaDraw, 
            IColorScheme colorScheme, 
            int lngX, int lngY, string strText, SpareBlock spareBlock
            )
        {
            // Labels default to size -51.8 and a 5-unit drop; 5/0 and 24x5/0, compared without
            // case, get -29.6 and a drop of 3, and 10/0 gets -37 with the default drop. For lngY
            // 100 and 5/0 the text starts at 103. strText must not be null, since Equals is called
            // on it.
            int additionalY = 5;
            float textSize = -51.8f;

            // 5/0, 24x5/0 und 10/0 Textgroesse anpassen

            if (strText.Equals("5/0", StringComparison.OrdinalIgnoreCase) || strText.Equals("24x5/0", StringComparison.OrdinalIgnoreCase))
            {
                textSize = -29.6f;
                additionalY = 3;
            }
            else if (strText.Equals("10/0", StringComparison.OrdinalIgnoreCase))
            {
                textSize = -37f;
            }

            int lngYDetail = lngY + additionalY;

            // Centre horizontal and top vertical alignment make lngX the label's centre and
            // lngYDetail its top.
            metaDraw.AddObject(ObjectTypes.mdText, lngX, lngYDetail, lngX, lngYDetail);
            metaDraw.FontSize = textSize;
            metaDraw.TextHAlign = TextHAlign.mdTextHACenter;
            metaDraw.TextVAlign = TextVAlign.mdTextVATop;
            metaDraw.Text = strText;
            metaDraw.LineWidth = 1;
            metaDraw.BackStyle = BackStyle.mdNormal;
            metaDraw.BackColor = colorScheme.SpareBlockTextBackgroundColor;
            metaDraw.TextColor = colorScheme.TextColor;
            metaDraw.ObjSelected = true;

            // Resets the bounds in screen coordinates to the text's horizontal extent at
            // lngYDetail with zero height.
            metaDraw.ObjSetBounds(new Rectangle(metaDraw.ObjLeft, lngYDetail, metaDraw.ObjRight - metaDraw.ObjLeft, 0),
                                  CoordType.mdScreenCoords);

            return metaDraw.Current;
        }

        /// <summary>
        /// Blocks without a rounded corner are left alone and report false. Otherwise the shape is
        /// deselected and brought to the front, its bounds are read, and the label, if any, gets
        /// the block's current TextLabel and is placed against those bounds. True is returned only
        /// when the label text changed.
        /// </summary>
        public static bool SetRoundedCornerByPosition(BTIS.MetaDraw.MetaDraw metaDraw, SpareBlock spareBlock, ObjHandle mdHandle, ObjHandle textHandle)
        {
            if (!spareBlock.HasRoundCorner())
                return false;

            var old = metaDraw.Current;

            metaDraw.Current = mdHandle;
            
            var cornerType = spareBlock.GetRoundedCorners();

            if (spareBlock.HasRoundCorner())
            {
                metaDraw.ObjSelected = false;
                metaDraw.Action(Actions.mdObjMoveFront);
            }

            var top = metaDraw.ObjTop;
            var bottom = metaDraw.ObjBottom;
            var left = metaDraw.ObjLeft;
            var right = metaDraw.ObjRight;
            var moved = false;

            if (textHandle != ObjHandle.mdNoObject)
            {
                metaDraw.Current = textHandle;
                moved = metaDraw.Text != spareBlock.TextLabel;
                metaDraw.Text = spareBlock.TextLabel;
                var height = metaDraw.ObjBottom - metaDraw.ObjTop;
                var width = metaDraw.ObjRight - metaDraw.ObjLeft;

                var x = 0;
                var y = 0;

                // Keyed on the frame type's corner radius. For 40, a shape spanning 0 to 400 both
                // ways and an 80 by 30 label on a top-left corner give x 400-80-10=310 and y
                // 400-10-200-30=160. For any other radius x and y stay 0.
                switch (spareBlock.Frame.FrameType.CornerRadius)
                {
                    case 20:
                        x = metaDraw.ObjLeft;
                        y = cornerType.HasTopCorner() ? bottom - 5 - height : top + 10;
                        break;
                    case 40:
                        x = cornerType.HasTopLeftCorner() || cornerType.HasBottomLeftCorner() ? right - width - 10 : left + 10;
                        y = cornerType.HasTopCorner() ? bottom - 10 - 200 - height : top + 10 + 200;
                        break;
                    case 60:
                        x = cornerType.HasTopLeftCorner() || cornerType.HasBottomLeftCorner() ? right - width - 10 : left + 10;
                        y = cornerType.HasTopCorner() ? bottom - 10 - 400 - height : top + 10 + 400;
                        break;
                }

                metaDraw.ObjSetBounds(new Rectangle(x,y, width, height),
                                      CoordType.mdScreenCoords);

            }

            metaDraw.Current = old;

            return moved;
        }

        /// <summary>
        /// Only blocks of the window's frame that belong to this window and whose type has rounded
        /// corners are handled. For radius 40 or 60 the label moves 60 left when the corner is on
        /// the left side and 60 right otherwise; other radii reapply the same bounds.
        /// </summary>
        public static void FixTextPositionOnPackingInstruction(Window window, BTIS.MetaDraw.MetaDraw metaDraw)
        {
            foreach (var block in window.Frame.SpareBlocks.Where(s => s.Window == window).Where(s => s.SpareBlockType.HasRoundCorner))
            {
                var cornerType = block.GetRoundedCorners();
                // Throws if the block has no shape on the canvas; the text handle is then read
                // from whatever object is current after the lookup.
                var handle = MetaDrawUtil.FindMetaDrawObject(metaDraw, block);
                var textHandle = MetaDrawUtil.FindMetaDrawTextObject(metaDraw);

                metaDraw.Current = textHandle;

                int height = metaDraw.ObjBottom - metaDraw.ObjTop;
                int width = metaDraw.ObjRight - metaDraw.ObjLeft;

                int fix = 0;

                if (block.Frame.FrameType.CornerRadius == 40)
                {
                    // if it's right side fix the -60 pixels, else, the spareblock is to the left side, so do a +60
                    if(cornerType.HasTopLeftCorner() || cornerType.HasBottomLeftCorner())
                        fix = -60;
                    else
                        fix = 60;
                }
                else if (block.Frame.FrameType.CornerRadius == 60)
                {
                    // if it's right side fix the -60 pixels, else, the spareblock is to the left side, so do a +60
                    if (cornerType.HasTopLeftCorner() || cornerType.HasBottomLeftCorner())
                        fix = -60;
                    else
                        fix = 60;
                }


                metaDraw.ObjSetBounds(new Rectangle(metaDraw.ObjLeft + fix, metaDraw.ObjTop, width, height),
                                      CoordType.mdScreenCoords);
            }
        }

    }
}
