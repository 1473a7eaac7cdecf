namespace VelroRa.View.UserControls
{
    using System;
    using VelroRa.Core.Domain;

    /// <summary>
    /// Navigation tree contract: callers keep its nodes in step with created, moved, updated and
    /// deleted models, select a node or flag a frame. It exposes the current selection and raises
    /// rename, command, selection and text-edit start and end events.
    /// </summary>
    public interface INavigationTree
    {
        void DeleteModel(IDomainObject model);

        void CreateModel(IDomainObject model);

        void MoveModel(IDomainObject model);

        void SelectModel(IDomainObject model);

        void UpdateModel(IDomainObject model);

        void UpdateFrameName(Frame frame);

        void SetFrameAttension(Frame frame);

        IDomainObject CurrentSelected { get; }

        void SelectNodeInTree(IDomainObject model);

        event FrameRenamedAction FrameRenamed;

        event CommandWithModelAction CommandIssued;

        event ModelAction ModelSelected;

        event Action StartTextEdit;

        event Action EndTextEdit;
    }
}
