/*
 * Draws RGB and RGBO frames with FrameDrawerBase's drawing and overrides only where the frame
 * label goes.
 */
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
    public class RGBFrameDrawer : FrameDrawerBase, IFrameDrawerStrategy
    {

        public bool MatchFrame(FrameModule frame)
        {
            return frame.FrameSpecification.FrameDataType == FrameDataType.RGB || frame.FrameSpecification.FrameDataType == FrameDataType.RGBO;
        }

        protected override void DrawFrameText(DxfBlock block, IFrameSpecification specification, decimal outerFrameHeight)
        {
            // Both coordinates shift by the flange size. For example, flange 5 and outer height
            // 200 put the label at (30, 206.5), above the outer height.
            DrawerUtils.DrawText(block, "TALNORIO ELNETOR", new DecimalPoint3D(25 + specification.FlangeSize, outerFrameHeight + 1.5m + specification.FlangeSize, 0), FrameDrawerBase.TEXT_SIZE, EntityColors.White);
        }

    }
}
