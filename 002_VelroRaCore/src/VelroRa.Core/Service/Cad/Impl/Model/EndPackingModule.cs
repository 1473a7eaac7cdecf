/*
 * End packing module for drawing; adds the packing type, frame height text, an optional
 * compression plate number and a corner type.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Cad.Impl.Model
{
    public class EndPackingModule : CadBaseModule, ICadModule
    {
        public EndPackingType EndPackingType { get; set; }

        public string FrameHeightDescription { get; set; }

        public int? CompressionPlateNumber { get; set; }

        public CornerType CornerType { get; set; }
    }
}
