/*
 * Names the outputs a report can go to: printer, screen, RTF or PDF.
 */
namespace VelroRa.Reports.Strategy
{
    public enum ReportDestination
    {
        Printer,
        Screen,
        Rtf,
        Pdf
    }
}
