/*
 * Records a pair of modules that overlap each other.
 */
using VelroRa.Core.Helper;

namespace VelroRa.Core.Domain
{
    public class Overlap
    {
        public IModule FirstModule { get; set; }

        public IModule SecondModule { get; set; }
 
    }
}
