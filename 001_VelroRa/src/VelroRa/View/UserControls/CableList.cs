/*
 * Hosts an editable grid of cable rows that a presenter loads, saves and reports changes for, and
 * forwards the presenter's create, update, delete, frame and activity notifications through its
 * own events. ShowView binds a collection of CableListItem objects to the grid, and every edit,
 * paste, cut or delete sets a shared isChanged flag that IsChanged reports. Rows are narrowed by a
 * frame filter from SetActiveFilter, an OR search across all columns, and header-click sorting
 * that rebuilds the bound collection. Clipboard copy and paste use tab-separated text. SaveCables
 * validates each row first, outlining bad cells in red, and only calls the presenter when no row
 * is invalid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter;
using VelroRa.Core.Presenter.Dto;
using VelroRa.Core.Service;
using VelroRa.Core.Service.Validation;
using VelroRa.Core.Utils;
using VelroRa.Core.View;
using VelroRa.UI;
using VelroRa.Utils.Clipboard;
using VelroRa.View.Cables;
using VelroRa.View.Cables.Rules;
using VelroRa.View.Cables.Table;
using VelroRa.View.UserControls.Cables;
using GridViewCellEventArgs = Telerik.WinControls.UI.GridViewCellEventArgs;
using GridViewCellEventHandler = Telerik.WinControls.UI.GridViewCellEventHandler;
using GridViewRowEventHandler = Telerik.WinControls.UI.GridViewRowEventHandler;

namespace VelroRa.View.UserControls
{
    public partial class CableList : UserControl, ICablesView, ICableList
    {
        /// <summary>
        /// Raised when the cancel button is clicked and no other work is done; the ModelAction and
        /// ActivityAction events below only relay the matching presenter events.
        /// </summary>
        public event Action Cancel;
        public event ModelAction CableCreated;
        public event ModelAction CableUpdated;
        public event ModelAction CableDeleted;
        public event ModelAction FrameCreated;
        public event ActivityAction ActivityCreated;

        /// <summary>
        /// The list bound to the grid. ShowView, SaveCables with reload and a header click each
        /// replace it with a new instance; only ShowView and the header-click path hook the change
        /// handlers that set isChanged.
        /// </summary>
        private ObservableCollection<CableListItem> data = null;
  
        //we keep a ref to the selected frame so new cables created will store it
        public CableModuleTypeRestrictionDto[] CableModuleSizeRestrictions { get; set; }
        /// <summary>
        /// Set by SetActiveFilter when a Frame is selected and cleared for a Project. New rows,
        /// pasted rows without a frame name and the add-multiple dialog take their frame from it.
        /// </summary>
        public Frame CurrentFrame { get; set; }
        public IApplicationContext AppContext { get; set; }

        private ICableListPresenter _presenter;
        private ContextMenu contextMenu = new ContextMenu();
        private ContextMenu belowTableContextMenu = new ContextMenu();
        private CompositeFilterDescriptor advancedFilterDescriptor;
        /// <summary>
        /// True once data, a cell value or the row set has changed since the last ShowView or
        /// reloading save; IsChanged returns it.
        /// </summary>
        private bool isChanged = false;
        /// <summary>
        /// Set by MouseUp when a drag selected more than one row, so the next CellBeginEdit is
        /// cancelled and the editor does not open on top of a range selection. MouseDown resets it.
        /// </summary>
        private bool cancelEditor = false;
        /// <summary>
        /// Last enabled state pushed to the EditSelected button, so the button is only touched when
        /// the selection goes from empty to non-empty or back.
        /// </summary>
        private bool isEditMultipleCablesEnabled = false;

        /// <summary>
        /// Gate for the grid's built-in paste. radGridView1_Pasting cancels every paste unless
        /// PasteRows has set this for the duration of its own Paste call.
        /// </summary>
        private bool _pasteEnabled = false;
        /// <summary>
        /// Copy of the user cable types given to ShowView. Cable-type validation looks up default
        /// diameters and names in it, and both edit dialogs receive it.
        /// </summary>
        private ObservableCollection<CableUserType> _favorites;
        
        /// <summary>
        /// Setting a non-null presenter subscribes the handlers that re-raise its events from this
        /// control.
        /// </summary>
        public ICableListPresenter Presenter
        {
            get { return _presenter; }
            set {
                _presenter = value;
                if(_presenter != null)
                {
                    _presenter.CableCreated += Presenter_CableCreated;
                    _presenter.CableDeleted += Presenter_CableDeleted;
                    _presenter.CableUpdated += Presenter_CableUpdated;
                    _presenter.FrameCreated += Presenter_FrameCreated;
                    _presenter.ActivityCreated += _presenter_ActivityCreated;
                }
            }
        }
        
        void _presenter_ActivityCreated(Activity activity)
        {
            if (ActivityCreated != null)
            {
                ActivityCreated(activity);
            }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this calls the cable service at
        /// construction. It takes the Block of the first sorted cable type, which requires at least
        /// one type to exist. It is the default type for the add-multiple dialog and is replaced by
        /// the dialog's choice after each OK.
        /// </summary>
        private Object CurrentAddMultipleDefaultTypeValue = Context.CableService.GetCableListCableTypesSorted()[0].Block;

        public CableList()
        {
            InitializeComponent();

            // Placed after InitializeComponent so this position overrides the designer's.
            radTextBoxSearch.Location = new Point(580, 16);

            // Must run before the TextChanged handler is attached below, because that handler
            // writes into advancedFilterDescriptor.
            SetupCustomFilter();
            
            contextMenu.MenuItems.Add(new MenuItem("Cut", ContextMenuCut_Click));
            contextMenu.MenuItems.Add(new MenuItem("Copy", ContextMenuCopy_Click));
            contextMenu.MenuItems.Add(new MenuItem("Delete", ContextMenu_Delete));
            contextMenu.MenuItems.Add(new MenuItem("Edit selected cables", radGridView1_ContextMenuEditMultipleCables));

            belowTableContextMenu.MenuItems.Add(new MenuItem("Paste", ContextMenuPaste_Click));
            belowTableContextMenu.MenuItems.Add(new MenuItem("Add multiple cables", ContextMenuAddMultiple_Click));

            radTextBoxSearch.TextChanged += new EventHandler(radTextBoxSearch_TextChanged);

            radGridView1.CellEditorInitialized += radGridView1_CellEditorInitialized;
            radGridView1.CellBeginEdit += RadGridView1OnCellBeginEdit;
            radGridView1.ContextMenuOpening += radGridView1_ContextMenuOpening;
            radGridView1.DefaultValuesNeeded += radGridView1_DefaultValuesNeeded;
            radGridView1.GroupSummaryEvaluate += radGridView1_GroupSummaryEvaluate;
            radGridView1.CellFormatting += radGridView1_CellFormatting;
            radGridView1.CellValidating += radGridView1_CellValidating;
            radGridView1.UserAddedRow += radGridView1_UserAddedRow;
            radGridView1.CellValueChanged += radGridView1_CellValueChanged;
            radGridView1.Pasting += radGridView1_Pasting;
            radGridView1.MouseDown += radGridView1_MouseDown;
            radGridView1.MouseUp += radGridView1_MouseUp;
            // With custom sorting on, every sort comparison goes through
            // radGridView1_CustomSorting, which compares diameters numerically and otherwise hands
            // back to the default sort.
            radGridView1.EnableCustomSorting = true;
            radGridView1.CustomSorting += radGridView1_CustomSorting;

            radGridView1.MasterTemplate.AllowCellContextMenu = true;
        }


        /// <summary>
        /// Refuses to open a cell editor right after a multi-row drag selection; see cancelEditor.
        /// </summary>
        private void RadGridView1OnCellBeginEdit(object sender, GridViewCellCancelEventArgs gridViewCellCancelEventArgs)
        {
            if (cancelEditor)
            {
                gridViewCellCancelEventArgs.Cancel = true;
            }
        }

        /// <summary>
        /// Diameters are held as strings, so a text sort would put "10" before "9.5". When a
        /// diameter sort descriptor exists, both cells are parsed and compared as numbers: 9.5
        /// against 10 gives -1 in ascending order and is flipped to 1 in descending order. Without
        /// such a descriptor, Handled is set to false so the grid's own comparison is used.
        /// </summary>
        private void radGridView1_CustomSorting(object sender, GridViewCustomSortingEventArgs e)
        {
            var s = radGridView1.SortDescriptors.FirstOrDefault(d => d.PropertyName == Column.DIAMETER);
            if (s != null)
            {
                var value1 = DecimalFormatter.ParseIfPossible((e.Row1.Cells[Column.DIAMETER].Value ?? "").ToString());
                var value2 = DecimalFormatter.ParseIfPossible((e.Row2.Cells[Column.DIAMETER].Value ?? "").ToString());

                var result = value1 > value2 ? 1 : (value1 < value2 ? -1 : 0);
                if (result != 0 && s.Direction == ListSortDirection.Descending)
                    result = -result;

                e.SortResult = result;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Turns a left-button press and release into a range selection. Pressing on row 2 and
        /// releasing on row 5 selects rows 2 through 5 in either drag direction and sets
        /// cancelEditor. Pressing and releasing on the same row selects just that row and leaves
        /// editing allowed. Nothing happens if either end was not on a data cell.
        /// </summary>
        private void radGridView1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            var rowIndex = GetRowIndexForPosition(e.Location);
            if (!lastRowIndex.HasValue || !rowIndex.HasValue || lastRowIndex < 0 || rowIndex < 0) return;
            radGridView1.ClearSelection();
            var start = (rowIndex.Value < lastRowIndex.Value) ? rowIndex.Value : lastRowIndex.Value;
            var stop = (rowIndex.Value > lastRowIndex.Value) ? rowIndex.Value : lastRowIndex.Value;
            for (var i = start; i <= stop; i++)
            {
                radGridView1.ChildRows[i].IsSelected = true;
            }
            cancelEditor = !(start == stop);
        }


        /// <summary>
        /// Records the row under a left-button press as the start of a possible drag range. Any
        /// other button clears it, so the next MouseUp does nothing.
        /// </summary>
        private void radGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            lastRowIndex = null;
            if (e.Button != MouseButtons.Left) return;
            lastRowIndex = GetRowIndexForPosition(e.Location);
            cancelEditor = false;
        }


        /// <summary>
        /// Returns the row's index among the grid's ChildRows when the point is over a data cell.
        /// It returns null for cells in a grouped row and for any element that is not a data cell,
        /// such as a header or empty space.
        /// </summary>
        private int? GetRowIndexForPosition(Point point)
        {
            var elementUnderMouse = radGridView1.ElementTree.GetElementAtPoint(point);
            var cell = elementUnderMouse as GridDataCellElement;
            if (cell != null)
            {
                var group = cell.RowElement.RowInfo.Group;
                return group != null ? null : (int?) radGridView1.ChildRows.IndexOf(cell.RowElement.RowInfo);
            }
            return null;
        }


        /// <summary>
        /// Only pastes started by PasteRows while a cell is being edited get through.
        /// </summary>
        void radGridView1_Pasting(object sender, GridViewClipboardEventArgs e)
        {
            e.Cancel = !_pasteEnabled;
        }


        /// <summary>
        /// An edited name, cable type or diameter cell loses its red dirty marking until the next
        /// validation. The header text decides which cell is reset.
        /// </summary>
        private void radGridView1_CellValueChanged(object sender, GridViewCellEventArgs e)
        {
            if (e.Column != null)
            {
				if(e.Column.HeaderText == Column.CABLE_NAME)
				{
					ResetCellStyleAndTag(e.Row.Cells[ Column.CABLE_NAME ]);
					
				} else if(e.Column.HeaderText == Column.CABLE_TYPE)
				{
                    ResetCellStyleAndTag(e.Row.Cells[ Column.CABLE_TYPE]);

				} else if(e.Column.HeaderText == Column.DIAMETER) 
				{
                    ResetCellStyleAndTag(e.Row.Cells[ Column.DIAMETER ]);
                }
			}
        }


        /// <summary>
        /// Order matters: the change handlers are attached to the new collection and the three
        /// combo-box columns get their lists before the grid is bound, so rows are drawn with their
        /// dropdown values. Cable-type choices are the distinct summaries of the user types. The
        /// edit state and the edit-multiple state are reset for the new data.
        /// </summary>
        public void ShowView(CableModuleTypeRestrictionDto[] cableModuleSizeRestrictions, IList<CableUserType> userTypes, List<CableListItem> cables)
        {
            data = new ObservableCollection<CableListItem>(cables);
            isChanged = false;
            data.PropertyChanged += initialData_PropertyChanged;
            data.CollectionChanged += initialData_CollectionChanged;
            isEditMultipleCablesEnabled = false;

            SetDataSourceInColumn(Column.MODULE_SIZE, CableListModuleSize.ALL);
            SetDataSourceInColumn(Column.TYPE, Context.CableService.GetCableListCableTypesSorted());
            SetDataSourceInColumn(Column.CABLE_TYPE,userTypes.Select(fav => fav.Summary).Distinct());
            radGridView1.MasterTemplate.DataSource = data;
            CableModuleSizeRestrictions = cableModuleSizeRestrictions;
            _favorites = new ObservableCollection<CableUserType>(userTypes);
        }

        /// <summary>
        /// Any add, remove or reset in the bound collection counts as a change.
        /// </summary>
        private void initialData_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            isChanged = true;
        }


        /// <summary>
        /// Any property change on a bound cable counts as a change.
        /// </summary>
        private void initialData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            isChanged = true;
            
        }


        private void Presenter_FrameCreated(IDomainObject model)
        {
            if (FrameCreated != null)
            {
                FrameCreated(model);
            }
        }


        private void Presenter_CableUpdated(IDomainObject model)
        {
            if (CableUpdated != null)
            {
                CableUpdated(model);
            }
        }


        private void Presenter_CableDeleted(IDomainObject model)
        {
            if (CableDeleted != null)
            {
                CableDeleted(model);
            }
        }


        private void Presenter_CableCreated(IDomainObject model)
        {
            if (CableCreated != null)
            {
                CableCreated(model);
            }
        }


        /// <summary>
        /// Selecting a model in the rest of the UI only changes the grid's filter.
        /// </summary>
        public void SelectModel(IDomainObject model)
        {
            SetActiveFilter(model);
        }


        /// <summary>
        /// Clears every filter, including the search filter and the invalid-rows filter. A Frame
        /// becomes CurrentFrame and the grid shows only rows whose frame name equals its name, with
        /// the search box emptied. A Project clears CurrentFrame and shows all rows. Any other
        /// model type leaves the grid unfiltered and keeps CurrentFrame unchanged.
        /// </summary>
        public void SetActiveFilter(IDomainObject model)
        {
            radGridView1.FilterDescriptors.Clear();
            if(model is Frame)
            {
                CurrentFrame = (Frame)model;
                FilterDescriptor filter = new FilterDescriptor(Column.FRAME_NAME, FilterOperator.IsEqualTo, CurrentFrame.Name);
                radGridView1.FilterDescriptors.Add(filter);
                radTextBoxSearch.Text = "";
            }
            else if(model is Project)
            {
                CurrentFrame = null;
            }
        }

        /// <summary>
        /// Copies before deleting, because deleting removes new rows and hides existing ones, and
        /// hidden rows would no longer be copied.
        /// </summary>
        public void CutSelectedRows()
        {
            isChanged = true;
            CopySelectedRows();
            DeleteSelectedRows();
        }


        private void ContextMenu_Delete(object sender, EventArgs e)
        {
            isChanged = true;
            DeleteSelectedRows();

        }


        private void ContextMenuCut_Click(object sender, EventArgs e)
        {
            isChanged = true;
            CutSelectedRows();
        }


        private void ContextMenuCopy_Click(object sender, EventArgs e)
        {
            CopySelectedRows();
        }


        private void ContextMenuPaste_Click(object sender, EventArgs e)
        {
            isChanged = true;
            PasteRows();
        }
        
        /// <summary>
        /// Hands all grid rows, the current frame, the module-size restrictions, the favorites and
        /// the last-used type to the dialog. On OK, a frame filter on CurrentFrame is added again,
        /// the search is cleared, and the dialog's type is kept as the next default. The selection
        /// is cleared and the dialog disposed whatever the result.
        /// </summary>
        public void ShowAddMultipleCables() 
        {
            var editCableForm = new EditCablesForm(radGridView1.Rows,CurrentFrame, CableModuleSizeRestrictions, _favorites, CurrentAddMultipleDefaultTypeValue);
            
            var result = editCableForm.ShowDialog();
            if (result.Equals(DialogResult.OK))
            {
                if (CurrentFrame != null)
                {
                    FilterDescriptor filter = new FilterDescriptor(Column.FRAME_NAME, FilterOperator.IsEqualTo,CurrentFrame.Name);
                    radGridView1.FilterDescriptors.Add(filter);
                    radTextBoxSearch.Text = "";
                }
                CurrentAddMultipleDefaultTypeValue = editCableForm.CurrentCableTypeValue;
            }
            radGridView1.ClearSelection();
            editCableForm.Dispose();
        }


        private void ContextMenuAddMultiple_Click(object sender, EventArgs e)
        {
            ShowAddMultipleCables();
        }


        /// <summary>
        /// Writes the search text into every column's Contains descriptor. Because the composite
        /// uses OR, a row stays visible if any column contains the text. The composite is added to
        /// the grid only once, and BeginUpdate/EndUpdate group the value changes into one refilter.
        /// </summary>
        private void radTextBoxSearch_TextChanged(object sender, EventArgs e)
        {
            advancedFilterDescriptor.FilterDescriptors.BeginUpdate();
            foreach (FilterDescriptor descriptor in advancedFilterDescriptor.FilterDescriptors)            
                descriptor.Value = radTextBoxSearch.Text;
            if(!radGridView1.FilterDescriptors.Contains(advancedFilterDescriptor))
                radGridView1.FilterDescriptors.Add(advancedFilterDescriptor);
            advancedFilterDescriptor.FilterDescriptors.EndUpdate();
        }


        /// <summary>
        /// A row typed in by the user belongs to the selected frame, if any.
        /// </summary>
        private void radGridView1_UserAddedRow(object sender, GridViewRowEventArgs e)
        {
            if(CurrentFrame != null)
                ((CableListItem)e.Row.DataBoundItem).FrameReference = CurrentFrame;
        }


        /// <summary>
        /// Frame name and window cells are drawn in gray.
        /// </summary>
        private void radGridView1_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.Column.HeaderText == Column.FRAME_NAME || e.Column.HeaderText == Column.WINDOW)
                e.CellElement.ForeColor = Color.Gray;
        }


        /// <summary>
        /// When a non-empty cable type differs from the old value, matching defaults from the
        /// favorites are filled in. The diameter is written only if it passes ValidateDiameter for
        /// the row's current module type, which is read from the TYPE cell. A cable name is written
        /// whenever one is found. Clearing the type, or re-entering the same one, changes nothing.
        /// </summary>
        private void radGridView1_CellValidating(object sender, CellValidatingEventArgs e)
        {
            if(e.Column != null) 
            {   
                if(e.Column.HeaderText == Column.CABLE_TYPE) 
                {
                    var cableType = e.Value as string;
                    if (!string.IsNullOrEmpty(cableType) && !e.Value.Equals(e.OldValue))
                    {
						var diameter = DiameterRules.GetDiameterForCableType(cableType, _favorites);
						if (diameter.HasValue)
						{
												if(ValidateDiameter(new CableListItem{Diameter = diameter.ToString(),ModuleType = (CableType)  e.Row.Cells[Column.TYPE].Value}))
                                                {
                                                    e.Row.Cells[Column.DIAMETER].Value = diameter;
                                                }
							
						}
						string cableName = CableNameRules.GetCableNameForCableType(cableType, _favorites);
						if(cableName != null) e.Row.Cells[Column.CABLE_NAME].Value = cableName;
                	}
        		}
        	}
        }


        /// <summary>
        /// Opening the module-size editor narrows its dropdown to the sizes ModuleSizeRule allows
        /// for the row's diameter and module type. The diameter is read from CurrentRow. The type
        /// comes from the bound item, or from the TYPE cell when no item is bound yet. A diameter
        /// that is not a decimal leaves the dropdown's list as it was.
        /// </summary>
        private void radGridView1_CellEditorInitialized(object sender, GridViewCellEventArgs e)
        {
            if (e.Column.HeaderText == Column.MODULE_SIZE)
            {
                string diameter = radGridView1.CurrentRow.Cells[Column.DIAMETER].Value as string;
                CableListItem cableListItem = e.Row.DataBoundItem as CableListItem;
                                                                                    
                if (DecimalFormatter.IsDecimal(diameter))
                {
                    var cableType = default(CableType);
                    if (cableListItem == null)
                    {
                        cableType = (CableType)e.Row.Cells[Column.TYPE].Value;
                    }
                    else
                    {
                        cableType = cableListItem.ModuleType;
                    }

                    var availableModuleSizees = ModuleSizeRule.GetModuleSizesForDiameter(diameter, cableType, CableModuleSizeRestrictions);
                    SetDataSourceForActiveDropDownEditor(availableModuleSizees);
                }
            }
            else if (e.Column.HeaderText == Column.TYPE)
            {
                // Opening the type editor preselects the cell's current value in its dropdown.
                var ddl = (RadDropDownListEditor) radGridView1.ActiveEditor;
                var element = (RadDropDownListEditorElement) ddl.EditorElement;
                element.SelectedValue = radGridView1.CurrentCell.Value;
            }
        }


        private void radGridView1_ContextMenuEditMultipleCables(object sender, EventArgs e)
        {
            ShowEditMultipleCables();
        }


        /// <summary>
        /// Does nothing without a selection. The dialog receives the selected rows and the
        /// favorites and is disposed after it closes.
        /// </summary>
        public void ShowEditMultipleCables() 
        {
            if (radGridView1.SelectedRows.Count > 0)
            {
                EditCablesForm editCableForm = new EditCablesForm(radGridView1.SelectedRows, _favorites);                
                editCableForm.ShowDialog();  
                editCableForm.Dispose();
            }
        }
    
                   
        /// <summary>
        /// With more than one row selected, the grid's own menu is cancelled and the control's
        /// WinForms menu is used instead. Otherwise the grid's menu is kept and adjusted. An item
        /// whose text matches gets the control's handler added, and a missing item is created with
        /// it. Cut is inserted at index 3 only when the menu already has more than three items. The
        /// first separator found is then removed.
        /// </summary>
        private void radGridView1_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {          
            var rows = radGridView1.SelectedRows;
            if (rows.Count > 1)
            {
                radGridView1.ContextMenu = contextMenu;
                e.Cancel = true;
            }                
            else
            {
                radGridView1.ContextMenu = null;
                AddDeletegateOnMenuItemByName(e.ContextMenu, "Cut", ContextMenuCut_Click,3);
                AddDeletegateOnMenuItemByName(e.ContextMenu, "Copy", ContextMenuCopy_Click);
                AddDeletegateOnMenuItemByName(e.ContextMenu, "Paste", ContextMenuPaste_Click);
                AddDeletegateOnMenuItemByName(e.ContextMenu, "Add multiple cables", ContextMenuAddMultiple_Click);

                AddDeletegateOnMenuItemByName(e.ContextMenu, "Edit selected cables", radGridView1_ContextMenuEditMultipleCables); 

                RemoveMenuItemByType<RadMenuSeparatorItem>(e.ContextMenu);
            }
        }
        
        /// <summary>
        /// Fills defaults for the new-row line. When more than two visual rows exist, the type is
        /// copied from the second-to-last one. With 5 visual rows, that is element 3, the row just
        /// above the new-row line. Otherwise the first sorted cable type is used. The frame comes
        /// from CurrentFrame, the window is empty, module size is its default value, and the name
        /// is "New cable".
        /// </summary>
        private void radGridView1_DefaultValuesNeeded(object sender, GridViewRowEventArgs e) 
        {
            if (radGridView1.CurrentRow is GridViewNewRowInfo)
            {                 
                IList<GridRowElement> visualRows = radGridView1.TableElement.VisualRows;
                if (visualRows.Count > 2)
                {
                    var previousRow = visualRows.ElementAt(visualRows.Count - 2).VisualCells;
                    e.Row.Cells[Column.TYPE].Value = previousRow[Column.TYPE.Index].Value;
                }
                else
                {
                    e.Row.Cells[Column.TYPE].Value = Context.CableService.GetCableListCableTypesSorted()[0].Block;
                }
                SetSelectedFrameInFrameCell(e.Row);

                e.Row.Cells[Column.WINDOW].Value = "";
                e.Row.Cells[Column.MODULE_SIZE].Value = default(CableListModuleSizeValue);
                e.Row.Cells[Column.CABLE_NAME].Value = "New cable";
            }
        }
        

        /// <summary>
        /// Group summaries read as name, value and group size, for example "Diameter: 42 (7
        /// cables)".
        /// </summary>
        private void radGridView1_GroupSummaryEvaluate(object sender, GroupSummaryEvaluationEventArgs e)
        {                                    
            e.FormatString = string.Format("{0}: {1} ({2} cables)", e.SummaryItem.Name, e.Value, e.Group.Count());
        }
        
        
        /// <summary>
        /// While a cell is being edited, the grid pastes into that cell, with paste switched on
        /// only for that call. Otherwise the clipboard text is parsed into cables and each one
        /// becomes a new row inside a single BeginUpdate/EndUpdate. A cable without a frame name
        /// takes CurrentFrame. A named frame is looked up in the current project's frames and
        /// linked only if found, though the name is written either way. The alert reports how many
        /// rows were added.
        /// </summary>
        public void PasteRows()
        {
            var cables = Clipboard.GetText();
            if (radGridView1.IsInEditMode)
            {
                radGridView1.ClipboardPasteMode = GridViewClipboardPasteMode.Enable;
                _pasteEnabled = true;
                radGridView1.Paste();
                radGridView1.ClipboardPasteMode = GridViewClipboardPasteMode.Disable;
                _pasteEnabled = false;
            }
            else
            {
                isChanged = true;
                var parsedCableCount = 0;
                radGridView1.MasterTemplate.BeginUpdate();
                var cabs = CableListPasteHelper.ParsePastedStringToCables(cables);

                foreach (PastedCable cable in cabs)
                {
                    GridViewRowInfo row = radGridView1.Rows.AddNew();
                    row.Cells[Column.CABLE_NAME].Value = cable.Name;
                    row.Cells[Column.CABLE_TYPE].Value = cable.CableType;
                    row.Cells[Column.DIAMETER].Value = cable.Diameter;
                    if (string.IsNullOrEmpty(cable.Framename))
                    {
                        SetSelectedFrameInFrameCell(row);
                    }
                    else
                    {
                        row.Cells[Column.FRAME_NAME].Value = cable.Framename;
                        var frame = AppContext.CurrentProject.Frames.FirstOrDefault(f => f.Name == cable.Framename);
                        if (frame != null)
                        {
                            ((CableListItem)row.DataBoundItem).FrameReference = frame;
                        }
                    }
                    row.Cells[Column.WINDOW].Value = "";
                    row.Cells[Column.MODULE_SIZE].Value = cable.ModuleSize;
                    row.Cells[Column.TYPE].Value = cable.Type;
                    parsedCableCount++;
                }
                radGridView1.MasterTemplate.EndUpdate();
                DesktopAlert.ShowPasteCablesAlert(parsedCableCount);
            }
        }


        /// <summary>
        /// While editing, the grid copies the edited cell's content. Otherwise each selected row
        /// becomes one line of visible cell values, skipping frame name and window. Each value ends
        /// with a tab and each row with CRLF. A module-size enum is written as its integer, and a
        /// null value becomes an empty string. A row named A with diameter 12 would give
        /// "A\t12\t...\r\n", in the grid's cell order.
        /// </summary>
        public void CopySelectedRows()
        {
            if (radGridView1.IsInEditMode)
            {
                radGridView1.Copy();
            }
            else
            {
                var s = new StringBuilder();
                foreach (GridViewRowInfo row in radGridView1.SelectedRows)
                {
                    foreach (GridViewCellInfo column in row.Cells)
                    {                        
                        if (column.ColumnInfo.IsVisible && column.ColumnInfo.Name != Column.ColumnFrameName && column.ColumnInfo.Name != Column.ColumnWindowName)
                        {
                            string v = column.Value == null ? "" : column.Value.ToString();
                            if (column.Value is CableListModuleSizeValue)
                            {
                                v = ((int)column.Value).ToString();  
                            }    
                            s.Append(v + "\t");                                                        
                        }                          
                    }
                    s.Append("\r\n");
                }


                System.Windows.Forms.Clipboard.SetDataObject(s.ToString());
            }
        }
        

        /// <summary>
        /// The column must be a combo-box column, or the cast throws.
        /// </summary>
        private void SetDataSourceInColumn(Column column, object ds)
        {
            GridViewComboBoxColumn ddl = (GridViewComboBoxColumn)radGridView1.MasterTemplate.Columns[column];
            ddl.DataSource = ds;
        }

        /// <summary>
        /// Builds one Contains descriptor per column in Column.ALL, joined with OR. The values stay
        /// null until the search box changes.
        /// </summary>
        private void SetupCustomFilter()
        {
           // Filter
            advancedFilterDescriptor = new CompositeFilterDescriptor();
            foreach (Column column in Column.ALL)
            {
                advancedFilterDescriptor.FilterDescriptors.Add(new FilterDescriptor(column, FilterOperator.Contains, null));
            }
            advancedFilterDescriptor.LogicalOperator = FilterLogicalOperator.Or;
        }
                                                                                
        /// <summary>
        /// Swaps the open dropdown editor's list and clears its selection before reselecting the
        /// cell's value, so the shown selection matches the new list.
        /// </summary>
        private void SetDataSourceForActiveDropDownEditor(object ds)
        {
            var ddl = (RadDropDownListEditor)radGridView1.ActiveEditor;
            var element = (RadDropDownListEditorElement)ddl.EditorElement;
            element.DataSource = ds;
            element.SelectedValue = null;
            element.SelectedValue = radGridView1.CurrentCell.Value;
        }
        

        /// <summary>
        /// With a bound item and a current frame, sets both the frame name and the frame reference
        /// on the item. Without a bound item, or without a frame, only the frame name cell is
        /// written, set to the frame name or to an empty string.
        /// </summary>
        private void SetSelectedFrameInFrameCell(GridViewRowInfo row)
        {
            var cli = row.DataBoundItem as CableListItem;
            if(cli != null && CurrentFrame != null) 
            {             
                cli.FrameName = CurrentFrame.Name;
                cli.FrameReference = CurrentFrame;
                return;
            }    
           
            var frameName = CurrentFrame != null ? CurrentFrame.Name : "";
            if (string.IsNullOrEmpty(frameName) )            
                row.Cells[Column.FRAME_NAME].Value = "";            
            else            
                row.Cells[Column.FRAME_NAME].Value = frameName;            
        }
        
        
        /// <summary>
        /// Ignored while a cell is being edited. SelectedRows is copied with ToList first because
        /// deleting a row changes the selection being looped over. New items are removed outright.
        /// Saved items stay in data with IsDeleted set and are hidden, so LocateDirtyRows skips
        /// them and header-click sorting hides them again.
        /// </summary>
        public void DeleteSelectedRows()
        {
            if (radGridView1.IsInEditMode)
                return;
            isChanged = true;
            radGridView1.BeginUpdate ();
            foreach (GridViewRowInfo row in radGridView1.SelectedRows.ToList())
            {
                var item = row.DataBoundItem as CableListItem;
                if(item.IsNew())
                    row.Delete();
                else
                {
                    item.IsDeleted = true;
                    row.IsVisible = false;
                }                
            }  
            radGridView1.EndUpdate();          
        }
        
        /// <summary>
        /// Saving needs every row to pass validation. On success, the whole collection, including
        /// rows flagged as deleted, goes to the presenter. By default the project's cables are then
        /// reloaded into a fresh collection, and isChanged is reset only in that case. On failure,
        /// the user can choose to see only rows whose IsValid was set to false by the validation
        /// pass. That view replaces all filters.
        /// </summary>
        public bool SaveCables(bool reload = true)
        {
            var errorCells = NumberOfDirtyCells();
            if (errorCells == 0)
            {
                Presenter.SaveChanges(data);
                if (reload)
                {
                    var allCables = Presenter.GetCables(AppContext.CurrentProject);
                    data = new ObservableCollection<CableListItem>(allCables);
                    radGridView1.MasterTemplate.DataSource = data;
                    isChanged = false;
                }
                DesktopAlert.ShowSaveCablesAlert();
                return true;
            }
            else
            {
                var result = MessageBox.Show("You have invalid values in one or more cells. Please fix this before saving. \n\nShow only invalid rows?", "Validation error", MessageBoxButtons.YesNo);
                if (result.Equals(DialogResult.Yes))
                {
                    radGridView1.ClearSelection();
                    var filter = new FilterDescriptor("IsValid", FilterOperator.IsEqualTo, false);
                    radGridView1.FilterDescriptors.Clear();
                    radGridView1.FilterDescriptors.Add(filter);
                }
                return false;
            }
        }

        public void ShowErrorMessageToUser(string message)
        {
        }

        public bool IsChanged()
        {
            return isChanged;
        }
                
        /// <summary>
        /// Runs the default save with reload.
        /// </summary>
        private void cableListOkButton_Click(object sender, EventArgs e)
        {
            if(SaveCables())
            {
            }
        }
        
        /// <summary>
        /// Counts invalid rows, not cells, and refreshes each row's IsValid and cell markings as a
        /// side effect.
        /// </summary>
        public int NumberOfDirtyCells()
        {                              
            var rows = LocateDirtyRows();
            return rows.Count;
        }

        /// <summary>
        /// Tag value put on cells that failed validation; ResetCellStyleAndTag clears it.
        /// </summary>
        static readonly String DIRTY = "dirty";

        /// <summary>
        /// Checks rows in order name, diameter, module size and stops at the first failure through
        /// &amp;&amp;. A row with an empty name is marked only on its name cell, and its diameter
        /// and module-size cells keep their previous marking. Rows flagged as deleted are skipped
        /// and keep their last IsValid.
        /// </summary>
        private IList<GridViewRowInfo> LocateDirtyRows()
        {
            IList<GridViewRowInfo> dirtyRows = new List<GridViewRowInfo>();
            foreach (var row in  radGridView1.Rows)  
            {
                var cable = row.DataBoundItem as CableListItem;
                if (cable.IsDeleted)
                    continue;
                var isValid = ValidateColumn(ValidateCableName, row, Column.CABLE_NAME, cable);
                isValid = isValid && ValidateColumn(ValidateDiameter, row, Column.DIAMETER, cable);
                isValid = isValid && ValidateColumn(ValidateModuleSize, row, Column.MODULE_SIZE, cable);

                cable.IsValid = isValid;
                if (!isValid)
                    dirtyRows.Add(row);
            }
            return dirtyRows;
        }

        /// <summary>
        /// Marks the column's cell red on failure and clears any marking on success, so a cell
        /// fixed since the last pass loses its red border.
        /// </summary>
        private bool ValidateColumn(Func<CableListItem, bool> validate, GridViewRowInfo row, Column column, CableListItem cable)
        {

            if (!validate(cable))
            {
                MarkCellDirty(row.Cells[column]);
                return false;
            }
            else
            {
                ResetCellStyleAndTag(row.Cells[column]);
                return true;
            }
        }

        /// <summary>
        /// A name fails only when it is null or empty.
        /// </summary>
        private bool ValidateCableName(CableListItem cable)
        {
            if (string.IsNullOrEmpty(cable.CableName))
                return false;
            return true;
        }

        /// <summary>
        /// The diameter must be a decimal string and pass the cable validator for the item's module
        /// type. An empty or non-numeric diameter fails before the validator is called.
        /// </summary>
        private bool ValidateDiameter(CableListItem cable)
        {
            if (string.IsNullOrEmpty(cable.Diameter) || !DecimalFormatter.IsDecimal(cable.Diameter))                
                return false;
            var result = CableValidator.ValidateCableDiameter(DecimalFormatter.ParseDecimal(cable.Diameter), cable.ModuleType);
            return !result.HasErrors;
        }

        /// <summary>
        /// The module size must be allowed for the item's diameter and module type under the
        /// current restrictions.
        /// </summary>
        private bool ValidateModuleSize(CableListItem cable)
        {
            return DiameterRules.IsValidModuleSizeForDiameter(cable.Diameter, cable.ModuleType, cable.ModuleSize,
                                                              CableModuleSizeRestrictions);
        }


        /// <summary>
        /// Only raises Cancel; the grid and its data are left as they are.
        /// </summary>
        private void cableListCancelButton_Click(object sender, EventArgs e)
        {
            
                if (Cancel != null)
                {
                    Cancel();
                }
            
        }
        
        /// <summary>
        /// Removes only the first item of type T, if there is one.
        /// </summary>
        private void RemoveMenuItemByType<T>(RadDropDownMenu menu)
        {
            //get item
            var item = GetRadMenuItemByType<T>(menu);
            if (item != null)
                menu.Items.Remove(item);            
        }
        
        /// <summary>
        /// A matching item gets the handler added, so the handler stays attached the next time the
        /// menu opens.
        /// </summary>
        private void AddDeletegateOnMenuItemByName(RadDropDownMenu menu, String name, EventHandler eventHandler, int? position = null)
        {
            //get item
            var item = GetRadMenuItemByText(menu, name);
            if (item != null)
            {          
                //add delegate
                item.Click += eventHandler;     
            }
            else
            {
                item = new RadMenuItem(name);
                item.Click += eventHandler;
                if (position != null && menu.Items.Count > position.Value)
                    menu.Items.Insert(position.Value, item);
                else
                    menu.Items.Add(item);
            }
        }
        
        private void RemoveMenuItemByName(RadDropDownMenu menu, String name)
        {
            var item = GetRadMenuItemByText(menu, name);
            
            //remove item
            if (item != null)
                menu.Items.Remove(item);            
        }        
        
        /// <summary>
        /// Returns the first item whose text matches exactly, or null.
        /// </summary>
        private RadMenuItemBase GetRadMenuItemByText(RadDropDownMenu menu, string title)
        {
            
            foreach (RadMenuItemBase item in menu.Items)
            {   
                if ( item.Text == title)                
                    return item;              
                
            }                                              
            return null;
        }        

        /// <summary>
        /// Returns the first item that is a T, or null.
        /// </summary>
        private RadMenuItemBase GetRadMenuItemByType<T>(RadDropDownMenu menu)
        {
            foreach (RadMenuItemBase item in menu.Items)
            {
                if (item is T)
                    return item;

            }
            return null;
        }        

        /// <summary>
        /// Clears the dirty tag and every style override, including the red border set by
        /// MarkCellDirty.
        /// </summary>
        private void ResetCellStyleAndTag(GridViewCellInfo cell)
        {
            cell.Tag = null;
            cell.Style.Reset();
        }
        
        /// <summary>
        /// Tags the cell and draws a solid one-pixel red inner and outer border.
        /// </summary>
        private void MarkCellDirty(GridViewCellInfo cell)
        {
            cell.Tag = DIRTY;
            cell.Style.DrawBorder = true;
            cell.Style.BorderColor = Color.Red;
            cell.Style.BorderInnerColor = Color.Red;
            cell.Style.BorderWidth = 1;
            cell.Style.CustomizeBorder = true;
            cell.Style.BorderGradientStyle = GradientStyles.Solid;
            cell.Style.BorderBoxStyle = BorderBoxStyle.OuterInnerBorders;
        }

        /// <summary>
        /// Any cell edit counts as a change.
        /// </summary>
        private void radGridView1_CellValueChanged_1(object sender, GridViewCellEventArgs e)
        {
            isChanged = true;
        }

        /// <summary>
        /// Deleting a row through the grid counts as a change.
        /// </summary>
        private void radGridView1_UserDeletedRow(object sender, GridViewRowEventArgs e)
        {
            isChanged = true;
        }

        /// <summary>
        /// The edit-selected button is enabled exactly when at least one row is selected.
        /// </summary>
        private void radGridView1_SelectionChanged(object sender, EventArgs e)
        {
            VerifyEditMultipleCablesState(radGridView1.SelectedRows.Count > 0);
        }

        private void VerifyEditMultipleCablesState(bool newValue)
        {
            if (isEditMultipleCablesEnabled != newValue)
            {
                isEditMultipleCablesEnabled = newValue;
                EditSelected.Enabled = isEditMultipleCablesEnabled;
            }
        }

        private void AddMultiple_Click(object sender, EventArgs e)
        {
             ShowAddMultipleCables();
        }

        private void EditSelected_Click(object sender, EventArgs e)
        {
            ShowEditMultipleCables();
        }

        /// <summary>
        /// A right click clears the grid's menu and, when the focus is on the table element, shows
        /// the paste and add-multiple menu. A click on a header sorts data by the property named by
        /// the column's field name, using reflection. Diameter is compared as a parsed number. A
        /// second click on the same column reverses the order, and a third goes back to ascending.
        /// The sorted list becomes a new collection that is rebound and rehooked for change
        /// tracking, and rows flagged as deleted are hidden again.
        /// </summary>
        private void radGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // we are overwriting the default behaviour here
                radGridView1.ContextMenu = null;

                if (this.radGridView1.FocusedElement is GridTableElement)
                {
                    this.belowTableContextMenu.Show(radGridView1, e.Location);
                }
            }

            GridHeaderCellElement headerCell = radGridView1.GridViewElement.ElementTree.GetElementAtPoint(e.Location) as GridHeaderCellElement;
            if (headerCell != null)
            {
                string propertyName = headerCell.Data.FieldName;
                var propertyInfo = typeof(CableListItem).GetProperty(propertyName);

                List<CableListItem> list;
                if(headerCell.ColumnInfo.FieldName == Column.DIAMETER)
                {
                    list = data.OrderBy(x => DecimalFormatter.ParseIfPossible((propertyInfo.GetValue(x, null) ?? "").ToString())).ToList();
                }
                else
                {
                    list = data.OrderBy(x => propertyInfo.GetValue(x, null)).ToList();
                }

                if (_currentSortOrder == RadSortOrder.Ascending && _currentSortfield == propertyName)
                {
                    _currentSortOrder = RadSortOrder.Descending;
                    list.Reverse();
                }
                else
                {
                    _currentSortOrder = RadSortOrder.Ascending;
                    _currentSortfield = propertyName;
                }

                radGridView1.DataSource = data = new ObservableCollection<CableListItem>(list); ;
                data.PropertyChanged += initialData_PropertyChanged;
                data.CollectionChanged += initialData_CollectionChanged;
                foreach (var row in radGridView1.Rows.Where(r => ((CableListItem)r.DataBoundItem).IsDeleted))
                    row.IsVisible = false;
            }
        }

        #region Fields
        /// <summary>
        /// Field of the last header-click sort and its direction, which decide whether the next
        /// click on that header reverses the order.
        /// </summary>
        private string _currentSortfield = null;
        private RadSortOrder _currentSortOrder = RadSortOrder.None;
        #endregion

        /// <summary>
        /// Row index under the last left-button press, or null if the press was elsewhere; MouseUp
        /// uses it as one end of the range.
        /// </summary>
        private int? lastRowIndex = null;
    }
}
