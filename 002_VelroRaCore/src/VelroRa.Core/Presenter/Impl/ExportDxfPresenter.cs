/*
 * Prepares title-block data for a DXF drawing and exports either one frame or every frame of a
 * project. ShowView stores the project and the optional frame and fills in default values. In
 * frame mode it also computes the frame's material weight and a file name before it picks which
 * view to show. Export must come after ShowView, because it reads the stored frame and project. A
 * project export writes one A2 drawing per frame into a directory and skips frames in auto mode.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using VelroRa.Core.Domain;
using VelroRa.Core.Extension;
using VelroRa.Core.Presenter.Dto;
using VelroRa.Core.Service.Cad;
using VelroRa.Core.Service.Report;
using VelroRa.Core.View;

namespace VelroRa.Core.Presenter.Impl
{
    public class ExportDxfPresenter : IExportDxfPresenter
    {
        private IExportDxfView View { get; set; }

        private Frame CurrentFrame { get; set; }

        private Project CurrentProject { get; set; }

        private ICadService CadService { get; set; }

        private IReportService ReportService { get; set; }

        /// <summary>
        /// Frame mode is decided solely by whether ShowView received a frame.
        /// </summary>
        public bool ExportFrame
        {
            get { return this.CurrentFrame != null; }
        }

        public ExportDxfPresenter(IExportDxfView view, ICadService cadService, IReportService reportService)
        {
            this.View = view;
            this.CadService = cadService;
            this.ReportService = reportService;
        }

        public void ShowView(Project project, Frame currentFrame)
        {
            CurrentFrame = currentFrame;
            CurrentProject = project;

            var inFrameMode = currentFrame != null;
            // Both dates start as today's short date in the current culture. The weight field is
            // editable only in frame mode, where a frame weight can be computed.
            ExportDxfOptionsDto dto = new ExportDxfOptionsDto()
            {
                ChangedDate = DateTime.Now.ToShortDateString(),
                CreatedDate = DateTime.Now.ToShortDateString(),
                CreatedBy = project.CreatedBy,
                Client = project.Client,
                ProjectName = project.ProjectName,
                DrawingNo = "",
                CreatedSign = "",
                ChangedSign = "",
                Overview = "",
                TransitReference = "",
                TotalWeight = "",
                SheetNo = "1/1",
                Revision = "A",
                TotalWeightEnabled = inFrameMode
            };

            string defaultDirectory = GetDefaultDirectory(CurrentProject);

            if (inFrameMode)
            {
                // The weight is derived in three steps: the frame's materials, then their summed
                // integer weight, then a display string.
                IList<ReportProduct> products = this.ReportService.GetMaterialForFrame(CurrentFrame);
                int weight = this.ReportService.CalculateWeightForProducts(products);
                dto.TotalWeight = this.ReportService.FormatWeight(weight);

                dto.TransitReference = currentFrame.Name;
                dto.Overview = currentFrame.FrameDescription;

                this.View.ShowViewExportFrame(dto, defaultDirectory, CreateFileNameForFrame(CurrentFrame));
            }
            else
            {
                this.View.ShowViewExportProject(dto, defaultDirectory);
            }
        }

        /// <summary>
        /// Falls back to an empty string when the project has never been saved to a file.
        /// </summary>
        private string GetDefaultDirectory(Project project)
        {
            if (project.HasFileName)
            {
                return Path.GetDirectoryName(project.File);
            }

            return "";
        }

        /// <summary>
        /// In frame mode, destination is the full file path. In project mode it is a directory, and
        /// each frame's generated file name is appended to it.
        /// </summary>
        public void Export(ExportDxfOptionsDto options, string destination)
        {
            CadDocumentInfo info = new CadDocumentInfo()
            {
                ChangedDate = options.ChangedDate,
                ChangedSign = options.ChangedSign,
                Client = options.Client,
                CreatedBy = options.CreatedBy,
                CreatedDate = options.CreatedDate,
                CreatedSign = options.CreatedSign,
                DrawingNo = options.DrawingNo,
                Overview = options.Overview,
                ProjectName = options.ProjectName,
                Revision = options.Revision,
                SheetNo = options.SheetNo,
                TotalWeight = options.TotalWeight,
                TransitReference = options.TransitReference
            };

            if (ExportFrame)
            {
                this.CadService.ExportFrameToDxf(destination, CurrentFrame, CadLayoutType.A2, info);
            }
            else
            {
                foreach (var frame in CurrentProject.Frames)
                {
                    // if auto frame - same as no frame
                    if (frame.AutoMode)
                        continue;

                    IList<ReportProduct> products = this.ReportService.GetMaterialForFrame(frame);
                    int weight = this.ReportService.CalculateWeightForProducts(products);
                    // The same info object is reused for every frame. Only the weight, transit
                    // reference and overview are overwritten per frame, and the remaining fields
                    // come from options.
                    info.TotalWeight = this.ReportService.FormatWeight(weight);
                    info.TransitReference = frame.Name;
                    info.Overview = frame.FrameDescription;

                    var fileName = CreateFileNameForFrame(frame);
                    this.CadService.ExportFrameToDxf(Path.Combine(destination, fileName), frame, CadLayoutType.A2, info);
                }
            }
        }

        private string CreateFileNameForFrame(Frame frame)
        {
            // Every character other than an ASCII letter, digit, space or hyphen becomes an
            // underscore. For example, "F1/A.2" becomes "F1_A_2.dxf".
            Regex regex = new Regex("[^a-zA-Z0-9 -]");

            return regex.Replace(frame.Name, "_") + ".dxf";
        }
    }
}
