namespace VelroRa.Core.Service.Impl.Frames.Strategy
{
    public class RoundedCornersStrategy : IRoundedCornersStrategy
    {
        public RoundedCornersStrategy(int radius, string roundCornerBlockKey, string fillingSpareBlockKey, string additionalSpareBlockKey = null, int additionalSpareBlockOffsetX = 0, int additionalSpareBlockHeight = 0)
        {
            Radius = radius;
            RoundCornerBlockKey = roundCornerBlockKey;
            FillingSpareBlockKey = fillingSpareBlockKey;
            AdditionalSpareBlockKey = additionalSpareBlockKey;
            AdditionalSpareBlockOffsetX = additionalSpareBlockOffsetX;
            AdditionalSpareBlockHeight = additionalSpareBlockHeight;
        }

        public int Radius { get; private set; }

        public bool HaveEmptySpaceForAdditionalBlock
        {
            get { return AdditionalSpareBlockKey != null; }
        }

        public string AdditionalSpareBlockKey { get; private set; }
        public int AdditionalSpareBlockOffsetX { get; private set; }
        public int AdditionalSpareBlockHeight { get; private set; }
        public string FillingSpareBlockKey { get; private set; }
        public string RoundCornerBlockKey { get; private set; }
    }
}
