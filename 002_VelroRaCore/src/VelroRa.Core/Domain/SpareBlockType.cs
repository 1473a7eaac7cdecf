/*
 * Size, diameter, key and shape data for a kind of spare block. A type counts as composite only
 * when CompositeBlockCounter exceeds 1, so both 0 and 1 mean a single block.
 */
using VelroRa.Core.Extension;

namespace VelroRa.Core.Domain
{
    public class SpareBlockType
    {
        public int Width { get; set; }

        public int Height { get; set; }

        public decimal Diameter { get; set; }

        public SpareBlockDataType SpareBlockDataType { get; set; }

        public string Specification { get; set; }

        public int InnerWallSize { get; set; }

        public string Key { get; set; }

        public bool HasRoundCorner { get; set; }

        public int CompositeBlockCounter { get; internal set; }

        public bool IsCompositeBlock
        {
            get { return CompositeBlockCounter > 1; }
        }
    }
}
