/*
 * Turns the model's "layout1" into an A2 paper-space sheet and places content on it. DrawLayout
 * measures the bounds of the model entities and configures the layout's name and plot settings. It
 * then adds the model viewports through ViewportFragment and the border frame through
 * FrameFragment. DrawMaterials is a separate step that places the materials table at a fixed paper
 * position. Both methods index the layout by the same "layout1" key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelroRa.Core.Service.Cad.Impl.Layout.Fragment;
using VelroRa.Core.Service.Cad.Impl.Layout.Fragment.Table;
using VelroRa.Core.Service.Cad.Impl.Model;
using WW.Cad.Drawing;
using WW.Cad.Model;
using WW.Cad.Model.Objects;
using WW.Math;

namespace VelroRa.Core.Service.Cad.Impl.Layout
{
    public class A2LayoutDrawer : ILayoutDrawer
    {
        private static readonly double A2_HEIGHT = 420;

        private static readonly double A2_WIDTH = 594;

        private static readonly double UNPRINTABLE_MARGIN = 5;

        private static readonly double FRAME_WIDTH = A2_WIDTH - UNPRINTABLE_MARGIN*2;

        private static readonly double FRAME_HEIGHT = A2_HEIGHT - UNPRINTABLE_MARGIN*2;

        private static readonly string LAYOUT_NAME = "A2";


        private static readonly double VIEWPORT_OFFSET = -78;

        private static readonly Size2D PAPER_A2 = new Size2D(A2_HEIGHT, A2_WIDTH);

        /// <summary>
        /// The paper origin sits at the centre of the printable area: (594/2 - 5, 420/2 - 5) =
        /// (292, 205).
        /// </summary>
        private static readonly Point2D A2_CENTER = new Point2D(A2_WIDTH*0.5 - UNPRINTABLE_MARGIN,
                                                                A2_HEIGHT*0.5 - UNPRINTABLE_MARGIN);

        private static readonly Size2D VIEWPORT_SIZE = new Size2D(385, 405);

        public void DrawMaterials(DxfModel dxfDocument, IList<Material> material)
        {
            // Nothing is drawn for an empty list. The table's lower-right corner goes to x = 292,
            // and its bottom sits INFO_TABLE_HEIGHT above the lower printable edge at y = -205.
            if(material.Count() > 0)
                MaterialFragment.Draw(dxfDocument.Layouts["layout1"], material, A2_WIDTH*0.5 - UNPRINTABLE_MARGIN, -A2_HEIGHT*0.5 + UNPRINTABLE_MARGIN + InfoTableFragment.INFO_TABLE_HEIGHT);
        }

        public void DrawLayout(DxfModel dxfDocument, CadDocumentInfo settings)
        {
            var calculator = new BoundsCalculator();
            calculator.GetBounds(dxfDocument, dxfDocument.Entities);
            var frameBounds = calculator.Bounds;

            // The view height is the larger of the bounds' maximum X and Y, scaled by 594/385 ≈
            // 1.543. For example, a maximum of 1000 gives a view height of about 1543.
            var viweportScale = A2_WIDTH/VIEWPORT_SIZE.X;
            var viewportWindowHeight = Math.Max(frameBounds.Max.Y, frameBounds.Max.X)*viweportScale;

            var layout = dxfDocument.Layouts["layout1"];

            ConfigureLayout(layout);

            ViewportFragment.Draw(layout, viewportWindowHeight, new Point3D(VIEWPORT_OFFSET, 0, 0), VIEWPORT_SIZE, frameBounds.Center, 700);

            // The frame starts at the lower-left printable corner (-292, -205) and spans 584 by
            // 410, so it is centred on the paper origin.
            FrameFragment.Draw(layout, settings, -A2_WIDTH*0.5 + UNPRINTABLE_MARGIN, -A2_HEIGHT*0.5 + UNPRINTABLE_MARGIN, FRAME_WIDTH, FRAME_HEIGHT);
        }

        /// <summary>
        /// Names the layout "A2", sets 5 mm unprintable margins on every side, sets the paper size
        /// and origin, and makes the layout the first tab.
        /// </summary>
        private static void ConfigureLayout(DxfLayout layout)
        {
            layout.Name = LAYOUT_NAME;
            layout.PlotSettings.UnprintableMarginLeft = UNPRINTABLE_MARGIN;
            layout.PlotSettings.UnprintableMarginRight = UNPRINTABLE_MARGIN;
            layout.PlotSettings.UnprintableMarginTop = UNPRINTABLE_MARGIN;
            layout.PlotSettings.UnprintableMarginBottom = UNPRINTABLE_MARGIN;

            layout.PlotSettings.PlotPaperSize = PAPER_A2;
            layout.PlotSettings.PaperImageOrigin = A2_CENTER;
            layout.TabOrder = 1;
        }
    }
}
