/*
 * Declares a contract for exporting one Frame to a DXF file. The call takes a filename, a layout
 * choice and CadDocumentInfo settings. The layout enum offers a single member, A2.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Cad
{
    public enum CadLayoutType
    {
        A2
    }
    public interface ICadService
    {
        void ExportFrameToDxf(string filename, Frame frame, CadLayoutType layout, CadDocumentInfo settings);
    }
}
