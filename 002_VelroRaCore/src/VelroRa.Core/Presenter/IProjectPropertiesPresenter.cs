/*
 * Shows project properties from a ProjectPropertiesDto, saves edits, and exposes
 * OnProjectPropertiesUpdated.
 */
using VelroRa.Core.Presenter.Dto;
using VelroRa.Core.Presenter.Command;

namespace VelroRa.Core.Presenter {
	/// <summary>
	/// Handler type receiving the updated project properties DTO.
	/// </summary>
	public delegate void ProjectPropertiesUpdated( ProjectPropertiesDto updatedProperties );
	
	public interface IProjectPropertiesPresenter : IPresenter {
		void ShowView( ProjectPropertiesDto properties );
		event ProjectPropertiesUpdated OnProjectPropertiesUpdated;
		void Save( ProjectPropertiesDto dto );
	}
}
