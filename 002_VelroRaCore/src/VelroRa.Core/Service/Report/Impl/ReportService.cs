/*
 * Builds bill-of-material data and packing instruction data for a project, a frame or a single
 * window. GetProductForFrame and GetProductForWindow ask ProductService for the article of each
 * frame part. Every row passes through AddProductToList, which merges rows that share an article
 * number and description. MaterialSortAndGroup then turns bundled products into bundle counts and
 * orders the rows by the SortOrder constants. The public Get...ReportData methods check the range
 * with ValidateReportType, take frames from the IReportStrategy and fill the data objects. A
 * weight of -1 marks an unknown weight, which the reports print as "Incomplete".
 */
namespace VelroRa.Core.Service.Report.Impl {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using VelroRa.Core.Domain;
    using VelroRa.Core.Extension;
    using VelroRa.Core.Service.Report.Strategy;

    public class ReportService : IReportService {
        /// <summary>
        /// Sort keys for report rows, spaced by ten. MaterialSortAndGroup orders rows by these in
        /// ascending order, so the frame comes first and spare block wraps last; rows with equal
        /// keys are then ordered by description.
        /// </summary>
        public const int SortOrderFrame = 10;
        public const int SortOrderEndPacking = 20;
        public const int SortOrderCompressionPlate = 30;
        public const int SortOrderStayPlate = 40;
        public const int SortOrderLubricant = 50;
        public const int SortOrderCable = 60;
        public const int SortOrderSpareBlock = 70;
        public const int SortOrderSpareBlockPlug = 80;
        public const int SortOrderSpareBlockWrap = 90;

        #region Properties

        /// <summary>
        /// Collaborators assigned from outside. No method checks them for null, so all three must
        /// be set before any report is built.
        /// </summary>
        public IProductService ProductService { get; set; }
        public IConfigurationService ConfigurationService { get; set; }
        public IFrameService FrameService { get; set; }

        #endregion

        /// <summary>
        /// return a list of materials for the current frame. This means including spareblocks, cables, stayplates and the frame itself
        /// </summary>
        private List<ReportProduct> GetProductForFrame(Frame frameItem) {
            var colProduct = new List<ReportProduct>();

            AddFrameProducts(frameItem, colProduct);

            // Only the first ActualWindowsCountX by ActualWindowsCountY windows are visited, and
            // the array is indexed [x, y]. Each visited window contributes its stay plates.
            for (var j = 0; j < frameItem.ActualWindowsCountY; j++) {
                for (var i = 0; i < frameItem.ActualWindowsCountX; i++) {
                    AddStayPlateProducts(colProduct, frameItem.Windows[i, j]);
                }
            }
            
            // Modules that are not placed in a window (Window is null) are left out. The same
            // filter applies to spare blocks and end packings below.
            foreach (var cableModule in frameItem.Cables) {
                if (cableModule.Window != null) {
                    AddCableProducts(cableModule, colProduct);
                }
            }

            foreach (var spareBlock in frameItem.SpareBlocks) {
                if (spareBlock.Window != null) {
                    AddSpareBlockProducts(spareBlock, colProduct);
                }
            }

            foreach (var endPacking in frameItem.EndPackings) {
                if (endPacking.Window != null) {
                    AddEndPackingProducts(endPacking, colProduct);
                }
            }

            // Adds one lubricant row whose quantity equals the frame's NumberOfWindows. A missing
            // weight counts as 0 rather than -1, so a new lubricant row does not make the total
            // Incomplete.
            var productForLubricant = ProductService.GetProductForLubricant();
            if (productForLubricant != null) {
                AddProductToList(colProduct, "Lubricant",
                                productForLubricant.MCTNumber,
                                productForLubricant.Description,
                                frameItem.NumberOfWindows,
                                SortOrderLubricant,
                                productForLubricant.Weight ?? 0);
            }

            // The rows are neither bundle-rounded nor sorted here; callers run
            // MaterialSortAndGroup themselves.
            return colProduct;
        }

        /// <summary>
        /// Returns the frame's material ready for display: collected, converted to bundles and
        /// sorted.
        /// </summary>
        public IList<ReportProduct> GetMaterialForFrame(Frame frame) {
            var colMaterial = GetProductForFrame(frame);

            MaterialSortAndGroup(colMaterial);

            return colMaterial;
        }

        /// <summary>
        /// Each frame is collected on its own, and the lists are merged by ReportProduct.Key.
        /// Bundle rounding then runs once on the merged totals. Example: two frames each needing 1
        /// piece of a 3-piece bundle give 2 pieces in total, which rounds to 1 bundle rather than
        /// 2.
        /// </summary>
        public IList<ReportProduct> GetProductForFrames(IList<Frame> frames) {
            var productList = new List<ReportProduct>();
            foreach (var frameItem in frames) {
                var temp = GetProductForFrame(frameItem);
                AppendProuductsToList(productList, temp);
            }

            MaterialSortAndGroup(productList);

            return productList;
        }
        
        /// <summary>
        /// The material for the window. so stayplates and cables
        /// </summary>
        public List<ReportProduct> GetProductForWindow(Window window) {
            // Unlike the frame list, no frame row and no lubricant row are added. A module belongs
            // to this window when its Window property equals the window passed in.
            var reportProducts = new List<ReportProduct>();

            AddStayPlateProducts(reportProducts, window);

            foreach (var cableModule in window.Frame.Cables) {
                  if (cableModule.Window == window) {
                    AddCableProducts(cableModule, reportProducts);
                }
            }

            foreach (var spareBlock in window.Frame.SpareBlocks)  {
                if (spareBlock.Window == window) {
                    AddSpareBlockProducts(spareBlock, reportProducts);
                }
            }

            foreach (var endPacking in window.Frame.EndPackings) {
                if (endPacking.Window == window) {
                    AddEndPackingProducts(endPacking, reportProducts);   
                }
            }

            // Grouped and sorted here, so the packing instruction receives material that is ready
            // for display.
            MaterialSortAndGroup(reportProducts);

            return reportProducts;
        }

        private static void MaterialSortAndGroup(List<ReportProduct> colMaterial) {
            // Producten zijn in aantallen van 1. daarom moeten we alle producten opsplitsen in de twee bundels
            foreach (var item in colMaterial) {
                // Rows arrive as piece counts, and bundled products are turned into the number of
                // bundles, rounding up. Example: 7 pieces with ProductBundleCount 3 give 7 % 3 =
                // 1, so 7 / 3 = 2 plus 1 = 3 bundles, while 6 pieces give exactly 2. Rows are
                // changed in place, so each set of rows should pass through here only once.
                if (item.IsProductBundle) {
                    if ((item.ReportPieces % item.ProductBundleCount) > 0) {
                        item.ReportPieces = Convert.ToInt32(item.ReportPieces / item.ProductBundleCount) + 1;
                    } else {
                        item.ReportPieces = Convert.ToInt32(item.ReportPieces / item.ProductBundleCount);
                    }
                }
            }

             // List.Sort is not stable, so rows with equal SortOrder are ordered explicitly by
             // description. A null description counts as an empty string and therefore sorts
             // first.
             colMaterial.Sort(delegate(ReportProduct a, ReportProduct b) {
                if (a.SortOrder == b.SortOrder) {
                    return (a.ReportDescription ?? "").CompareTo(b.ReportDescription ?? "");
                }
                return a.SortOrder.CompareTo(b.SortOrder);
             });
        }

        /// <summary>
        /// Add the frame itself to the report
        /// </summary>
        private void AddFrameProducts(Frame frame, IList<ReportProduct> colMaterial) {
            var frameProduct = ProductService.FindProductForFrame(frame);
            int weight = -1;
            if (frameProduct != null) {
                if (frameProduct.Weight != null) {
                    weight = frameProduct.Weight.Value;
                }
                AddProductToList(colMaterial, null,
                    frameProduct.MCTNumber,
                    frameProduct.Description, 1, SortOrderFrame, weight);
            }
        }

        /// <summary>
        /// add the cables to the report
        /// </summary>
        private void AddCableProducts(Cable cable, List<ReportProduct> colMaterial) {
            // Frames of type RGSbtb double every quantity added here; all other frame types use a
            // factor of 1.
            var cableMultipier = cable.Frame.FrameSpecification.FrameDataType == FrameDataType.RGSbtb ? 2 : 1;
            var cableProduct = ProductService.FindProductForCable(cable);
            // With the ShowCableBlocksAsPairs setting on (it defaults to off), a cable counts as
            // one piece per factor; otherwise it counts as two. Example: an RGSbtb frame with the
            // setting off gives 2 * 2 = 4 pieces.
            var pieces = ConfigurationService.GetBoolUserSetting(UserSetting.ShowCableBlocksAsPairs, false) ? cableMultipier : 2 * cableMultipier;
            int weight = -1;
            if (cableProduct != null) {
                if (cableProduct.Weight != null) {
                    weight = cableProduct.Weight.Value;
                }

                // Cable rows with the same article and description merge by adding their pieces.
                // The cable's UniqueTypeKey is kept as a child key when it differs from the first
                // row's key.
                AddProductToList(colMaterial,
                                 cable.UniqueTypeKey,
                                 cableProduct.MCTNumber,
                                 cableProduct.Description,
                                 pieces,
                                 SortOrderCable,
                                 weight);
            }


            // AddBlockPlugged cables also add a plug and every wrap product. Each gets the frame
            // factor as its quantity and a weight of 0 through the short overload. This part runs
            // even when no cable product was found.
            if (cable.CableModuleType.CableType == CableType.AddBlockPlugged) {
                cableProduct = ProductService.FindProductForCableBlockPlug(cable);
                if (cableProduct != null) {
                    AddProductToList(colMaterial,
                    "Plug",
                    cableProduct.MCTNumber,
                    cableProduct.Description,
                    cableMultipier,
                    SortOrderSpareBlockPlug);
                }

                var cableWraps = ProductService.FindProductForCableBlockWraps(cable);
                foreach (var cableProductItem in cableWraps) {
                    AddProductToList(colMaterial,
                    "Wrap",
                    cableProductItem.MCTNumber,
                    cableProductItem.Description,
                    cableMultipier,
                    SortOrderSpareBlockWrap);
                }
            }
        }

        private void AddSpareBlockProducts(SpareBlock spareBlock, IList<ReportProduct> colMaterial) {
            var pieces = 0;
            var cableMultipier = spareBlock.Frame.FrameSpecification.FrameDataType == FrameDataType.RGSbtb ? 2 : 1;

            var productForSpareBlock = ProductService.FindProductForSpareBlock(spareBlock);
            int weight = -1;
            if (productForSpareBlock != null) {
                if (productForSpareBlock.Weight != null) {
                    weight = productForSpareBlock.Weight.Value;
                }
                
                // U blocks are counted like cables, while solid blocks use the product's Quantity
                // times the frame factor. For any other block type, pieces stays 0 but a row is
                // still added.
                switch (spareBlock.SpareBlockType.SpareBlockDataType) {
                    case SpareBlockDataType.UBlock: {
                            pieces = ConfigurationService.GetBoolUserSetting(UserSetting.ShowCableBlocksAsPairs, false) ? cableMultipier : 2 * cableMultipier;
                            break;
                    }
                    case SpareBlockDataType.Solid: {
                            pieces = productForSpareBlock.Quantity * cableMultipier;
                            break;
                    }
                }

                // ProductsInBundle is stored as ProductBundleCount only when this call creates the
                // row. MaterialSortAndGroup later turns the pieces into bundles.
                AddProductToList(colMaterial,
                                spareBlock.UniqueTypeKey,
                                productForSpareBlock.MCTNumber,
                                productForSpareBlock.Description,
                                pieces,
                                SortOrderSpareBlock,
                                weight,
                                productForSpareBlock.ProductsInBundle);
            }
        }

        private void AddEndPackingProducts(EndPacking endPacking, List<ReportProduct> colMaterial) {
            var cableMultipier = endPacking.Frame.FrameSpecification.FrameDataType == FrameDataType.RGSbtb ? 2 : 1;
            var productForEndpacking = ProductService.FindProductForEndPacking(endPacking);
            if (productForEndpacking != null) {
                int weight = -1;
                if (productForEndpacking.Weight != null) {
                    weight = productForEndpacking.Weight.Value;
                }
                // Adds one piece per end packing, times the frame factor.
                AddProductToList(colMaterial,
                                 endPacking.UniqueTypeKey,
                                 productForEndpacking.MCTNumber,
                                 productForEndpacking.Description,
                                 cableMultipier,
                                 SortOrderEndPacking, weight);
            }

            // for the stg frame we need to find the compression plate
            if (endPacking.Frame.FrameType.EndPacking == EndPackingType.STG_1) {
                // Each end packing on an STG_1 frame also adds one compression plate. Rows merge
                // by article and description, so several end packings add up in one row. A missing
                // weight counts as 0 here.
                productForEndpacking = ProductService.FindProductForCompressionPlate(endPacking.Frame);
                if (productForEndpacking != null) {
                    AddProductToList(colMaterial,
                                 "CompressionPlate",
                                 productForEndpacking.MCTNumber,
                                 productForEndpacking.Description,
                                 cableMultipier,
                                 SortOrderCompressionPlate, productForEndpacking.Weight ?? 0);
                } 
            }
        }

        private void AddStayPlateProducts(List<ReportProduct> colMaterial, Window window) {
            var weight = -1;
            var cableMultipier = window.Frame.FrameSpecification.FrameDataType == FrameDataType.RGSbtb ? 2 : 1;
            // The stay plate article depends only on the frame, while FrameService supplies how
            // many plates this window needs.
            var stayPlateProduct = ProductService.FindProductForStayPlate(window.Frame);
            if (stayPlateProduct != null) {
                if (stayPlateProduct.Weight != null) {
                    weight = stayPlateProduct.Weight.Value;
                }
                var stayPlateCount = FrameService.GetStayPlateCountForWindow(window);
                // de windows hebben 1 tot 4 platen. bij een RGS4B frame wordt er maar 1 paar besteld. bij een rgsb4 wel twee paar.
                var stayPlateCountWithMultipier = (stayPlateCount * cableMultipier);
                // A window that needs no plates adds no row, so no zero-quantity stay plate line
                // is created.
                if (stayPlateCountWithMultipier != 0) {
                    // aantal hier is tussen de 1 en 4
                    AddProductToList(colMaterial, "StayPlate", stayPlateProduct.MCTNumber, stayPlateProduct.Description,
                                     stayPlateCountWithMultipier, SortOrderStayPlate, weight);
                }
            }
        }

        /// <summary>
        /// Short form for parts with no known weight. It uses weight 0, not the -1 unknown marker,
        /// and a bundle size of 1.
        /// </summary>
        private static void AddProductToList(IList<ReportProduct> colMaterial, string uniqueTypeKey, string articleNo, string description, int pieces, decimal sortOrder) {
            AddProductToList(colMaterial, uniqueTypeKey, articleNo, description, pieces, sortOrder, 0);
        }

        private static void AddProductToList(IList<ReportProduct> colMaterial,
                                            string uniqueTypeKey,
                                            string articleNo,
                                            string description,
                                            int pieces,
                                            decimal sortOrder,
                                            int weight,
                                            int productsInBundle = 1) {
            // Rows are keyed by article number together with description, so a second call with
            // the same pair only adds its pieces. The weight, sort order, bundle size and unique
            // type key from the first call are kept.
            var reportProduct = colMaterial.FirstOrDefault(p => p.ReportArticleNo.Equals(articleNo) && p.ReportDescription.Equals(description));
            if (reportProduct == null) {
                reportProduct = new ReportProduct();
                reportProduct.ReportArticleNo = articleNo;
                reportProduct.ReportDescription = description;
                reportProduct.ReportPieces = pieces;
                reportProduct.ReportWeight = weight;
                reportProduct.ProductBundleCount = productsInBundle;
                // The sort order is cast to int, which drops any fractional part.
                reportProduct.SortOrder = (int)sortOrder;
                reportProduct.UniqueTypeKey = uniqueTypeKey;
                colMaterial.Add(reportProduct);
            } else {
                reportProduct.ReportPieces += pieces;

                // Each differing unique type key, including null, is added once to
                // ProductBundleChildUniqueTypeKeys. The merged row thus lists the other type keys
                // that fed into it.
                if (reportProduct.UniqueTypeKey != uniqueTypeKey) {
                    if (!reportProduct.ProductBundleChildUniqueTypeKeys.Contains(uniqueTypeKey)) {
                        reportProduct.ProductBundleChildUniqueTypeKeys.Add(uniqueTypeKey);
                    }
                }
            }
        }

        /// <summary>
        /// Merges by ReportProduct.Key instead of by article and description. For a new key, the
        /// object from temp itself is added, so later merges change that object. For a key already
        /// present, only the pieces are summed, and the incoming row's weight and child keys are
        /// dropped.
        /// </summary>
        private void AppendProuductsToList(IList<ReportProduct> reportProducts, IList<ReportProduct> temp) {
            foreach (ReportProduct reportProduct in temp) {
                var itemInProductList = reportProducts.FirstOrDefault(p => p.Key.Equals(reportProduct.Key));
                if (itemInProductList == null) {
                    reportProducts.Add(reportProduct);
                } else {
                    itemInProductList.ReportPieces += reportProduct.ReportPieces;
                }
            }
        }

        /// <summary>
        /// Only the packing instruction can be built for the current window; order and overview
        /// reports throw a plain Exception for that range. Every other range passes for every
        /// report type.
        /// </summary>
        private void ValidateReportType(ReportType reportType, ReportRangeType rangeType)  {
            if (reportType != ReportType.PackingInstruction && rangeType == ReportRangeType.CurrentWindow) {
                throw new Exception("Couldn't create " + reportType + " report for " + rangeType);
            }
        }

        public OrderReportData GetOrderReportData(ReportRangeType reportRange, IReportStrategy reportStrategy) {
            ValidateReportType(ReportType.Order, reportRange);

            // FrameName stays empty for a whole-project report.
            var reportData = new OrderReportData {
                ProgramVersion = ConfigurationService.GetCurrentVersion(),
                CurrentDate = DateTime.Now.ToString(),
                ProjectName = reportStrategy.ProjectName,
                FrameName = reportRange == ReportRangeType.CurrentProject ? "" : reportStrategy.FrameName,
                ReportType = ReportType.Order,
            };

            if (reportRange == ReportRangeType.CurrentProject) {
                reportData.Material = GetProductForFrames(reportStrategy.CurrentProject.Frames);
            } else {
                var colFrames = new List<Frame>();
                colFrames.Add(reportStrategy.CurrentFrame);
                reportData.Material = GetProductForFrames(colFrames);
            }

            // The weight is computed after bundle rounding, so for bundled rows ReportWeight is
            // multiplied by the bundle count. If any row has a weight of -1, the total shows as
            // Incomplete.
            int totalWeight = CalculateWeightForProducts(reportData.Material);
            reportData.TotalWeight = totalWeight == -1 ? "Incomplete" : FormatWeight(totalWeight);
            return reportData;
        }

        public OverviewReportData GetOverviewReportData(ReportRangeType reportRange, IReportStrategy reportStrategy) {
            ValidateReportType(ReportType.Overview, reportRange);

            var reportData = new OverviewReportData {
                CurrentDate = DateTime.Now.ToString(),
                ProgramVersion = ConfigurationService.GetCurrentVersion(),
                ProjectName = reportStrategy.ProjectName,
                ReportType = ReportType.Overview
            };

            IList<Frame> colFrames = null;

            if (reportRange == ReportRangeType.CurrentProject) {
                colFrames = reportStrategy.CurrentProject.Frames;
            } else {
                colFrames = new List<Frame>();
                colFrames.Add(reportStrategy.CurrentFrame);
            }

            reportData.Frames = new List<OverviewReportData.OverviewReportFrameData>();
            var totalWeight = 0;

            // Each frame gets its own material list and its own weight. The frame's weight is
            // calculated before bundle rounding, from piece counts.
            foreach (var frameItem in colFrames) {
                var frameProductsTemp = GetProductForFrame(frameItem); 

                var weight = CalculateWeightForProducts(frameProductsTemp);

                // add report data
                var reportFrameData = new OverviewReportData.OverviewReportFrameData {
                    Comment = frameItem.Comment,
                    Name = frameItem.Name,
                    Frame = frameItem,
                    FrameWeight = weight == -1 ? "Incomplete" : FormatWeight(weight)
                };

                reportData.Frames.Add(reportFrameData);

                // Copies the rows into the frame's empty Material list, merging any rows that
                // share a Key.
                AppendProuductsToList(reportFrameData.Material, frameProductsTemp);

                if (totalWeight != -1) {
                    if (weight == -1) {
                        totalWeight = -1;
                    } else {
                        totalWeight += weight;
                    }
                }

                // The cast relies on the OverviewReportFrameData constructor having created a
                // List. If Material were replaced by another IList type, the cast would throw
                // InvalidCastException.
                MaterialSortAndGroup((List<ReportProduct>)reportFrameData.Material);
            }

            return reportData;
        }

        /// <summary>
        /// Format the weight string so that it shows the number in Kilograms with 1 decimal place
        /// </summary>
        public string FormatWeight(int weight) {
            return (Math.Round((weight / 1000.0), 1)).ToString().Replace(",", ".") + " Kg";
        }

        /// <summary>
        /// Calculates the weight based on a table with products
        /// </summary>
        public int CalculateWeightForProducts(IList<ReportProduct> products) {
            int totalWeight = 0;
            foreach (var p in products) {
                if (p.ReportWeight == -1) {
                    return -1;
                }
                totalWeight += p.ReportWeight * p.ReportPieces;
            }

            return totalWeight;
        }

        public PackingInstructionReportData GetPackingInstructionReportData(ReportRangeType reportRange, IReportStrategy reportStrategy) {
            ValidateReportType(ReportType.PackingInstruction, reportRange);

            var reportData = new PackingInstructionReportData {
                ProgramVersion = ConfigurationService.GetCurrentVersion(),
                ReportType = ReportType.PackingInstruction,
                ProjectName = reportStrategy.ProjectName,
                CurrentDate = DateTime.Now.ToString(),
                Windows = new List<PackingInstructionReportData.PackingInstructionReportWindowData>()
            };


            // Rows are walked from the highest Y index down to 0, and each row from left to right
            // by X, so windows appear in that order. A project report lists its frames one after
            // another.
            if (reportRange == ReportRangeType.CurrentProject) {
                foreach (var frameItem in reportStrategy.CurrentProject.Frames) {
                    for (int j = frameItem.ActualWindowsCountY - 1; j >= 0; j--) {
                        for (int i = 0; i < frameItem.ActualWindowsCountX; i++) {
                            reportData.Windows.Add(GetWindowData(frameItem.Windows[i, j]));
                        }
                    }
                }
            } else if (reportRange == ReportRangeType.CurrentFrame) {
                // for each ROW 
                for (int j = reportStrategy.CurrentFrame.ActualWindowsCountY - 1; j >= 0; j--) {
                    for (int i = 0; i < reportStrategy.CurrentFrame.ActualWindowsCountX; i++) {
                        reportData.Windows.Add(GetWindowData(reportStrategy.CurrentFrame.Windows[i, j]));
                    }
                }
            } else {
                // Any range other than project or frame uses the strategy's current window.
                reportData.Windows.Add(GetWindowData(reportStrategy.CurrentWindow));
            }

            return reportData;
        }

        /// <summary>
        /// Combines the window's grouped material, its positioned instructions and the valid stay
        /// plate positions from FrameService.
        /// </summary>
        private PackingInstructionReportData.PackingInstructionReportWindowData GetWindowData(Window window) {
            var productsForWindow = GetProductForWindow(window);

            return new PackingInstructionReportData.PackingInstructionReportWindowData {
                FrameName = window.Frame.Name,
                FrameComment = window.Frame.Comment,
                Name = window.Name,
                ReportFrameTypeName = window.Frame.FrameDescription,
                Material = productsForWindow,
                Instructions = BuildInstructionsForWindow(window),
                StayPlatePositions = FrameService.GetValidStayplatePositions(window),
                Window = window,
            };
        }

        /// <summary>
        /// Build the instructions for ones window
        /// </summary>
        private static IList<PackingInstructionReportData.PackingInstruction> BuildInstructionsForWindow(Window window) {
            var colList = new List<PackingInstructionReportData.PackingInstruction>();

            // Instructions list spare blocks first, then end packings, then cables. Left and Top
            // are relative to the window's Left and Top, and Top adds the module height scaled by
            // Configuration.LOGICAL_COORD.
            foreach (var spareBlock in window.Frame.SpareBlocks) {
                if (spareBlock.Window == window) {
                    var item = new PackingInstructionReportData.PackingInstruction();
                    item.Description = spareBlock.Name;
                    item.Diameter = "";
                    item.Block = "";
                    item.Left = spareBlock.X - window.Left;
                    item.Top = spareBlock.Y - window.Top + spareBlock.Height * Configuration.LOGICAL_COORD;

                    // On frames with a corner radius of 40 or 60, a block rounded at the bottom
                    // left or top right is marked RightPosition. Its Right is Left plus the scaled
                    // width. Other radii get no right position.
                    if (spareBlock.HasRoundCorner()) {
                        var corners = spareBlock.GetRoundedCorners();

                        switch (spareBlock.Frame.FrameType.CornerRadius) {
                            case 40:
                            case 60:  {
                                if (corners.HasBottomLeftCorner() || corners.HasTopRightCorner()) {
                                    item.RightPosition = true;

                                    item.Right = item.Left + spareBlock.Width * Configuration.LOGICAL_COORD;
                                }

                                break;
                            }
                        }
                    }

                    colList.Add(item);
                }
            }

            foreach (var endPacking in window.Frame.EndPackings) {
                if (endPacking.Window == window) {
                    // An STG_1 end packing gives two instructions: the packing at a fixed Top of
                    // 200, and a compression plate at the packing's height-adjusted position.
                    // PTG_120 gives one instruction, and any other end packing type gives none.
                    if (endPacking.Frame.FrameType.EndPacking == EndPackingType.STG_1) {
                        var item = new PackingInstructionReportData.PackingInstruction();
                        item.Description = "Endpacking STG";
                        item.Diameter = "";
                        item.Block = "";
                        item.Left = endPacking.X - window.Left;
                        item.Top = 200;

                        colList.Add(item);

                        item = new PackingInstructionReportData.PackingInstruction();
                        item.Description = "Compression plate";
                        item.Diameter = "";
                        item.Block = "";
                        item.Left = endPacking.X - window.Left;
                        item.Top = endPacking.Y - window.Top + endPacking.Height * Configuration.LOGICAL_COORD;
                        colList.Add(item);
                    } else if (endPacking.Frame.FrameType.EndPacking == EndPackingType.PTG_120) {
                        var item = new PackingInstructionReportData.PackingInstruction();
                        item.Description = "Endpacking PTG";
                        item.Diameter = "";
                        item.Block = "";
                        item.Left = endPacking.X - window.Left;
                        item.Top = endPacking.Y - window.Top + endPacking.Height * Configuration.LOGICAL_COORD;
                        colList.Add(item);
                    }
                }
            }

            foreach (var cable in window.Frame.Cables) {
                if (cable.Window == window) {
                    var item = new PackingInstructionReportData.PackingInstruction();
                    item.Description = cable.Name;
                    // Cables also carry a diameter string and use the key of their cable module
                    // type as the block.
                    item.Diameter = cable.Diameter.ToDiameterString();
                    item.Block = cable.CableModuleType.Key;
                    item.Left = cable.X - window.Left;
                    item.Top = cable.Y - window.Top + cable.Height * Configuration.LOGICAL_COORD;

                    colList.Add(item);
                }
            }

            return colList;
        }
    }
}
