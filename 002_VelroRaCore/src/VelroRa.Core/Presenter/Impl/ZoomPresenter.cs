using System;
using VelroRa.Core.View;

namespace VelroRa.Core.Presenter.Impl
{
    public class ZoomPresenter : IZoomPresenter
    {
        public event Action ZoomChanged;

        public int CurrentZoomValue { get; private set; }

        private IZoomView View { get; set; }

        public ZoomPresenter(IZoomView view)
        {
            View = view;
        }

        public void ShowZoomView(int currentZoomFitValue, int currentZoomValue)
        {
            CurrentZoomValue = currentZoomValue;
            View.ShowView(currentZoomFitValue, currentZoomValue);
        }

        public void SetZoom(int currentZoomValue)
        {
            CurrentZoomValue = currentZoomValue;
            if (ZoomChanged != null)
            {
                ZoomChanged();
            }
        }
    }
}
