/*
 * Contract for the single-cable dialog: it shows the dialog to edit a Cable or add one, validates
 * and saves a CableOptionsDto, and exposes CableEdited and CableCreated.
 */
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter.Dto;

namespace VelroRa.Core.Presenter {
	public interface ICablePresenter {
		event ModelAction CableEdited;
		event ModelAction CableCreated;
		
		void ShowEditCableView( Cable cable, string userTypeFileName );
		void ShowAddCableView( string userTypeFileName );

		void SaveCableItem( CableOptionsDto cableDto );
		
		bool ValidateCableItem( CableOptionsDto cableDto );

	}
}
