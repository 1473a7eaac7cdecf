// Stand-in for Telerik UI for WinForms (RadGridView cells and drop-down editor, on DataGridView): only what VelroRa needs.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    internal static class CellBinding
    {
        public static GridViewColumn Column(DataGridViewCell cell)
        {
            return cell.OwningColumn == null ? null : cell.OwningColumn.Tag as GridViewColumn;
        }

        public static RadGridView Grid(DataGridViewCell cell)
        {
            return cell.DataGridView == null ? null : cell.DataGridView.Parent as RadGridView;
        }

        public static object Get(DataGridViewCell cell, int rowIndex)
        {
            var grid = Grid(cell);
            var row = grid == null ? null : grid.RowAt(rowIndex);
            return row == null || Column(cell) == null ? null : row.GetValue(Column(cell));
        }

        public static bool Set(DataGridViewCell cell, int rowIndex, object value)
        {
            var grid = Grid(cell);
            return grid == null || grid.UserWrite(rowIndex, cell.ColumnIndex, value);
        }
    }

    internal class GridCell : DataGridViewTextBoxCell
    {
        public override Type ValueType { get { return typeof(object); } }

        public override Type EditType
        {
            get { return CellBinding.Column(this) is GridViewComboBoxColumn ? typeof(ComboEditor) : base.EditType; }
        }

        protected override object GetValue(int rowIndex)
        {
            return CellBinding.Get(this, rowIndex);
        }

        public override bool KeyEntersEditMode(KeyEventArgs e)
        {
            var key = e.KeyCode;
            if (e.Control || e.Alt || ((GridControl)DataGridView).KeyReleased) return false;
            return key == Keys.F2 || key == Keys.Space || (key >= Keys.D0 && key <= Keys.Z) || (key >= Keys.NumPad0 && key <= Keys.Divide) || (key >= Keys.OemSemicolon && key <= Keys.Oem102);
        }

        protected override bool SetValue(int rowIndex, object value)
        {
            return CellBinding.Set(this, rowIndex, value);
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            var combo = CellBinding.Column(this) as GridViewComboBoxColumn;
            return base.GetFormattedValue(combo != null ? combo.Display(value) : value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            var item = formattedValue as ListItem;
            return item != null ? item.Value : formattedValue;
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            var combo = CellBinding.Column(this) as GridViewComboBoxColumn;
            var editor = DataGridView.EditingControl as ComboEditor;
            if (combo == null || editor == null)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                CellBinding.Grid(this).EditorInitialized(rowIndex, CellBinding.Column(this), null);
                return;
            }
            editor.DropDownStyle = combo.DropDownStyle == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            editor.Font = dataGridViewCellStyle.Font;
            editor.Original = GetValue(rowIndex);
            editor.OriginalText = combo.Display(editor.Original);
            var element = new RadDropDownListEditorElement(editor, combo);
            element.DataSource = combo.DataSource;
            element.SelectedValue = editor.Original;
            if (editor.SelectedIndex < 0 && editor.DropDownStyle == ComboBoxStyle.DropDown) editor.Text = editor.OriginalText;
            CellBinding.Grid(this).EditorInitialized(rowIndex, combo, new RadDropDownListEditor(element));
            editor.EditingControlValueChanged = false;
        }
    }

    internal class GridCheckCell : DataGridViewCheckBoxCell
    {
        public override Type ValueType { get { return typeof(bool); } }

        protected override object GetValue(int rowIndex)
        {
            return CellBinding.Get(this, rowIndex) ?? false;
        }

        protected override bool SetValue(int rowIndex, object value)
        {
            return CellBinding.Set(this, rowIndex, value);
        }
    }

    internal class ComboEditor : ComboBox, IDataGridViewEditingControl
    {
        internal object Original { get; set; }
        internal string OriginalText { get; set; }
        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor { get { return Cursors.Default; } }
        public bool RepositionEditingControlOnValueChange { get { return false; } }

        public object EditingControlFormattedValue
        {
            get { return GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting); }
            set { }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            if (SelectedItem != null) return SelectedItem;
            if (DropDownStyle == ComboBoxStyle.DropDown && Text != OriginalText) return Text;
            return new ListItem(Original, OriginalText);
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            var key = keyData & Keys.KeyCode;
            return key == Keys.Up || key == Keys.Down || key == Keys.PageUp || key == Keys.PageDown || key == Keys.F4 || !dataGridViewWantsInputKey;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditingControlValueChanged = true;
            if (EditingControlDataGridView != null) EditingControlDataGridView.NotifyCurrentCellDirty(true);
        }
    }
}
