/*
 * Declares a print view. It opens with flags that enable the current window and frame ranges plus
 * a black-and-white choice, and it can show a preview of a list of report data.
 */
using System.Collections.Generic;
using VelroRa.Core.Service.Report;

namespace VelroRa.Core.View
{
    public interface IPrintView : IView
    {
        void ShowView(bool isCurrentWindowEnabled, bool isCurrentFrameEnabled, bool useBlackAndWhite);

        void ShowPreview(IList<IReportData> reports);
    }
}
