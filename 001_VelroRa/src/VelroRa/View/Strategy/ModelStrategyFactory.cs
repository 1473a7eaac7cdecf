using System;
using VelroRa.Core.Domain;

namespace VelroRa.View.Strategy
{
    public static class ModelStrategyFactory
    {
        public static IModelStrategy GetModelStrategy(IDomainObject model)
        {
            switch (model.DomainType)
            {
                case DomainType.Project:
                    return new ProjectStrategy();
                case DomainType.Frame:
                    return new FrameStrategy();
                case DomainType.Window:
                    return new WindowStrategy();
                case DomainType.Cable:
                    return new CableStrategy();
                case DomainType.EndPacking:
                    return new EndPackingStrategy();
                case DomainType.SpareBlock:
                    return new SpareBlockStrategy((SpareBlock)model);
            }
            throw new ArgumentException("No strategy for " + model.DomainType);
        }
    }
}
