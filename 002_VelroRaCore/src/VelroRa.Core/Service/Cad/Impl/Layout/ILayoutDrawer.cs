/*
 * Declares two drawing steps into a DxfModel: one for a list of Material entries and one for the
 * page layout. The layout step takes the same CadDocumentInfo type that ICadService export
 * receives.
 */
using WW.Cad.Model;
using VelroRa.Core.Service.Cad.Impl.Model;
using System.Collections.Generic;

namespace VelroRa.Core.Service.Cad.Impl.Layout
{
    public interface ILayoutDrawer
    {
        void DrawMaterials(DxfModel dxfDocument, IList<Material> material);

        void DrawLayout(DxfModel dxfDocument, CadDocumentInfo settings);
    }
}
