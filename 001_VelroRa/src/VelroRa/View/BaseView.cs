using System.Windows.Forms;
using VelroRa.Core.View;
using VelroRa.UI;

namespace VelroRa.View
{
    public class BaseView : Form, IView
    {
        public BaseView()
        {
        }

        public void ShowErrorMessageToUser(string message)
        {
            MessageBoxHelper.ShowErrorMessageBox(message);
        }
    }
}
