/*
 * A cable that may or may not be placed in a frame window. Its size and keys all come from
 * CableModuleType: Width, Height, TextLabel and UniqueTypeKey read that type on every call, so
 * they throw while CableModuleType is null.
 */
using VelroRa.Core.Helper;

namespace VelroRa.Core.Domain
{
    public class Cable : ModuleBase, ICableModule
    {
        public SpareBlock ParentBlock { get; internal set; }
        public decimal Diameter { get; internal set; }
        public string Name { get; internal set; }
        public string Description { get; internal set; }

        public CableModuleType CableModuleType { get; internal set; }

        public int Width
        {
            get { return CableModuleType.Width; }
        }

        public int Height
        {
            get { return CableModuleType.Height; }
        }

        public override DomainType DomainType
        {
            get { return DomainType.Cable; }
        }

        public string TextLabel
        {
            get
            {
                return CableModuleType.Key;
            }
        }

        public string TreeViewName
        {
            // Joins the name with the module key; for example, name "C1" and key "20/15" give "C1
            // (20/15)".
            get { return Name + " (" + CableModuleType.Key + ")"; }
        }

        public override string UniqueTypeKey
        {
            get { return CableModuleType.Key; }
        }
    }
}
