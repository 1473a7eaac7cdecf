/*
 * Declares an end packing view that is shown with no input data.
 */
namespace VelroRa.Core.View
{
    public interface IEndPackingView : IView
    {
        void ShowView();
    }
}
