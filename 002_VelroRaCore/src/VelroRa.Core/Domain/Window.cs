/*
 * Places one window of a frame's grid: derives its label and its edge coordinates from its grid
 * indices and the frame's type sizes, and asks a helper which corners are rounded.
 */
using System;
using VelroRa.Core.Helper;
using VelroRa.Core.Service;
using VelroRa.Core.Service.Impl;

namespace VelroRa.Core.Domain
{
    //Most coordinates are in 1:10 millimeter scale according to the specification

    public class Window : DomainBase
    {
        public Frame Frame { get; internal set; }
        public int IndexX { get; internal set; }
        public int IndexY { get; internal set; }

        public override DomainType DomainType { get { return DomainType.Window; } }

        public bool HasRoundedCorner()
        {
            return GetRoundedCornersForWindow() != CornerType.NONE;
        }

        public CornerType GetRoundedCornersForWindow()
        {
            //Get rounded corners for this window
            return RoundedCornerHelper.GetRoundedCornersForWindow(Frame.FrameSpecification, IndexX, IndexY,
                                                                  Frame.WindowCountX, Frame.WindowCountY);
        }
        
        public string Name
        {
            get
            {
                var result = string.Empty;
                // WindowCountY is 0 when the frame's Y count is automatic, so rows are then
                // numbered 1 - IndexY, giving "1,x" for IndexY 0.
                if (Frame.WindowCountY == 0)
                {
                    result = (1 - IndexY).ToString() + "," + (IndexX + 1).ToString();    
                }
                else
                {
                    // Rows are counted from the bottom: with 3 rows, IndexY 0 is labelled "3,1"
                    // for the first column.
                    result = (Frame.WindowCountY - IndexY).ToString() + "," + (IndexX + 1).ToString(); 
                }

                return result;
            }
        }

        public int Left
        {
            // Each step adds one window width scaled by 10 plus 50; with WindowWidth 100, IndexX 1
            // gives 1000 + 50 = 1050.
            get { return ((IndexX)*Frame.FrameType.WindowWidth*10) + (IndexX*50); }
        }

        public int Top
        {
            // Same scheme as Left but vertical, and it uses WindowSize rather than WindowWidth.
            get { return ((IndexY)*Frame.FrameType.WindowSize*10) + (IndexY*50); }
        }
        
        public int Right
        {
            // With WindowWidth 100, IndexX 0 gives 1000 + 100 = 1100, and IndexX 1 gives 2000 +
            // 150 = 2150.
            get { return (Convert.ToInt32( ((IndexX + 1) * Frame.FrameType.WindowWidth * 10) + ((IndexX + 2) * 50 ))); }
        }

        public int Bottom
        {
            get
            {
                return (Convert.ToInt32( ((IndexY + 1) * Frame.FrameType.WindowSize * 10) + ((IndexY + 2) * 50 )));
            }
        }

        internal int CalcCurrentY { get; set; }
    }
}
