/*
 * Static wrappers around the Windows Forms message box that show an information, error or
 * yes/no/cancel question dialog, always with an empty caption.
 */
using System.Windows.Forms;

namespace VelroRa.UI
{
    public static class MessageBoxHelper
    {
        public static void ShowInformationMessageBox(string message)
        {
            MessageBox.Show(message,"",MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        public static void ShowErrorMessageBox(string message)
        {
            MessageBox.Show(message,"",MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        public static DialogResult ShowQuestionMessageBox(string message)
        {
            // The caller receives the button pressed (Yes, No or Cancel) and must handle all three
            // results.
            return MessageBox.Show(message,"",
                                   MessageBoxButtons.YesNoCancel,
                                   MessageBoxIcon.Question);
        }
    }
}
