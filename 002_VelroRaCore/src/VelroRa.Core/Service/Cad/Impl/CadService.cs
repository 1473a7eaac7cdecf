/*
 * Exports a domain frame to a DXF file. The report service's material rows are numbered, and the
 * frame is turned into a FrameModule. The end packings, cables, spare blocks and stayplates
 * matched to each window become ICadModules with X and Y in drawing coordinates. CreateDxf then
 * builds a DxfModel: the frame drawer strategy draws the outline and dimensions, each module's
 * drawer strategy draws into the PACKING block, and a layout drawer adds the layout and material
 * list before the file is written. FrameService and ReportService are set through properties, and
 * both must be set before exporting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelroRa.Core.Service.Cad.Impl.Drawer;
using VelroRa.Core.Service.Cad.Impl.Drawer.Utils;
using VelroRa.Core.Service.Cad.Impl.Layout;
using VelroRa.Core.Service.Cad.Impl.Model;
using VelroRa.Core.Service.Impl.Frames.Strategy;
using WW.Cad.IO;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Tables;

namespace VelroRa.Core.Service.Cad.Impl
{

    public class CadService : Service.Cad.ICadService
    {

        /// <summary>
        /// Supplies the stayplate positions for each window in ConvertModels; if it is left unset,
        /// the export throws a NullReferenceException there.
        /// </summary>
        public Core.Service.IFrameService FrameService
        {
            get;
            set;
        }

        /// <summary>
        /// Supplies the material rows that CreateMaterialListFromFrame numbers; it must be assigned
        /// before ExportFrameToDxf is called.
        /// </summary>
        public Core.Service.Report.IReportService ReportService
        {
            get;
            set;
        }

        /// <summary>
        /// Used by ExportFrameToDxf, CreateDxf and DrawModules to pick drawers; it holds one
        /// instance of each drawer, so drawer objects are reused across exports from this service.
        /// </summary>
        private readonly DrawerStrategyFactory drawerFactory = new DrawerStrategyFactory();

        public CadService()
        {
        }

        /// <summary>
        /// The frame drawer is looked up here for converting positions and again inside CreateDxf,
        /// both times from the same factory and FrameModule.
        /// </summary>
        public void ExportFrameToDxf(string filename, Core.Domain.Frame frame, CadLayoutType layout, CadDocumentInfo settings)
        {
            // Materials are built first because every module's Number is looked up in this list.
            IList<Material> materialList = CreateMaterialListFromFrame(frame);


            var frameModule = ConvertFrame(frame);
            var modules = ConvertModels(frame, drawerFactory.GetStrategyForFrame(frameModule), materialList);
            Layout.ILayoutDrawer layoutDrawer = new Layout.A2LayoutDrawer();
            CreateDxf(filename, materialList, modules, layoutDrawer, settings, frameModule);
        }

        private void CreateDxf(string filename, IList<Material> material, IList<ICadModule> modules,
                               ILayoutDrawer layoutDrawer, CadDocumentInfo settings, FrameModule frame)
        {
            // Frame parts go into the FRAME block, dimensions into a DIMBLOCK that the frame
            // drawer creates, and modules into the PACKING block; the layout and material list are
            // drawn straight into the model.
            DxfModel dxfDocument = CreateDocument();

            // Each block is created together with an insert already added to the model's entities,
            // so whatever is drawn into it later shows up in the written file.
            DxfBlock insertBlock = CreateBlockWithName(dxfDocument, "PACKING");
            DxfBlock framePartBlock = CreateBlockWithName(dxfDocument, "FRAME");


            IFrameDrawerStrategy frameDrawer = drawerFactory.GetStrategyForFrame(frame);


            frameDrawer.DrawFrame(framePartBlock, frame);
            frameDrawer.DrawDimensions(dxfDocument, frame);

            DrawModules(insertBlock, modules);

            layoutDrawer.DrawLayout(dxfDocument, settings);
            layoutDrawer.DrawMaterials(dxfDocument, material);

            // Dispose runs in finally, so the model is released even when writing the file throws.
            try
            {
                DxfWriter.Write(filename, dxfDocument, false);
            }
            finally
            {
                dxfDocument.Dispose();
            }

        }

        /// <summary>
        /// Appends "BLOCK" to the name, e.g. "FRAME" gives block "FRAMEBLOCK", and places one
        /// insert of it on a new layer named just "FRAME".
        /// </summary>
        private static DxfBlock CreateBlockWithName(DxfModel dxfDocument, string name)
        {
            DxfBlock block = new DxfBlock(name + "BLOCK");
            DxfInsert insert = new DxfInsert(block);
            insert.Layer = new DxfLayer(name);

            dxfDocument.Entities.Add(insert);
            dxfDocument.Blocks.Add(block);
            return block;

        }

        /// <summary>
        /// Each module is drawn into the same block by the first drawer whose MatchModule accepts
        /// it; a module type no drawer accepts makes the factory throw, and the file is never
        /// written.
        /// </summary>
        private void DrawModules(DxfBlock block, IList<ICadModule> modules)
        {

            foreach (var module in modules)
            {
                IDrawerStrategy strategy = drawerFactory.GetStrategyForModule(module);
                strategy.DrawModule(block, module);
            }
        }

        private DxfModel CreateDocument()
        {
            return new DxfModel();
        }

        /// <summary>
        /// Copies only what the frame drawers need; WindowInnerHeight comes from the frame type's
        /// exact inner height, not from the windows.
        /// </summary>
        private FrameModule ConvertFrame(Core.Domain.Frame frame)
        {
            return new FrameModule()
            {
                WindowCountX = frame.ActualWindowsCountX,
                WindowCountY = frame.ActualWindowsCountY,
                WindowInnerHeight = frame.FrameType.ExactWindowInnerHeight,
                Type = frame.FrameType,
                FrameSpecification = frame.FrameSpecification
            };

        }

        /// <summary>
        /// Walks windows row by row and, inside a row, column by column. For each window it appends
        /// that window's end packings, cables, spare blocks and stayplates in that order. All
        /// positions go through the same window offsets that the frame drawer uses for the outline.
        /// </summary>
        private IList<ICadModule> ConvertModels(Core.Domain.Frame frame, IFrameDrawerStrategy frameDrawer, IList<Material> materials)
        {
            List<ICadModule> modules = new List<ICadModule>();

            decimal windowHeight = frame.FrameType.ExactWindowInnerHeight;

            for (int windowCountY = 0; windowCountY < frame.ActualWindowsCountY; windowCountY++)
            {


                for (int windowCountX = 0; windowCountX < frame.ActualWindowsCountX; windowCountX++)
                {


                    var window = frame.Windows[windowCountX, windowCountY];
                    // Only PTG_120 frames shift later modules in a window; for other types the
                    // threshold and tolerance stay 0, so AddOffset adds nothing.
                    var addEndPackingTolerance = frame.FrameType.EndPacking == Core.Domain.EndPackingType.PTG_120;
                    // Declared inside the column loop, so a shift set by one window's end packing
                    // never reaches the next window.
                    int endPackingAboveY = 0;
                    var endPackingTolerance = 0m;
                    foreach (var endPacking in frame.EndPackings.Where(e => e.Window == window))
                    {
                        int? compressionPlateNumber = null;
                        var cornerType = Core.Domain.CornerType.NONE;
                        // The compression plate number and corner type are filled only for STG_1;
                        // otherwise the module keeps null and NONE.
                        if (endPacking.Frame.FrameType.EndPacking == Core.Domain.EndPackingType.STG_1)
                        {
                            compressionPlateNumber = GetMaterialNumber("CompressionPlate", materials);
                            cornerType = window.GetRoundedCornersForWindow();
                        }
                        var mod = new EndPackingModule
                        {
                            Height = frame.FrameType.ExactEndPackingHeight,
                            Width = endPacking.Width,
                            FrameHeightDescription = frame.FrameType.FrameSize,
                            EndPackingType = frame.FrameType.EndPacking,
                            Number = GetMaterialNumber(endPacking.UniqueTypeKey, materials),
                            CompressionPlateNumber = compressionPlateNumber,
                            CornerType = cornerType
                        };
                        ConvertModulePositions(frame, frameDrawer, windowHeight, windowCountY, windowCountX, window, endPacking.X, endPacking.Y, mod, endPacking.Height);
                        modules.Add(mod);
                        // The end packing module itself is not shifted. With several end packings
                        // in one window, the last one processed sets the threshold.
                        // Convert.ToInt32 rounds halves to even, e.g. a Y of 12.5 gives 12 and
                        // 13.5 gives 14.
                        if (addEndPackingTolerance)
                        {
                            endPackingAboveY = Convert.ToInt32(mod.Y);
                            endPackingTolerance = frame.FrameType.ExactEndPackingHeight - frame.FrameType.EndPackingHeightMilimeters;
                        }
                    }

                    foreach (var cable in frame.Cables.Where(c => c.Window == window))
                    {
                        var mod = new CableModule
                        {
                            Height = cable.Height,
                            Width = cable.Width,
                            Diameter = cable.Diameter,
                            Number = GetMaterialNumber(cable.UniqueTypeKey, materials),
                            Type = cable.CableModuleType
                        };
                        ConvertModulePositions(frame, frameDrawer, windowHeight, windowCountY, windowCountX, window, cable.X, cable.Y, mod, cable.Height);
                        modules.Add(mod);
                        // Called after Y is converted, so the threshold comparison uses drawing
                        // coordinates.
                        AddOffset(mod, endPackingAboveY, endPackingTolerance);
                    }

                    foreach (var spareBlock in frame.SpareBlocks.Where(s => s.Window == window))
                    {
                        var mod = new SpareBlockModule
                        {
                            Height = spareBlock.Height,
                            Width = spareBlock.Width,
                            Number = GetMaterialNumber(spareBlock.UniqueTypeKey, materials),
                            Type = spareBlock.SpareBlockType.SpareBlockDataType,
                            UBlockInnerWallSize = spareBlock.SpareBlockType.InnerWallSize
                        };
                        // Rounded-corner data comes from the strategy chosen by the frame's
                        // CornerRadius: the strategy's Radius and AdditionalSpareBlockHeight.
                        if (spareBlock.SpareBlockType.HasRoundCorner)
                        {
                            mod.HasRoundedCorner = true;
                            IRoundedCornersStrategy strategy = RoundedCornersStrategyFactory.GetStrategy(spareBlock.Frame.FrameType.CornerRadius);
                            mod.RoundCornerRadius = strategy.Radius;
                            mod.RoundCornerType = spareBlock.GetRoundedCorners();
                            mod.RoundCornerOpenSpaceSize = strategy.AdditionalSpareBlockHeight;
                        }
                        ConvertModulePositions(frame, frameDrawer, windowHeight, windowCountY, windowCountX, window, spareBlock.X, spareBlock.Y, mod, spareBlock.Height);
                        modules.Add(mod);
                        AddOffset(mod, endPackingAboveY, endPackingTolerance);
                    }

                    var stayplates = FrameService.GetValidStayplatePositions(window);
                    foreach (StayPlatePosition pos in stayplates)
                    {
                        var mod = new StayplateModule();
                        // X is only the offset of the window column, with no position inside the
                        // window.
                        mod.X = frameDrawer.GetWindowOffsetX(frame.FrameSpecification, windowCountX + 1);

                        // Uses the same scaling as ConvertyVerticalPosition but subtracts no
                        // module height. For example, TopPosition 350 gives (350 - 50) / 10 = 30,
                        // and with WindowSize 120 the Y is 90 plus the row offset.
                        decimal stayplateY = pos.TopPosition;
                        stayplateY -= 50;
                        stayplateY /= 10;
                        stayplateY = frame.FrameType.WindowSize - stayplateY;
                        stayplateY += frameDrawer.GetWindowOffsetY(frame.FrameSpecification, frame.ActualWindowsCountY - windowCountY, windowHeight, frame.ActualWindowsCountX);

                        mod.Y = stayplateY;

                        modules.Add(mod);
                        AddOffset(mod, endPackingAboveY, endPackingTolerance);
                    }
                }
            }
            return modules;
        }
        /// <summary>
        /// Adds offsetY only when the module's Y is strictly greater than offsetAboveY; a module
        /// exactly at the threshold is left as is.
        /// </summary>
        private void AddOffset(CadBaseModule module, int offsetAboveY, decimal offsetY)
        {
            if (module.Y > offsetAboveY)
            {
                module.Y += offsetY;
            }
        }

        /// <summary>
        /// Returns the Index of the first material whose key equals key or whose bundle child keys
        /// contain it, or null if none matches. Because the list is reversed, that is the matching
        /// material with the highest Index.
        /// </summary>
        private int? GetMaterialNumber(string key, IList<Material> materials)
        {
            var mat = materials.FirstOrDefault(m => m.UniqueTypeKey == key || m.ChildUniqueTypeKeys.Contains(key));
            return mat != null ? new int?(mat.Index) : null;
        }

        /// <summary>
        /// For example, currentX 1250 with window.Left 200 gives (1250 - 200 - 50) / 10 = 100, and
        /// then the offset of the 1-based column is added.
        /// </summary>
        private static void ConvertModulePositions(
            Core.Domain.Frame frame, IFrameDrawerStrategy frameDrawer, decimal windowHeight, int windowCountY, int windowCountX, Core.Domain.Window window,
                int currentX, int currentY, ICadModule module, decimal moduleHeight)
        {
            decimal posX = currentX - window.Left;
            posX -= 50;
            posX /= 10;
            posX += frameDrawer.GetWindowOffsetX(frame.FrameSpecification, windowCountX + 1);

            module.X = posX;

            ConvertyVerticalPosition(frame, frameDrawer, windowHeight, windowCountY, window, currentY, module, moduleHeight);
        }

        /// <summary>
        /// Mirrors Y inside the window. For example, currentY 450 with Top 100 gives (350 - 50) /
        /// 10 = 30; with WindowSize 120 and module height 20 the result is 120 - 20 - 30 = 70
        /// before the row offset. The row passed is ActualWindowsCountY - windowCountY, so row 0
        /// gets the highest window number.
        /// </summary>
        private static void ConvertyVerticalPosition(Core.Domain.Frame frame, IFrameDrawerStrategy frameDrawer,
                                                      decimal windowHeight, int windowCountY, Core.Domain.Window window, int currentY,
                                                      ICadModule module, decimal moduleHeight)
        {
            decimal posY = currentY - window.Top;
            posY -= 50;
            posY /= 10;
            posY = frame.FrameType.WindowSize - moduleHeight - posY;
            posY += frameDrawer.GetWindowOffsetY(frame.FrameSpecification, frame.ActualWindowsCountY - windowCountY, windowHeight, frame.ActualWindowsCountX);

            module.Y = posY;
        }

        /// <summary>
        /// Numbers the report materials 1, 2, 3 and so on in report order, then reverses the list
        /// so that it starts with the highest number; each Index stays with its own material.
        /// </summary>
        private IList<Material> CreateMaterialListFromFrame(Core.Domain.Frame frame)
        {
            var reportMaterials = ReportService.GetMaterialForFrame(frame);
            List<Material> materials = new List<Material>();
            int index = 1;
            foreach (var reportMaterial in reportMaterials)
            {
                materials.Add(new Material()
                {
                    ArticleNumber = reportMaterial.ReportArticleNo,
                    Index = index,
                    Name = reportMaterial.ReportDescription,
                    Quantity = reportMaterial.ReportPieces,
                    UniqueTypeKey = reportMaterial.UniqueTypeKey,
                    ChildUniqueTypeKeys = reportMaterial.ProductBundleChildUniqueTypeKeys
                });
                index++;
            }
            materials.Reverse();
            return materials;
        }

    }
}
