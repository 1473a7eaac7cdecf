/*
 * Supplies the colours used to draw spare blocks, frames, stay plates, cables, text, lines and
 * contours. Some items have a separate value for when they are shown on the desktop.
 */
namespace VelroRa.UI.ColorScheme
{
    using System.Drawing;

    public interface IColorScheme
    {
        Color SpareBlockColor { get; }

        Color SpareBlockColorOnDesktop { get; }

        Color SpareBlockTextBackgroundColor { get; }

        Color FrameColor { get; }

        Color RoundFrameColor { get; }

        Color StayplateColor { get; }

        Color StayplateMiddleColor { get; }

        Color TextBackgroundColor { get; }

        Color TextColor { get; }

        Color CableColor { get; }

        Color CableColorOnDesktop { get; }

        Color CableTextBackgroundColor { get; }

        Color LineColor { get; }

        /// <summary>
        /// Unlike every other member here, this is a string rather than a Color.
        /// </summary>
        string RoundSpareBlockColor { get; }

        Color ContourColor { get; }
    }
}
