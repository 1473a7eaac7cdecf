using System.Linq;
using Keys = VelroRa.Core.Configuration;

namespace VelroRa.Core.Service.Impl.Frames.Strategy
{
    public static class RoundedCornersStrategyFactory
    {
        private static readonly IRoundedCornersStrategy[] Strategies =
        {
            new RoundedCornersStrategy(20, Keys.SpareBlockKeyRound20, Keys.SpareBlockKey20),
            new RoundedCornersStrategy(40, Keys.SpareBlockKeyRound40, Keys.SpareBlockKey40, Keys.SpareBlockKey20, 20, 20),
            new RoundedCornersStrategy(60, Keys.SpareBlockKeyRound60, Keys.SpareBlockKey60, Keys.SpareBlockKey40, 20, 40)
        };

        public static IRoundedCornersStrategy GetStrategy(int radius)
        {
            return Strategies.Single(s => s.Radius == radius);
        }
    }
}
