/*
 * Holds one frame of a project: its descriptive data, its specification, and a two-dimensional
 * grid of windows, plus lists of end packings, spare blocks and cables. The grid is indexed [x,
 * y], and every count is read from the array's dimensions, so replacing the grid through
 * UpdateWindows is what changes the counts. Two auto flags, stored with the grid, make
 * WindowCountX/Y report 0 while the actual counts still come from the array.
 */
using System.Collections.Generic;

namespace VelroRa.Core.Domain
{
    public class Frame : DomainBase
    {
        /// <summary>
        /// Set only by UpdateWindows; when true, the matching WindowCount property reports 0
        /// instead of the array length.
        /// </summary>
        private bool windowCountAutoX;
        private bool windowCountAutoY;

        public Project Project { get; internal set; }

        public string Name { get; internal set; }

        public string Comment { get; internal set; }

        public string FrameDescription { get; internal set; }

        public int MaxWidth { get; internal set; }
        public int MaxHeight { get; internal set; }
        // Normal, Compact, Air, percentage.
        public int FreeSpacePercent { get; internal set; }
        //Basic information of the frame
        public FrameType FrameType { get; internal set; }

        public IFrameSpecification FrameSpecification { get; internal set; }

        public string CalculateUndoXML { get; internal set; }

        public Window[,] Windows { get; private set; }

        /// <summary>
        /// Uses the actual array dimensions, so a 3 by 2 grid gives 6 even when auto mode is on.
        /// </summary>
        public int NumberOfWindows
        {
            get { return ActualWindowsCountX * ActualWindowsCountY; }
        }

        public IList<EndPacking> EndPackings { get; private set; }

        public IList<SpareBlock> SpareBlocks { get; private set; }

        public IList<Cable> Cables { get; private set; }

        public override DomainType DomainType
        {
            get { return DomainType.Frame; }
        }

        public int ActualWindowsCountX
        {
            get
            {
                if (Windows != null)
                {
                    return Windows.GetLength(0);
                }
                return 0;
            }
        }

        public int ActualWindowsCountY
        {
            get
            {
                if (Windows != null)
                {
                    return Windows.GetLength(1);
                }
                return 0;
            }


        }

        /// <summary>
        /// Starting with a 0 by 0 grid makes every count 0 and AllWindows empty until UpdateWindows
        /// is called.
        /// </summary>
        public Frame()
        {
            Windows = new Window[0, 0];
            Cables = new List<Cable>();
            EndPackings = new List<EndPacking>();
            SpareBlocks = new List<SpareBlock>();
        }

        /// <summary>
        /// Is the window count calculated automatically.
        /// </summary>
        public bool AutoMode
        {
            get { return windowCountAutoX || windowCountAutoY; }
        }

        /// <summary>
        /// Reports 0 in auto mode; Window.Name tests the Y counterpart of this for its row
        /// numbering, so use ActualWindowsCountX for the real size.
        /// </summary>
        public int WindowCountX
        {
            get
            {
                if (windowCountAutoX)
                {
                    return 0;
                }

                return Windows.GetLength(0) ;
            }
        }

        public int WindowCountY
        {
            get
            {
                if (windowCountAutoY)
                {
                    return 0;
                }

                return Windows.GetLength(1);
            }
        }

        /// <summary>
        /// Walks row by row, y outer and x inner: a 2 by 2 grid yields [0,0], [1,0], [0,1], [1,1].
        /// </summary>
        public IEnumerable<Window> AllWindows
        {
            get
            {
                for (int y = 0; y < ActualWindowsCountY; y++)
                {
                    for (int x = 0; x < ActualWindowsCountX; x++)
                    {
                        yield return Windows[x, y];
                    }
                }
            }
        }

        /// <summary>
        /// Assigns the array and both flags together and stores the array as given; the counts and
        /// AllWindows follow it at once.
        /// </summary>
        public void UpdateWindows(Window[,] newWindows, bool windowCountAutoX, bool windowCountAutoY)
        {
            Windows = newWindows;
            this.windowCountAutoX = windowCountAutoX;
            this.windowCountAutoY = windowCountAutoY;
        }
    }
}
