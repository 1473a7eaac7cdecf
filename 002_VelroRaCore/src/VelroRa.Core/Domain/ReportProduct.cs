/*
 * One line of a report, keyed by article number and description, that can stand for a bundle of
 * child items.
 */
using System.Collections.Generic;

namespace VelroRa.Core.Domain
{
    public class ReportProduct
    {
        public string ReportArticleNo { get; set; }

        public string ReportDescription { get; set; }
        public int ReportPieces { get; set; }
        public int ReportWeight { get; set; }

        /// <summary>
        /// ProductBundleCount starts at 0, so this stays false until the count is set above 1.
        /// </summary>
        public bool IsProductBundle { get { return ProductBundleCount > 1; } }

        public int ProductBundleCount { get; set; }
        public int SortOrder { get; set; }

        //Unique key of the primary item type
        public string UniqueTypeKey { get; set; }

        //Unique keys of the child items
        public IList<string> ProductBundleChildUniqueTypeKeys { get; set; }

        public ReportProduct()
        {
            ProductBundleChildUniqueTypeKeys = new List<string>();
        }

        /// <summary>
        /// Joins the two strings with no separator, e.g. "A1" and "Pipe" give "A1Pipe".
        /// </summary>
        public string Key
        {
            get
            {
                return ReportArticleNo + ReportDescription;
            }
        }
    }
}
