/*
 * Draws an end-packing module by importing a stored drawing chosen by a resource key, then writing
 * its number and, for STG_1, its compression plate number. The key is the stripped packing type,
 * "_", and the frame height description. STG_1 modules with a top corner add a corner suffix. The
 * resource bytes are imported into the block, offset by the module's X and Y. The labels use fixed
 * offsets from the module's corner rather than the base Drawer's tiered sizing.
 */
using System;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Tables;
using VelroRa.Core.Service.Cad.Impl.Drawer.Utils;
using VelroRa.Core.Service.Cad.Impl.Model;
using WW.Cad.Drawing;
using VelroRa.Core.Helper;
using VelroRa.Core.Extension;
using WW.Math;
using VelroRa.Core.Domain;


namespace VelroRa.Core.Service.Cad.Impl.Drawer
{
    public class EndPackingDrawer : IDrawerStrategy
    {

        /// <summary>
        /// Fixed label size and offsets, independent of module size.
        /// </summary>
        private static readonly decimal NUMBER_SIZE = 5;
        private static readonly decimal NUMBER_X_PADDING = 10;
        private static readonly decimal COMPRESSION_NUMBER_Y_PADDING = 2;
        private static readonly decimal COMPRESSION_NUMBER_X_PADDING = 20;

        public bool MatchModule(ICadModule module)
        {
            return module is EndPackingModule;
        }

        public void DrawModule(DxfBlock block, ICadModule module)
        {
            var endPacking = module as EndPackingModule;
            
            // For a stripped type T and description D, the key is "T_D"; an STG_1 with both top
            // corners then becomes "T_D_C".
            string resourceKey = EndPackingHelper.GetStrippedEndPackingType(endPacking.EndPackingType) + ("_" + endPacking.FrameHeightDescription);
            // If HasTopCorner is true but neither the left nor the right check matches, no suffix
            // is added.
            if (endPacking.EndPackingType == EndPackingType.STG_1 && endPacking.CornerType.HasTopCorner())
            {
                if(endPacking.CornerType.HasTopLeftCorner() && endPacking.CornerType.HasTopRightCorner())
                {
                    resourceKey += "_C";
                }
                else if(endPacking.CornerType.HasTopLeftCorner())
                {
                    resourceKey += "_CL";
                }
                else if (endPacking.CornerType.HasTopRightCorner())
                {
                    resourceKey += "_CR";
                }
            }

            // The key must name a byte-array resource. The decimal position is converted to double
            // for the offset vector.
            DrawerUtils.DrawImportedModel(block, block.Model, (byte[])Resource.ResourceManager.GetObject(resourceKey), new Vector3D((double)module.X, (double)module.Y, 0));
            
            var width = module.Width ?? 0;
            // A missing height counts as 0, which puts the number on the module's Y.
            var height = module.Height ?? 0;

            var number = module.Number != null ? module.Number.Value.ToString() : "";
            // The number sits 10 units right of X, at mid-height.
            DrawerUtils.DrawText(block, number, new DecimalPoint3D(module.X + NUMBER_X_PADDING, module.Y + height * 0.5m, 0), 
                NUMBER_SIZE, EntityColors.White);

            // Only STG_1 carries a compression plate number, placed 20 right and 2 up from the
            // module corner; it is empty when unset.
            if(endPacking.EndPackingType.Equals(EndPackingType.STG_1))
            {
                var compressionNumber = endPacking.CompressionPlateNumber != null ? endPacking.CompressionPlateNumber.Value.ToString() : "";
                DrawerUtils.DrawText(block, compressionNumber, 
                    new DecimalPoint3D(module.X + 
                    COMPRESSION_NUMBER_X_PADDING, module.Y + COMPRESSION_NUMBER_Y_PADDING, 0), 
                    NUMBER_SIZE, EntityColors.White);
            }
        }

    }

}
