using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

namespace VelroRa.UI
{
    class DesktopAlert
    {
        public static void ShowPasteCablesAlert(int numberOfRows)
        {
            string html = "<html><b><i><span><color=Black><size=15>" + numberOfRows +
                          " rows pasted.</span></b></i></html>";
            ShowAlert(html, "Paste information");
        }

        public static void ShowSaveCablesAlert()
        {
            string html = "<html><b><i><span><color=Black><size=10>Cablelist is saved, please verify the cable position in marked frames."
                          + "</span></b></i></html>";
            ShowAlert(html, "Saved cablelist");
        }

        public static void ShowAlert(string html, string title)
        {
            RadDesktopAlert radDesktopAlert1 = new RadDesktopAlert();
            radDesktopAlert1.AutoClose = true;
            radDesktopAlert1.AutoCloseDelay = 5;
            radDesktopAlert1.ContentText = html;
            radDesktopAlert1.Opacity = 0.8f;
            radDesktopAlert1.ShowOptionsButton = false;
            radDesktopAlert1.ShowPinButton = false;
            radDesktopAlert1.CaptionText = title;
            radDesktopAlert1.PopupAnimationEasing = RadEasingType.OutBack;
            radDesktopAlert1.PopupAnimation = true;
            radDesktopAlert1.PopupAnimationDirection = RadDirection.Up;
            radDesktopAlert1.PopupAnimationFrames = 20;
            radDesktopAlert1.Show();
        }
    }
}
