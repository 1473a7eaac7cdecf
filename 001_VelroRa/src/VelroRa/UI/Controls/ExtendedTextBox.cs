using System;
using System.Windows.Forms;
using System.Media;

namespace VelroRa.UI.Controls
{
    public class ExtendedTextBox : TextBox
    {
        private bool _focused;

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (MouseButtons == MouseButtons.None)
            {
                SelectAll();
                _focused = true;
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            _focused = false;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);

            if (!_focused)
            {
                if (SelectionLength == 0)
                    SelectAll();
                _focused = true;
            }
        }
    }

    public class ExtendedDecimalTextBox : ExtendedTextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            string strtxt = e.KeyChar.ToString();
            if (Char.IsDigit(e.KeyChar))
            {
                //allowed
            }
            else
            {
                if (e.KeyChar == 8 || e.KeyChar == ',' || e.KeyChar == '.')  // 8 is backspace, comma and period used for deciamls. 
                {
                    return;  // user can use backspace. 
                }
                else
                {
                    e.Handled = true;
                    SystemSounds.Beep.Play();
                }
            }
        }

        public decimal DecimalValue
        {
            get
            {
                decimal result = 0;
                if (Core.Utils.DecimalFormatter.TryParseDecimal(Text, out result))
                {
                    return result;
                }
                else return new decimal(0);
            }
        }
    }

    public class ExtendedNumberTextBox : ExtendedTextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            string strtxt = e.KeyChar.ToString();
            if (Char.IsDigit(e.KeyChar))
            {
                //allowed
            }
            else
            {
                if (e.KeyChar == 8)  // 8 is backspace
                {
                    return;  // user can use backspace. 
                }
                else
                {
                    e.Handled = true;
                    SystemSounds.Beep.Play();
                }
            }
        }

        public int IntValue
        {
            get
            {
                int result = 0;
                if (int.TryParse(Text, out result))
                {
                    return result;
                }
                else return 0;
            }
        }
    }

}
