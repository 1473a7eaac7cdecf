/*
 * Contract for the presenter behind a list of cables. It opens the view for a project with a user
 * type file name, returns the project's cables as list items, and saves edited items. It raises
 * events as cables, frames and activities are created, updated or deleted.
 */
using System.Collections.Generic;
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter.Command;

namespace VelroRa.Core.Presenter {
	#region delegates
	public delegate void ListItemAction( CableListItem cable );
	#endregion
	
	/// <summary>
	/// Uses the same numbers as CableModuleSize, plus NONE at -1, which CableModuleSize has no
	/// member for.
	/// </summary>
	public enum CableListModuleSizeValue {
		NONE = -1,
		AUTO = 0,
	  A_15 = 15,
	  A_20 = 20,
		A_30 = 30,
		A_40 = 40,
		A_60 = 60,
		A_90 = 90,
		A_120 = 120
	}

	public interface ICableListPresenter {
		event ModelAction CableCreated;
		event ModelAction CableUpdated;
		event ModelAction CableDeleted;
		event ModelAction FrameCreated;
		event ActivityAction ActivityCreated;
		
		void ShowCablesView( Project project, string userTypeFileName );
		List<CableListItem> GetCables( Project project );
		void SaveChanges( IList<CableListItem> cables );
	}
}
