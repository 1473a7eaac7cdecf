/*
 * A progress display that is shown with a maximum, advanced step by step with messages, then
 * hidden.
 */
namespace VelroRa.UI.Progress
{
    public interface IProgressView
    {
        void StepForward(string message);

        void Show(int maxValue);

        void Hide();
    }
}
