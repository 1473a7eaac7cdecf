/*
 * Describes one kind of frame: its materials, end packing choice, sizes and round-frame geometry.
 * Every value is set once through the constructor and read by code such as RoundFrameHelper,
 * EndPacking and WindowHelper.
 */
namespace VelroRa.Core.Domain
{
    public class FrameType
    {
        /// <summary>
        /// exactWindowInnerHeight comes before exactEndPackingHeight in the parameter list, so
        /// callers passing by position must keep that order; radius is stored as CornerRadius.
        /// </summary>
        public FrameType(FrameMaterial material, EndPackingType endPacking, EndPackingMaterial endPackingMaterial, CompressionPlateMaterial compressionPlateMaterial, StayPlateMaterial stayPlateMaterial, bool emp, string materialName, string frameSize, int endPackingHeightMilimeters, int windowWidth, int windowSize, int radius, int roundFrameOffset, decimal exactWindowInnerHeight, decimal exactEndPackingHeight)
        {
            Material = material;
            EndPacking = endPacking;
            EndPackingMaterial = endPackingMaterial;
            CompressionPlateMaterial = compressionPlateMaterial;
            StayPlateMaterial = stayPlateMaterial;
            EMP = emp;
            MaterialName = materialName;
            FrameSize = frameSize;
            EndPackingHeightMilimeters = endPackingHeightMilimeters;
            WindowWidth = windowWidth;
            WindowSize = windowSize;
            CornerRadius = radius;
            RoundFrameOffset = roundFrameOffset;
            ExactEndPackingHeight = exactEndPackingHeight;
            ExactWindowInnerHeight = exactWindowInnerHeight;
        }

        public FrameMaterial Material { get; private set; }
        public EndPackingType EndPacking { get; private set; }
        public EndPackingMaterial EndPackingMaterial { get; private set; }
        public CompressionPlateMaterial CompressionPlateMaterial { get; private set; }
        public StayPlateMaterial StayPlateMaterial { get; private set; }
        public bool EMP { get; private set; }
        public string MaterialName { get; private set; }
        public string FrameSize { get; private set; }
        public int EndPackingHeightMilimeters { get; private set; }
        /// <summary>
        /// EndPacking uses this as its width, and WindowHelper uses it as the width of the area it
        /// searches for free space.
        /// </summary>
        public int WindowWidth { get; private set; }
        /// <summary>
        /// Inner window size; RoundFrameHelper uses it for the image size and the resource key.
        /// </summary>
        public int WindowSize { get; private set; }
        public int CornerRadius { get; private set; }
        /// <summary>
        /// Space on each side of a round window; RoundFrameHelper doubles it for the image size and
        /// pads it up to the grid step for the window offset.
        /// </summary>
        public int RoundFrameOffset { get; private set; }
        public decimal ExactEndPackingHeight { get; private set; }
        public decimal ExactWindowInnerHeight { get; private set; }
    }
}
