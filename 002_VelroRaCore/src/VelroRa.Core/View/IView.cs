/*
 * Base view contract: each view that extends it can show an error message string to the user.
 */
namespace VelroRa.Core.View
{
    public interface IView
    {
        void ShowErrorMessageToUser(string message);
    }
}
