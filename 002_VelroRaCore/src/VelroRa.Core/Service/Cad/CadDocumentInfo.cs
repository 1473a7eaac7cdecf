/*
 * Carries the title-block text for an exported CAD drawing. Every field, including dates, weight
 * and sheet number, is a preformatted string copied from the export options or filled per frame.
 */
namespace VelroRa.Core.Service.Cad
{
    public class CadDocumentInfo
    {
        public string Overview { get; set; }

        public string ProjectName { get; set; }

        public string TransitReference { get; set; }

        public string CreatedBy { get; set; }

        public string Client { get; set; }

        public string TotalWeight { get; set; }

        public string CreatedDate { get; set; }

        public string ChangedDate { get; set; }

        public string DrawingNo { get; set; }

        public string SheetNo { get; set; }

        public string CreatedSign { get; set; }

        public string ChangedSign { get; set; }

        public string Revision { get; set; }
    }
}
