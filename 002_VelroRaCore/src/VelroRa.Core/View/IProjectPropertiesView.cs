/*
 * Declares a view that shows project properties; unlike most views here, it does not extend IView.
 */
using VelroRa.Core.Presenter.Dto;

namespace VelroRa.Core.View
{
    public interface IProjectPropertiesView
    {
        void ShowView(ProjectPropertiesDto projectPropertiesDto);
    }
}
