/*
 * Displays project properties in a view. On save, it hands the edited properties to subscribers
 * without changing anything itself.
 */
using VelroRa.Core.Presenter.Dto;
using VelroRa.Core.View;

namespace VelroRa.Core.Presenter.Impl
{
    public class ProjectPropertiesPresenter : IProjectPropertiesPresenter
    {
        public event ProjectPropertiesUpdated OnProjectPropertiesUpdated;

        private IProjectPropertiesView View { get; set; }

        public ProjectPropertiesPresenter(IProjectPropertiesView view)
        {
            this.View = view;
        }

        public void ShowView(ProjectPropertiesDto properties)
        {
            this.View.ShowView(properties);
        }

        public void Save(ProjectPropertiesDto dto)
        {
            // With no subscribers attached, Save has no effect.
            if (OnProjectPropertiesUpdated != null)
            {
                OnProjectPropertiesUpdated(dto);
            }
        }
    }
}
