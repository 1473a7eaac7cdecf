using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using VelroRa.Core.Presenter;
using VelroRa.Core.Presenter.Dto;
using VelroRa.Core.View;
using VelroRa.UI;

namespace VelroRa.View
{
    public partial class ExportDxfForm : Form, IExportDxfView
    {
        private readonly Dictionary<PropertyInfo, TextBox> fields = new Dictionary<PropertyInfo, TextBox>();

        public IExportDxfPresenter Presenter { get; set; }

        private ExportDxfOptionsDto Options { get; set; }

        private string DefaultFilename { get; set; }

        public ExportDxfForm()
        {
            InitializeComponent();

            var top = 12;
            foreach (var property in typeof(ExportDxfOptionsDto).GetProperties().Where(p => p.PropertyType == typeof(string)))
            {
                var label = new Label { Text = Regex.Replace(property.Name, "(?<=[a-z])([A-Z])", " $1") + ":", Location = new Point(12, top + 3), Size = new Size(110, 17) };
                var textBox = new TextBox { Name = "txt" + property.Name, Location = new Point(125, top), Size = new Size(300, 20), TabIndex = fields.Count };
                fields.Add(property, textBox);
                Controls.Add(label);
                Controls.Add(textBox);
                top += 26;
            }
        }

        public void ShowViewExportFrame(ExportDxfOptionsDto options, string defaultDirectory, string defaultFilename)
        {
            DefaultFilename = defaultFilename;
            lblDestination.Text = "File:";
            Text = "Export Frame to DXF";
            ShowOptions(options, Path.Combine(defaultDirectory ?? "", defaultFilename));
        }

        public void ShowViewExportProject(ExportDxfOptionsDto options, string defaultDirectory)
        {
            DefaultFilename = null;
            lblDestination.Text = "Folder:";
            Text = "Export Project to DXF";
            ShowOptions(options, defaultDirectory ?? "");
        }

        private void ShowOptions(ExportDxfOptionsDto options, string destination)
        {
            Options = options;
            foreach (var field in fields)
            {
                field.Value.Text = (string)field.Key.GetValue(options) ?? "";
            }

            fields.First(f => f.Key.Name == "TotalWeight").Value.Enabled = options.TotalWeightEnabled;
            txtDestination.Text = destination;
            ShowDialog();
        }

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            if (Presenter.ExportFrame)
            {
                using (var dialog = new SaveFileDialog { Filter = "DXF files (*.dxf)|*.dxf", DefaultExt = "dxf", FileName = Path.GetFileName(txtDestination.Text) })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        txtDestination.Text = dialog.FileName;
                    }
                }
            }
            else
            {
                using (var dialog = new FolderBrowserDialog { SelectedPath = txtDestination.Text, Description = "Select the folder for the DXF files" })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        txtDestination.Text = dialog.SelectedPath;
                    }
                }
            }
        }

        private void cmdExport_Click(object sender, EventArgs e)
        {
            var destination = txtDestination.Text.Trim();
            var folder = Presenter.ExportFrame ? Path.GetDirectoryName(Path.GetFullPath(destination == "" ? "." : destination)) : destination;
            if (destination == "" || !Directory.Exists(folder))
            {
                MessageBoxHelper.ShowErrorMessageBox("Choose an existing " + (Presenter.ExportFrame ? "folder for the file." : "folder."));
                return;
            }

            foreach (var field in fields)
            {
                field.Key.SetValue(Options, field.Value.Text);
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                Presenter.Export(Options, destination);
                Cursor = Cursors.Default;
                Close();
                MessageBoxHelper.ShowInformationMessageBox("DXF exported to " + destination);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBoxHelper.ShowErrorMessageBox("DXF export failed: " + ex.Message);
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
