/*
 * Draws RGP and RGPO frames by importing a stored drawing looked up from the frame type, instead
 * of building it from FrameDrawerBase's parts.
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
    public class RGPFrameDrawer : FrameDrawerBase, IFrameDrawerStrategy
    {

        public bool MatchFrame(FrameModule frame)
        {
            return frame.FrameSpecification.FrameDataType == FrameDataType.RGP || frame.FrameSpecification.FrameDataType == FrameDataType.RGPO;
        }

        public override void DrawFrame(DxfBlock block, FrameModule frame)
        {
            string resourceKey = RoundFrameHelper.GetResourceKey(frame.Type);
            // base.DrawFrame is not called, so only the imported drawing appears. No offset is
            // passed, unlike the end-packing import.
            DrawerUtils.DrawImportedModel(block, (byte[])Resource.ResourceManager.GetObject(resourceKey));
        }

        public void DrawDimensions(DxfModel model, FrameModule frame)
        {

        }

    }
}
