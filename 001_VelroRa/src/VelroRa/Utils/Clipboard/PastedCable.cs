using VelroRa.Core.Domain;
using VelroRa.Core.Presenter;

namespace VelroRa.Utils.Clipboard
{
    public class PastedCable
    {
        public string Name { get; set; }

        public string CableType { get; set; }

        public string Diameter { get; set; }

        public CableType Type { get; set; }

        public CableListModuleSizeValue ModuleSize { get; set; }

        public string Framename { get; set; }
    }
}
