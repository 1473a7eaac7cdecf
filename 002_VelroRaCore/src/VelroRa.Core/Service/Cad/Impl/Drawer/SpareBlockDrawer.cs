using VelroRa.Core.Domain;
using VelroRa.Core.Service.Cad.Impl.Drawer.Utils;
using VelroRa.Core.Service.Cad.Impl.Model;
using WW.Cad.Base;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Tables;

namespace VelroRa.Core.Service.Cad.Impl.Drawer
{
	public class SpareBlockDrawer : VelroRa.Core.Service.Cad.Impl.Drawer.Drawer, IDrawerStrategy
	{
		public bool MatchModule(ICadModule module)
		{
			return module is SpareBlockModule;
		}

		public void DrawModule(DxfBlock block, ICadModule module)
		{
			var spareBlock = module as SpareBlockModule;
			if (SpareBlockDataType.Solid.Equals(spareBlock.Type))
			{
				this.DrawSolidBlock(block, spareBlock);
			}
			else if (SpareBlockDataType.UBlock.Equals(spareBlock.Type))
			{
				this.DrawUBlock(block, spareBlock);
			}
		}

		private void DrawSolidBlock(DxfBlock block, SpareBlockModule cable)
		{
			if (cable.HasRoundedCorner)
			{
				var size = cable.Width != null ? (decimal) cable.Width : 0;
				DrawerUtils.DrawCBlock(block, cable.X, cable.Y, size,
					cable.RoundCornerType);
				bool isLeft = CornerType.BOTTOM_RIGHT_CORNER.Equals
					(cable.RoundCornerType) ||
				              CornerType.TOP_RIGHT_CORNER.Equals
					              (cable.RoundCornerType);
				bool isTop = CornerType.TOP_LEFT_CORNER.Equals
					             (cable.RoundCornerType) ||
				             CornerType.TOP_RIGHT_CORNER.Equals
					             (cable.RoundCornerType);

				var numberX = cable.X + (isLeft ? size : 0);
				var numberY = cable.Y + (isTop ? 0 : size);
				DrawNumber(block, cable, size, size, numberX, numberY, isLeft, isTop);
			}
			else
			{
				var width = cable.Width != null ? (decimal) cable.Width : 0;
				var height = cable.Height != null ? (decimal) cable.Height : 0;
				DrawerUtils.DrawRectangle(block, cable.X, cable.Y, width,
					height, 0,
					false);
				DrawNumber(block, cable, width, height);
			}
		}
		
		private void DrawUBlock(DxfBlock block, SpareBlockModule cable)
		{
			var width = cable.Width != null ? (decimal) cable.Width : 0;
			var height = cable.Height != null ? (decimal) cable.Height : 0;
			DrawerUtils.DrawRectangle(block, cable.X, cable.Y, width,
				height, 0,
				false);
			DrawerUtils.DrawRectangle(block, cable.X+cable.UBlockInnerWallSize, cable.Y + cable.UBlockInnerWallSize, width - cable.UBlockInnerWallSize*2,
				height - cable.UBlockInnerWallSize*2, 0,
				false);
			var uBlockWidth = cable.UBlockInnerWallSize;
			var y = cable.Y + height*(decimal)0.5;
			DrawerUtils.DrawLine(block, new DecimalPoint2D(cable.X, y), new DecimalPoint2D(cable.X+uBlockWidth, y), EntityColors.White, 20d);
			DrawerUtils.DrawLine(block, new DecimalPoint2D(cable.X+width - uBlockWidth, y), new DecimalPoint2D(cable.X+width, y), EntityColors.White, 20d);
			DrawNumber(block, cable, width, height);
		}
	}
}
