using VelroRa.Core.Domain;
using VelroRa.Core.Service.Cad.Impl.Model;
using WW.Cad.Model;
using WW.Cad.Model.Tables;

namespace VelroRa.Core.Service.Cad.Impl.Drawer
{
    /// <summary>
    /// Frame drawing strategy: the frame body goes into a block, while dimensions go into the whole
    /// model.
    /// </summary>
    public interface IFrameDrawerStrategy
    {
        /// <summary>
        /// Draw the frame to the given DxfBlock
        /// </summary>
        void DrawFrame(DxfBlock model, FrameModule frame);

        bool MatchFrame(FrameModule frame);

        /// <summary>
        /// Draw all dimensions for given frame
        /// </summary>
        void DrawDimensions(DxfModel model, FrameModule frame);

        /// <summary>
        /// Unlike the X offset, the Y offset also depends on window height and the number of
        /// horizontal windows.
        /// </summary>
        decimal GetWindowOffsetY(IFrameSpecification specification, int window, decimal windowHeight, int numberOfXWindows);

        decimal GetWindowOffsetX(IFrameSpecification specification, int window);
    }
}
