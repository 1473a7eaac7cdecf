/*
 * Shared placement state for modules: the window, the logical X and Y, and the frame, all settable
 * only within this assembly. A module counts as unplaced while Window is null.
 */
namespace VelroRa.Core.Domain
{
    public abstract class ModuleBase : DomainBase, IModule
    {
        protected ModuleBase()
        {
        }

        public abstract string UniqueTypeKey { get; }

        public Window Window { get; internal set; }

        public int X { get; internal set; }

        public int Y { get; internal set; }        

        public Frame Frame { get; internal set; }

        public bool UnPlaced
        {
            get { return Window == null; }
        }
    }
}
