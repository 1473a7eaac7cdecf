using VelroRa.Core.Domain;
using VelroRa.Core.Service;
using VelroRa.Core.Service.Impl;
using VelroRa.Core.Service.Impl.Configuration;
using VelroRa.Core.Service.Impl.Frames.Strategy;
using VelroRa.Core.Service.Validation;
using Xunit;

namespace VelroRa.Tests.Core
{
    public class CableRulesTests
    {
        private static ConfigurationService NewConfiguration()
        {
            return new ConfigurationService { PersistenSettingStorage = new SessionStorage(), SessionSettingStorage = new SessionStorage() };
        }

        [Fact]
        public void AutoModuleSizeTakesSmallestFittingSizeUnlessLargeIsPreferredOrTwentyFifteenAllowed()
        {
            var configuration = NewConfiguration();
            var cableService = new CableService(configuration);

            Assert.Equal(CableModuleSize.Size15, cableService.GetCableModuleType(9.5m, CableType.Regular).ModuleSize);
            Assert.Equal("15/9", cableService.GetCableModuleType(9.5m, CableType.Regular).Key);
            Assert.Equal(CableModuleSize.Size30, cableService.GetCableModuleType(16m, CableType.Regular).ModuleSize);

            configuration.SaveUserSetting(UserSetting.AllowCableSize_20_15_And_20_16, true);
            Assert.Equal("20/16", cableService.GetCableModuleType(16m, CableType.Regular).Key);

            configuration.SaveUserSetting(UserSetting.SpareBlockPreferLargeSize, true);
            Assert.Equal(CableModuleSize.Size30, cableService.GetCableModuleType(12m, CableType.Regular).ModuleSize);
        }

        [Fact]
        public void AddBlockSizesFollowTheirOwnRangesAndPluggedBlocksStayOutOfSize90()
        {
            var cableService = new CableService(NewConfiguration());
            var sizes = cableService.GetModuleSizes();
            var size90 = System.Array.Find(sizes, s => s.ModuleSize == CableModuleSize.Size90);
            var size15 = System.Array.Find(sizes, s => s.ModuleSize == CableModuleSize.Size15);

            Assert.True(size90.IsValidFor(CableType.AddBlock, 55m));
            Assert.False(size90.IsValidFor(CableType.AddBlockPlugged, 55m));
            Assert.False(size15.IsValidFor(CableType.AddBlock, 5m));
            Assert.True(size15.IsValidFor(CableType.Regular, 9.5m));
            Assert.False(size15.IsValidFor(CableType.Regular, 9.6m));

            var moduleType = cableService.GetCableModuleType(30m, CableType.AddBlock);
            Assert.Equal("40/29-33", moduleType.Key);
            Assert.True(moduleType.AddBlockRequireWrap);
        }

        [Fact]
        public void CableValidatorRejectsMissingNamesAndDiametersOutsideTheTypeRange()
        {
            Assert.False(CableValidator.IsCableNameValid(""));
            Assert.False(CableValidator.ValidateCableDiameter(101.5m, CableType.Regular).HasErrors);
            Assert.True(CableValidator.ValidateCableDiameter(69.6m, CableType.AddBlock).HasErrors);
            Assert.True(CableValidator.ValidateCableDiameter(50m, CableType.AddBlockPlugged).HasErrors);
            Assert.True(CableValidator.ValidateCableDiameter(3.4m, CableType.Regular).HasErrors);
        }

        [Fact]
        public void RoundedCornerBlocksLeaveExactlyTheSpaceTheirAdditionalBlockFills()
        {
            var spareBlockService = new SpareBlockService { ConfigurationService = NewConfiguration() };
            foreach (var radius in new[] { 20, 40, 60 })
            {
                var strategy = RoundedCornersStrategyFactory.GetStrategy(radius);
                var cornerBlock = spareBlockService.GetTypeByKey(strategy.RoundCornerBlockKey);
                Assert.True(cornerBlock.HasRoundCorner);
                Assert.Equal(radius, cornerBlock.Height);
                Assert.Equal(radius, spareBlockService.GetTypeByKey(strategy.FillingSpareBlockKey).Height);
                if (strategy.HaveEmptySpaceForAdditionalBlock)
                {
                    var additional = spareBlockService.GetTypeByKey(strategy.AdditionalSpareBlockKey);
                    Assert.Equal(radius - strategy.AdditionalSpareBlockOffsetX, additional.Width);
                    Assert.Equal(strategy.AdditionalSpareBlockHeight, additional.Height);
                    Assert.EndsWith("/" + additional.Width + "X" + additional.Height, strategy.RoundCornerBlockKey);
                }
            }
            Assert.False(RoundedCornersStrategyFactory.GetStrategy(20).HaveEmptySpaceForAdditionalBlock);
        }
    }
}
