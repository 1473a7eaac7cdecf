/*
 * Data passed between the presenter and a cable options screen, holding cable name, count,
 * diameter, type and module size.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Presenter.Dto
{
    public class CableOptionsDto
    {
        //Name of the cable.
        public string Name { get; set; }

        public string Title { get; set; }

        public bool IsNumberOfCablesEnabled { get; set; }

        //Number of cables
        public int NumberOfCables { get; set; }

        public decimal Diameter { get; set; }

        public CableType CableType { get; set; }
        
        public CableModuleSize CableModuleSize { get; set; }

        public string Description { get; set; }
    }
}
