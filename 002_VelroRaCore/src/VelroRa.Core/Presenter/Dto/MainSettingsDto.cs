/*
 * Carries the user's current working directory setting.
 */
namespace VelroRa.Core.Presenter.Dto
{
    public class MainSettingsDto
    {
        public string CurrentUserWorkingDirectory { get; set; }
    }
}
