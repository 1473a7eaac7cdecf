/*
 * Cable module for drawing; adds a diameter and cable type to the base fields.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Cad.Impl.Model
{
    public class CableModule : CadBaseModule, ICadModule
    {
        public decimal Diameter { get; set; }
        
        public CableModuleType Type { get; set; }
    }
}
