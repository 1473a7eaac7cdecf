/*
 * Dialog for editing one cable's name, count, user type, diameter, cable type and module size.
 * ShowView loads a CableOptionsDto into the controls and blocks in ShowDialog. The change handlers
 * enable each module size radio button only where its restriction accepts the current diameter and
 * type. OK builds a new dto, has the presenter validate it, and saves it after closing. The radio
 * buttons and the restriction array are paired by index, so both must keep the same order.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using VelroRa.Core.Domain;
using VelroRa.Core.Extension;
using VelroRa.Core.Presenter;
using VelroRa.Core.Presenter.Dto;
using VelroRa.Core.Service;
using VelroRa.Core.View;

namespace VelroRa.View
{
	public partial class CableForm : BaseView, ICableView
	{ 
        /// <summary>
        /// Ordered Auto, 15 … 120; index i matches CableModuleSizeRestrictions[i], and a longer
        /// restriction array would index past the end.
        /// </summary>
        public RadioButton[] cableModuleSizeOptions;
        private ICablePresenter _presenter;

	    public ICablePresenter Presenter
	    {
            get { return _presenter; }
            set { _presenter = value; }
	    }

	    public CableModuleTypeRestrictionDto[] CableModuleSizeRestrictions { get; set; }
	    public IList<CableUserType> UserTypes { get; set; }

        public CableForm()
			: base()
		{
			InitializeComponent();
            cboType.Items.Add(new CableTypeOption { Description = "Regular", CableType = CableType.Regular });
            cboType.Items.Add(new CableTypeOption { Description = "Add Block", CableType = CableType.AddBlock });
            cboType.Items.Add(new CableTypeOption { Description = "Add Block Plugged", CableType = CableType.AddBlockPlugged });

            // Bound by property name as strings, so renaming CableTypeOption's members breaks the
            // display.
            cboType.DisplayMember = "Description";
            cboType.ValueMember = "CableType";

            cableModuleSizeOptions = new[] { optModuleSizeAuto, optModuleSize15, optModuleSize20, optModuleSize30, optModuleSize40, optModuleSize60, optModuleSize90, optModuleSize120 };
		}

		public new void ShowView(CableOptionsDto cableDto, IList<CableUserType> cableUserTypes, CableModuleTypeRestrictionDto[] cableModuleSizeRestrictions)
		{
            // Stored first because setting the text box and combo below can raise handlers that
            // call SetModuleSizeOptions, which reads these restrictions.
            CableModuleSizeRestrictions = cableModuleSizeRestrictions;
			UserTypes = cableUserTypes;
            
            Text = cableDto.Title;
            
			txtName.Text = cableDto.Name;
		    // A zero diameter shows as an empty box, which the handlers treat as diameter 0 of
		    // type Regular.
		    txtDiameter.Text = cableDto.Diameter == 0 ? "" : cableDto.Diameter.ToString();
            txtNumberOfCables.Text = cableDto.NumberOfCables.ToString();
			txtNumberOfCables.Enabled = cableDto.IsNumberOfCablesEnabled;
		    // The enum's integer value is used as the list index, so the constructor's items must
		    // follow the enum's order.
		    cboType.SelectedIndex = (int) cableDto.CableType;

            for (var i = 0; i < CableModuleSizeRestrictions.Length; i++)
            {
                // If no restriction has the dto's size, the buttons keep their previous check
                // state.
                if (CableModuleSizeRestrictions[i].ModuleSize == cableDto.CableModuleSize)
                {
                    cableModuleSizeOptions[i].Checked = true;
                }
            }

            // Called directly since the handlers fire only when a value actually changes.
            SetModuleSizeOptions(cableDto.Diameter, cableDto.CableType);
            
			cboUserType.Items.Clear();
			var j = 0;
            int selectedIndex = -1;
			foreach (CableUserType userType in cableUserTypes)
			{
				cboUserType.Items.Add(userType.TypeName);
                if (userType.TypeName == cableDto.Description)
                    selectedIndex = j;
				j++;
			}

            //Adds the previous one if we were given an unexpected one.
            if (selectedIndex == -1 && !string.IsNullOrEmpty(cableDto.Description))
            {
                cboUserType.Items.Add(cableDto.Description);
                selectedIndex = j;
            }

            // Stays -1 (no selection) when the description is empty. For example, with three user
            // types and an unlisted description, the description is appended and index 3 is
            // chosen. A changed index raises cboCableType_SelectedIndexChanged, which may
            // overwrite the name and diameter just loaded.
            cboUserType.SelectedIndex = selectedIndex;

            // Blocks until the dialog closes; saving happens in cmdOK_Click.
            ShowDialog();
		}
        // ReSharper disable once UnusedParameter.Local
        public void frmCable_Load(Object eventSender, EventArgs eventArgs)
		{

		}

		// ReSharper disable once UnusedParameter.Local
		public void frmCable_FormClosed(Object eventSender, FormClosedEventArgs eventArgs)
		{

		}


		public void cboCableType_SelectedIndexChanged(Object eventSender, EventArgs eventArgs)
		{
            // Matched by displayed text, so an appended description finds no user type and changes
            // nothing.
            CableUserType userType = UserTypes.FirstOrDefault(c => c.TypeName == cboUserType.Text);
            if (userType != null)
            {
                // A zero diameter or empty name on the type keeps the current value.
                if (userType.Diameter != 0)
                {
                    txtDiameter.Text = userType.Diameter.ToDiameterString();
                }

                if (!string.IsNullOrEmpty(userType.Name))
                {
                    txtName.Text = userType.Name;    
                }
                

                SetModuleSizeOptions(txtDiameter.DecimalValue, ((CableTypeOption) cboType.SelectedItem).CableType);
            }
		}

		public void cmdCancel_Click(Object eventSender, EventArgs eventArgs)
		{
			Close();
		}

		public void cmdOK_Click(Object eventSender, EventArgs eventArgs)
		{

            CableModuleSize moduleSize = CableModuleSize.Auto;
            // Takes the first button that is both checked and enabled. For example, if 40 is
            // checked but disabled for the diameter, the size stays Auto.
            for (var i = 0; i < cableModuleSizeOptions.Length; i++)
            {
                if (cableModuleSizeOptions[i].Checked && cableModuleSizeOptions[i].Enabled)
                {
                    moduleSize = CableModuleSizeRestrictions[i].ModuleSize;
                    break;
                }
            }

			string cableDescription = cboUserType.Text;
            
			var cableDto = new CableOptionsDto {
                CableModuleSize = moduleSize,
                Name = txtName.Text.Trim(),
                CableType = ((CableTypeOption)cboType.SelectedItem).CableType,
                Diameter = txtDiameter.DecimalValue,
				NumberOfCables = txtNumberOfCables.IntValue,
				Description = cableDescription
			};

			// On failed validation the dialog stays open.
			if (Presenter.ValidateCableItem(cableDto))
			{
				Close();

				Presenter.SaveCableItem(cableDto);
			}
		}

        // ReSharper disable once UnusedParameter.Local
        public void cboType_SelectedIndexChanged(Object eventSender, EventArgs eventArgs)
        {
            if (txtDiameter.Text != "")
            {
                SetModuleSizeOptions(txtDiameter.DecimalValue, ((CableTypeOption)cboType.SelectedItem).CableType);
            }
            else
            {
                SetModuleSizeOptions(0, CableType.Regular);
            }
        }

        // ReSharper disable once UnusedParameter.Local
	    public void txtDiameter_TextChanged(Object eventSender, EventArgs eventArgs)
        {
            // SelectedItem can still be null when ShowView sets the diameter before choosing a
            // type.
            if (txtDiameter.Text != "" && cboType.SelectedItem != null)
            {
                SetModuleSizeOptions(txtDiameter.DecimalValue, ((CableTypeOption)cboType.SelectedItem).CableType);
            }
            else
            {
                SetModuleSizeOptions(0, CableType.Regular);
            }
	    }

        /// <summary>
        /// Only Enabled changes; a checked button that becomes disabled is ignored by cmdOK_Click.
        /// </summary>
        private void SetModuleSizeOptions(decimal diameter, CableType type)
        {
            for (var i = 0; i < CableModuleSizeRestrictions.Length; i++)
            {
                cableModuleSizeOptions[i].Enabled = CableModuleSizeRestrictions[i].IsValidFor(type, diameter);
            }
        }

        public class CableTypeOption
        {
            public CableType CableType { get; set; }
            public string Description { get; set; }
        }
	}
}
