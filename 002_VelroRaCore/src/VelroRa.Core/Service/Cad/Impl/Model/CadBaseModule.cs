/*
 * Position shared by drawn modules, plus a size and number held in nullable fields so they can be
 * left without a value.
 */
using System;

namespace VelroRa.Core.Service.Cad.Impl.Model
{
    public class CadBaseModule
    {
        public decimal X { get; set; }
        public decimal Y { get; set; }
        public Decimal? Width { get; set; }
        public Decimal? Height { get; set; }
        public int? Number { get; set; }
    }
}
