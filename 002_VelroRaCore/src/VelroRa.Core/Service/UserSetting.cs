/*
 * Names user settings as enum members. They cover spare block reject sizes and defaults, frame
 * defaults, main window position and splitter positions, directories and files, printing, upgrade
 * state and calculation options.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service
{
    /// <summary>
    /// Handle all UserSettings
    /// </summary>
    public enum UserSetting
    {
        /// <summary>
        /// No member has an explicit value, so each takes its declaration position as its integer
        /// value, starting at 0. Inserting or reordering members changes the numbers of every
        /// member after it.
        /// </summary>
        SpareBlockRejectSize5,
        SpareBlockRejectSize10,
        SpareBlockRejectSize15,
        SpareBlockRejectSize20,
        SpareBlockRejectSize30,
        SpareBlockRejectSize40,
        SpareBlockRejectSize60,
        SpareBlockRejectSize90X30,
        SpareBlockPreferLargeSize,
        SpareBlockDefaultWidth,
        SpareBlockDefaultHeight,
        SpareBlockDefaultSpecification,
        SpareBlockDefaultType,
        DefaultModuelType,
        WorkDirectory,
        CableTypeListFile,
        ShowCableBlocksAsPairs,
        FrameDefaultType,
        FrameDefaultWindowSize,
        FrameDefaultMaterial,
        FrameDefaultEmp,
        FrameDefaultEndPacking,
        FrameDefaultEndPackingMaterial,
        FrameDefaultCompressionPlate,
        FrameDefaultStayplate,
        FrameDefaultFreeSpace,
        FrameDefaultMaxHeight,
        FrameDefaultMaxWidth,
        FrameDefaultCornerRadius,
        MainWindowLeftPosition,
        MainWindowTopPosition,
        MainWindowWidth,
        MainWindowHeight,
        MainWindowVerticalSplitterLeftPosition,
        MainWindowHorizontalSplitterTopPosition,
        PrintUseBlackAndWhite,
        IsUpgraded,
        MostRecentOpenedFiles,
        EnableSecondPassCalculation,
        AllowCableSize_20_15_And_20_16
    }
}
