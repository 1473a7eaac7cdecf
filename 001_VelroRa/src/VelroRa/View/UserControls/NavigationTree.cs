/*
 * A WinForms user control that mirrors a project's domain objects as a sorted tree. The project is
 * the root, with frames beneath it, each frame's windows beneath the frame, and spare blocks,
 * cables and end packings under their window or directly under their frame. Callers push changes
 * in through CreateModel, UpdateModel, DeleteModel, MoveModel and SelectModel. Nodes are found by
 * domain Id, which is stored as each node's key, while the domain object itself sits in Tag. User
 * actions flow back out as events: node clicks raise ModelSelected, accepted frame renames raise
 * FrameRenamed, and menu or double-click actions raise CommandIssued. When EventSource is
 * CableTree, the child-level steps are skipped, so that tree holds only the project and its
 * frames.
 */
namespace VelroRa.View.UserControls
{
	#region Using Directives
	
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter;
using VelroRa.Helper;
using VelroRa.UI;
using VelroRa.UI.Extensions;
using Action = System.Action;

	#endregion
	
	public class NavigationTree : UserControlBase, IStateControl, INavigationTree
	{
		/// <summary>
		/// Remembers the node last handled by NodeClick, so a repeat click on it raises nothing.
		/// SelectModel and SelectNodeInTree reset it to null so the next click fires again.
		/// </summary>
		private TreeNode mnodSelectedNode;

		public event FrameRenamedAction FrameRenamed;

		public event CommandWithModelAction CommandIssued;

		public INavigationTreePresenter Presenter {get;set;}

		public event ModelAction ModelSelected;

		public event System.Action StartTextEdit;

		public event System.Action EndTextEdit;

		#region Constructors
		
		public NavigationTree()
		{
			InitializeComponent();
			trvTreeView.Sorted = true;
			trvTreeView.HideSelection = false;
			trvTreeView.Font = UISettings.DefaultFont;
			// OwnerDrawText repaints only the label. The selected node is drawn in highlight
			// colours whether or not the tree has focus, and every other node is drawn in its own
			// ForeColor on the window background.
			trvTreeView.DrawMode = TreeViewDrawMode.OwnerDrawText;
			trvTreeView.DrawNode += (sender, e) =>
			{
				var font = trvTreeView.Font;
				if (e.Node == e.Node.TreeView.SelectedNode)
				{
					var brush = SystemBrushes.Highlight;
					e.Graphics.FillRectangle(brush, e.Bounds);
					ControlPaint.DrawFocusRectangle(e.Graphics, e.Bounds, SystemColors.HighlightText, SystemColors.Highlight);
					TextRenderer.DrawText(e.Graphics, e.Node.Text, font, e.Bounds,
						SystemColors.HighlightText, TextFormatFlags.VerticalCenter);
				}
				else
				{
					var colour = e.Node.ForeColor;
					e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);
					TextRenderer.DrawText(e.Graphics, e.Node.Text, font, e.Bounds, colour, TextFormatFlags.VerticalCenter);
				}
			};
			// Defaults to the normal tree. Setting EventSource to CableTree afterwards switches
			// every IsCableTree check.
			EventSource = Source.NavigationTree;
		}
		
		#endregion

		#region Exposed Functions
		
		/// <summary>
		/// Project and frame updates apply in both modes. A frame update renames and selects the
		/// node, then rebuilds its children. A window update rebuilds the owning frame first and
		/// selects afterwards, because SyncFrameTree discards and recreates all window nodes.
		/// </summary>
		public void UpdateModel(IDomainObject model)
		{
			switch (model.DomainType)
			{
				case DomainType.Project:
						var project = (Project)model;
						// The project node is searched for among root-level nodes only.
						FindTreeNode(project.Id, false).Text = project.Name;
					break;
				case DomainType.Frame:
						var frame = (Frame)model;
						UpdateAndSelectTreeNode(frame);
					SyncFrameTree(frame);
					break;
			}
			if (IsCableTree)
				return;
			switch (model.DomainType)
			{
				case DomainType.SpareBlock:
						FindTreeNode(model.Id, true).Text = ((SpareBlock)model).TextLabel;
					break;
				case DomainType.Cable:
						FindTreeNode(model.Id, true).Text = ((Cable)model).TreeViewName;
					break;
				case DomainType.Window:
						SyncFrameTree(((Window)model).Frame);
						SelectNodeInTree(model);
					break;
			}
		}

		/// <summary>
		/// In the cable tree only frames are removed. Every removable type sits below the project
		/// root, so the found node has a parent.
		/// </summary>
		public void DeleteModel(IDomainObject model)
		{
			switch (model.DomainType)
			{
				case DomainType.Frame:
				case DomainType.Cable:
				case DomainType.EndPacking:
				case DomainType.SpareBlock:
						if (!IsCableTree || model.DomainType == DomainType.Frame)
						{
							var modelToRemove = FindTreeNode(model.Id, true);
							if (modelToRemove != null)
							{
								modelToRemove.Parent.Nodes.Remove(modelToRemove);
							}
						}
					break;
			}
		}

		/// <summary>
		/// For a project, the tree is cleared and rebuilt. CreateFrame selects each new frame in
		/// turn, so the final SelectNodeInTree leaves the project root selected.
		/// </summary>
		public void CreateModel(IDomainObject model)
		{
			switch (model.DomainType)
			{
				case DomainType.Project:
						ClearTreeView();
						var project = (Project)model;
						AddRootNode(project);
						foreach (Frame frame in project.Frames)
						{
							CreateFrame(frame);
						}
						SelectNodeInTree(project);
					break;
				case DomainType.Frame:
						CreateFrame((Frame)model);
					break;
			}
			if (IsCableTree)
				return;
			switch (model.DomainType)
			{
				case DomainType.Cable:
				case DomainType.EndPacking:
				case DomainType.SpareBlock:
						var module = (IModule)model;
						// The parent is chosen by placement. A module with no frame goes under the
						// project root, one with a frame but no window goes under the frame, and
						// otherwise it goes under the window. For example, a cable in frame F1,
						// window W3 lands under W3's node.
						var parentId = "";
						if (module.Frame == null)
						{
							parentId = AppContext.CurrentProject.Id;
						}
						else
						{
							parentId = module.Window == null ? @module.Frame.Id : @module.Window.Id;
						}
						var parentNode = FindTreeNode(parentId, true);
						if (module is SpareBlock)
							AddTreeNode(parentNode, module, ((SpareBlock)module).TextLabel, "Spareblock", "Spareblock", true);
						else if (module is Cable)
							AddTreeNode(parentNode, module, ((Cable)module).TreeViewName, "Cable", "Cable", true);
						else if (module is EndPacking)
							AddTreeNode(parentNode, module, "Endpacking No. " + ((EndPacking)module).Index, "Endpacking", "Endpacking",
								true);
					break;
			}
		}

		public void UpdateFrameName(Frame frame)
		{
			var node = FindTreeNode(frame.Id, true);
			node.Text = frame.Name;
		}

		/// <summary>
		/// Both image keys switch to the attention icon; NodeClick restores the plain "Frame" icon
		/// when the user clicks the node.
		/// </summary>
		public void SetFrameAttension(Frame frame)
		{
			var node = FindTreeNode(frame.Id, true);
			node.ImageKey = "FrameAttension";
			node.SelectedImageKey = "FrameAttension";
		}

		/// <summary>
		/// Only changes between frame level and window level are handled. For example, a module
		/// whose node sits under a window but whose Window is now null gives shouldMoveUp true and
		/// isDirectlyUnderFrame false, so MoveUp is called. A module moved from one window to
		/// another leaves both flags false, and nothing happens.
		/// </summary>
		public void MoveModel(IDomainObject model)
		{
			if (IsCableTree)
				return;
			if (model is IModule)
			{
				var module = (IModule)model;
				var shouldMoveUp = module.Window == null;
				var node = FindTreeNode(model.Id, true);
				var isDirectlyUnderFrame = ((IDomainObject)node.Parent.Tag).DomainType == DomainType.Frame;
				if (shouldMoveUp != isDirectlyUnderFrame)
				{
					if (shouldMoveUp)
					{
						node.MoveUp();
					}
					else
					{
						var newParent = FindTreeNode(module.Window.Id, true);
						node.MoveTo(newParent);
					}
				}
			}
		}

		/// <summary>
		/// The click memory is cleared even in the cable tree. A frame in AutoMode is collapsed
		/// after being selected.
		/// </summary>
		public void SelectModel(IDomainObject model)
		{
			mnodSelectedNode = null;
			if (IsCableTree)
				return;
			SelectNodeInTree(model);
			if (model is Frame)
			{
				var frame = (Frame)model;
				if (frame.AutoMode)
				{
					FindTreeNode(frame.Id, true).Collapse();
				}
			}
		}

		#endregion
		
		#region Event Handlers

		/// <summary>
		/// EndTextEdit is raised first, whatever the outcome. Only frame labels are checked. A null
		/// label, which occurs when the edit ends without a change, becomes empty and is cancelled.
		/// The trimmed name must be 1 to 30 characters and pass Presenter.ValidateRenameFrame. For
		/// example, "  A1 " becomes "A1" (length 2) and goes on to validation.
		/// </summary>
		public void trvTreeView_AfterLabelEdit(object eventSender, NodeLabelEditEventArgs eventArgs)
		{
			if (EndTextEdit != null) EndTextEdit();
			var model = (IDomainObject)trvTreeView.SelectedNode.Tag;
			if (model.DomainType == DomainType.Frame)
			{
				var name = (eventArgs.Label ?? "").Trim();
				if (string.IsNullOrEmpty(name))
				{
					eventArgs.CancelEdit = true;
				}
				else if (name.Length > 30)
				{
					MessageBoxHelper.ShowInformationMessageBox(
						"The frame's name must be between 1 and 30 characters");
					eventArgs.CancelEdit = true;
					// Editing is reopened so the user can correct the name instead of losing it.
					trvTreeView.SelectedNode.BeginEdit();
				}
				else if (!Presenter.ValidateRenameFrame((Frame)model, name))
				{
					eventArgs.CancelEdit = true;
					trvTreeView.SelectedNode.BeginEdit();
				}
				else
				{
					if (FrameRenamed != null)
					{
						FrameRenamed((Frame)model, name);
					}
				}
			}
		}

		/// <summary>
		/// Only frame nodes may be edited, and StartTextEdit is raised only when editing is
		/// allowed.
		/// </summary>
		public void trvTreeView_BeforeLabelEdit(object eventSender, NodeLabelEditEventArgs eventArgs)
		{
			var model = (IDomainObject)trvTreeView.SelectedNode.Tag;
			if (model.DomainType != DomainType.Frame)
			{
				eventArgs.CancelEdit = true;
			}
			else if (StartTextEdit != null) StartTextEdit();
		}


		/// <summary>
		/// Frames in AutoMode collapse again as soon as they are expanded, so their contents cannot
		/// be shown by expanding.
		/// </summary>
		public void trvTreeView_AfterExpand(object eventSender, TreeViewEventArgs eventArgs)
		{
			var node = eventArgs.Node;
			if (node.Tag is Frame)
			{
				var frame = (Frame)node.Tag;
				if (frame.AutoMode)
				{
					node.Collapse();
				}
			}
		}

		/// <summary>
		/// F2 starts an edit on any selected node, and BeforeLabelEdit still cancels it for
		/// non-frames.
		/// </summary>
		public void trvTreeView_KeyDown(object eventSender, KeyEventArgs eventArgs)
		{
			if (eventArgs.KeyCode == Keys.F2 && trvTreeView.SelectedNode != null)
			{
				trvTreeView.SelectedNode.BeginEdit();
			}
		}

		/// <summary>
		/// No menu appears in the cable tree. Over a node, the model's strategy decides whether a
		/// menu opens at all; if it does, the node is selected and Properties, Copy and Paste
		/// follow the strategy. Over empty space, only Paste is enabled. The Insert Frame item's
		/// state is never changed here.
		/// </summary>
		public void trvTreeView_MouseUp(object eventSender, MouseEventArgs eventArgs)
		{
			if (IsCableTree)
				return;
			if (eventArgs.Button == MouseButtons.Right)
			{
				var treeNode = trvTreeView.GetNodeAt(eventArgs.X, eventArgs.Y);
				if (treeNode != null)
				{
					var domainModel = (IDomainObject)treeNode.Tag;
					var strategy = Strategy.ModelStrategyFactory.GetModelStrategy(domainModel);

					if (strategy.IsContextMenuEnabled())
					{
						trvTreeView.SelectedNode = treeNode;
						mnuProjectContextRename.Visible = true;
						mnuProjectContextRename.Enabled = true;
						mnuProjectContextProperties.Visible = true;
						mnuProjectContextDelete.Enabled = true;
						mnuProjectContextProperties.Enabled = strategy.IsPropertiesEnabled();
						copyToolStripMenuItem.Enabled = strategy.IsCopyPasteEnabled();
						pasteToolStripMenuItem.Enabled = strategy.IsCopyPasteEnabled();
						menuStrip.Show(trvTreeView, eventArgs.X, eventArgs.Y);
					}
				}
				else
				{
					mnuProjectContextRename.Enabled = false;
					mnuProjectContextProperties.Enabled = false;
					copyToolStripMenuItem.Enabled = false;
					pasteToolStripMenuItem.Enabled = true;
					mnuProjectContextDelete.Enabled = false;
					menuStrip.Show(trvTreeView, eventArgs.X, eventArgs.Y);
				}
			}
		}

		public void trvTreeView_NodeClick(object eventSender, TreeNodeMouseClickEventArgs eventArgs)
		{
			var node = eventArgs.Node;
			// A repeat click on the same node returns early.
			if ((node == mnodSelectedNode))
			{
				return;
			}
			// The node is remembered even when nobody listens to ModelSelected. The frame icon is
			// reset only when there is a listener.
			mnodSelectedNode = node;
			var model = (IDomainObject)(node.Tag);
			if (ModelSelected != null)
			{
				if (model is Frame)
				{
					node.ImageKey = "Frame";
					node.SelectedImageKey = "Frame";
				}
				ModelSelected(model);
			}
		}

		/// <summary>
		/// A double-click opens properties for cables and editable spare blocks only, through
		/// ShowEditViewIfPossible.
		/// </summary>
		private void trvTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			var treeNode = e.Node;
			var model = (IDomainObject)(treeNode.Tag);
			ShowEditViewIfPossible(model);
		}
		#endregion

		#region Protected Methods
		
		/// <summary>
		/// Nodes.Find matches node keys, which AddRootNode and AddTreeNode set to the domain Id.
		/// Exactly one match is required: a missing or duplicated Id throws. With searchChildren
		/// false, only root-level nodes are searched.
		/// </summary>
		protected TreeNode FindTreeNode(string id, bool searchChildren)
		{
			var nodes = trvTreeView.Nodes.Find(id, searchChildren);
			if (nodes.Length != 1)
				throw new Exception("Couldn't find node for id = " + id + " count = " + nodes.Length);
			return nodes.First();
		}

		/// <summary>
		/// Passing selected as true makes the new node the tree's selection.
		/// </summary>
		protected TreeNode AddTreeNode(TreeNode parent, IDomainObject obj, string name, string imageKey,
			string selectedImageKey, bool selected)
		{
			var node = parent.Nodes.Add(obj.Id, name, imageKey, selectedImageKey);
			node.Tag = obj;
			if (selected)
			{
				trvTreeView.SelectedNode = node;
			}
			return node;
		}

		public void SelectNodeInTree(IDomainObject currentObject)
		{
			mnodSelectedNode = null;
			var node = FindTreeNode(currentObject.Id, true);
			SelectNode(node);
		}

		private void SelectNode(TreeNode treeNode)
		{
			trvTreeView.SelectedNode = treeNode;
		}

		protected void UpdateAndSelectTreeNode(Frame frame)
		{
			var node = FindTreeNode(frame.Id, true);
			node.Text = frame.Name;
			SelectNode(node);
		}

		protected TreeNode AddRootNode(Project project)
		{
			var rootNode = trvTreeView.Nodes.Add(project.Id, project.Name, "Project", "Project");
			rootNode.Tag = project;
			if (!IsCableTree)
			{
				foreach (Cable cable in project.Cables)
				{
					AddTreeNode(rootNode, cable, cable.TreeViewName, "Cable", "Cable", false);
				}
			}
			return rootNode;
		}

		protected void ClearTreeView()
		{
			trvTreeView.Nodes.Clear();
		}

		/// <summary>
		/// Records the Text and expanded flag of the node and, recursively, of its whole subtree.
		/// </summary>
		protected TreeStateHelper GetFrameNodeExpandedStates(TreeNode frameNode)
		{
			var state = new TreeStateHelper
			{
				Key = frameNode.Text,
				IsExpanded = frameNode.IsExpanded
			};
			foreach (TreeNode node in frameNode.Nodes)
			{
				state.Nodes.Add(GetFrameNodeExpandedStates(node));
			}
			return state;
		}

		/// <summary>
		/// The same snapshot is passed down the recursion, so every node at any depth, the frame
		/// node included, is matched by Text against the snapshot's first level only. Nodes with no
		/// matching entry keep their current state.
		/// </summary>
		protected void CheckNodeExpandedState(TreeStateHelper savedFrameExpandedState, TreeNode treeNode)
		{
			var state = savedFrameExpandedState.Nodes.FirstOrDefault(e => e.Key == treeNode.Text);
			if (state != null)
			{
				if (state.IsExpanded)
				{
					treeNode.Expand();
				}
				else
				{
					treeNode.Collapse();
				}
			}
			foreach (TreeNode node in treeNode.Nodes)
			{
				CheckNodeExpandedState(savedFrameExpandedState, node);
			}
		}

		/// <summary>
		/// Rebuilds a frame's subtree from the model. It first snapshots the expansion state and
		/// clears the children. It then adds every window in row-major order, attaching the spare
		/// blocks, cables and end packings whose Window is that window (compared by reference).
		/// Next come the modules with no window, and finally the saved expansion state is restored.
		/// Because the tree is sorted, insertion order does not set the display order. For example,
		/// a 2×3 window array yields 6 window nodes.
		/// </summary>
		protected void SyncFrameTree(Frame frame)
		{
			if (IsCableTree)
				return;
			var frameNode = FindTreeNode(frame.Id, true);
			var savedFrameExpandedState = GetFrameNodeExpandedStates(frameNode);
			frameNode.Nodes.Clear();
			Window window;
			TreeNode winNode;
			SpareBlock spareblock;
			Cable cable;
			EndPacking endpacking;
			var windows = frame.Windows;
			// The loops honour the array's actual lower and upper bounds in both dimensions.
			var upperBound0 = windows.GetUpperBound(0);
			var upperBound1 = windows.GetUpperBound(1);
			for (var i = windows.GetLowerBound(0); i <= upperBound0; i++)
			{
				for (var j = windows.GetLowerBound(1); j <= upperBound1; j++)
				{
					window = windows[i, j];
					winNode = AddTreeNode(frameNode, window, window.Name, "Window", "Window", false);
					foreach (SpareBlock sb1 in frame.SpareBlocks)
					{
						spareblock = sb1;
						if (spareblock.Window == window)
						{
							AddTreeNode(winNode, spareblock, spareblock.TextLabel, "Spareblock", "Spareblock", false);
						}
					}
					foreach (Cable cable1 in frame.Cables)
					{
						cable = cable1;
						if (cable.Window == window)
						{
							AddTreeNode(winNode, cable, cable.TreeViewName, "Cable", "Cable", false);
						}
					}
					foreach (EndPacking ep in frame.EndPackings)
					{
						endpacking = ep;
						if (endpacking.Window == window)
						{
							AddTreeNode(winNode, endpacking, endpacking.TreeViewName, "Endpacking", "Endpacking", false);
						}
					}
				}
			}
			foreach (SpareBlock sb in frame.SpareBlocks)
			{
				spareblock = sb;
				if (spareblock.Window == null)
				{
					AddTreeNode(frameNode, spareblock, spareblock.TextLabel, "Spareblock", "Spareblock", false);
				}
			}
			foreach (Cable cable1 in frame.Cables)
			{
				cable = cable1;
				if (cable.Window == null)
				{
					AddTreeNode(frameNode, cable, cable.TreeViewName, "Cable", "Cable", false);
				}
			}
			foreach (EndPacking ep in frame.EndPackings)
			{
				endpacking = ep;
				if (endpacking.Window == null)
				{
					AddTreeNode(frameNode, endpacking, endpacking.TreeViewName, "Endpacking", "Endpacking", false);
				}
			}
			CheckNodeExpandedState(savedFrameExpandedState, frameNode);
		}

		/// <summary>
		/// The frame node is placed under the project root, found among top-level nodes, and
		/// selected before its children are built.
		/// </summary>
		protected Frame CreateFrame(Frame frame)
		{
			AddTreeNode(FindTreeNode(frame.Project.Id, false), frame, frame.Name, "Frame", "Frame", true);
			SyncFrameTree(frame);
			return frame;
		}

		private void mnuProjectContextRename_Click(object sender, EventArgs e)
		{
			var model = (IDomainObject)trvTreeView.SelectedNode.Tag;
			if (model != null)
			{
				var domainModel = (IDomainObject)trvTreeView.SelectedNode.Tag;
				// Projects cannot be renamed in the tree; a message is shown instead.
				if (domainModel.DomainType == DomainType.Project)
				{
					MessageBoxHelper.ShowInformationMessageBox(
						"To rename a project, please close it and then rename the file.");
				}
				else
				{
					trvTreeView.SelectedNode.BeginEdit();
				}
			}
		}

		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TriggerCommand(Command.Copy);
		}

		private void TriggerCommand(Command command)
		{
			var selectedObject = (IDomainObject)trvTreeView.SelectedNode.Tag;
			TriggerCommand(command, selectedObject);
		}

		/// <summary>
		/// Nothing is raised when the object is null or there are no subscribers. EventSource tells
		/// listeners which tree issued the command.
		/// </summary>
		private void TriggerCommand(Command command, IDomainObject selectedObject)
		{
			if (selectedObject != null)
			{
				if (CommandIssued != null)
				{
					CommandIssued(command, EventSource, selectedObject);
				}
			}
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
		#endregion

		#region Properties
		
		/// <summary>
		/// Set to CableTree to switch the control into its reduced, frames-only mode.
		/// </summary>
		public Source EventSource { get; set; }

		private bool IsCableTree {
			get { return EventSource == Source.CableTree; }
		}

		public IDomainObject CurrentSelected {
			get {
				return trvTreeView.SelectedNode != null ? (IDomainObject)trvTreeView.SelectedNode.Tag : null;
			}
		}

		/// <summary>
		/// Holds at most one element, since the tree has a single selection.
		/// </summary>
		public IList<IDomainObject> CurrentSelectedList {
			get {
				var domainModelList = new List<IDomainObject>();
				if (CurrentSelected != null)
				{
					domainModelList.Add(CurrentSelected);
				}
				return domainModelList;
			}
		}
		
		#endregion


		#region Controls

		/// <summary>
		/// Null models are ignored. Spare blocks open their properties only when IsEditable is
		/// true.
		/// </summary>
		private void ShowEditViewIfPossible(IDomainObject model)
		{
			if (model == null)
				return;
			if (model.DomainType == DomainType.Cable)
			{
				TriggerCommand(Command.Properties, model);
			}
			else if (model.DomainType == DomainType.SpareBlock)
			{
				var spareBlock = (SpareBlock)model;
				if (spareBlock.IsEditable)
					TriggerCommand(Command.Properties, spareBlock);
			}
		}
		#endregion

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Designer Code

		private System.ComponentModel.IContainer components = null;

		public TreeView trvTreeView;
		public ImageList imlTreeView;
		private ContextMenuStrip menuStrip;
		public ToolStripMenuItem mnuProjectContextRename;
		private ToolStripMenuItem copyToolStripMenuItem;
		private ToolStripMenuItem pasteToolStripMenuItem;
		public ToolStripMenuItem mnuProjectContextDelete;
		public ToolStripMenuItem mnuProjectContextInsertFrame;
		public ToolStripMenuItem mnuProjectContextProperties;

		/// <summary>
		/// The image list keys set here are the same strings that AddRootNode, AddTreeNode and
		/// SetFrameAttension pass as image keys, so renaming one requires renaming the other.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NavigationTree));
			this.trvTreeView = new System.Windows.Forms.TreeView();
			this.imlTreeView = new System.Windows.Forms.ImageList(components);
			this.menuStrip = new System.Windows.Forms.ContextMenuStrip(components);
			this.mnuProjectContextRename = new System.Windows.Forms.ToolStripMenuItem();
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuProjectContextDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuProjectContextInsertFrame = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuProjectContextProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// trvTreeView
			// 
			this.trvTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.trvTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trvTreeView.HideSelection = false;
			this.trvTreeView.ImageIndex = 0;
			this.trvTreeView.ImageList = this.imlTreeView;
			this.trvTreeView.Indent = 14;
			this.trvTreeView.ItemHeight = 18;
			this.trvTreeView.LabelEdit = true;
			this.trvTreeView.Location = new System.Drawing.Point(0, 0);
			this.trvTreeView.Name = "trvTreeView";
			this.trvTreeView.SelectedImageIndex = 0;
			this.trvTreeView.Size = new System.Drawing.Size(196, 174);
			this.trvTreeView.Sorted = true;
			this.trvTreeView.TabIndex = 6;
			this.trvTreeView.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.trvTreeView_BeforeLabelEdit);
			this.trvTreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.trvTreeView_AfterLabelEdit);
			this.trvTreeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.trvTreeView_AfterExpand);
			this.trvTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvTreeView_NodeClick);
			this.trvTreeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvTreeView_NodeMouseDoubleClick);
			this.trvTreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trvTreeView_KeyDown);
			this.trvTreeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trvTreeView_MouseUp);
			// 
			// imlTreeView
			// 
			this.imlTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlTreeView.ImageStream")));
			this.imlTreeView.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.imlTreeView.Images.SetKeyName(0, "Spareblock");
			this.imlTreeView.Images.SetKeyName(1, "Cable");
			this.imlTreeView.Images.SetKeyName(2, "Frame");
			this.imlTreeView.Images.SetKeyName(3, "Project");
			this.imlTreeView.Images.SetKeyName(4, "Endpacking");
			this.imlTreeView.Images.SetKeyName(5, "Window");
			this.imlTreeView.Images.SetKeyName(6, "FrameAttension");
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuProjectContextRename,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.mnuProjectContextDelete,
            this.mnuProjectContextInsertFrame,
            this.mnuProjectContextProperties});
			this.menuStrip.Name = "treeViewMenuStrip";
			this.menuStrip.Size = new System.Drawing.Size(140, 136);
			// 
			// mnuProjectContextRename
			// 
			this.mnuProjectContextRename.Name = "mnuProjectContextRename";
			this.mnuProjectContextRename.Size = new System.Drawing.Size(139, 22);
			this.mnuProjectContextRename.Text = "&Rename";
			this.mnuProjectContextRename.Click += new System.EventHandler(this.mnuProjectContextRename_Click);
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.copyToolStripMenuItem.Text = "Copy";
			this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
			// 
			// pasteToolStripMenuItem
			// 
			this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			this.pasteToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.pasteToolStripMenuItem.Text = "Paste";
			this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
			// 
			// mnuProjectContextDelete
			// 
			this.mnuProjectContextDelete.Name = "mnuProjectContextDelete";
			this.mnuProjectContextDelete.Size = new System.Drawing.Size(139, 22);
			this.mnuProjectContextDelete.Text = "&Delete";
			this.mnuProjectContextDelete.Click += new System.EventHandler(this.mnuProjectContextDelete_Click);
			// 
			// mnuProjectContextInsertFrame
			// 
			this.mnuProjectContextInsertFrame.Name = "mnuProjectContextInsertFrame";
			this.mnuProjectContextInsertFrame.Size = new System.Drawing.Size(139, 22);
			this.mnuProjectContextInsertFrame.Text = "&Insert Frame";
			this.mnuProjectContextInsertFrame.Click += new System.EventHandler(this.mnuProjectContextInsertFrame_Click);
			// 
			// mnuProjectContextProperties
			// 
			this.mnuProjectContextProperties.Name = "mnuProjectContextProperties";
			this.mnuProjectContextProperties.Size = new System.Drawing.Size(139, 22);
			this.mnuProjectContextProperties.Text = "&Properties";
			this.mnuProjectContextProperties.Click += new System.EventHandler(this.mnuProjectContextProperties_Click);
			// 
			// NavigationTree
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.trvTreeView);
			this.Name = "NavigationTree";
			this.Size = new System.Drawing.Size(196, 174);
			this.menuStrip.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
