/*
 * Declares a view shown with two int zoom values, the current fit zoom and the current zoom.
 */
namespace VelroRa.Core.View
{
    public interface IZoomView : IView
    {
        void ShowView(int currentZoomFitValue, int currentZoomValue);
    }
}
