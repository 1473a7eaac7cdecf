using VelroRa.Core.Domain;

namespace VelroRa.Core.Service
{
    public class FrameOptionsDto
    {
        public string FrameName { get; set; }
        public string Comment { get; set; }
        public bool EMP { get; set; }
        public int MaxHeight { get; set; }
        public int MaxWidth { get; set; }
        public int FreeSpacePercent { get; set; }
        public FrameMaterial Material { get; set; }
        public EndPackingType EndPacking { get; set; }
        public EndPackingMaterial EndPackingMaterial { get; set; }
        public CompressionPlateMaterial CompressionPlateMaterial { get; set; }
        public StayPlateMaterial StayPlateMaterial { get; set; }
        public FrameDataType FrameType { get; set; }
        public int WindowSize { get; set; }
        public int WindowCountX { get; set; }
        public int WindowCountY { get; set; }
        public int FrameCornerRadius { get; set; }
    }
}
