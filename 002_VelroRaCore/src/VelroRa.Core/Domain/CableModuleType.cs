/*
 * Describes a cable module's square size and diameter, and builds its text key. Width and Height
 * both return the numeric ModuleSize, and Key joins that size with a diameter part that depends on
 * whether a CableType is set.
 */
using VelroRa.Core.Extension;

namespace VelroRa.Core.Domain
{
    public class CableModuleType
    {
        public CableType CableType { get; set; }

        public int Width
        {
            get { return (int) ModuleSize; }
        }

        public int Height
        {
            get { return (int) ModuleSize; }
        }

        public CableModuleSize ModuleSize { get; internal set; }

        public int ActualDiameter { get; internal set; }

        public string Key
        {
            get { return (int) ModuleSize + "/" + DiameterDescription; }
        }

        public string DiameterDescription
        {
            get {
                // A non-default CableType selects the add-block inner-outer range, so 20 and 30
                // give "20-30"; otherwise ActualDiameter is used alone.
                if (CableType != default(CableType))
                {
                    return string.Format("{0}-{1}", AddBlockInnerDiameter, AddBlockOuterDiameter);
                }
                else
                {
                    return ActualDiameter.ToString();
                }
            }
        }

        public int AddBlockInnerDiameter { get; set; }
        public int AddBlockOuterDiameter { get; set; }
        public bool AddBlockRequireWrap { get; set; }
    }
}
