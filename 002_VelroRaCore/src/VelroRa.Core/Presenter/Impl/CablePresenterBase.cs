/*
 * Base class for presenters that load user cable types through an ICableService; each subclass
 * decides how an error is shown to the user.
 */
using System;
using System.Collections.Generic;
using VelroRa.Core.Service;

namespace VelroRa.Core.Presenter.Impl
{
    public abstract class CablePresenterBase
    {
        protected abstract void ShowErrorToUser(string message);

        protected IList<CableUserType> CurrentUserTypes { get; set; }

        protected ICableService CableService { get; set; }

        public CablePresenterBase(ICableService cableService)
        {
            CableService = cableService;
        }

        protected void PopulateUserCableTypes(string userTypeFileName)
        {
            try
            {
                // Any exception is reported through ShowErrorToUser, and the previous list is then
                // replaced by a new empty list.
                CurrentUserTypes = CableService.LoadCableUserTypes(userTypeFileName);
            }
            catch (Exception)
            {
                ShowErrorToUser("Couldn't import cable types");
                CurrentUserTypes = new List<CableUserType>();
            }
        }
    }
}
