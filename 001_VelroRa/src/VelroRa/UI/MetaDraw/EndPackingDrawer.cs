/*
 * Draws an end packing as a resource image the width of a frame window and switches its image when
 * the packing moves between desktop and window. The resource key depends on the frame's end
 * packing type and on whether the packing is on the desktop. That desktop state is stored in the
 * object's "Desktop" tag. SetColorByPosition compares this tag with a new position, so it must
 * only be used on objects created by DrawEndPacking.
 */
using System;
using System.Drawing;
using VelroRa.Core.Domain;
using VelroRa.Helper;
using VelroRa.UI.Extensions;

namespace VelroRa.UI.MetaDraw
{
    class EndPackingDrawer
    {
        public static void DrawEndPacking(Frame frame, EndPacking endPacking, global::BTIS.MetaDraw.MetaDraw metaDraw, int lngOffsetX, int lngOffsetY)
        {
            var left = endPacking.X + lngOffsetX;
            var top = endPacking.Y + lngOffsetY;
            // The object spans the full window width (scaled by 10) and has the fixed configured
            // end packing height.
            var width = frame.FrameType.WindowWidth * 10;

            metaDraw.Current = global::BTIS.MetaDraw.ObjHandle.Selected;
            metaDraw.ObjSelected = false;

            // An end packing with no window is treated as lying on the desktop.
            DrawEndPackingObject(metaDraw, endPacking, endPacking.Window == null, left, top, left + width, top + Core.Configuration.ENDPACKING_HEIGHT);
        }

        private static void DrawEndPackingObject(global::BTIS.MetaDraw.MetaDraw mdrMetaDraw, EndPacking endPacking, bool isDesktop, int left, int top, int right, int bottom)
        {
            var resourceKey = GetResourceKey(endPacking, isDesktop);
            mdrMetaDraw.AddResourceImage(resourceKey, left, top, right, bottom);
            
          
            // STG_1 packings consist of the image alone, sent behind other objects. Other types
            // get a transparent frame added over the image.
            if (endPacking.Frame.FrameType.EndPacking == EndPackingType.STG_1)
            {
                mdrMetaDraw.Action(global::BTIS.MetaDraw.Actions.SendToBack);
            }
            else
            {
                mdrMetaDraw.ObjSelected = true;
                //Hintergrund soll nicht den schnitt-bereich überlappen, deshalb nach hinten schicken
                mdrMetaDraw.Action(global::BTIS.MetaDraw.Actions.SendToBack);
                // The transparent, borderless rectangle repeats the image bounds so the two can be
                // grouped as one object.
                mdrMetaDraw.AddObject(global::BTIS.MetaDraw.ObjectTypes.Rectangle, left, top, right, bottom);
                mdrMetaDraw.FillStyle = global::BTIS.MetaDraw.FillStyle.Transparent;
                mdrMetaDraw.LineWidth = 0;
                mdrMetaDraw.LineStyle = global::BTIS.MetaDraw.LineStyle.Transparent;
                mdrMetaDraw.ObjSelected = true;
                // Grouping is only done when more than one new object exists, since a group needs
                // at least two members.
                if (mdrMetaDraw.get_ObjCount(global::BTIS.MetaDraw.ObjHandle.New) > 1)
                {
                    mdrMetaDraw.Current = global::BTIS.MetaDraw.ObjHandle.New;
                    mdrMetaDraw.Action(global::BTIS.MetaDraw.Actions.MakeGroup);
                }
            }

            // The desktop state recorded here is read back by SetColorByPosition to detect a
            // change of position.
            mdrMetaDraw.set_ObjTags("Desktop", isDesktop);
            // The two flags passed to SetObjectDetails are opposite for STG_1 and for all other
            // packing types.
            MetaDrawUtil.SetObjectDetails(mdrMetaDraw, endPacking, endPacking.Frame.FrameType.EndPacking == EndPackingType.STG_1, endPacking.Frame.FrameType.EndPacking != EndPackingType.STG_1);

        }

        private static string GetResourceKey(EndPacking endPacking, bool isDesktop)
        {
            // STG_1 maps to "EndPacking_STG" and every other type to "EndPacking_PTG", with
            // "_Desktop" appended for the desktop form. For example, a PTG packing on the desktop
            // gives "EndPacking_PTG_Desktop".
            string resourceKey = endPacking.Frame.FrameType.EndPacking == EndPackingType.STG_1 ? "EndPacking_STG" : "EndPacking_PTG";
            resourceKey = isDesktop ? resourceKey + "_Desktop" : resourceKey;
            return resourceKey;
        }

        public static void SetColorByPosition(global::BTIS.MetaDraw.MetaDraw metaDraw, EndPacking endPacking, global::BTIS.MetaDraw.ObjHandle mdHandle, ModulePosition position)
        {
            metaDraw.Current = mdHandle;
            // The cast requires the "Desktop" tag, which is set when the object is drawn.
            bool desktop = (bool)metaDraw.get_ObjTags("Desktop");
            //true, wenn der EP am Desktop ist
            bool atDesktop = (position == ModulePosition.Desktop || position == ModulePosition.Overlap);

            // Nothing is done when the stored state already matches or the type is STG_1, so
            // repeated calls with the same position have no effect.
            if (desktop != atDesktop && endPacking.Frame.FrameType.EndPacking != EndPackingType.STG_1)
            {
                // The current bounds are captured before the group is changed, so they can be
                // reapplied afterwards.
                var left = metaDraw.ObjLeft;
                var top = metaDraw.ObjTop;
                var right = metaDraw.ObjRight;
                var bottom = metaDraw.ObjBottom;

                if (endPacking.Frame.FrameType.EndPacking == EndPackingType.PTG_120)
                {

                    string resourceKey = GetResourceKey(endPacking, atDesktop);
                    metaDraw.ObjMove(BTIS.MetaDraw.ObjMove.SelectGroup);
                    byte[] img = ResourceHelper.GetResource(resourceKey);
                    int pic = metaDraw.LoadPicture(img, BTIS.MetaDraw.PictureSource.InMemory, BTIS.MetaDraw.PictureType.BMP);
                    metaDraw.ObjSetBounds(new Rectangle(left, top, right - left, bottom - top), BTIS.MetaDraw.CoordType.Screen);
                    metaDraw.Current = mdHandle;
                    // Updates the tag to the new state so the next comparison starts from the new
                    // position.
                    metaDraw.set_ObjTags("Desktop", atDesktop);
                }
            }
        }
    }
}
