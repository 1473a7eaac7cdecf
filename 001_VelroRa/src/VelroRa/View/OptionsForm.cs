/*
 * ShowView copies each value of an OptionsDto into a control and opens the form modally over the
 * form given to the constructor. Clicking OK reads the controls back into a new OptionsDto, hands
 * it to Presenter.Save and closes, so Presenter must be set by then. Two browse buttons fill the
 * cable type list file and work directory boxes from file and folder dialogs.
 */
using System;
using System.Windows.Forms;
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter;
using VelroRa.Core.Presenter.Dto;
using VelroRa.Core.View;

namespace VelroRa.View
{
	public partial class OptionsForm : BaseView, IOptionsView
	{
		public OptionsForm(Form parentForm)
		{
			InitializeComponent();
			// Kept so that ShowView can open the dialog with this form as its owner.
			ParentHolderForm = parentForm;

			openFileDialog.CheckPathExists = true;
			openFileDialog.ShowReadOnly = false;

			// Default extensions: csv;skv;txt
			openFileDialog.Filter = "Cable Type List Files (*.csv;*.skv;*.txt)|*.csv;*.skv;*.txt|All files (*.*)|*.*";
			openFileDialog.Title = "Select cable type list file";
			openFileDialog.Multiselect = false;
		}

		private Form ParentHolderForm { get; set; }

        /// <summary>
        /// Presenter for this view
        /// </summary>
        public IOptionsPresenter Presenter { get; set; }

		public void ShowView(OptionsDto value)
		{
			// The list is bound before SelectedValue is set, because a value can only be selected
			// once items exist.
			DefaultModuleTypeCombo.DataSource = Context.CableService.GetCableListCableTypesSorted();
			// ValueMember is Block, so the stored int is cast to CableType to match an item's
			// value; cmdOK_Click casts it back to int.
			DefaultModuleTypeCombo.SelectedValue = (CableType)value.DefaultModuleType;
			
			chkSize5.Checked = value.RejectSize5;
			chkSize10.Checked = value.RejectSize10;
			chkSize15.Checked = value.RejectSize15;
			chkSize20.Checked = value.RejectSize20;
			chkSize30.Checked = value.RejectSize30;
			chkSize40.Checked = value.RejectSize40;
			chkSize60.Checked = value.RejectSize60;
			chkSize90X30.Checked = value.RejectSize90X30;

			// Null paths are shown as empty boxes; OK then saves the empty text, not null.
			txtCableTypeListFile.Text = value.CableTypeListFile ?? "";
			txtWorkDir.Text = value.WorkDirectory?? "";

			// Both radio buttons are set so that exactly one ends up checked; OK stores only
			// optLarge.Checked.
			optLarge.Checked = value.PreferLargeSize;
			optSmall.Checked = !value.PreferLargeSize;

			chkOrderingFactor.Checked = value.ShowCableBlocksAsPairs;

			EnableSecondPassCalculation.Checked = value.EnableSecondPassCalculation;
			AllowCableSize_20_15_And_20_16.Checked = value.AllowCableSize_20_15_And_20_16;
			
			// Blocks until the dialog closes, either through OK or through the Cancel button,
			// which closes it without saving.
			ShowDialog(ParentHolderForm);
        }

		private void OptionsForm_Load(System.Object sender, System.EventArgs e)
		{
		}

        // ************************************************************
        // cmdCancel.CLick
        //
        // Close the dialog w/o doing anything.
        //
        // ************************************************************
        public void cmdCancel_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
            Close();
        }
				
		// ************************************************************
		// cmdOK.CLick
		//
		// Check values and close window if everything is ok.
		//
		// ************************************************************
		public void cmdOK_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
            // Every checkbox and box is read as it stands; no value is validated here.
            var dto = new OptionsDto
            {
                DefaultModuleType = (int)DefaultModuleTypeCombo.SelectedValue,

                RejectSize5 = chkSize5.Checked,
                RejectSize10 = chkSize10.Checked,
                RejectSize15 = chkSize15.Checked,
                RejectSize20 = chkSize20.Checked,
                RejectSize30 = chkSize30.Checked,
                RejectSize40 = chkSize40.Checked,
                RejectSize60 = chkSize60.Checked,
                RejectSize90X30 = chkSize90X30.Checked,

                CableTypeListFile = txtCableTypeListFile.Text,
                WorkDirectory = txtWorkDir.Text,
                PreferLargeSize = optLarge.Checked,
                ShowCableBlocksAsPairs = chkOrderingFactor.Checked,
                EnableSecondPassCalculation = EnableSecondPassCalculation.Checked,
                AllowCableSize_20_15_And_20_16 = AllowCableSize_20_15_And_20_16.Checked,
            };

			Presenter.Save(dto);

			Close();
		}

        // ************************************************************
        // cmdCableTypeListPathDlg.CLick
        //
        // Open Cable Type List File dialog
        //
        // ************************************************************
        public void cmdCableTypeListPathDlg_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// The name and folder are cleared on each open, so an earlier choice is not offered
			// again.
			openFileDialog.FilterIndex = 0;
			openFileDialog.InitialDirectory = "";
			openFileDialog.FileName = "";

			DialogResult result = openFileDialog.ShowDialog();
			// On cancel the box keeps its old text.
			if (result == DialogResult.OK) {
				txtCableTypeListFile.Text = openFileDialog.FileName;
			}
        }

        // ************************************************************
        // cmdWorkDirDlg.CLick
        //
        // Open Select Work Directory dialog
        //
        // ************************************************************
        public void cmdWorkDirDlg_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			folderBrowserDialog.SelectedPath = "";
			// Browsing starts at the current work directory when one is typed; otherwise the
			// cleared path keeps an earlier selection from being reused.
			if (!string.IsNullOrEmpty(txtWorkDir.Text)) {
				folderBrowserDialog.SelectedPath = txtWorkDir.Text;
			}

			folderBrowserDialog.Description = "Select work directory...";
			DialogResult result = folderBrowserDialog.ShowDialog();
			if (result == DialogResult.OK) {
				txtWorkDir.Text = folderBrowserDialog.SelectedPath;
			}
        }

		/// <summary>
		/// Wired to both path boxes, so the cast holds for them; entering a box selects its text,
		/// and typing then replaces the whole path.
		/// </summary>
		public void TextBox_Enter(System.Object eventSender, System.EventArgs eventArgs)
		{
			TextBox txtBox = (TextBox)eventSender;
			txtBox.SelectAll();
		}
	}
}
