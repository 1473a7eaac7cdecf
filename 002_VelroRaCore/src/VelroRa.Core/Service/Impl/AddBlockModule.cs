/*
 * Block module settings: module size, inner and outer diameter, whether a wrap is required, and
 * the allowed range of cable diameters.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Impl
{
    public class AddBlockModule
    {
        public CableModuleSize ModuleSize { get; set; }

        public int InnerDiameter { get; set; }

        public int OuterDiameter { get; set; }

        public bool RequireWrap { get; set; }

        public decimal MinimumCableDiameter { get; set; }

        public decimal MaximumCableDiameter { get; set; }
    }
}
