/*
 * One bill-of-materials row. Index and Quantity fill the two number columns, Name and
 * ArticleNumber the text columns; the type keys are also kept.
 */
using System.Collections.Generic;

namespace VelroRa.Core.Service.Cad.Impl.Model
{
    public class Material
    {
        public int Index { get; set; }
        public int Quantity { get; set; }
        public string Name { get; set; }
        public string ArticleNumber { get; set; }

        public string UniqueTypeKey { get; set; }

        public IList<string> ChildUniqueTypeKeys { get; set; }
    }
}
