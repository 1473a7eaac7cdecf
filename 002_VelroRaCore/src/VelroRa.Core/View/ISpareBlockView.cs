/*
 * Declares a view that shows spare block options with a list of types and an isNumberOfEnabled
 * flag.
 */
using System.Collections.Generic;
using VelroRa.Core.Presenter.Dto;
using VelroRa.Core.Service;

namespace VelroRa.Core.View
{
    public interface ISpareBlockView : IView
    {
        void ShowView(SpareBlockOptions value, IList<SpareBlockTypeDto> spareBlocks, bool isNumberOfEnabled);
    }
}
