/*
 * A modal WinForms dialog for editing one frame's options. ShowView copies a FrameOptionsDto into
 * the controls, picks the IFrameSpecification whose FrameDataType matches the stored type,
 * rebuilds the window-size and window-count lists from it, and shows the form over the parent.
 * CheckedChanged handlers for type, material, the EMC box and end packing enable or disable
 * dependent radio buttons and move the selection off disabled choices. The radius list depends on
 * the window size and in turn limits the end packings. OK rebuilds a DTO from the controls and
 * hands it to Presenter for validation and saving.
 */
namespace VelroRa.View
{
    using VelroRa.Core.Domain;
    using VelroRa.Core.Presenter;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using Core.Service;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using VelroRa.Core;
    using VelroRa.Core.View;
    using VelroRa.UI;
    using VelroRa.UI.Controls;

    public class FrameForm : BaseView, IFrameView
    {
        /// <summary>
        /// Item type for every list this form fills in code. Name is shown and Key is read back by
        /// casting SelectedItem, matching the DisplayMember and ValueMember set in the constructor.
        /// </summary>
        public class ComboBoxItem
        {
            private int _keyValue;
            private string _nameValue;
            public int Key
            {
                get
                {
                    return _keyValue;
                }
                set
                {
                    _keyValue = value;
                }
            }
            public string Name
            {
                get
                {
                    return _nameValue;
                }
                set
                {
                    _nameValue = value;
                }
            }
        }

        public GroupBox fraType;
        public RadioButton _optType_9;
        public RadioButton _optType_8;
        public RadioButton _optType_7;
        public RadioButton _optType_1;
        public RadioButton _optType_0;
        public RadioButton _optType_4;
        public RadioButton _optType_6;
        public RadioButton _optType_3;
        public RadioButton _optType_5;
        public RadioButton _optType_2;
        public Button ButtonCancel;
        public ComboBox cboWindowCountX;
        public ComboBox cboWindowCountY;
        public RadioButton MaterialMildSteel;
        public GroupBox fraCalculationOverride;
        public Label Label26;
        public Label Label25;
        public Label Label20;
        public Label lblFreespace;
        public Label lblWindowCountY;
        public Label lblWindowCountX;
        public Label lblWidth;
        public Label lblHeight;
        public Button ButtonOk;
        public ExtendedTextBox txtName;
        public Label Label2;
        public RadioButton MaterialGalvanized;
        public RadioButton MaterialStainlessSteel;
        public RadioButton MaterialAluminium;
        public GroupBox Frame5;
        public CheckBox chkEMP;
        public GroupBox Frame2;
        public ComboBox cboWindowSize;
        public GroupBox fraCompressionPlate;
        public RadioButton CompressionPlateGalvanized;
        public RadioButton CompressionPlateComposite;
        public RadioButton StayPlateGalvanized;
        public RadioButton StayPlateStainlessSteel;
        public ExtendedTextBox txtComment;
        public RadioButton _optEPMaterial_1;
        public GroupBox fraEPMaterial;
        public RadioButton _optEPMaterial_0;
        public RadioButton StayPlateAluminium;
        public GroupBox fraStayplates;
        public GroupBox Frame4;
        public RadioButton EndPackingSTG_1;
        public RadioButton EndPackingPTG_120;
        public GroupBox fraEndpacking;
        public Label Label1;
        private ExtendedNumberTextBox txtMaxWidth;
        private ExtendedNumberTextBox txtMaxHeight;
        private ExtendedNumberTextBox txtFreeSpace;
        public ComboBox cboFrameRadius;
        public GroupBox boxRadius;
        private Button button1;
        public RadioButton _opt_Type_10;
        /// <summary>
        /// Must be assigned before OK is clicked, because ButtonOk_Click calls ValidateFrame and
        /// SaveFrame on it.
        /// </summary>
        public IFramePresenter Presenter { get; set; }
        /// <summary>
        /// Each radio group is mapped to an enum by array position: the enum's integer value is the
        /// index, in both ShowView and ButtonOk_Click.
        /// </summary>
        private RadioButton[] optMaterial = null;
        private RadioButton[] optType = null;
        private RadioButton[] optEPMaterial = null;
        private RadioButton[] optStayplate = null;
        private RadioButton[] optEndpacking = null;
        private IContainer components = null;
        /// <summary>
        /// Set by ShowView; both ShowView and Type_CheckedChanged search it with First, which
        /// throws InvalidOperationException if no specification has the chosen type.
        /// </summary>
        private IList<IFrameSpecification> FrameTypes { get;  set; }
        /// <summary>
        /// The specification for the selected type; it supplies the window sizes, window counts,
        /// radii and the IsRound and HasRoundCorners flags that drive enabling.
        /// </summary>
        public IFrameSpecification CurrentFrame { get; set; }

        /// <summary>
        /// Owner window passed to ShowDialog.
        /// </summary>
        private Form ParentHolderForm { get; set; }

        /// <summary>
        /// The array order fixes the index-to-enum mapping, so _opt_Type_10 is FrameDataType value
        /// 10 and the fourth material button is value 3. Reordering an array changes which enum
        /// value is stored.
        /// </summary>
        public FrameForm(Form parentForm)
        {
            InitializeComponent();
            ParentHolderForm = parentForm;

            optMaterial = new RadioButton[] { MaterialMildSteel, MaterialGalvanized, MaterialStainlessSteel, MaterialAluminium };
            optType = new RadioButton[] { _optType_0, _optType_1, _optType_2, _optType_3, _optType_4, _optType_5, _optType_6, _optType_7, _optType_8, _optType_9, _opt_Type_10 };
            optEPMaterial = new RadioButton[] { _optEPMaterial_0, _optEPMaterial_1 };
            optStayplate = new RadioButton[] { StayPlateGalvanized, StayPlateStainlessSteel, StayPlateAluminium };
            optEndpacking = new RadioButton[] { EndPackingSTG_1, EndPackingPTG_120 };
            cboWindowSize.DisplayMember = "Name";
            cboWindowSize.ValueMember = "Key";
            cboWindowCountY.DisplayMember = "Name";
            cboWindowCountY.ValueMember = "Key";
            cboWindowCountX.DisplayMember = "Name";
            cboWindowCountX.ValueMember = "Key";
            cboFrameRadius.DisplayMember = "Name";
            cboFrameRadius.ValueMember = "Key";
        }
        /// <summary>
        /// The order matters here. The material and type radios are checked before the lists are
        /// loaded, CurrentFrame is set before LoadWindowSizeList reads it, and the list must exist
        /// before SelectSize searches it by Key.
        /// </summary>
        public void ShowView(FrameOptionsDto value, string title, IList<IFrameSpecification> frameTypes)
        {
            FrameTypes = frameTypes;
            txtName.Text = value.FrameName;
            txtComment.Text = value.Comment;
            chkEMP.Checked = value.EMP;
            txtMaxHeight.Text = value.MaxHeight.ToString();
            txtMaxWidth.Text = value.MaxWidth.ToString();
            txtFreeSpace.Text = value.FreeSpacePercent.ToString();
            Text = title;

            // Casting the enum to int indexes the radio array, so the stored value must lie in 0
            // to array length minus one.
            optMaterial[(int)value.Material].Checked = true;
            // Called directly because assigning Checked raises CheckedChanged only when the value
            // changes. Without this, the stayplate and compression rules would not run when the
            // stored material equals the designer default.
            Material_CheckedChanged(optMaterial[(int)value.Material], new EventArgs());
            optEndpacking[(int)value.EndPacking].Checked = true;
            optEPMaterial[(int)value.EndPackingMaterial].Checked = true;
            CompressionPlateComposite.Checked = value.CompressionPlateMaterial == CompressionPlateMaterial.Composite;
            CompressionPlateGalvanized.Checked = value.CompressionPlateMaterial == CompressionPlateMaterial.Galvanized;
            optStayplate[(int) value.StayPlateMaterial].Checked = true;
            optType[(int)value.FrameType].Checked = true;
            // Set explicitly because Type_CheckedChanged fires only if the stored type differs
            // from the button already checked.
            CurrentFrame = FrameTypes.First(t => t.FrameDataType == value.FrameType);

            LoadWindowSizeList();
            LoadWindowCountLists();
            // If no item has this Key, the index kept by LoadWindowSizeList stays selected.
            SelectSize(value.WindowSize);
            // The stored count is a list index, where 0 is Auto and index n is count n. It must
            // not exceed the specification's MaxWindowXCount or MaxWindowYCount.
            cboWindowCountX.SelectedIndex = value.WindowCountX;
            cboWindowCountY.SelectedIndex = value.WindowCountY;

            if (CurrentFrame.HasRoundCorners)
            {
                // Passing the stored radius reselects it if it survives the window-size filter.
                PopulateRadiusValues(value.FrameCornerRadius);
            }
          
            // Blocks until Close is called by OK or Cancel.
            ShowDialog(ParentHolderForm);
        }
        public void ButtonCancel_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            Close();
        }
        /// <summary>
        /// Window counts are stored as list indexes, so Auto becomes 0. The radius becomes 0 when
        /// nothing is selected. The window-size cast assumes an item is selected.
        /// </summary>
        public void ButtonOk_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            var frameOptions = new FrameOptionsDto
            {
                Comment = txtComment.Text,
                CompressionPlateMaterial = CompressionPlateComposite.Checked ? CompressionPlateMaterial.Composite : CompressionPlateMaterial.Galvanized,
                EMP = chkEMP.Checked,
                EndPacking = (EndPackingType)RadioButtonHelper.GetSelectedOptionButtonIndex(optEndpacking),
                EndPackingMaterial = (EndPackingMaterial)RadioButtonHelper.GetSelectedOptionButtonIndex(optEPMaterial),
                FrameName = txtName.Text,
                FrameType = (FrameDataType)RadioButtonHelper.GetSelectedOptionButtonIndex(optType),
                FreeSpacePercent = txtFreeSpace.IntValue,
                Material = (FrameMaterial)RadioButtonHelper.GetSelectedOptionButtonIndex(optMaterial),
                MaxHeight = txtMaxHeight.IntValue,
                MaxWidth = txtMaxWidth.IntValue,
                StayPlateMaterial = (StayPlateMaterial)RadioButtonHelper.GetSelectedOptionButtonIndex(optStayplate),
                WindowSize = ((ComboBoxItem)cboWindowSize.SelectedItem).Key,
                WindowCountX = cboWindowCountX.SelectedIndex,
                WindowCountY = cboWindowCountY.SelectedIndex,
                FrameCornerRadius = cboFrameRadius.SelectedItem != null ? ((ComboBoxItem)cboFrameRadius.SelectedItem).Key : 0
            };

            // If validation fails, the dialog stays open with the user's entries. If it passes,
            // the form closes before SaveFrame runs.
            if (Presenter.ValidateFrame(frameOptions))
            {
                Close();
                Presenter.SaveFrame(frameOptions);
            }
        }
        /// <summary>
        /// With EMC on, mild steel (index 0) cannot be chosen: a mild-steel selection moves to
        /// galvanized, the button is disabled, and stainless stayplates are forced. The material
        /// rules are then rerun because several of them test chkEMP.
        /// </summary>
        public void EMP_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (chkEMP.Checked)
            {
                if (optMaterial[0].Checked)
                {
                    optMaterial[1].Checked = true;
                }
                optMaterial[0].Enabled = false;
                optStayplate[1].Checked = true;
            }
            else
            {
                optMaterial[0].Enabled = true;
            }
            Material_CheckedChanged(optMaterial[RadioButtonHelper.GetSelectedOptionButtonIndex(optMaterial)], new EventArgs());
        }
        /// <summary>
        /// Raised for both end-packing buttons on each switch. The compression-plate choice is
        /// usable only with STG-1, and EMC with STG-1 forces a galvanized plate.
        /// </summary>
        public void EndPacking_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            fraCompressionPlate.Enabled = EndPackingSTG_1.Checked;
            CompressionPlateComposite.Enabled = EndPackingSTG_1.Checked;
            CompressionPlateGalvanized.Enabled = EndPackingSTG_1.Checked;
            if (EndPackingSTG_1.Checked && chkEMP.Checked)
            {
                CompressionPlateGalvanized.Checked = true;
            }
        }
        /// <summary>
        /// Recomputes which stayplate and compression-plate choices are allowed for the current
        /// material and EMC state. Each run re-enables everything first and reads only current
        /// Checked values, so running twice per radio switch (once on uncheck, once on check) gives
        /// the same result. Example: aluminium frame, EMC off, galvanized stayplate checked gives
        /// galvanized stayplates disabled and stainless checked.
        /// </summary>
        public void Material_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Skipped while the group is disabled, which Type_CheckedChanged does for round
            // frames, so those buttons stay disabled.
            if (fraStayplates.Enabled)
            {
                StayPlateGalvanized.Enabled = true;
                StayPlateStainlessSteel.Enabled = true;
                StayPlateAluminium.Enabled = true;
                // Aluminium stayplates are barred for mild steel at all times, and for galvanized
                // or stainless when EMC is off. A barred selection falls back to galvanized, or to
                // stainless for a stainless frame.
                if (MaterialMildSteel.Checked || (!chkEMP.Checked && (MaterialGalvanized.Checked || MaterialStainlessSteel.Checked)))
                {
                    StayPlateAluminium.Enabled = false;
                    if (StayPlateAluminium.Checked)
                    {
                        StayPlateGalvanized.Checked = true;
                        if (MaterialStainlessSteel.Checked) StayPlateStainlessSteel.Checked = true;
                    }
                }
                if (MaterialAluminium.Checked && !chkEMP.Checked)
                {
                    StayPlateGalvanized.Enabled = false;
                    if (StayPlateGalvanized.Checked)
                    {
                        StayPlateStainlessSteel.Checked = true;
                    }
                }
            }
            if (fraCompressionPlate.Enabled)
            {
                CompressionPlateComposite.Enabled = true;
                CompressionPlateGalvanized.Enabled = true;
                // With EMC, composite plates are disabled for every material except mild steel,
                // and galvanized or aluminium frames force a galvanized plate.
                if (chkEMP.Checked)
                {
                    if (MaterialGalvanized.Checked || MaterialStainlessSteel.Checked || MaterialAluminium.Checked)
                    {
                        CompressionPlateComposite.Enabled = false;
                    }
                    if (MaterialGalvanized.Checked || MaterialAluminium.Checked)
                    {
                        CompressionPlateGalvanized.Checked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Both the button being unchecked and the one being checked raise this event; the
        /// sender.Checked test makes the body run once per change.
        /// </summary>
        public void Type_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            var sender = (RadioButton) eventSender;
            if (sender.Checked)
            {
                var selectedItem = (FrameDataType)RadioButtonHelper.GetSelectedOptionButtonIndex(optType);
                CurrentFrame = FrameTypes.First(t => t.FrameDataType == selectedItem);
                LoadWindowSizeList();
                LoadWindowCountLists();

                MaterialMildSteel.Enabled = !CurrentFrame.IsRound;
                MaterialAluminium.Enabled = !CurrentFrame.IsRound;
                // Round frames allow only galvanized or stainless; any other material is switched
                // to galvanized.
                if (CurrentFrame.IsRound)
                {
                    if (!MaterialStainlessSteel.Checked)
                    {
                        MaterialGalvanized.Checked = true;
                    }
                }
                txtMaxHeight.Enabled = !CurrentFrame.IsRound;
                txtMaxWidth.Enabled = !CurrentFrame.IsRound;
                lblHeight.Enabled = !CurrentFrame.IsRound;
                lblWidth.Enabled = !CurrentFrame.IsRound;

                fraStayplates.Enabled = !CurrentFrame.IsRound;
                RadioButtonHelper.SetRadioButtonsEnabled(optStayplate, fraStayplates.Enabled);
                fraCompressionPlate.Enabled = !CurrentFrame.IsRound;
                CompressionPlateComposite.Enabled = fraCompressionPlate.Enabled;
                CompressionPlateGalvanized.Enabled = fraCompressionPlate.Enabled;
                fraEndpacking.Enabled = !CurrentFrame.IsRound;
                RadioButtonHelper.SetRadioButtonsEnabled(optEndpacking, fraEndpacking.Enabled);
                fraEPMaterial.Enabled = !CurrentFrame.IsRound;
                RadioButtonHelper.SetRadioButtonsEnabled(optEPMaterial, fraEPMaterial.Enabled);

                // Rerun after re-enabling the groups, since Material_CheckedChanged skips any
                // group that was disabled when it last ran.
                Material_CheckedChanged(optMaterial[RadioButtonHelper.GetSelectedOptionButtonIndex(optMaterial)],
                                        new EventArgs());

                boxRadius.Enabled = CurrentFrame.HasRoundCorners;
                if (CurrentFrame.HasRoundCorners)
                {
                    PopulateRadiusValues();
                }
            }
        }

        /// <summary>
        /// Rebuilds the radius list for the selected window size. previousValue defaults to the
        /// currently selected radius key, or 0. Only radii whose MinimumWindowsSize is at most the
        /// window-size key are listed, and i counts only listed items, so selectedIndex is a list
        /// position. Example: radii 50 (min 2), 80 (min 6), 100 (min 4) and window size 4 list 50
        /// and 100, and a previous 100 selects index 1. With no match, index 0 is selected.
        /// </summary>
        private void PopulateRadiusValues(int? previousValue = null)
        {
            previousValue = previousValue ?? (cboFrameRadius.Items.Count > 0 && cboFrameRadius.SelectedItem != null
                    ? ((ComboBoxItem)cboFrameRadius.SelectedItem).Key
                    : 0);
            int selectedIndex = 0;

            cboFrameRadius.Items.Clear();
            // Requires a selected window size.
            var windowSize = ((ComboBoxItem)cboWindowSize.SelectedItem).Key;

            int i = 0;
            foreach (var radius in CurrentFrame.AvailableRoundCornerSizes)
            {
                if (radius.MinimumWindowsSize <= windowSize)
                {
                    cboFrameRadius.Items.Add(new ComboBoxItem() { Name = radius.Radius.ToString(), Key = radius.Radius });
                    if (radius.Radius == previousValue)
                    {
                        selectedIndex = i;
                    }
                    i++;
                }
            }
            cboFrameRadius.SelectedIndex = selectedIndex;
            // Reapplies the end-packing limits for the radius just selected.
            CheckValidEndpackings();
        }

        /// <summary>
        /// A linear search by Key rather than position, because positions differ between frame
        /// specifications.
        /// </summary>
        private void SelectSize(int lngSize)
        {
            for (int i = 0; i < cboWindowSize.Items.Count; i++)
            {
                var item = (ComboBoxItem)cboWindowSize.Items[i];
                if (item.Key == lngSize)
                {
                    cboWindowSize.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Rebuilds both count lists with Auto (Key 0) at index 0 and count n at index n, so index
        /// and count coincide. The previous index is kept if it still fits; otherwise the list
        /// falls back to Auto. Example: X index 8 with a new MaxWindowXCount of 6 gives 7 items, so
        /// index 0 is selected.
        /// </summary>
        private void LoadWindowCountLists()
        {
            int pXSelectedIndex = cboWindowCountX.SelectedIndex == -1 ? 0 : cboWindowCountX.SelectedIndex;
            int pYSelectedIndex = cboWindowCountY.SelectedIndex == -1 ? 0 : cboWindowCountY.SelectedIndex;
            cboWindowCountX.Items.Clear();
            cboWindowCountY.Items.Clear();
            cboWindowCountX.Items.Add(new ComboBoxItem { Name = "Auto", Key = 0 });
            cboWindowCountY.Items.Add(new ComboBoxItem { Name = "Auto", Key = 0 });
            for (int i = 1; i <= CurrentFrame.MaxWindowXCount; i++)
            {
                cboWindowCountX.Items.Add(new ComboBoxItem { Name = i.ToString(), Key = i });
            }
            for (int i = 1; i <= CurrentFrame.MaxWindowYCount; i++)
            {
                cboWindowCountY.Items.Add(new ComboBoxItem { Name = i.ToString(), Key = i });
            }

            cboWindowCountX.SelectedIndex = cboWindowCountX.Items.Count > pXSelectedIndex ? pXSelectedIndex : 0;
            cboWindowCountY.SelectedIndex = cboWindowCountY.Items.Count > pYSelectedIndex ? pYSelectedIndex : 0;
        }

        /// <summary>
        /// Keeps the previous selection by position, not by value, so after a type change the same
        /// index can denote a different size. Setting SelectedIndex raises
        /// cboWindowSize_SelectedIndexChanged, which needs CurrentFrame already updated.
        /// </summary>
        private void LoadWindowSizeList()
        {
            int prevSelectedIndex = cboWindowSize.SelectedIndex;
            cboWindowSize.Items.Clear();
            foreach (IFrameWindowSpecification fws in CurrentFrame.AvailableWindowSizes)
            {
                cboWindowSize.Items.Add(new ComboBoxItem { Name = fws.Name, Key = fws.Value });
            }
            prevSelectedIndex = prevSelectedIndex == -1 ? 0 : prevSelectedIndex;
            cboWindowSize.SelectedIndex = cboWindowSize.Items.Count > prevSelectedIndex ? prevSelectedIndex : 0;
        }

        private void FrameForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Radius availability depends on the window size, so the list is rebuilt on each size
        /// change.
        /// </summary>
        private void cboWindowSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentFrame.HasRoundCorners)
            {
                PopulateRadiusValues();
            }
        }

        private void cboFrameRadius_SelectedIndexChanged(object sender, EventArgs e)
        {
           CheckValidEndpackings(); 
        }

        /// <summary>
        /// Enables only the end packings that the selected radius allows, and moves a checked but
        /// disallowed packing to the other button. If the radius has no entry, or the frame has no
        /// round corners, the packings are left as they are.
        /// </summary>
        private void CheckValidEndpackings()
        {
            if (CurrentFrame.HasRoundCorners)
            {
                var radius = cboFrameRadius.SelectedItem != null ? ((ComboBoxItem)cboFrameRadius.SelectedItem).Key : 0;
                var roundCornerData = CurrentFrame.AvailableRoundCornerSizes.FirstOrDefault(r => r.Radius == radius);
                if (roundCornerData != null)
                {
                    optEndpacking[0].Enabled = roundCornerData.AllowedEndpackingTypes.Contains(EndPackingType.STG_1);
                    optEndpacking[1].Enabled = roundCornerData.AllowedEndpackingTypes.Contains(EndPackingType.PTG_120);
                    if (optEndpacking[0].Checked && !optEndpacking[0].Enabled)
                    {
                        optEndpacking[1].Checked = true;
                    }

                    if (optEndpacking[1].Checked && !optEndpacking[1].Enabled)
                    {
                        optEndpacking[0].Checked = true;
                    }
                }
            }
        }

		/// <summary>
		/// The Auto button resets both window counts to index 0, which means automatic.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			cboWindowCountX.SelectedIndex = 0;
			cboWindowCountY.SelectedIndex = 0;
		}

        /// <summary>
        /// Disposes the designer's component container, if any, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The string items given to the combo boxes here are replaced with
        /// ComboBoxItem lists at run time. Default Checked values are assigned before the
        /// CheckedChanged handlers are attached, so they raise no events during construction.
        /// </summary>
        private void InitializeComponent()
        {
            this.fraType = new System.Windows.Forms.GroupBox();
            this._opt_Type_10 = new System.Windows.Forms.RadioButton();
            this._optType_9 = new System.Windows.Forms.RadioButton();
            this._optType_8 = new System.Windows.Forms.RadioButton();
            this._optType_7 = new System.Windows.Forms.RadioButton();
            this._optType_1 = new System.Windows.Forms.RadioButton();
            this._optType_0 = new System.Windows.Forms.RadioButton();
            this._optType_4 = new System.Windows.Forms.RadioButton();
            this._optType_6 = new System.Windows.Forms.RadioButton();
            this._optType_3 = new System.Windows.Forms.RadioButton();
            this._optType_5 = new System.Windows.Forms.RadioButton();
            this._optType_2 = new System.Windows.Forms.RadioButton();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.cboWindowCountX = new System.Windows.Forms.ComboBox();
            this.cboWindowCountY = new System.Windows.Forms.ComboBox();
            this.MaterialMildSteel = new System.Windows.Forms.RadioButton();
            this.fraCalculationOverride = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.txtMaxWidth = new VelroRa.UI.Controls.ExtendedNumberTextBox();
            this.txtMaxHeight = new VelroRa.UI.Controls.ExtendedNumberTextBox();
            this.txtFreeSpace = new VelroRa.UI.Controls.ExtendedNumberTextBox();
            this.Label26 = new System.Windows.Forms.Label();
            this.Label25 = new System.Windows.Forms.Label();
            this.Label20 = new System.Windows.Forms.Label();
            this.lblFreespace = new System.Windows.Forms.Label();
            this.lblWindowCountY = new System.Windows.Forms.Label();
            this.lblWindowCountX = new System.Windows.Forms.Label();
            this.lblWidth = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.ButtonOk = new System.Windows.Forms.Button();
            this.txtName = new VelroRa.UI.Controls.ExtendedTextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.MaterialGalvanized = new System.Windows.Forms.RadioButton();
            this.MaterialStainlessSteel = new System.Windows.Forms.RadioButton();
            this.MaterialAluminium = new System.Windows.Forms.RadioButton();
            this.Frame5 = new System.Windows.Forms.GroupBox();
            this.chkEMP = new System.Windows.Forms.CheckBox();
            this.Frame2 = new System.Windows.Forms.GroupBox();
            this.cboWindowSize = new System.Windows.Forms.ComboBox();
            this.fraCompressionPlate = new System.Windows.Forms.GroupBox();
            this.CompressionPlateGalvanized = new System.Windows.Forms.RadioButton();
            this.CompressionPlateComposite = new System.Windows.Forms.RadioButton();
            this.StayPlateGalvanized = new System.Windows.Forms.RadioButton();
            this.StayPlateStainlessSteel = new System.Windows.Forms.RadioButton();
            this.txtComment = new VelroRa.UI.Controls.ExtendedTextBox();
            this._optEPMaterial_1 = new System.Windows.Forms.RadioButton();
            this.fraEPMaterial = new System.Windows.Forms.GroupBox();
            this._optEPMaterial_0 = new System.Windows.Forms.RadioButton();
            this.StayPlateAluminium = new System.Windows.Forms.RadioButton();
            this.fraStayplates = new System.Windows.Forms.GroupBox();
            this.Frame4 = new System.Windows.Forms.GroupBox();
            this.EndPackingSTG_1 = new System.Windows.Forms.RadioButton();
            this.EndPackingPTG_120 = new System.Windows.Forms.RadioButton();
            this.fraEndpacking = new System.Windows.Forms.GroupBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.cboFrameRadius = new System.Windows.Forms.ComboBox();
            this.boxRadius = new System.Windows.Forms.GroupBox();
            this.fraType.SuspendLayout();
            this.fraCalculationOverride.SuspendLayout();
            this.Frame5.SuspendLayout();
            this.Frame2.SuspendLayout();
            this.fraCompressionPlate.SuspendLayout();
            this.fraEPMaterial.SuspendLayout();
            this.fraStayplates.SuspendLayout();
            this.Frame4.SuspendLayout();
            this.fraEndpacking.SuspendLayout();
            this.boxRadius.SuspendLayout();
            this.SuspendLayout();
            // 
            // fraType
            // 
            this.fraType.BackColor = System.Drawing.SystemColors.Control;
            this.fraType.Controls.Add(this._opt_Type_10);
            this.fraType.Controls.Add(this._optType_9);
            this.fraType.Controls.Add(this._optType_8);
            this.fraType.Controls.Add(this._optType_7);
            this.fraType.Controls.Add(this._optType_1);
            this.fraType.Controls.Add(this._optType_0);
            this.fraType.Controls.Add(this._optType_4);
            this.fraType.Controls.Add(this._optType_6);
            this.fraType.Controls.Add(this._optType_3);
            this.fraType.Controls.Add(this._optType_5);
            this.fraType.Controls.Add(this._optType_2);
            this.fraType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fraType.Location = new System.Drawing.Point(12, 60);
            this.fraType.Name = "fraType";
            this.fraType.Padding = new System.Windows.Forms.Padding(0);
            this.fraType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fraType.Size = new System.Drawing.Size(105, 204);
            this.fraType.TabIndex = 56;
            this.fraType.TabStop = false;
            this.fraType.Text = "Type";
            // 
            // _opt_Type_10
            // 
            this._opt_Type_10.BackColor = System.Drawing.SystemColors.Control;
            this._opt_Type_10.Cursor = System.Windows.Forms.Cursors.Default;
            this._opt_Type_10.ForeColor = System.Drawing.SystemColors.ControlText;
            this._opt_Type_10.Location = new System.Drawing.Point(8, 161);
            this._opt_Type_10.Name = "_opt_Type_10";
            this._opt_Type_10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._opt_Type_10.Size = new System.Drawing.Size(89, 16);
            this._opt_Type_10.TabIndex = 55;
            this._opt_Type_10.Text = "RGPO";
            this._opt_Type_10.UseVisualStyleBackColor = false;
            this._opt_Type_10.CheckedChanged += new System.EventHandler(this.Type_CheckedChanged);
            // 
            // _optType_9
            // 
            this._optType_9.BackColor = System.Drawing.SystemColors.Control;
            this._optType_9.Checked = true;
            this._optType_9.Cursor = System.Windows.Forms.Cursors.Default;
            this._optType_9.ForeColor = System.Drawing.SystemColors.ControlText;
            this._optType_9.Location = new System.Drawing.Point(8, 178);
            this._optType_9.Name = "_optType_9";
            this._optType_9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._optType_9.Size = new System.Drawing.Size(89, 16);
            this._optType_9.TabIndex = 54;
            this._optType_9.TabStop = true;
            this._optType_9.Text = "RGSC";
            this._optType_9.UseVisualStyleBackColor = false;
            this._optType_9.CheckedChanged += new System.EventHandler(this.Type_CheckedChanged);
            // 
            // _optType_8
            // 
            this._optType_8.BackColor = System.Drawing.SystemColors.Control;
            this._optType_8.Cursor = System.Windows.Forms.Cursors.Default;
            this._optType_8.ForeColor = System.Drawing.SystemColors.ControlText;
            this._optType_8.Location = new System.Drawing.Point(8, 48);
            this._optType_8.Name = "_optType_8";
            this._optType_8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._optType_8.Size = new System.Drawing.Size(89, 16);
            this._optType_8.TabIndex = 53;
            this._optType_8.Text = "RGSK";
            this._optType_8.UseVisualStyleBackColor = false;
            this._optType_8.CheckedChanged += new System.EventHandler(this.Type_CheckedChanged);
            // 
            // _optType_7
            // 
            this._optType_7.BackColor = System.Drawing.SystemColors.Control;
            this._optType_7.Cursor = System.Windows.Forms.Cursors.Default;
            this._optType_7.ForeColor = System.Drawing.SystemColors.ControlText;
            this._optType_7.Location = new System.Drawing.Point(8, 144);
            this._optType_7.Name = "_optType_7";
            this._optType_7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._optType_7.Size = new System.Drawing.Size(89, 16);
            this._optType_7.TabIndex = 8;
            this._optType_7.Text = "RGP (Round)";
            this._optType_7.UseVisualStyleBackColor = false;
            this._optType_7.CheckedChanged += new System.EventHandler(this.Type_CheckedChanged);
            // 
            // _optType_1
            // 
            this._optType_1.BackColor = System.Drawing.SystemColors.Control;
            this._optType_1.Cursor = System.Windows.Forms.Cursors.Default;
            this._optType_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._optType_1.Location = new System.Drawing.Point(8, 128);
            this._optType_1.Name = "_optType_1";
            this._optType_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._optType_1.Size = new System.Drawing.Size(89, 16);
            this._optType_1.TabIndex = 7;
            this._optType_1.Text = "RGBO";
            this._optType_1.UseVisualStyleBackColor = false;
            this._optType_1.CheckedChanged += new System.EventHandler(this.Type_CheckedChanged);
            // 
            // _optType_0
            // 
            this._optType_0.BackColor = System.Drawing.SystemColors.Control;
            this._optType_0.Cursor = System.Windows.Forms.Cursors.Default;
            this._optType_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this._optType_0.Location = new System.Drawing.Point(8, 112);
            this._optType_0.Name = "_optType_0";
            this._optType_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._optType_0.Size = new System.Drawing.Size(89, 16);
            this._optType_0.TabIndex = 6;
            this._optType_0.Text = "RGB";
            this._optType_0.UseVisualStyleBackColor = false;
            this._optType_0.CheckedChanged += new System.EventHandler(this.Type_CheckedChanged);
            // 
            // _optType_4
            // 
            this._optType_4.BackColor = System.Drawing.SystemColors.Control;
            this._optType_4.Cursor = System.Windows.Forms.Cursors.Default;
            this._optType_4.ForeColor = System.Drawing.SystemColors.ControlText;
            this._optType_4.Location = new System.Drawing.Point(8, 64);
            this._optType_4.Name = "_optType_4";
            this._optType_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._optType_4.Size = new System.Drawing.Size(89, 16);
            this._optType_4.TabIndex = 3;
            this._optType_4.Text = "RGSR";
            this._optType_4.UseVisualStyleBackColor = false;
            this._optType_4.CheckedChanged += new System.EventHandler(this.Type_CheckedChanged);
            // 
            // _optType_6
            // 
            this._optType_6.BackColor = System.Drawing.SystemColors.Control;
            this._optType_6.Cursor = System.Windows.Forms.Cursors.Default;
            this._optType_6.ForeColor = System.Drawing.SystemColors.ControlText;
            this._optType_6.Location = new System.Drawing.Point(8, 96);
            this._optType_6.Name = "_optType_6";
            this._optType_6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._optType_6.Size = new System.Drawing.Size(89, 16);
            this._optType_6.TabIndex = 5;
            this._optType_6.Text = "RGSbtb";
            this._optType_6.UseVisualStyleBackColor = false;
            this._optType_6.CheckedChanged += new System.EventHandler(this.Type_CheckedChanged);
            // 
            // _optType_3
            // 
            this._optType_3.BackColor = System.Drawing.SystemColors.Control;
            this._optType_3.Cursor = System.Windows.Forms.Cursors.Default;
            this._optType_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._optType_3.Location = new System.Drawing.Point(8, 32);
            this._optType_3.Name = "_optType_3";
            this._optType_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._optType_3.Size = new System.Drawing.Size(89, 16);
            this._optType_3.TabIndex = 2;
            this._optType_3.Text = "RGSF";
            this._optType_3.UseVisualStyleBackColor = false;
            this._optType_3.CheckedChanged += new System.EventHandler(this.Type_CheckedChanged);
            // 
            // _optType_5
            // 
            this._optType_5.BackColor = System.Drawing.SystemColors.Control;
            this._optType_5.Cursor = System.Windows.Forms.Cursors.Default;
            this._optType_5.ForeColor = System.Drawing.SystemColors.ControlText;
            this._optType_5.Location = new System.Drawing.Point(8, 80);
            this._optType_5.Name = "_optType_5";
            this._optType_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._optType_5.Size = new System.Drawing.Size(89, 16);
            this._optType_5.TabIndex = 4;
            this._optType_5.Text = "RGSO";
            this._optType_5.UseVisualStyleBackColor = false;
            this._optType_5.CheckedChanged += new System.EventHandler(this.Type_CheckedChanged);
            // 
            // _optType_2
            // 
            this._optType_2.BackColor = System.Drawing.SystemColors.Control;
            this._optType_2.Cursor = System.Windows.Forms.Cursors.Default;
            this._optType_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._optType_2.Location = new System.Drawing.Point(8, 16);
            this._optType_2.Name = "_optType_2";
            this._optType_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._optType_2.Size = new System.Drawing.Size(89, 16);
            this._optType_2.TabIndex = 1;
            this._optType_2.Text = "RGS";
            this._optType_2.UseVisualStyleBackColor = false;
            this._optType_2.CheckedChanged += new System.EventHandler(this.Type_CheckedChanged);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ButtonCancel.Location = new System.Drawing.Point(260, 434);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ButtonCancel.Size = new System.Drawing.Size(89, 25);
            this.ButtonCancel.TabIndex = 55;
            this.ButtonCancel.Text = "&Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // cboWindowCountX
            // 
            this.cboWindowCountX.BackColor = System.Drawing.SystemColors.Window;
            this.cboWindowCountX.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboWindowCountX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWindowCountX.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboWindowCountX.Items.AddRange(new object[] {
            "Auto",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cboWindowCountX.Location = new System.Drawing.Point(104, 16);
            this.cboWindowCountX.Name = "cboWindowCountX";
            this.cboWindowCountX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboWindowCountX.Size = new System.Drawing.Size(49, 21);
            this.cboWindowCountX.TabIndex = 26;
            // 
            // cboWindowCountY
            // 
            this.cboWindowCountY.BackColor = System.Drawing.SystemColors.Window;
            this.cboWindowCountY.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboWindowCountY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWindowCountY.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboWindowCountY.Items.AddRange(new object[] {
            "Auto",
            "1",
            "2",
            "3"});
            this.cboWindowCountY.Location = new System.Drawing.Point(104, 40);
            this.cboWindowCountY.Name = "cboWindowCountY";
            this.cboWindowCountY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboWindowCountY.Size = new System.Drawing.Size(49, 21);
            this.cboWindowCountY.TabIndex = 27;
            // 
            // MaterialMildSteel
            // 
            this.MaterialMildSteel.BackColor = System.Drawing.SystemColors.Control;
            this.MaterialMildSteel.Checked = true;
            this.MaterialMildSteel.Cursor = System.Windows.Forms.Cursors.Default;
            this.MaterialMildSteel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.MaterialMildSteel.Location = new System.Drawing.Point(8, 16);
            this.MaterialMildSteel.Name = "MaterialMildSteel";
            this.MaterialMildSteel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.MaterialMildSteel.Size = new System.Drawing.Size(89, 16);
            this.MaterialMildSteel.TabIndex = 10;
            this.MaterialMildSteel.TabStop = true;
            this.MaterialMildSteel.Text = "Mild steel";
            this.MaterialMildSteel.UseVisualStyleBackColor = false;
            this.MaterialMildSteel.CheckedChanged += new System.EventHandler(this.Material_CheckedChanged);
            // 
            // fraCalculationOverride
            // 
            this.fraCalculationOverride.BackColor = System.Drawing.SystemColors.Control;
            this.fraCalculationOverride.Controls.Add(this.button1);
            this.fraCalculationOverride.Controls.Add(this.txtMaxWidth);
            this.fraCalculationOverride.Controls.Add(this.txtMaxHeight);
            this.fraCalculationOverride.Controls.Add(this.txtFreeSpace);
            this.fraCalculationOverride.Controls.Add(this.cboWindowCountY);
            this.fraCalculationOverride.Controls.Add(this.cboWindowCountX);
            this.fraCalculationOverride.Controls.Add(this.Label26);
            this.fraCalculationOverride.Controls.Add(this.Label25);
            this.fraCalculationOverride.Controls.Add(this.Label20);
            this.fraCalculationOverride.Controls.Add(this.lblFreespace);
            this.fraCalculationOverride.Controls.Add(this.lblWindowCountY);
            this.fraCalculationOverride.Controls.Add(this.lblWindowCountX);
            this.fraCalculationOverride.Controls.Add(this.lblWidth);
            this.fraCalculationOverride.Controls.Add(this.lblHeight);
            this.fraCalculationOverride.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fraCalculationOverride.Location = new System.Drawing.Point(124, 270);
            this.fraCalculationOverride.Name = "fraCalculationOverride";
            this.fraCalculationOverride.Padding = new System.Windows.Forms.Padding(0);
            this.fraCalculationOverride.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fraCalculationOverride.Size = new System.Drawing.Size(225, 137);
            this.fraCalculationOverride.TabIndex = 60;
            this.fraCalculationOverride.TabStop = false;
            this.fraCalculationOverride.Text = "Calculation Override (Optional)";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(160, 16);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(57, 23);
            this.button1.TabIndex = 49;
            this.button1.Text = "Auto";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtMaxWidth
            // 
            this.txtMaxWidth.Location = new System.Drawing.Point(104, 114);
            this.txtMaxWidth.Name = "txtMaxWidth";
            this.txtMaxWidth.Size = new System.Drawing.Size(49, 20);
            this.txtMaxWidth.TabIndex = 48;
            // 
            // txtMaxHeight
            // 
            this.txtMaxHeight.Location = new System.Drawing.Point(104, 88);
            this.txtMaxHeight.Name = "txtMaxHeight";
            this.txtMaxHeight.Size = new System.Drawing.Size(49, 20);
            this.txtMaxHeight.TabIndex = 47;
            // 
            // txtFreeSpace
            // 
            this.txtFreeSpace.Location = new System.Drawing.Point(104, 64);
            this.txtFreeSpace.Name = "txtFreeSpace";
            this.txtFreeSpace.Size = new System.Drawing.Size(49, 20);
            this.txtFreeSpace.TabIndex = 46;
            // 
            // Label26
            // 
            this.Label26.BackColor = System.Drawing.SystemColors.Control;
            this.Label26.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label26.Location = new System.Drawing.Point(156, 91);
            this.Label26.Name = "Label26";
            this.Label26.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label26.Size = new System.Drawing.Size(31, 17);
            this.Label26.TabIndex = 45;
            this.Label26.Text = "mm";
            // 
            // Label25
            // 
            this.Label25.BackColor = System.Drawing.SystemColors.Control;
            this.Label25.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label25.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label25.Location = new System.Drawing.Point(156, 115);
            this.Label25.Name = "Label25";
            this.Label25.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label25.Size = new System.Drawing.Size(31, 17);
            this.Label25.TabIndex = 44;
            this.Label25.Text = "mm";
            // 
            // Label20
            // 
            this.Label20.BackColor = System.Drawing.SystemColors.Control;
            this.Label20.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label20.Location = new System.Drawing.Point(156, 66);
            this.Label20.Name = "Label20";
            this.Label20.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label20.Size = new System.Drawing.Size(31, 17);
            this.Label20.TabIndex = 43;
            this.Label20.Text = "%";
            // 
            // lblFreespace
            // 
            this.lblFreespace.BackColor = System.Drawing.SystemColors.Control;
            this.lblFreespace.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFreespace.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFreespace.Location = new System.Drawing.Point(19, 64);
            this.lblFreespace.Name = "lblFreespace";
            this.lblFreespace.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFreespace.Size = new System.Drawing.Size(78, 17);
            this.lblFreespace.TabIndex = 42;
            this.lblFreespace.Text = "Free Space";
            this.lblFreespace.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblWindowCountY
            // 
            this.lblWindowCountY.BackColor = System.Drawing.SystemColors.Control;
            this.lblWindowCountY.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblWindowCountY.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWindowCountY.Location = new System.Drawing.Point(16, 40);
            this.lblWindowCountY.Name = "lblWindowCountY";
            this.lblWindowCountY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblWindowCountY.Size = new System.Drawing.Size(94, 17);
            this.lblWindowCountY.TabIndex = 41;
            this.lblWindowCountY.Text = "Window Count Y";
            // 
            // lblWindowCountX
            // 
            this.lblWindowCountX.BackColor = System.Drawing.SystemColors.Control;
            this.lblWindowCountX.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblWindowCountX.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWindowCountX.Location = new System.Drawing.Point(16, 16);
            this.lblWindowCountX.Name = "lblWindowCountX";
            this.lblWindowCountX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblWindowCountX.Size = new System.Drawing.Size(97, 17);
            this.lblWindowCountX.TabIndex = 40;
            this.lblWindowCountX.Text = "Window Count X";
            // 
            // lblWidth
            // 
            this.lblWidth.BackColor = System.Drawing.SystemColors.Control;
            this.lblWidth.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblWidth.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWidth.Location = new System.Drawing.Point(19, 112);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblWidth.Size = new System.Drawing.Size(78, 17);
            this.lblWidth.TabIndex = 39;
            this.lblWidth.Text = "Max Width";
            this.lblWidth.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblHeight
            // 
            this.lblHeight.BackColor = System.Drawing.SystemColors.Control;
            this.lblHeight.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblHeight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHeight.Location = new System.Drawing.Point(19, 88);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblHeight.Size = new System.Drawing.Size(78, 17);
            this.lblHeight.TabIndex = 38;
            this.lblHeight.Text = "Max Height";
            this.lblHeight.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ButtonOk
            // 
            this.ButtonOk.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonOk.Cursor = System.Windows.Forms.Cursors.Default;
            this.ButtonOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ButtonOk.Location = new System.Drawing.Point(164, 434);
            this.ButtonOk.Name = "ButtonOk";
            this.ButtonOk.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ButtonOk.Size = new System.Drawing.Size(89, 25);
            this.ButtonOk.TabIndex = 54;
            this.ButtonOk.Text = "&OK";
            this.ButtonOk.UseVisualStyleBackColor = false;
            this.ButtonOk.Click += new System.EventHandler(this.ButtonOk_Click);
            // 
            // txtName
            // 
            this.txtName.AcceptsReturn = true;
            this.txtName.BackColor = System.Drawing.SystemColors.Window;
            this.txtName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtName.Location = new System.Drawing.Point(68, 12);
            this.txtName.MaxLength = 40;
            this.txtName.Name = "txtName";
            this.txtName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtName.Size = new System.Drawing.Size(281, 20);
            this.txtName.TabIndex = 53;
            this.txtName.Text = "New Frame";
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.SystemColors.Control;
            this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label2.Location = new System.Drawing.Point(9, 37);
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label2.Size = new System.Drawing.Size(57, 17);
            this.Label2.TabIndex = 67;
            this.Label2.Text = "Comment";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // MaterialGalvanized
            // 
            this.MaterialGalvanized.BackColor = System.Drawing.SystemColors.Control;
            this.MaterialGalvanized.Cursor = System.Windows.Forms.Cursors.Default;
            this.MaterialGalvanized.ForeColor = System.Drawing.SystemColors.ControlText;
            this.MaterialGalvanized.Location = new System.Drawing.Point(8, 32);
            this.MaterialGalvanized.Name = "MaterialGalvanized";
            this.MaterialGalvanized.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.MaterialGalvanized.Size = new System.Drawing.Size(89, 16);
            this.MaterialGalvanized.TabIndex = 11;
            this.MaterialGalvanized.TabStop = true;
            this.MaterialGalvanized.Text = "Galvanized";
            this.MaterialGalvanized.UseVisualStyleBackColor = false;
            this.MaterialGalvanized.CheckedChanged += new System.EventHandler(this.Material_CheckedChanged);
            // 
            // MaterialStainlessSteel
            // 
            this.MaterialStainlessSteel.BackColor = System.Drawing.SystemColors.Control;
            this.MaterialStainlessSteel.Cursor = System.Windows.Forms.Cursors.Default;
            this.MaterialStainlessSteel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.MaterialStainlessSteel.Location = new System.Drawing.Point(8, 48);
            this.MaterialStainlessSteel.Name = "MaterialStainlessSteel";
            this.MaterialStainlessSteel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.MaterialStainlessSteel.Size = new System.Drawing.Size(94, 16);
            this.MaterialStainlessSteel.TabIndex = 12;
            this.MaterialStainlessSteel.TabStop = true;
            this.MaterialStainlessSteel.Text = "Stainless steel";
            this.MaterialStainlessSteel.UseVisualStyleBackColor = false;
            this.MaterialStainlessSteel.CheckedChanged += new System.EventHandler(this.Material_CheckedChanged);
            // 
            // MaterialAluminium
            // 
            this.MaterialAluminium.BackColor = System.Drawing.SystemColors.Control;
            this.MaterialAluminium.Cursor = System.Windows.Forms.Cursors.Default;
            this.MaterialAluminium.ForeColor = System.Drawing.SystemColors.ControlText;
            this.MaterialAluminium.Location = new System.Drawing.Point(8, 64);
            this.MaterialAluminium.Name = "MaterialAluminium";
            this.MaterialAluminium.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.MaterialAluminium.Size = new System.Drawing.Size(89, 16);
            this.MaterialAluminium.TabIndex = 13;
            this.MaterialAluminium.TabStop = true;
            this.MaterialAluminium.Text = "Aluminium";
            this.MaterialAluminium.UseVisualStyleBackColor = false;
            this.MaterialAluminium.CheckedChanged += new System.EventHandler(this.Material_CheckedChanged);
            // 
            // Frame5
            // 
            this.Frame5.BackColor = System.Drawing.SystemColors.Control;
            this.Frame5.Controls.Add(this.chkEMP);
            this.Frame5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Frame5.Location = new System.Drawing.Point(244, 188);
            this.Frame5.Name = "Frame5";
            this.Frame5.Padding = new System.Windows.Forms.Padding(0);
            this.Frame5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Frame5.Size = new System.Drawing.Size(105, 41);
            this.Frame5.TabIndex = 64;
            this.Frame5.TabStop = false;
            this.Frame5.Text = "EMC";
            // 
            // chkEMP
            // 
            this.chkEMP.BackColor = System.Drawing.SystemColors.Control;
            this.chkEMP.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkEMP.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkEMP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkEMP.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkEMP.Location = new System.Drawing.Point(11, 14);
            this.chkEMP.Margin = new System.Windows.Forms.Padding(0);
            this.chkEMP.Name = "chkEMP";
            this.chkEMP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkEMP.Size = new System.Drawing.Size(94, 18);
            this.chkEMP.TabIndex = 25;
            this.chkEMP.Text = "EMC Version";
            this.chkEMP.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkEMP.UseVisualStyleBackColor = false;
            this.chkEMP.CheckedChanged += new System.EventHandler(this.EMP_CheckedChanged);
            // 
            // Frame2
            // 
            this.Frame2.BackColor = System.Drawing.SystemColors.Control;
            this.Frame2.Controls.Add(this.cboWindowSize);
            this.Frame2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Frame2.Location = new System.Drawing.Point(12, 321);
            this.Frame2.Name = "Frame2";
            this.Frame2.Padding = new System.Windows.Forms.Padding(0);
            this.Frame2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Frame2.Size = new System.Drawing.Size(105, 49);
            this.Frame2.TabIndex = 57;
            this.Frame2.TabStop = false;
            this.Frame2.Text = "Window Size";
            // 
            // cboWindowSize
            // 
            this.cboWindowSize.BackColor = System.Drawing.SystemColors.Window;
            this.cboWindowSize.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboWindowSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWindowSize.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboWindowSize.Items.AddRange(new object[] {
            "2 = 100 mm",
            "4 = 160 mm",
            "6 = 220 mm",
            "8 = 280 mm"});
            this.cboWindowSize.Location = new System.Drawing.Point(8, 16);
            this.cboWindowSize.Name = "cboWindowSize";
            this.cboWindowSize.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboWindowSize.Size = new System.Drawing.Size(89, 21);
            this.cboWindowSize.TabIndex = 9;
            this.cboWindowSize.SelectedIndexChanged += new System.EventHandler(this.cboWindowSize_SelectedIndexChanged);
            // 
            // fraCompressionPlate
            // 
            this.fraCompressionPlate.BackColor = System.Drawing.SystemColors.Control;
            this.fraCompressionPlate.Controls.Add(this.CompressionPlateGalvanized);
            this.fraCompressionPlate.Controls.Add(this.CompressionPlateComposite);
            this.fraCompressionPlate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fraCompressionPlate.Location = new System.Drawing.Point(124, 148);
            this.fraCompressionPlate.Name = "fraCompressionPlate";
            this.fraCompressionPlate.Padding = new System.Windows.Forms.Padding(0);
            this.fraCompressionPlate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fraCompressionPlate.Size = new System.Drawing.Size(113, 56);
            this.fraCompressionPlate.TabIndex = 62;
            this.fraCompressionPlate.TabStop = false;
            this.fraCompressionPlate.Text = "Compression plate";
            // 
            // CompressionPlateGalvanized
            // 
            this.CompressionPlateGalvanized.BackColor = System.Drawing.SystemColors.Control;
            this.CompressionPlateGalvanized.Cursor = System.Windows.Forms.Cursors.Default;
            this.CompressionPlateGalvanized.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CompressionPlateGalvanized.Location = new System.Drawing.Point(8, 35);
            this.CompressionPlateGalvanized.Name = "CompressionPlateGalvanized";
            this.CompressionPlateGalvanized.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CompressionPlateGalvanized.Size = new System.Drawing.Size(89, 16);
            this.CompressionPlateGalvanized.TabIndex = 20;
            this.CompressionPlateGalvanized.TabStop = true;
            this.CompressionPlateGalvanized.Text = "Galvanized";
            this.CompressionPlateGalvanized.UseVisualStyleBackColor = false;
            // 
            // CompressionPlateComposite
            // 
            this.CompressionPlateComposite.BackColor = System.Drawing.SystemColors.Control;
            this.CompressionPlateComposite.Checked = true;
            this.CompressionPlateComposite.Cursor = System.Windows.Forms.Cursors.Default;
            this.CompressionPlateComposite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CompressionPlateComposite.Location = new System.Drawing.Point(8, 16);
            this.CompressionPlateComposite.Name = "CompressionPlateComposite";
            this.CompressionPlateComposite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CompressionPlateComposite.Size = new System.Drawing.Size(102, 16);
            this.CompressionPlateComposite.TabIndex = 18;
            this.CompressionPlateComposite.TabStop = true;
            this.CompressionPlateComposite.Text = "Composite (Std)";
            this.CompressionPlateComposite.UseVisualStyleBackColor = false;
            // 
            // StayPlateGalvanized
            // 
            this.StayPlateGalvanized.BackColor = System.Drawing.SystemColors.Control;
            this.StayPlateGalvanized.Checked = true;
            this.StayPlateGalvanized.Cursor = System.Windows.Forms.Cursors.Default;
            this.StayPlateGalvanized.ForeColor = System.Drawing.SystemColors.ControlText;
            this.StayPlateGalvanized.Location = new System.Drawing.Point(8, 16);
            this.StayPlateGalvanized.Name = "StayPlateGalvanized";
            this.StayPlateGalvanized.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StayPlateGalvanized.Size = new System.Drawing.Size(89, 16);
            this.StayPlateGalvanized.TabIndex = 14;
            this.StayPlateGalvanized.TabStop = true;
            this.StayPlateGalvanized.Text = "Galvanized";
            this.StayPlateGalvanized.UseVisualStyleBackColor = false;
            // 
            // StayPlateStainlessSteel
            // 
            this.StayPlateStainlessSteel.BackColor = System.Drawing.SystemColors.Control;
            this.StayPlateStainlessSteel.Cursor = System.Windows.Forms.Cursors.Default;
            this.StayPlateStainlessSteel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.StayPlateStainlessSteel.Location = new System.Drawing.Point(8, 34);
            this.StayPlateStainlessSteel.Name = "StayPlateStainlessSteel";
            this.StayPlateStainlessSteel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StayPlateStainlessSteel.Size = new System.Drawing.Size(100, 16);
            this.StayPlateStainlessSteel.TabIndex = 16;
            this.StayPlateStainlessSteel.TabStop = true;
            this.StayPlateStainlessSteel.Text = "Stainless steel";
            this.StayPlateStainlessSteel.UseVisualStyleBackColor = false;
            // 
            // txtComment
            // 
            this.txtComment.AcceptsReturn = true;
            this.txtComment.BackColor = System.Drawing.SystemColors.Window;
            this.txtComment.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtComment.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtComment.Location = new System.Drawing.Point(68, 36);
            this.txtComment.MaxLength = 40;
            this.txtComment.Name = "txtComment";
            this.txtComment.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtComment.Size = new System.Drawing.Size(281, 20);
            this.txtComment.TabIndex = 66;
            // 
            // _optEPMaterial_1
            // 
            this._optEPMaterial_1.BackColor = System.Drawing.SystemColors.Control;
            this._optEPMaterial_1.Cursor = System.Windows.Forms.Cursors.Default;
            this._optEPMaterial_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._optEPMaterial_1.Location = new System.Drawing.Point(8, 32);
            this._optEPMaterial_1.Name = "_optEPMaterial_1";
            this._optEPMaterial_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._optEPMaterial_1.Size = new System.Drawing.Size(89, 16);
            this._optEPMaterial_1.TabIndex = 24;
            this._optEPMaterial_1.TabStop = true;
            this._optEPMaterial_1.Text = "Stainless steel";
            this._optEPMaterial_1.UseVisualStyleBackColor = false;
            // 
            // fraEPMaterial
            // 
            this.fraEPMaterial.BackColor = System.Drawing.SystemColors.Control;
            this.fraEPMaterial.Controls.Add(this._optEPMaterial_1);
            this.fraEPMaterial.Controls.Add(this._optEPMaterial_0);
            this.fraEPMaterial.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fraEPMaterial.Location = new System.Drawing.Point(244, 124);
            this.fraEPMaterial.Name = "fraEPMaterial";
            this.fraEPMaterial.Padding = new System.Windows.Forms.Padding(0);
            this.fraEPMaterial.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fraEPMaterial.Size = new System.Drawing.Size(105, 57);
            this.fraEPMaterial.TabIndex = 65;
            this.fraEPMaterial.TabStop = false;
            this.fraEPMaterial.Text = "EP-material";
            // 
            // _optEPMaterial_0
            // 
            this._optEPMaterial_0.BackColor = System.Drawing.SystemColors.Control;
            this._optEPMaterial_0.Cursor = System.Windows.Forms.Cursors.Default;
            this._optEPMaterial_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this._optEPMaterial_0.Location = new System.Drawing.Point(8, 16);
            this._optEPMaterial_0.Name = "_optEPMaterial_0";
            this._optEPMaterial_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._optEPMaterial_0.Size = new System.Drawing.Size(89, 16);
            this._optEPMaterial_0.TabIndex = 23;
            this._optEPMaterial_0.TabStop = true;
            this._optEPMaterial_0.Text = "Galvanized";
            this._optEPMaterial_0.UseVisualStyleBackColor = false;
            // 
            // StayPlateAluminium
            // 
            this.StayPlateAluminium.BackColor = System.Drawing.SystemColors.Control;
            this.StayPlateAluminium.Cursor = System.Windows.Forms.Cursors.Default;
            this.StayPlateAluminium.ForeColor = System.Drawing.SystemColors.ControlText;
            this.StayPlateAluminium.Location = new System.Drawing.Point(8, 53);
            this.StayPlateAluminium.Name = "StayPlateAluminium";
            this.StayPlateAluminium.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StayPlateAluminium.Size = new System.Drawing.Size(89, 16);
            this.StayPlateAluminium.TabIndex = 17;
            this.StayPlateAluminium.TabStop = true;
            this.StayPlateAluminium.Text = "Aluminium";
            this.StayPlateAluminium.UseVisualStyleBackColor = false;
            // 
            // fraStayplates
            // 
            this.fraStayplates.BackColor = System.Drawing.SystemColors.Control;
            this.fraStayplates.Controls.Add(this.StayPlateGalvanized);
            this.fraStayplates.Controls.Add(this.StayPlateStainlessSteel);
            this.fraStayplates.Controls.Add(this.StayPlateAluminium);
            this.fraStayplates.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fraStayplates.Location = new System.Drawing.Point(124, 60);
            this.fraStayplates.Name = "fraStayplates";
            this.fraStayplates.Padding = new System.Windows.Forms.Padding(0);
            this.fraStayplates.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fraStayplates.Size = new System.Drawing.Size(113, 81);
            this.fraStayplates.TabIndex = 59;
            this.fraStayplates.TabStop = false;
            this.fraStayplates.Text = "Stayplates";
            // 
            // Frame4
            // 
            this.Frame4.BackColor = System.Drawing.SystemColors.Control;
            this.Frame4.Controls.Add(this.MaterialAluminium);
            this.Frame4.Controls.Add(this.MaterialStainlessSteel);
            this.Frame4.Controls.Add(this.MaterialGalvanized);
            this.Frame4.Controls.Add(this.MaterialMildSteel);
            this.Frame4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Frame4.Location = new System.Drawing.Point(12, 373);
            this.Frame4.Name = "Frame4";
            this.Frame4.Padding = new System.Windows.Forms.Padding(0);
            this.Frame4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Frame4.Size = new System.Drawing.Size(105, 89);
            this.Frame4.TabIndex = 58;
            this.Frame4.TabStop = false;
            this.Frame4.Text = "Material";
            // 
            // EndPackingSTG_1
            // 
            this.EndPackingSTG_1.BackColor = System.Drawing.SystemColors.Control;
            this.EndPackingSTG_1.Checked = true;
            this.EndPackingSTG_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.EndPackingSTG_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EndPackingSTG_1.Location = new System.Drawing.Point(8, 16);
            this.EndPackingSTG_1.Name = "EndPackingSTG_1";
            this.EndPackingSTG_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.EndPackingSTG_1.Size = new System.Drawing.Size(89, 16);
            this.EndPackingSTG_1.TabIndex = 21;
            this.EndPackingSTG_1.TabStop = true;
            this.EndPackingSTG_1.Text = "STG-1";
            this.EndPackingSTG_1.UseVisualStyleBackColor = false;
            this.EndPackingSTG_1.CheckedChanged += new System.EventHandler(this.EndPacking_CheckedChanged);
            // 
            // EndPackingPTG_120
            // 
            this.EndPackingPTG_120.BackColor = System.Drawing.SystemColors.Control;
            this.EndPackingPTG_120.Cursor = System.Windows.Forms.Cursors.Default;
            this.EndPackingPTG_120.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EndPackingPTG_120.Location = new System.Drawing.Point(8, 32);
            this.EndPackingPTG_120.Name = "EndPackingPTG_120";
            this.EndPackingPTG_120.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.EndPackingPTG_120.Size = new System.Drawing.Size(89, 16);
            this.EndPackingPTG_120.TabIndex = 22;
            this.EndPackingPTG_120.TabStop = true;
            this.EndPackingPTG_120.Text = "PTG-120";
            this.EndPackingPTG_120.UseVisualStyleBackColor = false;
            this.EndPackingPTG_120.CheckedChanged += new System.EventHandler(this.EndPacking_CheckedChanged);
            // 
            // fraEndpacking
            // 
            this.fraEndpacking.BackColor = System.Drawing.SystemColors.Control;
            this.fraEndpacking.Controls.Add(this.EndPackingSTG_1);
            this.fraEndpacking.Controls.Add(this.EndPackingPTG_120);
            this.fraEndpacking.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fraEndpacking.Location = new System.Drawing.Point(244, 60);
            this.fraEndpacking.Name = "fraEndpacking";
            this.fraEndpacking.Padding = new System.Windows.Forms.Padding(0);
            this.fraEndpacking.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fraEndpacking.Size = new System.Drawing.Size(105, 57);
            this.fraEndpacking.TabIndex = 61;
            this.fraEndpacking.TabStop = false;
            this.fraEndpacking.Text = "Endpacking";
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(14, 13);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(49, 17);
            this.Label1.TabIndex = 63;
            this.Label1.Text = "Name";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboFrameRadius
            // 
            this.cboFrameRadius.BackColor = System.Drawing.SystemColors.Window;
            this.cboFrameRadius.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboFrameRadius.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFrameRadius.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboFrameRadius.Items.AddRange(new object[] {
            "2 = 100 mm",
            "4 = 160 mm",
            "6 = 220 mm",
            "8 = 280 mm"});
            this.cboFrameRadius.Location = new System.Drawing.Point(8, 16);
            this.cboFrameRadius.Name = "cboFrameRadius";
            this.cboFrameRadius.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboFrameRadius.Size = new System.Drawing.Size(89, 21);
            this.cboFrameRadius.TabIndex = 9;
            this.cboFrameRadius.SelectedIndexChanged += new System.EventHandler(this.cboFrameRadius_SelectedIndexChanged);
            // 
            // boxRadius
            // 
            this.boxRadius.BackColor = System.Drawing.SystemColors.Control;
            this.boxRadius.Controls.Add(this.cboFrameRadius);
            this.boxRadius.ForeColor = System.Drawing.SystemColors.ControlText;
            this.boxRadius.Location = new System.Drawing.Point(12, 270);
            this.boxRadius.Name = "boxRadius";
            this.boxRadius.Padding = new System.Windows.Forms.Padding(0);
            this.boxRadius.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.boxRadius.Size = new System.Drawing.Size(106, 49);
            this.boxRadius.TabIndex = 58;
            this.boxRadius.TabStop = false;
            this.boxRadius.Text = "RGSC Radius";
            // 
            // FrameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 484);
            this.Controls.Add(this.boxRadius);
            this.Controls.Add(this.fraType);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.fraCalculationOverride);
            this.Controls.Add(this.ButtonOk);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Frame5);
            this.Controls.Add(this.Frame2);
            this.Controls.Add(this.fraCompressionPlate);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.fraEPMaterial);
            this.Controls.Add(this.fraStayplates);
            this.Controls.Add(this.Frame4);
            this.Controls.Add(this.fraEndpacking);
            this.Controls.Add(this.Label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrameForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrameForm";
            this.Load += new System.EventHandler(this.FrameForm_Load);
            this.fraType.ResumeLayout(false);
            this.fraCalculationOverride.ResumeLayout(false);
            this.fraCalculationOverride.PerformLayout();
            this.Frame5.ResumeLayout(false);
            this.Frame2.ResumeLayout(false);
            this.fraCompressionPlate.ResumeLayout(false);
            this.fraEPMaterial.ResumeLayout(false);
            this.fraStayplates.ResumeLayout(false);
            this.Frame4.ResumeLayout(false);
            this.fraEndpacking.ResumeLayout(false);
            this.boxRadius.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
