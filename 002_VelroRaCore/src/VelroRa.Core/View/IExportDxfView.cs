/*
 * Declares two ways to show DXF export options. For one frame it takes a default directory and
 * filename, and for a project only a directory. Unlike most views here, it does not extend IView.
 */
using VelroRa.Core.Presenter.Dto;

namespace VelroRa.Core.View
{
    public interface IExportDxfView
    {
        void ShowViewExportFrame(ExportDxfOptionsDto options, string defaultDirectory, string defaultFilename);
        void ShowViewExportProject(ExportDxfOptionsDto options, string defaultDirectory);
    }
}
