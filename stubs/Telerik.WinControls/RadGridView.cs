// Stand-in for Telerik UI for WinForms (RadGridView as an editable grid on DataGridView): only the members VelroRa calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    internal class GridControl : DataGridView
    {
        public GridControl()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AutoGenerateColumns = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            RowHeadersWidth = 24;
            BackgroundColor = SystemColors.Window;
            DoubleBuffered = true;
        }

        internal bool KeyReleased { get; private set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) base.OnMouseDown(e);
            else ((RadGridView)Parent).GridMouseDown(e);
        }

        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            KeyReleased = m.Msg == 0x101;
            return base.ProcessKeyEventArgs(ref m);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (base.ProcessCmdKey(ref msg, keyData)) return true;
            return !IsCurrentCellInEditMode && ((RadGridView)Parent).ProcessKey(keyData);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            bool result = base.ProcessDialogKey(keyData);
            if ((keyData & Keys.KeyCode) == Keys.Enter) ((RadGridView)Parent).LeaveNewRow();
            return result;
        }
    }

    public class RadGridView : RadControl
    {
        private readonly List<GridViewRowInfo> allRows = new List<GridViewRowInfo>();
        private readonly List<GridViewRowInfo> childRows = new List<GridViewRowInfo>();
        private object dataSource;
        private int updates;
        private bool dirty, rebuilding, newRowActive, clickEdit, clickEditing;
        private RadElement focused;

        public RadGridView()
        {
            Dgv = new GridControl { Dock = DockStyle.Fill };
            MasterTemplate = new MasterGridViewTemplate(this);
            Rows = new GridViewRowCollection(this, allRows);
            ChildRows = new GridViewChildRowCollection(childRows);
            NewRow = new GridViewNewRowInfo(this);
            FilterDescriptors = new FilterDescriptorCollection();
            FilterDescriptors.Changed += RefreshView;
            SortDescriptors = new SortDescriptorCollection();
            SortDescriptors.Changed += RefreshView;
            TableElement = new GridTableElement(this);
            GridViewElement = new RadGridViewElement(ElementTree);
            Controls.Add(Dgv);
            Dgv.CellBeginEdit += OnCellBeginEdit;
            Dgv.CellEndEdit += (s, e) => ActiveEditor = null;
            Dgv.CellFormatting += OnCellFormatting;
            Dgv.CellPainting += OnCellPainting;
            Dgv.CurrentCellChanged += OnCurrentCellChanged;
            Dgv.SelectionChanged += (s, e) => { if (!rebuilding && SelectionChanged != null) SelectionChanged(this, e); };
            Dgv.ColumnHeaderMouseClick += (s, e) => { if (e.Button == MouseButtons.Left) ToggleSort(ColumnAt(e.ColumnIndex)); };
            Dgv.DataError += (s, e) => e.ThrowException = false;
            Dgv.MouseDown += (s, e) => GridMouseDown(e);
            Dgv.MouseUp += OnGridMouseUp;
            Dgv.MouseClick += (s, e) => OnMouseClick(e);
            RefreshView();
        }

        internal DataGridView Dgv { get; private set; }
        internal GridViewNewRowInfo NewRow { get; private set; }
        public MasterGridViewTemplate MasterTemplate { get; private set; }
        public GridViewRowCollection Rows { get; private set; }
        public GridViewChildRowCollection ChildRows { get; private set; }
        public FilterDescriptorCollection FilterDescriptors { get; private set; }
        public SortDescriptorCollection SortDescriptors { get; private set; }
        public GridTableElement TableElement { get; private set; }
        public RadGridViewElement GridViewElement { get; private set; }
        public IInputEditor ActiveEditor { get; private set; }
        public bool EnableCustomSorting { get; set; }
        public RadGridViewBeginEditMode BeginEditMode { get; set; }
        public RadGridViewEnterKeyMode EnterKeyMode { get; set; }
        public bool IsInEditMode { get { return Dgv.IsCurrentCellInEditMode; } }
        public override RadElement FocusedElement { get { return focused; } }

        public GridViewClipboardPasteMode ClipboardPasteMode
        {
            get { return MasterTemplate.ClipboardPasteMode; }
            set { MasterTemplate.ClipboardPasteMode = value; }
        }

        public event GridViewCellCancelEventHandler CellBeginEdit;
        public event GridViewCellEventHandler CellEditorInitialized;
        public event CellValidatingEventHandler CellValidating;
        public event GridViewCellEventHandler CellValueChanged;
        public event CellFormattingEventHandler CellFormatting;
        public event GridViewRowEventHandler DefaultValuesNeeded;
        public event GridViewRowEventHandler UserAddedRow;
        public event GridViewRowEventHandler UserDeletedRow;
        public event EventHandler SelectionChanged;
        public event ContextMenuOpeningEventHandler ContextMenuOpening;
        public event GridViewClipboardEventHandler Pasting;
        public event GridViewCustomSortingEventHandler CustomSorting;
        public event GroupSummaryEvaluateEventHandler GroupSummaryEvaluate;

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                var old = dataSource as IObservableList;
                if (old != null) old.CollectionChanged -= OnCollectionChanged;
                dataSource = value;
                var list = value as IObservableList;
                if (list != null) list.CollectionChanged += OnCollectionChanged;
                allRows.Clear();
                SyncRows();
            }
        }

        public GridViewRowInfo CurrentRow
        {
            get { return Dgv.CurrentCell == null ? null : RowAt(Dgv.CurrentCell.RowIndex); }
        }

        public GridDataCellElement CurrentCell
        {
            get
            {
                var c = Dgv.CurrentCell;
                return c == null ? null : new GridDataCellElement(new GridRowElement(this, RowAt(c.RowIndex)), ColumnAt(c.ColumnIndex));
            }
        }

        public GridViewSelectedRowsCollection SelectedRows
        {
            get
            {
                var indexes = Dgv.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).Where(i => i >= 0 && i < childRows.Count).OrderBy(i => i);
                return new GridViewSelectedRowsCollection(indexes.Select(i => childRows[i]).ToList());
            }
        }

        public void ClearSelection()
        {
            Dgv.ClearSelection();
        }

        public void BeginUpdate()
        {
            updates++;
        }

        public void EndUpdate()
        {
            if (updates > 0) updates--;
            if (updates == 0 && dirty) RefreshView();
        }

        public override void BeginInit()
        {
            BeginUpdate();
        }

        public override void EndInit()
        {
            EndUpdate();
        }

        public void Copy()
        {
            var rows = SelectedRows.ToList();
            if (rows.Count == 0 && CurrentRow != null && CurrentRow != NewRow) rows.Add(CurrentRow);
            var text = new StringBuilder();
            foreach (GridViewRowInfo row in rows) text.Append(string.Join("\t", DisplayedColumns().Select(c => TextOf(row, c)))).Append("\r\n");
            if (text.Length > 0) Clipboard.SetText(text.ToString());
        }

        public void Paste()
        {
            if (ClipboardPasteMode == GridViewClipboardPasteMode.Disable) return;
            var args = new GridViewClipboardEventArgs();
            if (Pasting != null) Pasting(this, args);
            var row = CurrentRow;
            if (args.Cancel || row == null || !Clipboard.ContainsText()) return;
            Dgv.EndEdit();
            var columns = DisplayedColumns();
            int first = columns.IndexOf(ColumnAt(Dgv.CurrentCell.ColumnIndex)), index = row.Index;
            var lines = Clipboard.GetText().Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                var target = i == 0 ? row : (index >= 0 && index + i < childRows.Count ? childRows[index + i] : null);
                if (target == null) break;
                var values = lines[i].Split('\t');
                for (int j = 0; j < values.Length && first + j < columns.Count; j++)
                {
                    try
                    {
                        if (!columns[first + j].ReadOnly) WriteCell(target, columns[first + j], values[j], false);
                    }
                    catch (ArgumentException)
                    {
                    }
                    catch (FormatException)
                    {
                    }
                }
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x7B) return;
            base.WndProc(ref m);
        }

        private void OnGridMouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e);
            if (e.Button == MouseButtons.Right) ShowCellMenu(e.Location);
            var hit = Dgv.HitTest(e.X, e.Y);
            if (clickEdit && Dgv.CurrentCellAddress == new Point(hit.ColumnIndex, hit.RowIndex))
            {
                clickEditing = true;
                Dgv.BeginEdit(true);
                clickEditing = false;
            }
            clickEdit = false;
        }

        internal void GridMouseDown(MouseEventArgs e)
        {
            focused = HitTest(e.Location);
            OnMouseDown(e);
        }

        internal override RadElement HitTest(Point point)
        {
            var hit = Dgv.HitTest(point.X, point.Y);
            var column = hit.ColumnIndex >= 0 ? ColumnAt(hit.ColumnIndex) : null;
            if (hit.Type == DataGridViewHitTestType.ColumnHeader && column != null) return new GridHeaderCellElement(new GridRowElement(this, null), column);
            if (hit.Type == DataGridViewHitTestType.Cell && column != null && RowAt(hit.RowIndex) != null)
            {
                return new GridDataCellElement(new GridRowElement(this, RowAt(hit.RowIndex)), column);
            }
            return hit.Type == DataGridViewHitTestType.None ? TableElement : null;
        }

        internal GridViewRowInfo RowAt(int index)
        {
            if (index >= 0 && index < childRows.Count) return childRows[index];
            return index == childRows.Count && index < Dgv.RowCount ? NewRow : null;
        }

        internal GridViewColumn ColumnAt(int index)
        {
            return index < 0 ? null : Dgv.Columns[index].Tag as GridViewColumn;
        }

        internal List<GridViewColumn> DisplayedColumns()
        {
            return MasterTemplate.Columns.Where(c => c.IsVisible).OrderBy(c => c.Dgv.DisplayIndex).Cast<GridViewColumn>().ToList();
        }

        internal Type ItemType
        {
            get
            {
                var type = dataSource == null ? typeof(object) : dataSource.GetType();
                var list = type.GetInterfaces().Concat(new[] { type }).FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>));
                return list == null ? typeof(object) : list.GetGenericArguments()[0];
            }
        }

        internal object CreateItem()
        {
            return Activator.CreateInstance(ItemType);
        }

        internal GridViewRowInfo AddItem(object item)
        {
            ((IList)dataSource).Add(item);
            if (!(dataSource is IObservableList)) SyncRows();
            return allRows.Last(r => r.DataBoundItem == item);
        }

        internal void RemoveItem(GridViewRowInfo row)
        {
            ((IList)dataSource).Remove(row.DataBoundItem);
            if (!(dataSource is IObservableList)) SyncRows();
        }

        internal void EditorInitialized(int rowIndex, GridViewColumn column, IInputEditor editor)
        {
            ActiveEditor = editor;
            if (CellEditorInitialized != null) CellEditorInitialized(this, new GridViewCellEventArgs { Row = RowAt(rowIndex), Column = column });
        }

        internal bool UserWrite(int rowIndex, int columnIndex, object value)
        {
            var row = RowAt(rowIndex);
            if (rebuilding || row == null || Dgv.CurrentCellAddress != new Point(columnIndex, rowIndex)) return true;
            return WriteCell(row, ColumnAt(columnIndex), value, true);
        }

        internal bool WriteCell(GridViewRowInfo row, GridViewColumn column, object value, bool user)
        {
            var combo = column as GridViewComboBoxColumn;
            var editor = ActiveEditor as RadDropDownListEditor;
            if (combo != null && value is string)
            {
                value = combo.ValueOf((string)value, editor == null ? null : ((RadDropDownListEditorElement)editor.EditorElement).Items);
            }
            object old = row.GetValue(column);
            if (user)
            {
                var args = new CellValidatingEventArgs { Row = row, Column = column, Value = value, OldValue = old };
                if (CellValidating != null) CellValidating(this, args);
                if (args.Cancel) return false;
            }
            row.SetValue(column, value);
            if (user && row == NewRow) NewRow.Pending = true;
            if (!Equals(old, row.GetValue(column)) && CellValueChanged != null) CellValueChanged(this, new GridViewCellEventArgs { Row = row, Column = column });
            Dgv.Invalidate();
            return true;
        }

        internal void LeaveNewRow()
        {
            if (!newRowActive || (Dgv.CurrentCell != null && Dgv.CurrentCell.RowIndex == childRows.Count && !NewRow.Pending)) return;
            newRowActive = false;
            if (IsHandleCreated) BeginInvoke(new Action(CommitNewRow));
            else CommitNewRow();
        }

        private void CommitNewRow()
        {
            var values = NewRow.Values.ToList();
            bool pending = NewRow.Pending;
            NewRow.Clear();
            Dgv.Invalidate();
            if (!pending) return;
            BeginUpdate();
            var row = AddItem(CreateItem());
            foreach (var v in values) row.SetValue(v.Key, v.Value);
            if (UserAddedRow != null) UserAddedRow(this, new GridViewRowEventArgs { Row = row });
            EndUpdate();
        }

        private void EnterNewRow()
        {
            if (newRowActive) return;
            newRowActive = true;
            NewRow.Clear();
            if (DefaultValuesNeeded != null) DefaultValuesNeeded(this, new GridViewRowEventArgs { Row = NewRow });
            Dgv.Invalidate();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            SyncRows();
        }

        private void SyncRows()
        {
            var old = new Dictionary<object, GridViewRowInfo>();
            foreach (GridViewRowInfo r in allRows)
            {
                if (r.DataBoundItem != null) old[r.DataBoundItem] = r;
            }
            allRows.Clear();
            var items = dataSource as IEnumerable;
            if (items != null)
            {
                foreach (object item in items)
                {
                    GridViewRowInfo row;
                    if (item == null || !old.TryGetValue(item, out row)) row = new GridViewRowInfo(this, item);
                    else old.Remove(item);
                    allRows.Add(row);
                }
            }
            RefreshView();
        }

        internal void RefreshView()
        {
            dirty = true;
            if (updates > 0) return;
            dirty = false;
            if (Dgv.IsCurrentCellInEditMode && !Dgv.EndEdit()) Dgv.CancelEdit();
            var selected = new HashSet<GridViewRowInfo>(SelectedRows);
            var current = CurrentRow;
            int column = Dgv.CurrentCellAddress.X;
            var rows = allRows.Where(r => r.IsVisible && FilterDescriptors.All(d => d.Evaluate(name => ValueOf(r, name, true))));
            if (SortDescriptors.Count > 0) rows = rows.OrderBy(r => r, Comparer<GridViewRowInfo>.Create(Compare));
            var list = rows.ToList();
            rebuilding = true;
            childRows.Clear();
            childRows.AddRange(list);
            Dgv.Rows.Clear();
            if (Dgv.ColumnCount > 0)
            {
                Dgv.Rows.Add(childRows.Count + 1);
                int index = current == NewRow && (newRowActive || childRows.Count == 0) ? childRows.Count : Math.Max(0, childRows.IndexOf(current));
                var shown = DisplayedColumns();
                if (shown.Count > 0)
                {
                    if (column < 0 || !Dgv.Columns[column].Visible) column = shown[0].Dgv.Index;
                    Dgv.CurrentCell = Dgv[column, index];
                }
                Dgv.ClearSelection();
                if (!childRows.Any(selected.Contains) && index < childRows.Count) selected.Add(childRows[index]);
                for (int i = 0; i < childRows.Count; i++)
                {
                    if (selected.Contains(childRows[i])) Dgv.Rows[i].Selected = true;
                }
            }
            foreach (GridViewColumn c in MasterTemplate.Columns)
            {
                var sort = SortDescriptors.FirstOrDefault(d => d.PropertyName == c.Name);
                c.Dgv.HeaderCell.SortGlyphDirection = sort == null ? SortOrder.None : (sort.Direction == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending);
            }
            rebuilding = false;
            LeaveNewRow();
            if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
        }

        private object ValueOf(GridViewRowInfo row, string name, bool forFilter)
        {
            var column = MasterTemplate.Columns[name] ?? MasterTemplate.Columns.FirstOrDefault(c => c.FieldName == name);
            if (column == null)
            {
                var p = row.DataBoundItem == null ? null : row.DataBoundItem.GetType().GetProperty(name);
                return p == null ? null : p.GetValue(row.DataBoundItem, null);
            }
            var combo = column as GridViewComboBoxColumn;
            return forFilter && combo != null && combo.FilteringMode == GridViewFilteringMode.DisplayMember ? combo.Display(row.GetValue(column)) : row.GetValue(column);
        }

        private string TextOf(GridViewRowInfo row, GridViewColumn column)
        {
            var combo = column as GridViewComboBoxColumn;
            var value = row.GetValue(column);
            return combo != null ? combo.Display(value) : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private int Compare(GridViewRowInfo a, GridViewRowInfo b)
        {
            if (EnableCustomSorting && CustomSorting != null)
            {
                var args = new GridViewCustomSortingEventArgs { Row1 = a, Row2 = b, Handled = true };
                CustomSorting(this, args);
                if (args.Handled) return args.SortResult;
            }
            foreach (SortDescriptor d in SortDescriptors)
            {
                object x = ValueOf(a, d.PropertyName, false), y = ValueOf(b, d.PropertyName, false);
                int c;
                if (x == null || y == null) c = x == null ? (y == null ? 0 : -1) : 1;
                else if (x.GetType() == y.GetType() && x is IComparable) c = ((IComparable)x).CompareTo(y);
                else c = string.Compare(Convert.ToString(x, CultureInfo.CurrentCulture), Convert.ToString(y, CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
                if (c != 0) return d.Direction == ListSortDirection.Descending ? -c : c;
            }
            return 0;
        }

        private void ToggleSort(GridViewColumn column)
        {
            if (column == null) return;
            var sort = SortDescriptors.FirstOrDefault(d => d.PropertyName == column.Name);
            BeginUpdate();
            SortDescriptors.Clear();
            if (sort == null || sort.Direction == ListSortDirection.Ascending)
            {
                SortDescriptors.Add(new SortDescriptor(column.Name, sort == null ? ListSortDirection.Ascending : ListSortDirection.Descending));
            }
            EndUpdate();
        }

        private void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var row = RowAt(e.RowIndex);
            if (MouseButtons == MouseButtons.Left && !clickEditing)
            {
                clickEdit = e.Cancel = true;
                return;
            }
            if (row == NewRow) EnterNewRow();
            var args = new GridViewCellCancelEventArgs { Row = row, Column = ColumnAt(e.ColumnIndex) };
            if (CellBeginEdit != null) CellBeginEdit(this, args);
            e.Cancel = args.Cancel;
        }

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            if (!rebuilding && (Dgv.CurrentCell == null || Dgv.CurrentCell.RowIndex != childRows.Count)) LeaveNewRow();
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var row = RowAt(e.RowIndex);
            var column = ColumnAt(e.ColumnIndex);
            if (row == null || column == null) return;
            if (row == NewRow && !newRowActive)
            {
                e.Value = column == DisplayedColumns().FirstOrDefault() ? "Click here to add a new row" : "";
                e.CellStyle.ForeColor = SystemColors.GrayText;
                e.FormattingApplied = true;
                return;
            }
            if (CellFormatting == null) return;
            var cell = new GridDataCellElement(new GridRowElement(this, row), column);
            CellFormatting(this, new CellFormattingEventArgs { CellElement = cell });
            if (!cell.ForeColor.IsEmpty) e.CellStyle.ForeColor = cell.ForeColor;
        }

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var row = RowAt(e.RowIndex);
            var column = ColumnAt(e.ColumnIndex);
            var cell = row == null || column == null ? null : row.Cells.Find(column);
            if (cell == null || !cell.HasStyle) return;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            using (var pen = new Pen(cell.Style.BorderColor, Math.Max(1, cell.Style.BorderWidth)))
            {
                e.Graphics.DrawRectangle(pen, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 2, e.CellBounds.Height - 2);
            }
            e.Handled = true;
        }

        internal bool ProcessKey(Keys keyData)
        {
            if (keyData == Keys.Delete) DeleteSelectedByUser();
            else if (keyData == (Keys.Control | Keys.C)) Copy();
            else if (keyData == (Keys.Control | Keys.V)) Paste();
            else return false;
            return true;
        }

        private void DeleteSelectedByUser()
        {
            var rows = SelectedRows.ToList();
            BeginUpdate();
            foreach (GridViewRowInfo row in rows)
            {
                RemoveItem(row);
                if (UserDeletedRow != null) UserDeletedRow(this, new GridViewRowEventArgs { Row = row });
            }
            EndUpdate();
        }

        private void ShowCellMenu(Point point)
        {
            var cell = HitTest(point) as GridDataCellElement;
            if (cell == null || cell.RowElement.RowInfo == NewRow || !MasterTemplate.AllowCellContextMenu) return;
            var row = cell.RowElement.RowInfo;
            if (!row.IsSelected)
            {
                Dgv.CurrentCell = Dgv[cell.ColumnInfo.Dgv.Index, row.Index];
                Dgv.ClearSelection();
                row.IsSelected = true;
            }
            var menu = new RadDropDownMenu();
            menu.Items.Add(MenuItem("Edit", () => Dgv.BeginEdit(true)));
            menu.Items.Add(MenuItem("Clear Value", () => { if (!cell.ColumnInfo.ReadOnly) WriteCell(row, cell.ColumnInfo, null, false); }));
            menu.Items.Add(new RadMenuSeparatorItem());
            menu.Items.Add(MenuItem("Copy", Copy));
            menu.Items.Add(MenuItem("Paste", Paste));
            menu.Items.Add(new RadMenuSeparatorItem());
            menu.Items.Add(MenuItem("Delete Row", DeleteSelectedByUser));
            var args = new ContextMenuOpeningEventArgs { ContextMenu = menu };
            if (ContextMenuOpening != null) ContextMenuOpening(this, args);
            if (!args.Cancel) menu.Show(this, point);
            else if (ContextMenu != null) ContextMenu.Show(this, point);
        }

        private static RadMenuItem MenuItem(string text, Action action)
        {
            var item = new RadMenuItem(text);
            item.Click += (s, e) => action();
            return item;
        }
    }
}
