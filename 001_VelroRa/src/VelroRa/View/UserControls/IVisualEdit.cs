/*
 * Visual editor contract for one window: it creates, updates, deletes and selects models, and
 * changes their stacking order. It zooms by step, to fit or to a factor, handles pasted objects,
 * copies the image and forces a redraw. It raises selection, command and move events.
 */
namespace VelroRa.View.UserControls
{
    using VelroRa.Core.Domain;

    public interface IVisualEdit
    {
        Window CurrentVisualWindow { get; }

        void StopLoading();

        void StartLoading();

        void CopyImage();

        void DeleteModel(IDomainObject model);

        void SelectModel(IDomainObject model);

        void CreateModel(IDomainObject model);

        void UpdateModel(IDomainObject model);

        void MoveOneUp();

        void MoveFront();

        void SendOneDown();

        void SendBack();

        void ZoomOut();

        void ZoomIn();

        void ZoomToFit();

        void ZoomToFactor(int factor);

        void ClearPastedObjects();

        void SelectPastedObjects();

        int GetZoomFactor();

        int GetZoomFitFactor();

        void ForceRedraw();


        event WindowAction WindowSelected;

        event CommandWithModelAction CommandIssued;

        event ModelAction ModelSelected;

        event MoveModelAction MoveModel;
    }
}
