/*
 * Declares lookups that map domain items (a frame, cable, spare block or end packing) to a
 * Product. Frames also have compression plate and stay plate lookups and a text description of
 * their frame type. Cable block wraps return a sequence rather than a single Product, the
 * lubricant product needs no input, and an Init method is declared alongside.
 */
using System.Collections.Generic;
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service
{
    public interface IProductService
    {
        Product FindProductForFrame(Frame frame);

        string GetFrameTypeDescription(Frame frame);

        Product FindProductForCable(Cable cable);

        Product FindProductForSpareBlock(SpareBlock spareBlock);

        Product FindProductForCableBlockPlug(Cable cable);

        IEnumerable<Product> FindProductForCableBlockWraps(Cable cable);

        Product FindProductForEndPacking(EndPacking endPacking);

        Product FindProductForCompressionPlate(Frame frame);

        Product FindProductForStayPlate(Frame frame);

        Product GetProductForLubricant();

        void Init();
    }
}
