/*
 * Converts between the domain model and the XML shapes in both directions. Export builds frame and
 * module records, takes article numbers from ProductService ("N/A" when none is found), and
 * serializes them as a project, a clipboard payload or a single frame. Import deserializes the
 * same shapes and rebuilds frames through FrameService: window counts are set first, then end
 * packings, spare blocks and cables are added, each placed in a window found by its coordinates.
 * Clipboard modules are written with shifted coordinates and restored without a window. The
 * service properties are assigned from outside and must all be set before use.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VelroRa.Core.Domain;
using VelroRa.Core.Helper;
using VelroRa.Core.Utils;
using Frame = VelroRa.Core.Domain.Frame;
using Window = VelroRa.Core.Domain.Window;
using System;

namespace VelroRa.Core.Service.Impl.Xml
{
    public class XmlService : IXmlService
    {
        /// <summary>
        /// None of these is null-checked, so each must be assigned before any method that reaches
        /// it.
        /// </summary>
        public IConfigurationService ConfigurationService { get; set; }
        public IProductService ProductService { get; set; }
        public IFrameService FrameService { get; set; }
        public ISpareBlockService SpareBlockService { get; set; }
        public ICableService CableService { get; set; }

        #region Xml methods

        public string GetXmlForProject(Project project)
        {
            var xmlStructure = new XmlStructure();
            xmlStructure.CreatorVersion = ConfigurationService.GetCurrentVersion();
            xmlStructure.XmlSettings.CableListFile.Path = project.CableTypeListPath;
            xmlStructure.XmlSettings.ProjectName = project.ProjectName;
            xmlStructure.XmlSettings.Client = project.Client;
            xmlStructure.XmlSettings.CreatedBy = project.CreatedBy;

            // Frames carry their own cables. Cables held directly by the project are written after
            // the frames as top-level Cable elements.
            foreach (var frame in project.Frames)
            {
                var xmlFrame = CreateXmlForFrameAndModules(frame);
                xmlStructure.Frames.Add(xmlFrame);
            }

            foreach (var cable in project.Cables)
            {
                xmlStructure.Cables.Add(CreateXmlCable(cable));
            }

            return ConvertToXml(xmlStructure);
        }

        /// <summary>
        /// Project export, frame copy and single-frame export all use this method, so they produce
        /// the same frame content.
        /// </summary>
        private XmlFrame CreateXmlForFrameAndModules(Domain.Frame frame)
        {
            var xmlFrame = CreateXmlFrame(frame);
            CreateStayPlateXml(xmlFrame, frame);

            foreach (var cable in frame.Cables)
            {
                xmlFrame.Cables.Add(CreateXmlCable(cable));
            }

            foreach (var spareBlock in frame.SpareBlocks)
            {
                xmlFrame.SpareBlocks.Add(CreateXmlSpareBlock(spareBlock));
            }

            foreach (var endpacking in frame.EndPackings)
            {
                xmlFrame.EndPackings.Add(CreateXmlEndPacking(endpacking));
            }
            // The same lubricant product is used for every frame, with the count taken from the
            // frame's NumberOfWindows.
            var lubricantProduct = ProductService.GetProductForLubricant();
            var artNo = lubricantProduct == null ? "N/A" : lubricantProduct.MCTNumber;
            xmlFrame.Lubricants = new XmlLubricant
            {
                ArticleNo = artNo,
                Count = frame.NumberOfWindows
            };

            return xmlFrame;
        }

        private void CreateStayPlateXml(XmlFrame xmlFrame, Domain.Frame frame)
        {
            var product = ProductService.FindProductForStayPlate(frame);
            // RGSbtb frames double the per-window count, so a window needing 3 stay plates records
            // 6.
            int stayPlateCount = frame.FrameSpecification.FrameDataType == FrameDataType.RGSbtb ? 2 : 1;
            if (product != null)
            {
                // Rows form the outer loop and columns the inner one, so entries come out row by
                // row. Windows needing no stay plates are skipped, and nothing is written when no
                // product is found.
                for (var y = 0; y < frame.ActualWindowsCountY; y++)
                {
                    for (var x = 0; x < frame.ActualWindowsCountX; x++)
                    {
                        var stayPlates = FrameService.GetStayPlateCountForWindow(frame.Windows[x, y]) * stayPlateCount;
                        if (stayPlates > 0)
                        {
                            // Window is written as a 1-based row,column pair: x = 4, y = 2 becomes
                            // "3,5".
                            xmlFrame.StayPlates.Add(new XmlStayPlate { Window = string.Format("{0},{1}", y + 1, x + 1), Count = stayPlates, ArticleNo = product.MCTNumber });
                        }
                    }
                }
            }
        }

        private XmlFrame CreateXmlFrame(Domain.Frame frame)
        {
            var product = ProductService.FindProductForFrame(frame);

            var artNo = product == null ? "N/A" : product.MCTNumber;
            // Enum properties are stored as their integer values and EMP as 1 or 0;
            // CreateFrameFromXml casts them back.
            return new XmlFrame
            {
                Name = frame.Name,
                Comments = frame.Comment,
                CompressionPlateMaterial = (int)frame.FrameType.CompressionPlateMaterial,
                StayPlateMaterial = (int)frame.FrameType.StayPlateMaterial,
                EMP = frame.FrameType.EMP ? 1 : 0,
                EndPacking = (int)frame.FrameType.EndPacking,
                EndPackingMaterial = (int)frame.FrameType.EndPackingMaterial,
                WindowCountX = frame.WindowCountX,
                WindowCountY = frame.WindowCountY,
                WindowSize = frame.FrameType.WindowSize,
                MaxWidth = frame.MaxWidth,
                Material = (int)frame.FrameType.Material,
                MaxHeight = frame.MaxHeight,
                FrameType = (int)frame.FrameSpecification.FrameDataType,
                FreeSpace = frame.FreeSpacePercent,
                ArticleNo = artNo,
                CornerRadius = frame.FrameType.CornerRadius
            };
        }

        private XmlCable CreateXmlCable(Cable cable)
        {
            Product product = null;
            // Only cables inside a frame get a product lookup; the rest keep the article number
            // "N/A".
            if (cable.Frame != null)
            {
                product = ProductService.FindProductForCable(cable);
            }
            var artNo = product == null ? "N/A" : product.MCTNumber;
            string moduleDiameter = cable.CableModuleType.DiameterDescription;
            XmlCableBlockPlug plug = null;
            XmlCableBlockSleeve sleeve = null;

            // Plug and sleeve details are added only for AddBlockPlugged cables. artNo is already
            // taken, so reusing product here leaves the cable's own article number unchanged.
            if (cable.CableModuleType.CableType == CableType.AddBlockPlugged)
            {
                product = ProductService.FindProductForCableBlockPlug(cable);
                if (product != null)
                {
                    string size = "";
                    // Size is the description text before the first space, e.g. "40 plug" gives
                    // "40". With no space or no description it stays empty.
                    if (product.Description != null && product.Description.IndexOf(" ") > -1)
                    {
                        size = product.Description.Substring(0, product.Description.IndexOf(" "));
                    }
                    plug = new XmlCableBlockPlug
                    {
                        ArticleNo = product.MCTNumber,
                        Size = size
                    };
                }

                // Only the first wrap product found supplies the sleeve.
                var products = ProductService.FindProductForCableBlockWraps(cable).ToList();
                if (products.Count > 0)
                {
                    string size = "";
                    if (products[0].Description != null && products[0].Description.IndexOf(" ") > -1)
                    {
                        size = products[0].Description.Substring(0, products[0].Description.IndexOf(" "));
                    }
                    sleeve = new XmlCableBlockSleeve
                    {
                        ArticleNo = products[0].MCTNumber,
                        Size = size
                    };
                }
            }

            // Desktop is 0 for a cable in a window and 1 otherwise, and import uses it to decide
            // whether to look up a window. A comma decimal separator becomes a dot, so 12,5 is
            // stored as "12.5" and read back with DecimalFormatter.ParseDecimal.
            var xmlCable = new XmlCable
            {
                ArticleNo = artNo,
                CableType = (int)cable.CableModuleType.CableType,
                Description = cable.Description,
                Desktop = cable.Window != null ? 0 : 1,
                Diameter = cable.Diameter.ToString().Replace(",", "."),
                ModuleDiameter = moduleDiameter,
                ModuleSize = (int)cable.CableModuleType.ModuleSize,
                Name = cable.Name,
                X = cable.X,
                Y = cable.Y,
                Plug = plug,
                Sleeve = sleeve,
            };
            return xmlCable;
        }

        private XmlSpareBlock CreateXmlSpareBlock(SpareBlock spareBlock)
        {
            var product = ProductService.FindProductForSpareBlock(spareBlock);
            var artNo = product == null ? "N/A" : product.MCTNumber;
            // Desktop follows the same 0/1 rule as cables. bool.ToString gives "True" or "False",
            // lowered to "true" or "false"; import treats only the exact text "false" as having no
            // rounded corner.
            var xmlSpareBlock = new XmlSpareBlock
            {
                X = spareBlock.X,
                Y = spareBlock.Y,
                Width = spareBlock.Width,
                Height = spareBlock.Height,
                ArticleNo = artNo,
                Desktop = spareBlock.Window != null ? 0 : 1,
                SpareBlockType = (int)spareBlock.SpareBlockType.SpareBlockDataType,
                Specification = spareBlock.SpareBlockType.Specification,
                Key = spareBlock.SpareBlockType.Key,
                RoundCorner = spareBlock.SpareBlockType.HasRoundCorner.ToString().ToLower()
            };
            return xmlSpareBlock;
        }

        private XmlEndPacking CreateXmlEndPacking(EndPacking endPacking)
        {
            var product = ProductService.FindProductForEndPacking(endPacking);
            var artNo = product == null ? "N/A" : product.MCTNumber;
            var xmlEndPacking = new XmlEndPacking
            {
                ArticleNo = artNo,
                X = endPacking.X,
                Y = endPacking.Y,
                Desktop = endPacking.Window != null ? 0 : 1
            };
            return xmlEndPacking;
        }

        /// <summary>
        /// Unlike CreateProjectFromXml, unreadable input here returns an empty RestoredModels
        /// instead of throwing.
        /// </summary>
        public RestoredModels RestoreModelsFromCopyXml(string xml)
        {
            XmlCopyStructure copyStructure = null;
            try
            {
                var deserializer = new System.Xml.Serialization.XmlSerializer(typeof(XmlCopyStructure));
                using (TextReader reader = new StringReader(xml))
                {
                    copyStructure = (XmlCopyStructure)deserializer.Deserialize(reader);
                }
            }
            catch (System.Exception)
            {
                return new RestoredModels();
            }

            var restoredModels = new RestoredModels();
            foreach (var frame in copyStructure.Frames)
            {
                restoredModels.Frames.Add(CreateFrameFromXml(frame));
            }

            // Loose modules are rebuilt with ignoreWindow true, so none is attached to a window.
            // They are added as cables first, then end packings, then spare blocks.
            foreach (var cable in copyStructure.Cables)
            {
                restoredModels.Modules.Add(CreateCableFromXml(cable, null, true));
            }

            foreach (var endPacking in copyStructure.EndPackings)
            {
                restoredModels.Modules.Add(CreateEndPackingFromXml(endPacking, null, true));
            }

            foreach (var spareBlock in copyStructure.SpareBlocks)
            {
                restoredModels.Modules.Add(CreateSpareBlockFromXml(spareBlock, null, true));
            }

            return restoredModels;
        }

        //Based on XML content create all frames and design info.
        public Project CreateProjectFromXml(string xml, string filename)
        {
            XmlStructure structure = null;
            try
            {
                var deserializer = new System.Xml.Serialization.XmlSerializer(typeof(XmlStructure));
                using (TextReader reader = new StringReader(xml))
                {
                    structure = (XmlStructure)deserializer.Deserialize(reader);
                }
            }
            catch (System.Exception)
            {
                // Deserialization errors reach the caller, so structure is never null below.
                throw;
            }

            var project = new Project();
            project.File = filename;
            project.CableTypeListPath = structure.XmlSettings.CableListFile.Path;
            project.ProjectName = structure.XmlSettings.ProjectName;
            project.Client = structure.XmlSettings.Client;
            project.CreatedBy = structure.XmlSettings.CreatedBy;

            foreach (var frame in structure.Frames)
            {
                project.AddFrame(CreateFrameFromXml(frame));
            }

            foreach (var cable in structure.Cables)
            {
                // Top-level cables are rebuilt without a window, matching how they were exported
                // outside any frame.
                project.AddCable(CreateCableFromXml(cable, null, true));
            }

            return project;
        }

        private Domain.Frame CreateFrameFromXml(XmlFrame xmlFrame)
        {
            // First throws InvalidOperationException when no specification matches the stored
            // integer frame type.
            var frameSpecification = FrameService.GetFrameSpecifications().First(t => (int)t.FrameDataType == xmlFrame.FrameType);
            var frame = new Domain.Frame()
            {
                Comment = xmlFrame.Comments,
                FrameType = FrameService.CreateFrameType((CompressionPlateMaterial)xmlFrame.CompressionPlateMaterial,
                    xmlFrame.EMP == 1,
                    (FrameMaterial)xmlFrame.Material,
                    (EndPackingType)xmlFrame.EndPacking,
                    (EndPackingMaterial)xmlFrame.EndPackingMaterial,
                    (StayPlateMaterial)xmlFrame.StayPlateMaterial,
                    (FrameDataType)xmlFrame.FrameType,
                    xmlFrame.WindowSize,
                    xmlFrame.CornerRadius),
                MaxHeight = xmlFrame.MaxHeight,
                MaxWidth = xmlFrame.MaxWidth,
                FreeSpacePercent = xmlFrame.FreeSpace,
                Name = xmlFrame.Name,
                FrameSpecification = frameSpecification
            };
            // Window counts are applied before any module is rebuilt, because the module builders
            // look up windows on this frame by coordinates. Modules are then added as end packings
            // first, then spare blocks, then cables.
            FrameService.UpdateWindowCount(frame, xmlFrame.WindowCountX, xmlFrame.WindowCountY);
            FrameService.SetFrameDescription(frame);

            foreach (var xmlEndPacking in xmlFrame.EndPackings)
            {
                FrameService.AddEndpacking(frame, CreateEndPackingFromXml(xmlEndPacking, frame));
            }

            foreach (var xmlSpareBlock in xmlFrame.SpareBlocks)
            {
                var spareBlock = CreateSpareBlockFromXml(xmlSpareBlock, frame);
                FrameService.AddSpareBlock(frame, spareBlock);
            }

            foreach (var xmlCable in xmlFrame.Cables)
            {
                FrameService.AddCable(frame, CreateCableFromXml(xmlCable, frame));
            }

            return frame;
        }

        private Domain.Cable CreateCableFromXml(XmlCable xmlCable, Domain.Frame frame, bool ignoreWindow = false)
        {
            Window window = null;
            // Only Desktop 0 means the module sat in a window. Any other value, or ignoreWindow,
            // leaves Window null.
            if (xmlCable.Desktop == 0 && !ignoreWindow)
            {
                window = FrameService.GetWindowForCoords(frame, xmlCable.X, xmlCable.Y);
            }
            var diameter = DecimalFormatter.ParseDecimal(xmlCable.Diameter);
            // The module type is chosen from the parsed diameter together with the stored cable
            // type and module size integers.
            var cableModuleType = CableService.GetCableModuleType(diameter, (CableType)xmlCable.CableType, (CableModuleSize)xmlCable.ModuleSize);
            return new Domain.Cable()
            {
                X = xmlCable.X,
                Y = xmlCable.Y,
                Name = xmlCable.Name,
                Description = xmlCable.Description,
                Diameter = diameter,
                Window = window,
                CableModuleType = cableModuleType
            };
        }

        private Domain.EndPacking CreateEndPackingFromXml(XmlEndPacking xmlEndPacking, Domain.Frame frame, bool ignoreWindow = false)
        {
            Window window = null;
            if (xmlEndPacking.Desktop == 0 && !ignoreWindow)
            {
                window = FrameService.GetWindowForCoords(frame, xmlEndPacking.X, xmlEndPacking.Y);
            }
            return new Domain.EndPacking()
            {
                X = xmlEndPacking.X,
                Y = xmlEndPacking.Y,
                Window = window
            };
        }

        private Domain.SpareBlock CreateSpareBlockFromXml(XmlSpareBlock xmlSpareBlock, Domain.Frame frame, bool ignoreWindow = false)
        {
            Window window = null;
            if (xmlSpareBlock.Desktop == 0 && !ignoreWindow)
            {
                window = FrameService.GetWindowForCoords(frame, xmlSpareBlock.X, xmlSpareBlock.Y);
            }
            var spareBlock = new Domain.SpareBlock()
            {
                X = xmlSpareBlock.X,
                Y = xmlSpareBlock.Y,
                Window = window
            };

            // The rounded-corner type is used only when all three conditions hold: RoundCorner is
            // not exactly "false" (so a missing attribute qualifies), the block has a window, and
            // the helper finds its rectangle touches a rounded corner. Otherwise the type is
            // looked up by width, height, specification and data type.
            bool isRoundedCorner = xmlSpareBlock.RoundCorner != "false" && window != null && RoundedCornerHelper.GetRoundedCornersForRectangle(window, xmlSpareBlock.X, xmlSpareBlock.Y, xmlSpareBlock.Width, xmlSpareBlock.Height) != CornerType.NONE;
            if (isRoundedCorner)
            {
                var specification = GetSpareBlockKeyForRoundCorners(xmlSpareBlock);
                var typeForRounedCorner = SpareBlockService.GetTypeByKey(specification);
                SpareBlockService.UpdateSpareBlockToType(spareBlock, typeForRounedCorner);
            }
            else
            {
                var fallbackType = SpareBlockService.GetType(
                    xmlSpareBlock.Width,
                    xmlSpareBlock.Height,
                    xmlSpareBlock.Specification,
                    (SpareBlockDataType)xmlSpareBlock.SpareBlockType);
                SpareBlockService.UpdateSpareBlockToType(spareBlock, fallbackType);
            }
            return spareBlock;
        }

        /// <summary>
        /// Widths up to 20 give "C20/0". With RoundCorner null or empty, widths 30, 40 and 60 give
        /// "C30/0", "C40/0" and "C60/0". With any other text, 40 gives "C40/20X20" and 60 gives
        /// "C60/40X40". Every other width falls back to "C20/0", so width 30 with "true" gives
        /// "C20/0".
        /// </summary>
        private static string GetSpareBlockKeyForRoundCorners(XmlSpareBlock xmlSpareBlock)
        {
            var specification = "C20/0";
            if (xmlSpareBlock.Width > 20)
            {
                if (string.IsNullOrEmpty(xmlSpareBlock.RoundCorner))
                {
                    switch (xmlSpareBlock.Width)
                    {
                        case 30:
                            specification = "C30/0";
                            break;

                        case 40:
                            specification = "C40/0";
                            break;

                        case 60:
                            specification = "C60/0";
                            break;

                        default:
                            specification = "C20/0";
                            break;
                    }
                }
                else
                {
                    switch (xmlSpareBlock.Width)
                    {
                        case 40:
                            specification = "C40/20X20";
                            break;

                        case 60:
                            specification = "C60/40X40";
                            break;

                        default:
                            specification = "C20/0";
                            break;
                    }
                }
            }
            return specification;
        }

        /// <summary>
        /// The payload holds only this frame, with its modules nested inside it.
        /// </summary>
        public string GetCopyXmlForFrame(Domain.Frame frame)
        {
            var copyStructure = new XmlCopyStructure();
            var xmlFrame = CreateXmlForFrameAndModules(frame);
            copyStructure.Frames.Add(xmlFrame);
            return ConvertToXml(copyStructure);
        }

        public string GetCopyXmlForModules(IList<IModule> modules)
        {
            var copyStructure = new XmlCopyStructure();
            foreach (var module in modules)
            {
                // Modules of any other DomainType are skipped and left out of the payload.
                switch (module.DomainType)
                {
                    case DomainType.Cable:
                        var xmlCable = CreateXmlCable((Cable)module);
                        NormalizeModulePosition(xmlCable, module);
                        copyStructure.Cables.Add(xmlCable);
                        break;
                    case DomainType.EndPacking:
                        var xmlEndpacking = CreateXmlEndPacking((EndPacking)module);
                        NormalizeModulePosition(xmlEndpacking, module);
                        copyStructure.EndPackings.Add(xmlEndpacking);
                        break;
                    case DomainType.SpareBlock:
                        var xmlSpareBlock = CreateXmlSpareBlock((SpareBlock)module);
                        NormalizeModulePosition(xmlSpareBlock, module);
                        copyStructure.SpareBlocks.Add(xmlSpareBlock);
                        break;
                    default:
                        break;
                }
            }

            return ConvertToXml(copyStructure);
        }

        /// <summary>
        /// Changes only the XML copy's coordinates. A windowed module's X becomes X minus (Left +
        /// 50) plus 1800, and Y uses Top and 450 the same way: Left 200 and X 260 give 260 - 250 +
        /// 1800 = 1810. A module outside any window moves by 100 on both axes.
        /// </summary>
        private void NormalizeModulePosition(IXmlModule xmlModule, IModule module)
        {
            if (module.Window != null)
            {
                xmlModule.X -= (module.Window.Left + 50);
                xmlModule.Y -= (module.Window.Top + 50);

                xmlModule.X += 1800;
                xmlModule.Y += 450;
            }
            else
            {
                xmlModule.X += 100;
                xmlModule.Y += 100;
            }
        }

        /// <summary>
        /// The serializer is built from the runtime type, so this one helper writes XmlStructure,
        /// XmlCopyStructure and XmlFrame. Writing through a StringWriter makes the XML declaration
        /// say utf-16.
        /// </summary>
        private string ConvertToXml(object structure)
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(structure.GetType());
            var stringWriter = new StringWriter();
            serializer.Serialize(stringWriter, structure);
            return stringWriter.ToString();
        }

        /// <summary>
        /// XmlFrame has no XmlRoot attribute, so the root element is named XmlFrame;
        /// RestoreFrameFromXml reads this form back.
        /// </summary>
        public string GetXmlForFrame(Domain.Frame frame)
        {
            var xmlFrame = CreateXmlForFrameAndModules(frame);
            return ConvertToXml(xmlFrame);
        }

        /// <summary>
        /// Deserialization errors reach the caller. The frame is then rebuilt the same way as a
        /// frame inside a project.
        /// </summary>
        public Domain.Frame RestoreFrameFromXml(string xml)
        {
            XmlFrame xmlFrame = null;
            try
            {
                var deserializer = new System.Xml.Serialization.XmlSerializer(typeof(XmlFrame));
                using (TextReader reader = new StringReader(xml))
                {
                    xmlFrame = (XmlFrame)deserializer.Deserialize(reader);
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }
            return CreateFrameFromXml(xmlFrame);
        }

        #endregion Xml methods
    }
}
