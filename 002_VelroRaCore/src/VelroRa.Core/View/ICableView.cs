/*
 * Declares a view that shows one cable's options together with the cable user types and the cable
 * module size restrictions.
 */
using System.Collections.Generic;
using VelroRa.Core.Presenter.Dto;
using VelroRa.Core.Service;

namespace VelroRa.Core.View
{
    public interface ICableView : IView
    {
        void ShowView(CableOptionsDto cableDto, IList<CableUserType> cableUserTypes, CableModuleTypeRestrictionDto[] cableModuleSizeRestrictions);
    }
}
