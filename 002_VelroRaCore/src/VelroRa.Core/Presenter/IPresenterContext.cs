/*
 * Holds the project the presenters share and lets it be replaced.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Presenter {
	public interface IPresenterContext {
		Project CurrentProject { get; }
		
		void ChangeProject( Project project );
	}
}
