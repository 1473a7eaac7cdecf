/*
 * Plain data record for one product line, with optional numeric fields left null when unknown.
 */
namespace VelroRa.Core.Domain
{
    public class Product
    {
        public string MCTNumber { get; set; }

        public string Description { get; set; }

        public int? Weight { get; set; }

        public bool EMP { get; set; }

        //Material number
        public int? Material { get; set; }

        //Material type
        public int? Type { get; set; }

        public int? Price { get; set; }

        public string Size { get; set; }

        public int? Radius { get; set; }

        public bool IsBundle { get; set; }

        public int ProductsInBundle { get; set; }

        public int Quantity { get; set; }

        /// <summary>
        /// Defaults describe a single, non-bundled item: one product per bundle and a quantity of
        /// one.
        /// </summary>
        public Product()
        {
            IsBundle = false;
            ProductsInBundle  = 1;
            Quantity = 1;
        }
    }
}
