/*
 * Declares frame operations over the Frame domain type. It builds default options, validates
 * options into a ValidateResult, creates a frame from options or updates an existing one, and
 * turns a frame back into options. Other members change a frame in place: they add end packing,
 * spare blocks and cables, change its window grid, restore rounded corners and set its
 * description. The remaining members create a frame type from material and size choices, list
 * frame specifications, find a window by coordinates, and give stay plate counts or positions for
 * a window.
 */
using System.Collections.Generic;
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service
{
    public interface IFrameService
    {
        FrameOptionsDto GetDefaultFrameOptions();
        ValidateResult ValidateFrame(FrameOptionsDto frame);
        Frame CreateFrame(FrameOptionsDto options);
        void UpdateFrame(FrameOptionsDto options, Frame currentFrame);

        FrameOptionsDto CreateFrameOptionsForFrame(Frame frame);

        /// <summary>
        /// Creates a new frame type.
        /// </summary>
        FrameType CreateFrameType(
            CompressionPlateMaterial compressionPlateMaterial,
            bool emp,
            FrameMaterial material,
            EndPackingType endPacking,
            EndPackingMaterial endPackingMaterial,
            StayPlateMaterial stayPlateMaterial,
            FrameDataType frameDataType,
            int windowSize,
            int cornerRadius);

        IFrameSpecification[] GetFrameSpecifications();

        void AddEndpacking(Frame frame, EndPacking objEndPacking);

        void AddSpareBlock(Frame frame, SpareBlock objSpareBlock);

        void AddCable(Frame frame, Cable cable);

        /// <summary>
        /// Takes the new window counts along X and along Y as separate ints.
        /// </summary>
        void UpdateWindowCount(Frame frame, int bytWindowCountXNew, int bytWindowCountYNew);

        void RestoreRoundedCorners(Frame frame);

        Window GetWindowForCoords(Frame frame, int lngX, int lngY);

        /// <summary>
        /// Takes both a target Window and x, y coordinates, together with the spare block type to
        /// create and insert.
        /// </summary>
        SpareBlock CreateAndInsertSpareBlock(Frame frame, Window objWindow, int x, int y,SpareBlockTypeDto selectedSpareBlockType);

        int GetStayPlateCountForWindow(Window window);

        IList<StayPlatePosition> GetValidStayplatePositions(Window window);


        void SetFrameDescription(Frame frame);
    }
}
