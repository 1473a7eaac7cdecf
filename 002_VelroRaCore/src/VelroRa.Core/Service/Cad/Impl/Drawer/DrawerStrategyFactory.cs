/*
 * Holds one instance of each module drawer and each frame drawer, and hands out the first one, in
 * list order, whose Match method accepts the module or frame. The order of the Add calls therefore
 * decides which drawer wins when more than one matches. A module or frame that none accepts makes
 * the lookup throw.
 */
using System;
using System.Collections.Generic;
using VelroRa.Core.Service.Cad.Impl.Model;

namespace VelroRa.Core.Service.Cad.Impl.Drawer
{
    public class DrawerStrategyFactory
    {
        /// <summary>
        /// Public and mutable, so strategies can be added or reordered after construction.
        /// </summary>
        public IList<IDrawerStrategy> strategies;
        public IList<IFrameDrawerStrategy> frameStrategies;
        public DrawerStrategyFactory()
        {
            strategies = new List<IDrawerStrategy>();
            frameStrategies = new List<IFrameDrawerStrategy>();
            strategies.Add(new CableDrawer());
            strategies.Add(new SpareBlockDrawer());
            strategies.Add(new StayplateDrawer());
            strategies.Add(new EndPackingDrawer());

            frameStrategies.Add(new RGSFrameDrawer());
            frameStrategies.Add(new RGSCFrameDrawer());
            frameStrategies.Add(new RGSRFrameDrawer());
            frameStrategies.Add(new RGSFFrameDrawer());
            frameStrategies.Add(new RGSKFrameDrawer());
            frameStrategies.Add(new RGBFrameDrawer());
            frameStrategies.Add(new RGPFrameDrawer());
        }

        /// <summary>
        /// Scans the list on every call; the thrown Exception ends the whole DXF export in
        /// CadService.
        /// </summary>
        public IDrawerStrategy GetStrategyForModule(ICadModule module)
        {
            foreach (var strategy in strategies)
            {
                if (strategy.MatchModule(module))
                {
                    return strategy;
                }
            }
            throw new Exception("Can't get strategy for module " + module.GetType().FullName);
        }

        public IFrameDrawerStrategy GetStrategyForFrame(FrameModule frame)
        {
            foreach (var strategy in frameStrategies)
            {
                if (strategy.MatchFrame(frame))
                {
                    return strategy;
                }
            }
            throw new Exception("Can't get strategy for frame " + frame.GetType().FullName);
        }

    }
}
