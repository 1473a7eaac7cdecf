/*
 * Holds the program's shared constants: the scale between logical coordinates and grid units,
 * desktop and default placement positions, grid and window sizes, cable diameter limits, window
 * counts per frame kind, and fixed key strings for spare blocks, cable modules and unique type
 * keys. It also keeps the help and update settings. The grid and navigation window sizes are
 * derived from INNERWALL_SIZE, so changing that one value changes them too.
 */
namespace VelroRa.Core
{
    public static class Configuration
    {
        /// <summary>
        /// Scale between stored logical coordinates and grid units; WindowHelper divides module X
        /// and Y by this before comparing them with widths and heights.
        /// </summary>
        public const int LOGICAL_COORD = 10;
        public const int DESKTOP_LEFT = 400;
        public const int DESKTOP_TOP = 400;
        public const int DESKTOP_RIGHT = 3100;
        public const int DESKTOP_BOTTOM = 2000;
        public const int PASTE_OBJECT_OFFSET = 100;
        public const int PASTE_OBJECT_NEW_POSITION = 1700;
        public const int NEW_OBJECT_LEFT = 1850;
        public const int NEW_OBJECT_TOP = 0;
        public const int INNERWALL_SIZE = 50;
        public const int SINGLEWINDOW_HEIGHT = 300;
        public const int SINGLEWINDOW_WIDTH = 1200;
        /// <summary>
        /// A grid cell is as large as the inner wall: 50 logical units, which is 5 grid units after
        /// division by LOGICAL_COORD. RoundFrameHelper and WindowHelper both use this step.
        /// </summary>
        public const int GRID_WIDTH = VelroRa.Core.Configuration.INNERWALL_SIZE;
        public const int GRID_HEIGHT = VelroRa.Core.Configuration.INNERWALL_SIZE;
        public const int NAVWINDOW_SIZEX = GRID_WIDTH;
        /// <summary>
        /// The navigation window is 20 units taller than a grid cell, giving 70 with the current
        /// values.
        /// </summary>
        public const int NAVWINDOW_SIZEY = GRID_HEIGHT + 20;
        public const int ENDPACKING_HEIGHT = 400;
        

        public const int DefaultMainWindowVerticalSplitterLeftPosition = 150;
        public const int MainWindowHorizontalSplitterTopPosition = 50;
        public const int MainWindowHeight = 400;
        public const int MainWindowWidth = 600; 
        public const int MainWindowLeftPosition = 150;
        public const int MainWindowTopPosition = 300;

        /// <summary>
        /// CABLE_MIN_DIAMETER below is the matching lower bound; the add-block limits are smaller,
        /// and the plugged add-block limit is the smallest.
        /// </summary>
        public static readonly decimal CABLE_MAX_DIAMETER = 101.5M;
        public static readonly decimal ADDBLOCK_MAX_DIAMETER = 69.5M;
        public static readonly decimal ADDBLOCK_PLUGGED_MAX_DIAMETER = 49.5M;
        public static readonly decimal CABLE_MIN_DIAMETER = 3.5M;

        /// <summary>
        /// Largest window grid per frame kind in X and Y; round frames hold a single window.
        /// </summary>
        public const int NormalFrameMaxWindowCountX = 30;
        public const int NormalFrameMaxWindowCountY = 6;
        public const int RoundFrameMaxWindowCountX = 1;
        public const int RoundFrameMaxWindowCountY = 1;
        public const int OpenFrameMaxWindowCountX = 30;
        public const int OpenFrameMaxWindowCountY = 2;

        /// <summary>
        /// Spare block keys, kept as fixed text values.
        /// </summary>
        public const string SpareBlockKey5 = "5/0";
        public const string SpareBlockKey10 = "10/0";
        public const string SpareBlockKey15 = "15/0";
        public const string SpareBlockKey20 = "20/0";
        public const string SpareBlockKey30 = "30/0";
        public const string SpareBlockKey40 = "40/0";
        public const string SpareBlockKey60 = "60/0";
        public const string SpareBlockKey90 = "90/0";
        public const string SpareBlockKey120 = "120/0";
        public const string SpareBlockKey24X5 = "24X5/0";
        public const string SpareBlockKey12X10 = "12X10/0";
        public const string SpareBlockKeyRound20 = "C20/0";
        public const string SpareBlockKeyRound40 = "C40/20X20";
        public const string SpareBlockKeyRound60 = "C60/40X40";
        public const string SpareBlockKeyC30 = "C30/0";
        public const string SpareBlockKeyC40 = "C40/0";
        public const string SpareBlockKeyC60 = "C60/0";
        /// <summary>
        /// These follow the size/diameter layout that CableModuleType.Key builds; for example,
        /// module size 20 with diameter description 15 gives "20/15".
        /// </summary>
        public const string CableModuleKey20_15 = "20/15";
        public const string CableModuleKey20_16 = "20/16";

        /// <summary>
        /// Help page address.
        /// </summary>
        public const string HelpLink = "http://www.vendor.example/velrora/velrorahelp-3.2.htm";
        /// <summary>
        /// Two update addresses, listed in order.
        /// </summary>
        public static readonly string[] UpdateLinks = new string[] {
            "http://www.vendor.example/velrora/latest.php",
            "http://www.vendor.example/velrora/latest.txt"
        };
        /// <summary>
        /// Download timeout, written as 10 * 1000 and so equal to 10000.
        /// </summary>
        public const int DownloadTimeout = 10 * 1000;

        /// <summary>
        /// Unique type keys for items other than cables and end packings; Cable and EndPacking
        /// build their own keys in their UniqueTypeKey overrides.
        /// </summary>
        public const string UniqueTypeKeyPlug = "Plug";
        public const string UniqueTypeKeyWrap = "Wrap";
        public const string UniqueTypeKeyCompressionPlate = "CompressionPlate";
        public const string UniqueTypeKeyStayPlate = "StayPlate";
        public const string UniqueTypeKeyLubricant = "Lubricant";
    }
}
