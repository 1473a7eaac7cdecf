/*
 * Shows frames in a details-view list with one row per frame, keeping the Frame object in each
 * row's Tag. The model methods find rows by comparing Tag with the frame instance and rebuild the
 * row's cells. User actions are not applied to the model here; they are raised as events.
 * FrameRenamed fires only after Presenter.ValidateRenameFrame accepts the name, so Presenter must
 * be set before a rename is committed. Context menu items become CommandIssued calls for the
 * focused row. Column clicks sort through one shared ListViewColumnSorter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter;
using VelroRa.UI;

namespace VelroRa.View.UserControls
{
    /// <summary>
    /// A UserControl for the FrameList
    /// </summary>
    public partial class FrameList : UserControl, IFrameList, IStateControl
    {
        /// <summary>
        /// Installed as the list's item sorter in the constructor; lvwFrames_ColumnClick changes
        /// its column and order and then calls Sort.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorter;

        private IFrameListPresenter presenter;

        public IFrameListPresenter Presenter
        {
            get { return this.presenter; }
            set { this.presenter = value; }
        }

        // Events
        public event FrameRenamedAction FrameRenamed;

        public event FrameAction FrameSelected;

        public event CommandWithModelAction CommandIssued;

        public FrameList()
        {
            InitializeComponent();

            this.lvwColumnSorter = new ListViewColumnSorter();
            // This must follow InitializeComponent, because lvwFrames does not exist before that
            // call.
            this.lvwFrames.ListViewItemSorter = this.lvwColumnSorter;            
        }

        /// <summary>
        /// Finds rows with Tag == frame, a reference comparison because Tag is typed object, and
        /// rebuilds their cells. There is no break, so every row holding that frame is refreshed.
        /// Models that are not Frame are ignored.
        /// </summary>
        public void UpdateModel(IDomainObject model)
        {
            if (model is Frame)
            {
                var frame = (Frame) model;
                foreach (ListViewItem lvwTItem in this.lvwFrames.Items)
                {
                    if (lvwTItem.Tag == frame)
                    {
                        // SubItems[0] is the row's own text. Trimming back to one cell before
                        // adding three keeps exactly four cells, matching the four column headers.
                        while (lvwTItem.SubItems.Count > 1)
                            lvwTItem.SubItems.RemoveAt(1);

                        // Add new WindowSize
                        lvwTItem.SubItems.Add(new ListViewItem.ListViewSubItem(null, frame.FrameType.WindowSize.ToString()));
                        lvwTItem.SubItems.Add(new ListViewItem.ListViewSubItem(null, frame.FrameSpecification.Name));
                        lvwTItem.SubItems.Add(new ListViewItem.ListViewSubItem(null, frame.FrameType.MaterialName));
                        lvwTItem.Text = frame.Name;
                    }
                }
            }
        }

        /// <summary>
        /// A single Frame adds one row. A Project clears the list and adds one row per frame in its
        /// Frames. Other model types are ignored.
        /// </summary>
        public void CreateModel(IDomainObject model)
        {
            if (model is Frame)
            {
                var frame = (Frame)model;
                CreateFrame(frame);
            }
            else if (model is Project)
            {
                // recreate all frames.
                this.lvwFrames.Items.Clear();
                foreach (Frame frame in ((Project)model).Frames)
                {
                    CreateFrame(frame);
                }
            }
        }

        /// <summary>
        /// The second argument to Items.Add is the image key. Cells must be added in header order:
        /// Window Size, then Type (the specification name), then Material.
        /// </summary>
        private void CreateFrame(Frame frame)
        {
            var lvwTItem = this.lvwFrames.Items.Add(frame.Name, "Frame");
            lvwTItem.Tag = frame;

            // Add WindowSize
            lvwTItem.SubItems.Add(new ListViewItem.ListViewSubItem(null, frame.FrameType.WindowSize.ToString()));
            lvwTItem.SubItems.Add(new ListViewItem.ListViewSubItem(null, frame.FrameSpecification.Name));
            lvwTItem.SubItems.Add(new ListViewItem.ListViewSubItem(null, frame.FrameType.MaterialName));
        }

        /// <summary>
        /// Removes the first row holding the frame. The break right after Remove also stops the
        /// enumeration of the collection that was just modified.
        /// </summary>
        public void DeleteModel(IDomainObject model)
        {
            if (model is Frame)
            {
                var frame = (Frame)model;
                // Update the delete frame
                foreach (ListViewItem lvwTItem in this.lvwFrames.Items)
                {
                    if (lvwTItem.Tag == frame)
                    {
                        lvwTItem.Remove();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Changes only the row text. The other cells stay as they were until UpdateModel runs.
        /// </summary>
        public void UpdateFrameName(Frame frame)
        {
            foreach (ListViewItem lvwTItem in this.lvwFrames.Items)
            {
                if (lvwTItem.Tag == frame)
                {
                    lvwTItem.Text = frame.Name;
                    break;
                }
            }
        }

        #region Events from the view, relayed to the callers.

        /// <summary>
        /// A null Label means the edit ended with no change, so nothing is checked. The trimmed
        /// name must be 1 to 30 characters; for example "  Door A " becomes "Door A", length 6,
        /// which passes. A failed check or a presenter veto sets CancelEdit, so the row keeps its
        /// old text. The frame is read from FocusedItem, which is taken to be the row being edited.
        /// </summary>
        public void lvwFrames_AfterLabelEdit(Object eventSender, LabelEditEventArgs eventArgs)
        {
            if (eventArgs.Label == null) return;
            var newName = (eventArgs.Label ?? "").Trim();
            if (string.IsNullOrEmpty(newName) || newName.Length > 30)
            {
                MessageBoxHelper.ShowErrorMessageBox("The frame's name must be between 1 and 30 characters");
                eventArgs.CancelEdit = true;
            }
            else
            {
                var frame = (Frame)this.lvwFrames.FocusedItem.Tag;
                if (!this.Presenter.ValidateRenameFrame(frame, newName))
                {
                    eventArgs.CancelEdit = true;
                }
                else
                {
                    if (this.FrameRenamed != null)
                    {
                        this.FrameRenamed(frame, newName);
                    }
                }
            }
        }

        /// <summary>
        /// Clicking the sorted column again flips its order; clicking another column sorts it
        /// ascending. For example, clicking column 2 twice gives ascending, then descending.
        /// </summary>
        public void lvwFrames_ColumnClick(Object eventSender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == this.lvwColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (this.lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    this.lvwColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    this.lvwColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                this.lvwColumnSorter.SortColumn = e.Column;
                this.lvwColumnSorter.Order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            lvwFrames.Sort();
        }

        /// <summary>
        /// Does nothing when no row has focus or no handler is attached.
        /// </summary>
        public void lvwFrames_DoubleClick(Object eventSender, EventArgs eventArgs)
        {
            if (this.lvwFrames.FocusedItem != null)
            {
                var value = (IDomainObject)this.lvwFrames.FocusedItem.Tag;
                if (this.FrameSelected != null)
                {
                    this.FrameSelected((Frame)value);
                }
            }
        }

        /// <summary>
        /// F2 starts in-place editing, which finishes in lvwFrames_AfterLabelEdit.
        /// </summary>
        public void lvwFrames_KeyDown(Object eventSender, KeyEventArgs eventArgs)
        {
            if (eventArgs.KeyCode == Keys.F2 && this.lvwFrames.FocusedItem != null)
            {
                this.lvwFrames.FocusedItem.BeginEdit();
            }
        }

        /// <summary>
        /// The menu appears only when the right-click lands on a row; GetItemAt returns null over
        /// empty space.
        /// </summary>
        public void lvwFrames_MouseUp(Object eventSender, MouseEventArgs eventArgs)
        {
            if (eventArgs.Button == MouseButtons.Right)
            {
                var test = this.lvwFrames.GetItemAt(eventArgs.X, eventArgs.Y);
                if (test != null)
                {
                    menuStrip.Show(this.lvwFrames, eventArgs.X, eventArgs.Y);
                }
            }
        }

        /// <summary>
        /// Uses the focused row, not the ListView's selection. It is null when no row has focus.
        /// </summary>
        public IDomainObject CurrentSelected
        {
            get
            {
                return this.lvwFrames.FocusedItem == null
                           ? null
                           : (IDomainObject) this.lvwFrames.FocusedItem.Tag;
            }
        }

        /// <summary>
        /// Holds at most one object, the focused row's model, and is empty when nothing has focus.
        /// </summary>
        public IList<IDomainObject> CurrentSelectedList
        {
            get
            {
                var list = new List<IDomainObject>();
                if (CurrentSelected != null)
                {
                    list.Add(CurrentSelected);
                }
                return list;
            }
        }

        /// <summary>
        /// Starts the same in-place edit as F2, so validation happens in lvwFrames_AfterLabelEdit.
        /// </summary>
        private void mnuProjectContextRename_Click(object sender, EventArgs e)
        {
            this.lvwFrames.FocusedItem.BeginEdit();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TriggerCommand(Command.Copy);
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TriggerCommand(Command.Paste);
        }

        private void mnuProjectContextDelete_Click(object sender, EventArgs e)
        {
            TriggerCommand(Command.Delete);
        }

        private void mnuProjectContextInsertFrame_Click(object sender, EventArgs e)
        {
            TriggerCommand(Command.InsertNewFrame);
        }

        private void mnuProjectContextProperties_Click(object sender, EventArgs e)
        {
            TriggerCommand(Command.Properties);
        }

        /// <summary>
        /// Shared by every context menu action. It does nothing without a focused row or a
        /// subscriber, and it tags the command with Source.FrameList.
        /// </summary>
        private void TriggerCommand(Command command)
        {
            IDomainObject currentSelected = CurrentSelected;
            if (currentSelected == null) return;

            if (CommandIssued != null)
                CommandIssued(command, Source.FrameList, currentSelected);
        }
        #endregion
    }
}
