using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using VelroRa.Core.Domain;
using VelroRa.Core.Extension;
using VelroRa.Core.Presenter;
using VelroRa.Core.Service;
using VelroRa.Core.Utils;
using VelroRa.View.Cables.Rules;
using VelroRa.View.Cables.Table;

namespace VelroRa.View.UserControls.Cables
{
    public partial class EditCablesForm : Form
    {
        private const string Unchanged = "(unchanged)";

        private readonly GridViewRowCollection rows;
        private readonly IList<GridViewRowInfo> selectedRows;
        private readonly Frame currentFrame;
        private readonly CableModuleTypeRestrictionDto[] restrictions;
        private readonly IList<CableUserType> favorites;

        public object CurrentCableTypeValue { get; private set; }

        public EditCablesForm(GridViewRowCollection rows, Frame currentFrame, CableModuleTypeRestrictionDto[] restrictions,
                              ObservableCollection<CableUserType> favorites, object defaultTypeValue)
            : this(favorites, false)
        {
            this.rows = rows;
            this.currentFrame = currentFrame;
            this.restrictions = restrictions;
            Text = currentFrame != null ? "Add multiple cables to " + currentFrame.Name : "Add multiple cables";
            cboType.SelectedItem = cboType.Items.Cast<object>().FirstOrDefault(i => i is CableTypeListItem && Equals(((CableTypeListItem)i).Block, defaultTypeValue));
            if (cboType.SelectedIndex < 0)
                cboType.SelectedIndex = 0;
            txtName.Text = "New cable";
            CurrentCableTypeValue = defaultTypeValue;
        }

        public EditCablesForm(GridViewSelectedRowsCollection selectedRows, ObservableCollection<CableUserType> favorites)
            : this(favorites, true)
        {
            this.selectedRows = selectedRows.Cast<GridViewRowInfo>().ToList();
            Text = "Edit " + this.selectedRows.Count + " selected cables";
            lblCount.Visible = false;
            numCount.Visible = false;
            lblInfo.Text = "Empty fields and " + Unchanged + " keep the current values.";
            UpdateModuleSizes();
            cboModuleSize.SelectedIndex = 0;
        }

        private EditCablesForm(IEnumerable<CableUserType> favorites, bool editMode)
        {
            InitializeComponent();
            this.favorites = favorites != null ? favorites.ToList() : new List<CableUserType>();

            if (editMode)
            {
                cboCableType.Items.Add("");
                cboType.Items.Add(Unchanged);
            }
            cboCableType.Items.AddRange(this.favorites.Select(f => (object)f.Summary).Distinct().ToArray());
            cboType.Items.AddRange(Context.CableService.GetCableListCableTypesSorted().Cast<object>().ToArray());
            cboType.SelectedIndex = 0;
            UpdateModuleSizes();
        }

        private bool IsEditMode
        {
            get { return selectedRows != null; }
        }

        private void UpdateModuleSizes()
        {
            var selected = cboModuleSize.SelectedItem as CableListModuleSize;
            var type = cboType.SelectedItem as CableTypeListItem;
            IEnumerable<CableListModuleSize> sizes = CableListModuleSize.ALL_VALID;
            if (restrictions != null && type != null && DecimalFormatter.IsDecimal(txtDiameter.Text))
                sizes = ModuleSizeRule.GetModuleSizesForDiameter(txtDiameter.Text, type.Block, restrictions);

            cboModuleSize.Items.Clear();
            if (IsEditMode)
                cboModuleSize.Items.Add(Unchanged);
            cboModuleSize.Items.AddRange(sizes.Cast<object>().ToArray());
            cboModuleSize.SelectedItem = selected != null && cboModuleSize.Items.Contains(selected) ? (object)selected : null;
            if (cboModuleSize.SelectedIndex < 0 && cboModuleSize.Items.Count > 0)
                cboModuleSize.SelectedIndex = 0;
        }

        private void cboCableType_SelectedIndexChanged(object sender, EventArgs e)
        {
            var userType = favorites.FirstOrDefault(f => f.Summary == cboCableType.Text);
            if (userType == null)
                return;
            if (!string.IsNullOrEmpty(userType.Name))
                txtName.Text = userType.Name;
            if (userType.Diameter != 0)
                txtDiameter.Text = userType.Diameter.ToDiameterString();
        }

        private void txtDiameter_TextChanged(object sender, EventArgs e)
        {
            UpdateModuleSizes();
        }

        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateModuleSizes();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (IsEditMode)
                EditRows();
            else
                AddRows();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void AddRows()
        {
            var type = (CableTypeListItem)cboType.SelectedItem;
            var size = cboModuleSize.SelectedItem as CableListModuleSize;
            for (var i = 0; i < numCount.Value; i++)
            {
                var row = rows.AddNew();
                row.Cells[Column.CABLE_NAME].Value = txtName.Text.Trim();
                row.Cells[Column.CABLE_TYPE].Value = cboCableType.Text;
                row.Cells[Column.DIAMETER].Value = txtDiameter.Text.Trim();
                row.Cells[Column.TYPE].Value = type.Block;
                row.Cells[Column.MODULE_SIZE].Value = size != null ? size.Size : CableListModuleSizeValue.AUTO;
                row.Cells[Column.WINDOW].Value = "";
                row.Cells[Column.FRAME_NAME].Value = currentFrame != null ? currentFrame.Name : "";
                var item = row.DataBoundItem as CableListItem;
                if (item != null && currentFrame != null)
                    item.FrameReference = currentFrame;
            }
            CurrentCableTypeValue = type.Block;
        }

        private void EditRows()
        {
            var type = cboType.SelectedItem as CableTypeListItem;
            var size = cboModuleSize.SelectedItem as CableListModuleSize;
            foreach (var row in selectedRows)
            {
                if (txtName.Text.Trim().Length > 0)
                    row.Cells[Column.CABLE_NAME].Value = txtName.Text.Trim();
                if (cboCableType.Text.Length > 0)
                    row.Cells[Column.CABLE_TYPE].Value = cboCableType.Text;
                if (txtDiameter.Text.Trim().Length > 0)
                    row.Cells[Column.DIAMETER].Value = txtDiameter.Text.Trim();
                if (type != null)
                    row.Cells[Column.TYPE].Value = type.Block;
                if (size != null)
                    row.Cells[Column.MODULE_SIZE].Value = size.Size;
            }
        }
    }
}
