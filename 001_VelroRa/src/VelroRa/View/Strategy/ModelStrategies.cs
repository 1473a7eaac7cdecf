using VelroRa.Core.Domain;

namespace VelroRa.View.Strategy
{
    public class ProjectStrategy : IModelStrategy
    {
        public bool IsContextMenuEnabled() { return true; }

        public bool IsPropertiesEnabled() { return true; }

        public bool IsCopyPasteEnabled() { return false; }
    }

    public class FrameStrategy : IModelStrategy
    {
        public bool IsContextMenuEnabled() { return true; }

        public bool IsPropertiesEnabled() { return true; }

        public bool IsCopyPasteEnabled() { return true; }
    }

    public class WindowStrategy : IModelStrategy
    {
        public bool IsContextMenuEnabled() { return false; }

        public bool IsPropertiesEnabled() { return false; }

        public bool IsCopyPasteEnabled() { return false; }
    }

    public class CableStrategy : IModelStrategy
    {
        public bool IsContextMenuEnabled() { return true; }

        public bool IsPropertiesEnabled() { return true; }

        public bool IsCopyPasteEnabled() { return true; }
    }

    public class EndPackingStrategy : IModelStrategy
    {
        public bool IsContextMenuEnabled() { return true; }

        public bool IsPropertiesEnabled() { return false; }

        public bool IsCopyPasteEnabled() { return true; }
    }

    public class SpareBlockStrategy : IModelStrategy
    {
        private readonly SpareBlock spareBlock;

        public SpareBlockStrategy(SpareBlock spareBlock)
        {
            this.spareBlock = spareBlock;
        }

        public bool IsContextMenuEnabled() { return true; }

        public bool IsPropertiesEnabled() { return spareBlock.IsEditable; }

        public bool IsCopyPasteEnabled() { return spareBlock.IsEditable; }
    }
}
