using System.Collections.Generic;
using VelroRa.Core.Domain;
using VelroRa.Core.Service.Report;
using VelroRa.UI.ColorScheme;
using VelroRa.UI.MetaDraw;

namespace VelroRa.Reports
{
    public static class ReportImageBuilder
    {
        private const float Scale = 0.5f;

        public static void AddImages(IList<IReportData> reports, bool useBlackAndWhite)
        {
            var colorScheme = useBlackAndWhite ? ColorSchemeFactory.GetBlackAndWhiteColorScheme() : ColorSchemeFactory.GetDefaultColorScheme();
            using (var metaDraw = new global::BTIS.MetaDraw.MetaDraw())
            {
                foreach (var report in reports)
                {
                    var overview = report as OverviewReportData;
                    if (overview != null)
                    {
                        foreach (var frameData in overview.Frames)
                        {
                            var image = DrawFrame(frameData.Frame, metaDraw, colorScheme);
                            if (image != null)
                            {
                                frameData.Image = image.Data;
                                frameData.ImageWidth = image.Width;
                                frameData.ImageHeight = image.Height;
                            }
                        }
                    }

                    var packing = report as PackingInstructionReportData;
                    if (packing != null)
                    {
                        foreach (var windowData in packing.Windows)
                        {
                            var image = DrawWindow(windowData.Window, metaDraw, colorScheme);
                            windowData.Image = image.Data;
                            windowData.ImageWidth = image.Width;
                            windowData.ImageHeight = image.Height;
                        }
                    }
                }
            }
        }

        private static ExportedImage DrawFrame(Frame frame, global::BTIS.MetaDraw.MetaDraw metaDraw, IColorScheme colorScheme)
        {
            if (frame.ActualWindowsCountX == 0 || frame.ActualWindowsCountY == 0)
            {
                return null;
            }

            var offset = frame.FrameSpecification.IsRound ? frame.FrameType.RoundFrameOffset * 10 * 2 : 0;
            var lastWindow = frame.Windows[frame.ActualWindowsCountX - 1, frame.ActualWindowsCountY - 1];
            MetaDrawHandler.CrateNewReportDrawing(lastWindow.Right + offset, lastWindow.Bottom + offset, metaDraw, Scale);
            MetaDrawHandler.DrawFrame(frame, metaDraw, colorScheme, true);
            return MetaDrawUtil.GetMetaDrawAsPngByteArray(metaDraw);
        }

        private static ExportedImage DrawWindow(Window window, global::BTIS.MetaDraw.MetaDraw metaDraw, IColorScheme colorScheme)
        {
            var frame = window.Frame;
            var offset = frame.FrameSpecification.IsRound ? Core.Helper.RoundFrameHelper.GetWindowOffset(frame.FrameType) * 10 : 0;
            MetaDrawHandler.CrateNewReportDrawing(window.Right - window.Left + 2 * offset, window.Bottom - window.Top + 2 * offset, metaDraw, Scale);
            WindowDrawer.DrawWindow(metaDraw, window, frame, colorScheme, offset - window.Left, offset - window.Top, false, true, DrawMode.Report, true, true);
            SpareBlockDrawer.FixTextPositionOnPackingInstruction(window, metaDraw);
            return MetaDrawUtil.GetMetaDrawAsPngByteArray(metaDraw);
        }
    }
}
