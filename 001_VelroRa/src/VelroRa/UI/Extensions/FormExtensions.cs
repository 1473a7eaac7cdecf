using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelroRa.UI.Extensions
{
    public static class FormExtensions
    {
        public static Point GetCenterPosition(this Form form)
        {
            return new Point()
            {
                X = form.Location.X + Convert.ToInt32(form.ClientSize.Width / 2d),
                Y = form.Location.Y + Convert.ToInt32(form.ClientSize.Height / 2d)
            };
        }

        public static void SetCenterPosition(this Form form, Point centerPoint)
        {
            form.Location = new Point()
            {
                X = centerPoint.X - Convert.ToInt32(form.ClientSize.Width / 2d),
                Y = centerPoint.Y - Convert.ToInt32(form.ClientSize.Height / 2d)
            };
        }

        public static void CenterInScreen(this Form form)
        {
            Screen screen = Screen.FromControl(form);
            form.Location = new Point()
            {
                X = Convert.ToInt32(screen.Bounds.Width / 2d) - Convert.ToInt32(form.ClientSize.Width / 2d),
                Y = Convert.ToInt32(screen.Bounds.Height / 2d) - Convert.ToInt32(form.ClientSize.Height / 2d)
            };
        }
        
        public static bool IsVisible(this Form form)
        {
            Screen screen = Screen.FromControl(form);

            int screenWidth = screen.Bounds.Width;
            int screenHeight = screen.Bounds.Height;

            if (form.Left < 0)
                return false;
            else if (form.Right > screenWidth)
                return false;
            else if (form.Top < 0)
                return false;
            else if (form.Bottom > screenHeight)
                return false;
            else
                return true;
        }
    }
}
