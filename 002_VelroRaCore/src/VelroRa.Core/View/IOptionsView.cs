/*
 * Declares a view that shows a single OptionsDto.
 */
using VelroRa.Core.Presenter.Dto;

namespace VelroRa.Core.View
{
    public interface IOptionsView : IView
    {
        void ShowView(OptionsDto dto);
    }
}
