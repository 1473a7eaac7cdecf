/*
 * Gives every domain object an Id made of its DomainType name and a counter shared across the
 * whole process, for example "Cable:7".
 */
using System.Threading;

namespace VelroRa.Core.Domain
{
    public abstract class DomainBase : IDomainObject
    {
        private static long sharedObjectIdCounter;

        private string id;

        protected DomainBase()
        {
            // The abstract DomainType is called from the base constructor, so overrides must not
            // depend on subclass fields. Interlocked keeps the numbers unique across threads.
            id = System.Enum.GetName(typeof (DomainType), DomainType) + ":" +                              Interlocked.Increment(ref sharedObjectIdCounter);
        }

        public abstract DomainType DomainType { get; }

        public string Id
        {
            get { return id; }
        }
    }
}
