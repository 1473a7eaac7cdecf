/*
 * Handler signature receiving a Dto.Activity, as used by ICableListPresenter.ActivityCreated.
 */
namespace VelroRa.Core.Presenter {

	public delegate void ActivityAction( Dto.Activity activity );
}
