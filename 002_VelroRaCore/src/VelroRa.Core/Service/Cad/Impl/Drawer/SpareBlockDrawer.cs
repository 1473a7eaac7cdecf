/*
 * Draws a spare block module into a DXF block as either a solid block or a U-shaped block,
 * depending on the module's Type. Each shape is built from DrawerUtils primitives and finishes
 * with a DrawNumber call. A null Width or Height is treated as 0.
 */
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

		/// <summary>
		/// Expects MatchModule to have accepted the module first; any other module makes spareBlock
		/// null, and reading Type then throws.
		/// </summary>
		public void DrawModule(DxfBlock block, ICadModule module)
		{
			var spareBlock = module as SpareBlockModule;
			// A Type other than Solid or UBlock draws nothing.
			if (SpareBlockDataType.Solid.Equals(spareBlock.Type))
			{
				this.DrawSolidBlock(block, spareBlock);
			}
			else if (SpareBlockDataType.UBlock.Equals(spareBlock.Type))
			{
				this.DrawUBlock(block, spareBlock);
			}
		}

		private void DrawSolidBlock(DxfBlock block, SpareBlockModule spareBlock)
		{
			if (spareBlock.HasRoundedCorner)
			{
				// A rounded-corner block uses Width for both sides and ignores Height.
				var size = spareBlock.Width != null ? (decimal) spareBlock.Width : 0;
				DrawerUtils.DrawCBlock(block, spareBlock.X, spareBlock.Y, size,
					spareBlock.RoundCornerType);
				bool isLeft = CornerType.BOTTOM_RIGHT_CORNER.Equals
					(spareBlock.RoundCornerType) ||
				              CornerType.TOP_RIGHT_CORNER.Equals
					              (spareBlock.RoundCornerType);
				bool isTop = CornerType.TOP_LEFT_CORNER.Equals
					             (spareBlock.RoundCornerType) ||
				             CornerType.TOP_RIGHT_CORNER.Equals
					             (spareBlock.RoundCornerType);

				// Shifts the number anchor by size for the right-hand corners and for the bottom
				// ones; for example X=10, Y=0, size=50 and TOP_RIGHT_CORNER give (60, 0).
				var numberX = spareBlock.X + (isLeft ? size : 0);
				var numberY = spareBlock.Y + (isTop ? 0 : size);
				DrawNumber(block, spareBlock, size, size, numberX, numberY, isLeft, isTop);
			}
			else
			{
				var width = spareBlock.Width != null ? (decimal) spareBlock.Width : 0;
				var height = spareBlock.Height != null ? (decimal) spareBlock.Height : 0;
				DrawerUtils.DrawRectangle(block, spareBlock.X, spareBlock.Y, width,
					height, 0,
					false);
				DrawNumber(block, spareBlock, width, height);
			}
		}
		
		private void DrawUBlock(DxfBlock block, SpareBlockModule spareBlock)
		{
			var width = spareBlock.Width != null ? (decimal) spareBlock.Width : 0;
			var height = spareBlock.Height != null ? (decimal) spareBlock.Height : 0;
			DrawerUtils.DrawRectangle(block, spareBlock.X, spareBlock.Y, width,
				height, 0,
				false);
			// The inner rectangle is inset by UBlockInnerWallSize on every side; for example width
			// 100 and wall 10 give an 80-wide rectangle starting at X+10.
			DrawerUtils.DrawRectangle(block, spareBlock.X+spareBlock.UBlockInnerWallSize, spareBlock.Y + spareBlock.UBlockInnerWallSize, width - spareBlock.UBlockInnerWallSize*2,
				height - spareBlock.UBlockInnerWallSize*2, 0,
				false);
			var uBlockWidth = spareBlock.UBlockInnerWallSize;
			var y = spareBlock.Y + height*(decimal)0.5;
			// Draws one line across each side wall at half the block's height.
			DrawerUtils.DrawLine(block, new DecimalPoint2D(spareBlock.X, y), new DecimalPoint2D(spareBlock.X+uBlockWidth, y), EntityColors.White, 20d);
			DrawerUtils.DrawLine(block, new DecimalPoint2D(spareBlock.X+width - uBlockWidth, y), new DecimalPoint2D(spareBlock.X+width, y), EntityColors.White, 20d);
			DrawNumber(block, spareBlock, width, height);
		}
	}
}
