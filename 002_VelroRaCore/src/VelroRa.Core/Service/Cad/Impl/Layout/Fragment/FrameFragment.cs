/*
 * Draws a sheet frame into a layout: a vertical gray notice at the left, a gray rectangle beside
 * it, and the two table fragments anchored at the frame's lower-right corner. Everything goes into
 * one new block with a fixed name. That block is registered in the layout's model before the
 * insert that references it is added to the layout's entities.
 */
using VelroRa.Core.Service.Cad.Impl.Layout.Fragment.Table;
using WW.Cad.Drawing;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Objects;
using WW.Cad.Model.Tables;
using WW.Math;

namespace VelroRa.Core.Service.Cad.Impl.Layout.Fragment
{
    internal class FrameFragment
    {
        private static readonly string TEXT = "THIS DOCUMENT MUST NOT BE COPIED WITHOUT\nOUR WRITTEN PERMISSION, AND THE CONTENTS\nTHEREOF MUST NOT BE IMPARTED TO A THIRD\nPARTY NOR BE USED FOR ANY UNAUTHORIZED\nPURPOSE. CONTRAVENSION WILL BE PROSECUTED.";
        private static readonly double TEXT_SIZE = 2;

        private static readonly string FRAME_LAYER_NAME = "BLANKETT";
        private static readonly string FRAME_BLOCK_NAME = "BLANKETTBLOCK";

        private static readonly double FRAME_TEXT_OFFSET_Y = -90;
        private static readonly double FRAME_TEXT_WIDTH = 18;

        public static void Draw(DxfLayout layout, CadDocumentInfo docInfo, double x, double y, double width, double height)
        {
            var insert = new DxfInsert();
            var block = new DxfBlock(FRAME_BLOCK_NAME);
            insert.Layer = new DxfLayer(FRAME_LAYER_NAME);
            insert.Block = block;

            //draw mandatory text
            AddUpperLeftText(block, x, y + height);
            // The frame begins FRAME_TEXT_WIDTH units right of x, leaving that strip for the
            // rotated notice; with x = 0 and width 400 it spans x from 18 to 400.
            AddWindowFrame(block, x + FRAME_TEXT_WIDTH, x + width, y, y + height);

            // Both table fragments receive the frame's lower-right corner (x + width, y).
            InfoTableFragment.DrawTableBorder(block, layout.Model, x + width, y);
            InfoTextFragment.DrawTableBorder(docInfo, block, layout.Model, x + width, y);

            layout.Model.Blocks.Add(block);
            layout.Entities.Add(insert);
        }

        private static void AddWindowFrame(DxfBlock block, double minX, double maxX, double minY, double maxY)
        {
            DxfPolyline3D frame = new DxfPolyline3D()
            {
                Color = EntityColors.Gray
            };

            frame.Vertices.AddRange(
                new DxfVertex3D(minX, minY, 0.0),
                new DxfVertex3D(minX, maxY, 0.0),
                new DxfVertex3D(maxX, maxY, 0.0),
                new DxfVertex3D(maxX, minY, 0.0));

            frame.Closed = true;

            block.Entities.Add(frame);
        }

        private static void AddUpperLeftText(DxfBlock block, double x, double y)
        {
            var mTextEntity = new DxfMText(TEXT, Point3D.Zero, TEXT_SIZE)
            {
                Color = EntityColors.Gray
            };

            // The text is built at the origin so the quarter turn about Z pivots on its insertion
            // point; the translation then places it at (x, y - 90), below the frame's top-left
            // corner.
            mTextEntity.TransformMe(new TransformConfig(), Transformation4D.Translation(new Vector3D(x, y + FRAME_TEXT_OFFSET_Y, 0)) * Transformation4D.RotateZ(System.Math.PI / 2));
            block.Entities.Add(mTextEntity);
        }
    }
}
