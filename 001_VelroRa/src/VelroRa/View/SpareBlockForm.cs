/*
 * A modal dialog lets the user pick a block count, a kind (solid or U-block) and a module size,
 * then passes the choice to a presenter. The constructor pairs each size radio button with a key
 * string by array position. ShowView checks the supplied block list against those arrays, checks
 * the button whose key matches the current selection, and opens the dialog. On OK, the checked
 * button's position maps back to a key, that key finds the matching entry in the stored list, and
 * the presenter validates it before saving.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter;
using VelroRa.Core.Presenter.Dto;
using VelroRa.Core.Service;
using VelroRa.Core.View;
using VelroRa.UI;

namespace VelroRa.View
{
    public partial class SpareBlockForm : BaseView, ISpareBlockView
    {
        public ISpareBlockPresenter Presenter 
        {
            get { return _presenter; }
            set { _presenter = value; }
        }

        private ISpareBlockPresenter _presenter;

        private RadioButton[] SolidRadioButtons { get; set; }
        private RadioButton[] UBlockRadioButtons { get; set; }
        private string[] SolidKeys { get; set; }
        private string[] UBlockKeys { get; set; }
        /// <summary>
        /// Set only by the ShowView overload that takes arguments; cmdOK_Click reads it, so that
        /// overload must run before OK is pressed.
        /// </summary>
        private IList<SpareBlockTypeDto> SpareBlocks { get; set; }

        public SpareBlockForm()
        {
            InitializeComponent();

            SolidRadioButtons = new[] { optModuleSize5, optModuleSize10, optModuleSize15, optModuleSize20, optModuleSize30, optModuleSize40, optModuleSize60, optModuleSize90x30, optModuleSize120X5, optModuleSize120X10 };
            // Position i of this array is the key for SolidRadioButtons[i], so optModuleSize90x30
            // at index 7 pairs with "90X30/0". Reordering one array without the other would check
            // the wrong button and look up the wrong entry.
            SolidKeys = new[] { "5/0", "10/0", "15/0", "20/0", "30/0", "40/0", "60/0", "90X30/0", "24X5/0", "12X10/0" };

            UBlockRadioButtons = new[] { optModuleSizeU30, optModuleSizeU40, optModuleSizeU60, optModuleSizeU90, optModuleSizeU120 };
            UBlockKeys = new[] { "30U", "40U", "60U", "90U", "120U" };

            // Only the lengths are compared; a swapped pair of keys would pass this check.
            if (SolidRadioButtons.Length != SolidKeys.Length || UBlockRadioButtons.Length != UBlockKeys.Length)
            {
                throw new Exception("SpareBlock view configuration isn't correct.");
            }
        }

        public void ShowView(SpareBlockOptions value, IList<SpareBlockTypeDto> spareBlocks, bool isNumberOfEnabled) 
        {
            // When disabled, the box still shows the incoming count but cannot be edited.
            if (isNumberOfEnabled)
            {
                txtNumberOfBlocks.ForeColor = SystemColors.WindowText;
                txtNumberOfBlocks.BackColor = SystemColors.Window;
                txtNumberOfBlocks.Enabled = true;
            }
            else
            {
                txtNumberOfBlocks.ForeColor = SystemColors.GrayText;
                txtNumberOfBlocks.BackColor = SystemColors.Control;
                txtNumberOfBlocks.Enabled = false;
            }
            txtNumberOfBlocks.Text = value.NumberOfBlocks.ToString();
            SpareBlocks = spareBlocks;
            // Throws unless the list holds exactly 10 solid and 5 U-block entries, matching the
            // button arrays.
            ValidateSpareBlockTypeConfiguration();

            optUBlock.Checked = value.SelectedSpareBlock.SpareBlockDataType == SpareBlockDataType.UBlock;
            optSpareBlock.Checked = value.SelectedSpareBlock.SpareBlockDataType == SpareBlockDataType.Solid;

            fraModuleSize.Visible = value.SelectedSpareBlock.SpareBlockDataType == SpareBlockDataType.Solid;
            fraUBlock.Visible = value.SelectedSpareBlock.SpareBlockDataType == SpareBlockDataType.UBlock;

            // A kind other than Solid or UBlock throws here, before any size button is touched.
            var currentOptionControls = GetCurrentRadioButtonList(value.SelectedSpareBlock.SpareBlockDataType);
            var currentKeys = GetCurrentKeys(value.SelectedSpareBlock.SpareBlockDataType);
            bool foundSelection = false;

            // Every button in the group is assigned, so all buttons other than the match are
            // unchecked. For key "40/0", only index 5 ends up checked.
            for (int i = 0; i < currentKeys.Length; i++)
            {
                currentOptionControls[i].Checked = currentKeys[i] == value.SelectedSpareBlock.Key;
                foundSelection |= currentOptionControls[i].Checked;
            }

            // Raised when the incoming key is not among the keys of its kind, after the buttons
            // have already been changed.
            if (!foundSelection) throw new Exception("Configuration exception, no SpareBlockType found");

            // ShowDialog blocks until the dialog closes, so ShowView returns only after OK or
            // Cancel.
            ShowDialog();
        }

        private string[] GetCurrentKeys(SpareBlockDataType spareBlockDataType)
        {
            if (spareBlockDataType == SpareBlockDataType.Solid) return SolidKeys;
            else if (spareBlockDataType == SpareBlockDataType.UBlock) return UBlockKeys;
            else throw new Exception("Configuration error in SpareBlockView, unknown type " + spareBlockDataType);
        }

        private RadioButton[] GetCurrentRadioButtonList(SpareBlockDataType spareBlockDataType)
        {
            if (spareBlockDataType == SpareBlockDataType.Solid) return SolidRadioButtons;
            else if (spareBlockDataType == SpareBlockDataType.UBlock) return UBlockRadioButtons;
            else throw new Exception("Configuration error in SpareBlockView, unknown type " + spareBlockDataType);
        }

        private void ValidateSpareBlockTypeConfiguration()
        {
            if (SpareBlocks.Count(s => s.SpareBlockDataType == SpareBlockDataType.Solid) != SolidRadioButtons.Length) throw new Exception("SpareBlockView, configuration error wrong number of elements in spareblock list (solid)");
            if (SpareBlocks.Count(s => s.SpareBlockDataType == SpareBlockDataType.UBlock) != UBlockRadioButtons.Length) throw new Exception("SpareBlockView, configuration error wrong number of elements in spareblock list (solid)");
        }

        private void SpareBlock_Load(object eventSender, EventArgs eventArgs)
        {
        }

        public void cmdCancel_Click(object eventSender, EventArgs eventArgs)
        {
            Close();
        }

        public void cmdOK_Click(object eventSender, EventArgs eventArgs)
        {
            var spareBlockDataType = GetCurrentSelectedSpareBlockType();
            var currentOptionControls = GetCurrentRadioButtonList(spareBlockDataType);
            var optionKeys = GetCurrentKeys(spareBlockDataType);
            // The index within the radio button group is reused as the index into the parallel key
            // array.
            var controlIndex = RadioButtonHelper.GetSelectedOptionButtonIndex(currentOptionControls);
            var selectedKey = optionKeys[controlIndex];
            // Single throws if no entry, or more than one entry, has this kind and key.
            var spareBlock = SpareBlocks.Single(s => s.SpareBlockDataType == spareBlockDataType && s.Key == selectedKey);
            var spareBlockOptions = new SpareBlockOptions
            {
                NumberOfBlocks = txtNumberOfBlocks.IntValue,
                SelectedSpareBlock = spareBlock
            };

            // If validation fails, the dialog stays open with the user's choices intact. On
            // success it closes first and then saves.
            if (Presenter.ValidateSpareBlock(spareBlockOptions))
            {
                Close();
                Presenter.SaveSpareBlock(spareBlockOptions);
            }
        }

        private SpareBlockDataType GetCurrentSelectedSpareBlockType()
        {
            // Any state other than optUBlock being checked is read as Solid.
            if (optUBlock.Checked) return SpareBlockDataType.UBlock;
            return SpareBlockDataType.Solid;
        }

        /// <summary>
        /// The designer wires both kind buttons' CheckedChanged events here, so switching the kind
        /// fires this twice: once for the button losing its check and once for the one gaining it.
        /// </summary>
        public void Type_Changed(object eventSender, EventArgs eventArgs)
        {
            fraModuleSize.Visible = optSpareBlock.Checked;
            fraUBlock.Visible = optUBlock.Checked;
        }

        /// <summary>
        /// Reopens the dialog without refreshing the buttons or SpareBlocks from any new data.
        /// </summary>
        public void ShowView()
        {
            ShowDialog();
        }
    }
}
