using System.Windows.Forms;

namespace VelroRa.UI
{
    public static class RadioButtonHelper
    {
        public static bool IsRadioButtonSelected(RadioButton[] radioButtons)
        {
            return GetSelectedOptionButtonIndex(radioButtons) >= 0;
        }

        public static int GetSelectedOptionButtonIndex(RadioButton[] radioButtons)
        {
            for (int i = 0; i < radioButtons.Length; i++)
            {
                if (radioButtons[i] != null && radioButtons[i].Checked)
                    return i;
            }
            return -1;
        }

        public static void SetRadioButtonsEnabled(RadioButton[] radioButtons, bool enabled)
        {
            foreach (var radioButton in radioButtons)
            {
                if (radioButton != null)
                    radioButton.Enabled = enabled;
            }
        }
    }
}
