using System.Collections.Generic;
using System.IO;
using System.Linq;
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Impl
{
    public class ProductService : IProductService
    {
        public const string CatalogueResourceName = "VelroRa.Core.Data.Products.csv";

        private IList<CatalogueEntry> catalogue = new List<CatalogueEntry>();

        public void Init()
        {
            var entries = new List<CatalogueEntry>();
            using (var stream = typeof(ProductService).Assembly.GetManifestResourceStream(CatalogueResourceName))
            using (var reader = new StreamReader(stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Trim().Length == 0 || line.StartsWith("#"))
                    {
                        continue;
                    }

                    var columns = line.Split(';').Concat(Enumerable.Repeat("", 11)).ToArray();
                    var productsInBundle = ParseInt(columns[10]) ?? 1;
                    entries.Add(new CatalogueEntry
                    {
                        Category = columns[0],
                        Emp = columns[5].Length == 0 ? (bool?)null : columns[5] == "1",
                        Product = new Product
                        {
                            Type = ParseInt(columns[1]),
                            Size = columns[2].Length == 0 ? null : columns[2],
                            Material = ParseInt(columns[3]),
                            Radius = ParseInt(columns[4]),
                            EMP = columns[5] == "1",
                            MCTNumber = columns[6],
                            Description = columns[7],
                            Weight = ParseInt(columns[8]),
                            Quantity = ParseInt(columns[9]) ?? 1,
                            ProductsInBundle = productsInBundle,
                            IsBundle = productsInBundle > 1
                        }
                    });
                }
            }
            catalogue = entries;
        }

        public Product FindProductForFrame(Frame frame)
        {
            var product = Find("Frame", (int)frame.FrameSpecification.FrameDataType, frame.FrameType.WindowSize.ToString(),
                (int)frame.FrameType.Material, frame.FrameType.CornerRadius, frame.FrameType.EMP);
            if (product == null || frame.NumberOfWindows == 0)
            {
                return product;
            }

            return new Product
            {
                MCTNumber = product.MCTNumber,
                Description = product.Description + " " + frame.ActualWindowsCountX + "x" + frame.ActualWindowsCountY,
                Weight = product.Weight * frame.NumberOfWindows,
                EMP = product.EMP,
                Material = product.Material,
                Type = product.Type,
                Size = product.Size,
                Radius = product.Radius
            };
        }

        public string GetFrameTypeDescription(Frame frame)
        {
            var product = FindProductForFrame(frame);
            if (product != null)
            {
                return product.Description;
            }

            return frame.FrameSpecification.Name + " " + frame.FrameType.FrameSize;
        }

        public Product FindProductForCable(Cable cable)
        {
            return Find("Cable", (int)cable.CableModuleType.CableType, ((int)cable.CableModuleType.ModuleSize).ToString());
        }

        public Product FindProductForSpareBlock(SpareBlock spareBlock)
        {
            return Find("SpareBlock", (int)spareBlock.SpareBlockType.SpareBlockDataType, spareBlock.SpareBlockType.Key);
        }

        public Product FindProductForCableBlockPlug(Cable cable)
        {
            return Find("Plug", size: cable.CableModuleType.Key);
        }

        public IEnumerable<Product> FindProductForCableBlockWraps(Cable cable)
        {
            return catalogue.Where(e => e.Category == "Wrap" && e.Product.Size == cable.CableModuleType.Key).Select(e => e.Product).ToList();
        }

        public Product FindProductForEndPacking(EndPacking endPacking)
        {
            var frameType = endPacking.Frame.FrameType;
            return Find("EndPacking", (int)frameType.EndPacking, frameType.WindowSize.ToString(), (int)frameType.EndPackingMaterial);
        }

        public Product FindProductForCompressionPlate(Frame frame)
        {
            return Find("CompressionPlate", size: frame.FrameType.WindowSize.ToString(), material: (int)frame.FrameType.CompressionPlateMaterial);
        }

        public Product FindProductForStayPlate(Frame frame)
        {
            return Find("StayPlate", material: (int)frame.FrameType.StayPlateMaterial);
        }

        public Product GetProductForLubricant()
        {
            return Find("Lubricant");
        }

        private Product Find(string category, int? type = null, string size = null, int? material = null, int? radius = null, bool? emp = null)
        {
            var entry = catalogue.FirstOrDefault(e => e.Category == category &&
                                                      Matches(e.Product.Type, type) &&
                                                      (e.Product.Size == null || e.Product.Size == size) &&
                                                      Matches(e.Product.Material, material) &&
                                                      Matches(e.Product.Radius, radius) &&
                                                      (e.Emp == null || e.Emp == emp));
            return entry == null ? null : entry.Product;
        }

        private static bool Matches(int? key, int? value)
        {
            return key == null || key == value;
        }

        private static int? ParseInt(string value)
        {
            return value.Length == 0 ? (int?)null : int.Parse(value);
        }

        private class CatalogueEntry
        {
            public string Category { get; set; }
            public bool? Emp { get; set; }
            public Product Product { get; set; }
        }
    }
}
