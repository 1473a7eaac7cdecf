/*
 * Carries how many spare blocks to add and which block type was chosen.
 */
using VelroRa.Core.Domain;
using VelroRa.Core.Service;

namespace VelroRa.Core.Presenter.Dto
{
    public class SpareBlockOptions
    {
        //Number of spare blocks
        public int NumberOfBlocks { get; set; }

        public SpareBlockTypeDto SelectedSpareBlock { get; set; }
    }
}
