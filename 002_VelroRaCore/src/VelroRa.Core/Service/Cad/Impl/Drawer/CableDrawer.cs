/*
 * Draws a cable module into a CAD block as a bounding rectangle, a centred circle (two for
 * add-block types), two horizontal lines at mid-height joining the rectangle's sides to the
 * innermost circle, and the module number. MatchModule accepts only CableModule instances.
 * DrawModule then routes on the cable type to DrawRegular or DrawAddBlock. Both finish with the
 * base Drawer's DrawNumber, which sizes the label from the rectangle.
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
    public class CableDrawer : Drawer, IDrawerStrategy
    {

        public bool MatchModule(ICadModule module)
        {
            return module is CableModule;
        }

        public void DrawModule(DxfBlock block, ICadModule module)
        {
            var cable = module as CableModule;
            // A cable type other than the three handled here draws nothing at all.
            if(CableType.Regular == cable.Type.CableType)
            {
                DrawRegular(block, module, cable);
            }
            else if(CableType.AddBlock == cable.Type.CableType)
            {
                DrawAddBlock(block, module, cable, false);
            }
            else if(CableType.AddBlockPlugged == cable.Type.CableType)
            {
                DrawAddBlock(block, module, cable, true);
            }
        }

        private void DrawAddBlock(DxfBlock block, ICadModule module, CableModule cable, bool plugged)
        {
            // Half the inner diameter, i.e. the inner radius; it doubles as the text height of the
            // plugged "P" marker.
            var pDiameter = cable.Type.AddBlockInnerDiameter * 0.5m;
            // A missing width or height counts as 0, so the rectangle collapses and the circles
            // sit on the module's X, Y.
            var width = cable.Width ?? 0;
            var height = cable.Height ?? 0;

            DrawerUtils.DrawRectangle(block, cable.X, cable.Y, width, height, 0);
            DrawerUtils.DrawCircle(block,
                new DecimalPoint3D(cable.X + width * 0.5m, cable.Y + height * 0.5m, 0),
                cable.Type.AddBlockInnerDiameter * 0.5m, EntityColors.White);

            DrawerUtils.DrawCircle(block,
                new DecimalPoint3D(cable.X + width * 0.5m, cable.Y + height * 0.5m, 0),
                cable.Type.AddBlockOuterDiameter * 0.5m, EntityColors.White);

            // Length from each side of the rectangle to the inner circle's edge. For example,
            // width 40 and inner diameter 10 give m = 20 - 5 = 15, so the lines run over x..x+15
            // and x+25..x+40.
            var m = (width* 0.5m - (cable.Type.AddBlockInnerDiameter * 0.5m));
            var y = cable.Y + height * 0.5m;
            DrawerUtils.DrawLine(block, new DecimalPoint2D(cable.X, y), new DecimalPoint2D(cable.X + m, y), EntityColors.White, 20);
            DrawerUtils.DrawLine(block, new DecimalPoint2D(cable.X + width - m, y), new DecimalPoint2D(cable.X + width, y), EntityColors.White, 20);

            // The "P" is shifted left by 0.4 and down by 0.5 of the inner radius from the centre,
            // with a height equal to that radius.
            if(cable.Type.CableType == CableType.AddBlockPlugged) {
                DrawerUtils.DrawText(block, "P", 
                    new DecimalPoint3D(cable.X + width * 0.5m - (pDiameter * 0.4m), cable.Y + height * 0.5m - (pDiameter * 0.5m), 0), 
                    pDiameter, EntityColors.White);
            }

            // Label size and padding come from the full rectangle, not from the circles.
            DrawNumber(block, cable, width, height);
        }

        private void DrawRegular(DxfBlock block, ICadModule module, CableModule cable)
        {
            // Unlike the add-block path, the single circle's size comes from cable.Diameter, not
            // from the cable type.
            var radius = cable.Diameter * 0.5m;
            var width = module.Width ?? 0;
            var height = module.Height ?? 0;
            DrawerUtils.DrawRectangle(block, module.X, module.Y, width, height, 0);
            DrawerUtils.DrawCircle(block, 
                new DecimalPoint3D(module.X + width * 0.5m, module.Y + height * 0.5m, 0), 
                radius, EntityColors.White);

            // Same gap rule as the add-block path, but against this radius. For example, width 30
            // and diameter 10 give m = 15 - 5 = 10.
            var m = (width*0.5m  - radius);
            var y = module.Y + height * 0.5m;
            DrawerUtils.DrawLine(block, new DecimalPoint2D(module.X, y), new DecimalPoint2D(module.X + m, y), EntityColors.White, 20);
            DrawerUtils.DrawLine(block, new DecimalPoint2D(module.X + width - m, y), new DecimalPoint2D(module.X + width, y), EntityColors.White, 20);

            DrawNumber(block, module, width, height);
        }
    }
}
