/*
 * Declares a view that shows a list of cables, with the same restriction array and user type list
 * that the single cable view receives.
 */
using System.Collections.Generic;
using VelroRa.Core.Presenter;
using VelroRa.Core.Service;

namespace VelroRa.Core.View
{
    public interface ICablesView : IView
    {
        void ShowView(CableModuleTypeRestrictionDto[] cableModuleSizeRestrictions, IList<CableUserType> userTypes, List<CableListItem> cables);
    }
}
