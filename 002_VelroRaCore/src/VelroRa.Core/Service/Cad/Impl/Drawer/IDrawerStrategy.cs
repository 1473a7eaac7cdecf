/*
 * Declares a per-module drawing strategy. A match test on an ICadModule is paired with a method
 * that draws a module into a DxfBlock, so each implementation can say which modules it handles.
 */
using WW.Cad.Model.Tables;
using VelroRa.Core.Service.Cad.Impl.Model;

namespace VelroRa.Core.Service.Cad.Impl.Drawer
{
    public interface IDrawerStrategy
    {
        bool MatchModule(ICadModule module);

        void DrawModule(DxfBlock block, ICadModule module);
    }
}
