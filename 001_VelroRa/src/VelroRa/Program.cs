using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using VelroRa.Core.Presenter.Impl;
using VelroRa.Core.Service.Impl;
using VelroRa.Core.Service.Impl.Configuration;
using VelroRa.View;

namespace VelroRa
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            var services = new CoreServices(new PersistentSettingStorage(), new ConfigValueHandler());
            Context.CableService = services.CableService;
            Context.FrameService = services.FrameService;

            var mainForm = new MainForm();
            mainForm.ConfigurationService = services.ConfigurationService;
            var presenterContext = new PresenterContext();
            var mainPresenter = new MainPresenter(mainForm, services, presenterContext);

            var frameForm = new FrameForm(mainForm);
            var framePresenter = new FramePresenter(frameForm, services.FrameService, presenterContext);
            frameForm.Presenter = framePresenter;
            mainPresenter.FramePresenter = framePresenter;

            var cableForm = new CableForm();
            var cablePresenter = new CablePresenter(cableForm, services.CableService);
            cableForm.Presenter = cablePresenter;
            mainPresenter.CablePresenter = cablePresenter;

            var cableListPresenter = new CableListPresenter(mainForm.CableList, services.CableService, services.FrameService);
            mainForm.CableList.Presenter = cableListPresenter;
            mainPresenter.CableListPresenter = cableListPresenter;

            var spareBlockForm = new SpareBlockForm();
            var spareBlockPresenter = new SpareBlockPresenter(spareBlockForm, services.SpareBlockService, presenterContext);
            spareBlockForm.Presenter = spareBlockPresenter;
            mainPresenter.SpareBlockPresenter = spareBlockPresenter;

            var zoomForm = new ZoomForm();
            var zoomPresenter = new ZoomPresenter(zoomForm);
            zoomForm.Presenter = zoomPresenter;
            mainPresenter.ZoomPresenter = zoomPresenter;

            var optionsForm = new OptionsForm(mainForm);
            var optionsPresenter = new OptionsPresenter(optionsForm, services.ConfigurationService);
            optionsForm.Presenter = optionsPresenter;
            mainPresenter.OptionsPresenter = optionsPresenter;

            var projectPropertiesForm = new ProjectPropertiesForm();
            var projectPropertiesPresenter = new ProjectPropertiesPresenter(projectPropertiesForm);
            projectPropertiesForm.Presenter = projectPropertiesPresenter;
            mainPresenter.ProjectPropertiesPresenter = projectPropertiesPresenter;

            var exportDxfForm = new ExportDxfForm();
            var exportDxfPresenter = new ExportDxfPresenter(exportDxfForm, services.CadService, services.ReportService);
            exportDxfForm.Presenter = exportDxfPresenter;
            mainPresenter.ExportDxfPresenter = exportDxfPresenter;

            var splashForm = new SplashForm();
            var splashPresenter = new SplashPresenter(splashForm, services.UpdateService);
            splashForm.Presenter = splashPresenter;
            mainPresenter.SplashPresenter = splashPresenter;

            var printForm = new PrintForm();
            var printPresenter = new PrintPresenter(printForm, services.ReportService, services.ConfigurationService);
            printForm.Presenter = printPresenter;
            mainPresenter.PrintPresenter = printPresenter;

            mainPresenter.EndPackingView = new EndPackingForm { MainPresenter = mainPresenter };

            mainForm.Presenter = mainPresenter;
            if (args.Length > 0)
            {
                mainForm.Shown += (s, e) => mainPresenter.OpenProject(args[0]);
            }

            mainForm.Shown += (s, e) => Task.Run(() =>
            {
                var info = services.UpdateService.CheckForUpdates();
                mainForm.BeginInvoke(new Action(() => mainPresenter.ShowSplash(true, info)));
            });

            Application.Run(mainForm);
        }
    }
}
