using System.Drawing;

namespace VelroRa
{
    public static class UISettings
    {
        public static Font DefaultFont = new Font("Microsoft Sans Serif", 8.25f);
    }
}
