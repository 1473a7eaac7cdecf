using WW.Cad.Model.Tables;
using VelroRa.Core.Service.Cad.Impl.Drawer.Utils;
using VelroRa.Core.Service.Cad.Impl.Model;

namespace VelroRa.Core.Service.Cad.Impl.Drawer
{
	/// <summary>
	/// Drawing strategy for stay plates.
	/// </summary>
	public class StayplateDrawer : IDrawerStrategy
	{
		private static readonly decimal OFFSET = 4, WIDTH = 120.5M+OFFSET*2, HEIGHT = 2.0M;

		/// <summary>
		/// Whether the module is a stay plate.
		/// </summary>
		public bool MatchModule(ICadModule module)
		{
			return module is StayplateModule;
		}

		/// <summary>
		/// Draws the stay plate.
		/// </summary>
		public void DrawModule(DxfBlock block, ICadModule module)
		{
			DrawerUtils.DrawRectangle(block, module.X-OFFSET, module.Y-HEIGHT*(decimal)0.5, WIDTH, HEIGHT, 0, true);
		}
	}
}
