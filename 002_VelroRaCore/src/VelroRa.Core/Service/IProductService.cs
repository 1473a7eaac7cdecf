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

        Product FindProductForCableBlockPlug(Cable spareBlock);

        IEnumerable<Product> FindProductForCableBlockWraps(Cable spareBlock);

        Product FindProductForEndPacking(EndPacking endPacking);

        Product FindProductForCompressionPlate(Frame frame);

        Product FindProductForStayPlate(Frame frame);

        Product GetProductForLubricant();

        void Init();
    }
}
