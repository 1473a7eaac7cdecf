using VelroRa.Core.Service.Cad;
using VelroRa.Core.Service.Cad.Impl;
using VelroRa.Core.Service.Impl.Configuration;
using VelroRa.Core.Service.Impl.Frames;
using VelroRa.Core.Service.Impl.Xml;
using VelroRa.Core.Service.Report;
using VelroRa.Core.Service.Report.Impl;

namespace VelroRa.Core.Service.Impl
{
    /// <summary>
    /// The services of the core, created and joined as the program uses them
    /// </summary>
    public class CoreServices
    {
        public IConfigurationService ConfigurationService { get; }
        public ICableService CableService { get; }
        public IFrameService FrameService { get; }
        public IProductService ProductService { get; }
        public ISpareBlockService SpareBlockService { get; }
        public IXmlService XmlService { get; }
        public IProjectService ProjectService { get; }
        public IFrameCalculationService FrameCalculationService { get; }
        public IReportService ReportService { get; }
        public ICadService CadService { get; }
        public IUpdateService UpdateService { get; }

        public CoreServices(ISettingStorage persistentStorage, IConfigValueHandler configValueHandler)
        {
            var configurationService = new ConfigurationService
            {
                PersistenSettingStorage = persistentStorage,
                SessionSettingStorage = new SessionStorage(),
                ConfigValueHandler = configValueHandler
            };
            var cableService = new CableService(configurationService);
            var productService = new ProductService();
            productService.Init();
            var spareBlockService = new SpareBlockService { ConfigurationService = configurationService };
            var frameService = new FrameService
            {
                ConfigurationService = configurationService,
                SpareBlockService = spareBlockService,
                ProductService = productService
            };
            var xmlService = new XmlService
            {
                ConfigurationService = configurationService,
                ProductService = productService,
                FrameService = frameService,
                SpareBlockService = spareBlockService,
                CableService = cableService
            };
            var reportService = new ReportService
            {
                ProductService = productService,
                ConfigurationService = configurationService,
                FrameService = frameService
            };

            ConfigurationService = configurationService;
            CableService = cableService;
            FrameService = frameService;
            ProductService = productService;
            SpareBlockService = spareBlockService;
            XmlService = xmlService;
            ProjectService = new ProjectService
            {
                ConfigurationService = configurationService,
                CableService = cableService,
                XmlService = xmlService,
                FrameService = frameService
            };
            FrameCalculationService = new FrameCalculationService { SpareBlockService = spareBlockService, FrameService = frameService };
            ReportService = reportService;
            CadService = new CadService { FrameService = frameService, ReportService = reportService };
            UpdateService = new UpdateService(configurationService);
        }
    }
}
