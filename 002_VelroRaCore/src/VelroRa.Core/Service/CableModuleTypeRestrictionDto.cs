using VelroRa.Core.Domain;

namespace VelroRa.Core.Service
{
    public class CableModuleTypeRestrictionDto
    {
        public bool IsAuto { get; set; }
        public CableModuleSize ModuleSize { get; set; }
        public string Description { get; set; }
        public CableSizeRange RegularSizeRange { get; set; }
        public AddBlockCableSizeRange AddBlockSizeRange { get; set; }

        public bool IsValidFor(CableType type, decimal diameter)
        {
            if (type == CableType.Regular)
            {
                return RegularSizeRange.Contains(diameter);
            }
            if (type == CableType.AddBlockPlugged && !AddBlockSizeRange.IsPluggedAllowed)
            {
                return false;
            }
            return AddBlockSizeRange.Contains(diameter);
        }
    }

    public class CableSizeRange
    {
        public CableSizeRange(decimal min, decimal max)
        {
            Min = min;
            Max = max;
        }

        public decimal Min { get; private set; }
        public decimal Max { get; private set; }

        public bool Contains(decimal diameter)
        {
            return Min >= 0 && diameter >= Min && diameter <= Max;
        }
    }

    public class AddBlockCableSizeRange : CableSizeRange
    {
        public AddBlockCableSizeRange(decimal min, decimal max, bool isPluggedAllowed) : base(min, max)
        {
            IsPluggedAllowed = isPluggedAllowed;
        }

        public bool IsPluggedAllowed { get; private set; }
    }
}
