namespace VelroRa.View.UserControls
{
    using System;

    using VelroRa.Core.Domain;
    using VelroRa.Core.Presenter;
    using System.Windows.Forms;


    /// <summary>
    /// Cable list view contract: it selects a model and cuts, copies, pastes and deletes the
    /// selected rows. It raises events when cables, frames or activities are created, updated or
    /// deleted, and when editing is cancelled.
    /// </summary>
    public interface ICableList
    {
        void SelectModel(IDomainObject model);
     
        void CutSelectedRows();

        void DeleteSelectedRows();

        void PasteRows();

        void CopySelectedRows();

        event Action Cancel;

        event ModelAction CableCreated;

        event ModelAction CableUpdated;

        event ModelAction CableDeleted;

        event ModelAction FrameCreated;

        event ActivityAction ActivityCreated;
    }
}
