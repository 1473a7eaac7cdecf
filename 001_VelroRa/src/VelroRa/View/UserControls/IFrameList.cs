/*
 * Frame list view contract: callers push created, updated and deleted models and renamed frames
 * into it. It raises rename, selection and command events.
 */
namespace VelroRa.View.UserControls
{
    using VelroRa.Core.Domain;

    public interface IFrameList
    {
        void UpdateModel(IDomainObject model);

        void CreateModel(IDomainObject model);

        void DeleteModel(IDomainObject model);

        void UpdateFrameName(Frame frame);

        event FrameRenamedAction FrameRenamed;

        event FrameAction FrameSelected;

        event CommandWithModelAction CommandIssued;
    }
}
