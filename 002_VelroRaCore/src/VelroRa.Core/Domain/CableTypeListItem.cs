/*
 * Pairs a CableType with a display name for lists; ToString returns the name, so a list shows it
 * directly.
 */
using VelroRa.Core.Extension;

namespace VelroRa.Core.Domain
{
    public class CableTypeListItem
    {
        public CableTypeListItem(string displayName, CableType blockType)
        {
            DisplayName = displayName;
            Block = blockType;
        }

        public string DisplayName { get; private set; }
        public CableType Block { get; private set; }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
