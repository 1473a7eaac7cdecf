/*
 * Draws RGSK and RGSbtb frames with FrameDrawerBase's default drawing unchanged; only the type
 * match is defined here.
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
using VelroRa.Core.Service.Impl.Frames;


namespace VelroRa.Core.Service.Cad.Impl.Drawer
{
    public class RGSKFrameDrawer : FrameDrawerBase, IFrameDrawerStrategy
    {

        public bool MatchFrame(FrameModule frame)
        {
            return frame.FrameSpecification.FrameDataType == FrameDataType.RGSK || frame.FrameSpecification.FrameDataType == FrameDataType.RGSbtb;
        }

    }
}
