using System.Collections.Generic;
using VelroRa.Core.Helper;

namespace VelroRa.Core.Domain
{
    /// <summary>
    /// Width, Height, Diameter, Name and the corner checks all read SpareBlockType, so it must be
    /// set before any of them are used.
    /// </summary>
    public class SpareBlock : ModuleBase, ICableModule, ISupportRoundCorner
    {
        public int Width { get { return SpareBlockType.Width; } }

        public int Height { get { return SpareBlockType.Height; } }

        public decimal Diameter { get { return SpareBlockType.Diameter; } }

        //The actual size and type of the spareblock
        public SpareBlockType SpareBlockType { get; set; }

        //if block is made up by combining anotherblock then this block is the parent
        public SpareBlock ParentBlock { get; internal set; }

        //if block is made out of multiple blocks then childblocks are set.
        public IList<IModule> ChildBlocks { get; private set; }

      
        public SpareBlock()
        {
            ChildBlocks = new List<IModule>();
        }

        /// <summary>
        /// Returns NONE when the block has no window; otherwise corners come from its position and
        /// size within that window.
        /// </summary>
        public CornerType GetRoundedCorners()
        {
            if (Window != null)
            {
                //Get rounded corners for this object, x,y is the upper left corner.
                return RoundedCornerHelper.GetRoundedCornersForRectangle(Window, X, Y, Width, Height);
            }
            return CornerType.NONE;
        }

        public bool HasRoundCorner()
        {
            return SpareBlockType.HasRoundCorner;
        }

        
        /// <summary>
        /// Blocks whose type has a rounded corner cannot be edited.
        /// </summary>
        public bool IsEditable { get { return !SpareBlockType.HasRoundCorner; } }

        public string Name
        {
            get { return "Spare block " + SpareBlockType.Key; }
        }

        public string TextLabel
        {
            get { return SpareBlockType.Key; }
        }

        public override DomainType DomainType
        {
            get { return DomainType.SpareBlock; }
        }

        public override string UniqueTypeKey
        {
            get { return SpareBlockType.Key; }
        }
    }
}
