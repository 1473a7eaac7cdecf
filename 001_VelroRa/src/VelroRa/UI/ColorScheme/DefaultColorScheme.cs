using System;
using System.Drawing;

namespace VelroRa.UI.ColorScheme
{
    public class DefaultColorScheme : IColorScheme
    {
        public virtual Color SpareBlockColor{ get { return Color.FromArgb(236, 177, 146); }}
        public virtual Color SpareBlockColorOnDesktop{ get { return Color.FromArgb(185, 130, 100); }}
        public virtual Color FrameColor{ get { return Color.FromArgb(197, 35, 45); }}
        public virtual Color RoundFrameColor{ get { return SpareBlockColor; }}
        public virtual Color StayplateColor{ get { return Color.FromArgb(223, 224, 223); }}
        public virtual Color StayplateMiddleColor { get { return Color.FromArgb(180, 180, 180); } }
        public virtual Color TextBackgroundColor{ get { return Color.FromArgb(236, 177, 146); }}
        public virtual Color TextColor { get { return Color.FromArgb(0, 0, 0); } }
        public virtual Color CableColor{ get { return Color.FromArgb(236, 177, 146); }}
        public virtual Color CableColorOnDesktop{ get { return Color.FromArgb(185, 130, 100); }}
        public virtual Color LineColor { get { return Color.FromArgb(187, 141, 115); } }
        public virtual Color SpareBlockTextBackgroundColor{ get { return TextBackgroundColor; }}
        public virtual Color CableTextBackgroundColor{ get { return TextBackgroundColor; }}
        public virtual String RoundSpareBlockColor { get { return ""; } }
        public virtual Color ContourColor { get { return Color.FromArgb(0, 0, 0); } }
    }

    public class BlackAndWhiteColorScheme : DefaultColorScheme
    {
        public override Color SpareBlockColor{ get { return Color.FromArgb(255, 255, 255); }}
        public override Color CableColor { get { return Color.FromArgb(255, 255, 255); } }
        public override Color SpareBlockTextBackgroundColor{ get { return Color.FromArgb(255, 255, 255); }}
        public override Color CableTextBackgroundColor{ get { return Color.FromArgb(255, 255, 255); }}
        public override Color RoundFrameColor{ get { return base.SpareBlockColor; }}
        public override String RoundSpareBlockColor { get { return "White"; } }
    }

    public static class ColorSchemeFactory
    {
        private static IColorScheme _default = new DefaultColorScheme();
        private static IColorScheme _blackAndWhite = new BlackAndWhiteColorScheme();

        public static IColorScheme GetDefaultColorScheme()
        {
            return _default;
        }

        public static IColorScheme GetBlackAndWhiteColorScheme()
        {
            return _blackAndWhite;
        }
    }
}
