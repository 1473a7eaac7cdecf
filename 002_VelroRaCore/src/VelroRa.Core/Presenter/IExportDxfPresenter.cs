/*
 * Shows DXF export options for a project and frame, then exports with the chosen options to a file
 * name.
 */
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter.Dto;

namespace VelroRa.Core.Presenter {
	public interface IExportDxfPresenter : IPresenter {
		void ShowView( Project project, Frame currentFrame );

		void Export( ExportDxfOptionsDto options, string filename );
		
		bool ExportFrame {
			get;
		}
	}
}
