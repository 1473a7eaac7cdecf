/*
 * Spare block module for drawing; adds the block type and U-block inner wall size, plus
 * rounded-corner data: a flag, radius, open space size and corner type.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Cad.Impl.Model
{
    public class SpareBlockModule : CadBaseModule, ICadModule
    {
        public SpareBlockDataType Type { get; set; }

        public decimal UBlockInnerWallSize { get; set; }

        #region Properties related to rounded corners

        public bool HasRoundedCorner { get; set; }

        public int RoundCornerRadius { get; set; }

        public int RoundCornerOpenSpaceSize { get; set; }

        public CornerType RoundCornerType { get; set; }

        #endregion
    }
}
