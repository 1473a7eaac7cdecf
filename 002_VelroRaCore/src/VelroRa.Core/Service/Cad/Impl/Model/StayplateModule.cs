/*
 * Stayplate module that adds nothing to the base position and size fields.
 */
namespace VelroRa.Core.Service.Cad.Impl.Model
{
    public class StayplateModule : CadBaseModule, ICadModule
    {
    }
}
