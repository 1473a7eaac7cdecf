/*
 * Holds the current zoom value, shows the zoom view from fit and current values, sets the zoom,
 * and exposes ZoomChanged.
 */
using System;
using VelroRa.Core.Presenter.Dto;

namespace VelroRa.Core.Presenter {
	public interface IZoomPresenter: IPresenter {
		event Action ZoomChanged;

		int CurrentZoomValue {get;}

		void ShowZoomView(int currentZoomFitValue, int currentZoomValue);
		void SetZoom( int currentZoomValue );

	}
}
