/*
 * Hosts a MetaDraw canvas that shows either a whole frame or one window of it, with
 * CurrentVisualFrame and CurrentVisualWindow recording which; DrawFrame and DrawWindow each set
 * one of them and clear the other. Create, update, delete and select calls redraw or remove
 * individual shapes through the drawer helpers. Each drawn shape carries its domain object in an
 * "Object" tag, which is how canvas events map back to models. Selection, move, double-click and
 * window clicks are raised as ModelSelected, MoveModel, CommandIssued and WindowSelected events.
 * After each change, modules the Presenter reports as overlapping are recoloured. Zoom is handled
 * as a whole-number percentage of the drawing's original size.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BTIS.MetaDraw;
using Telerik.WinControls.UI;
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter;
using VelroRa.Core.View;
using VelroRa.UI;
using VelroRa.UI.ColorScheme;
using VelroRa.UI.MetaDraw;
using DrawMode = VelroRa.UI.MetaDraw.DrawMode;

namespace VelroRa.View.UserControls
{
    public delegate void WindowAction(Window window);

    public delegate void CommandAction(Command command, Source source);

    public delegate void CommandWithModelAction(Command command, Source source, IDomainObject model);

    public delegate void ModelAction(IDomainObject model);

    /// <summary>
    /// Receives the moved module and its new bounds, read from the canvas object's ObjLeft, ObjTop,
    /// ObjRight and ObjBottom.
    /// </summary>
    public delegate void MoveModelAction(IModule model, int left, int top, int right, int bottom);

    public class VisualEdit : UserControlBase, IStateControl, IVisualEdit
    {
        /// <summary>
        /// ZoomOut and ZoomIn compare against these percentage bounds before taking a 5-point step.
        /// </summary>
        public const int MIN_ZOOM = 25;
        public const int MAX_ZOOM = 280;
        /// <summary>
        /// Zoom percentage applied when a window is shown by SelectModel or ZoomToFit, and by
        /// DrawWindow when it switches to a different window.
        /// </summary>
        private const int WindowDefaultZoomFactor = 79;
        
        #region User Controls

        public event WindowAction WindowSelected;
        public event CommandWithModelAction CommandIssued;
        public event ModelAction ModelSelected;
        public event MoveModelAction MoveModel;

        public IVisualEditPresenter Presenter { get; set; }

        #endregion

        /// <summary>
        /// Canvas handles of module shapes drawn by CreateModel while a window is shown;
        /// SelectPastedObjects selects them and ClearPastedObjects empties the list.
        /// </summary>
        private IList<ObjHandle> tmpPasteObjectList = new List<ObjHandle>();

        public Frame CurrentVisualFrame { get; set; }
        public Window CurrentVisualWindow { get; set; }

        /// <summary>
        /// True while a single window is drawn; false while the frame overview is shown, which
        /// changes how double-click, mouse-up and ZoomToFit behave.
        /// </summary>
        public bool IsMetaDrawEditMode
        {
            get { return CurrentVisualWindow != null; }
        }

        /// <summary>
        /// Client coordinates of the last mouse-down, used by mdrRam_MouseUp as the first corner of
        /// its rectangle.
        /// </summary>
        private int x;
        private int y;

        /// <summary>
        /// Reset on mouse-down and set when the canvas reports changed object attributes, so a
        /// mouse-up that ends a drag skips the rectangle query.
        /// </summary>
        private bool isMoving;
        private BTIS.MetaDraw.MetaDraw mdrRam;
        private IContainer components = null;

        public VisualEdit()
        {
            InitializeComponent();

            // hook up points from MDR window
            mdrRam.EventMask = EventMasks.msg_ChangeObjectTagsInt | EventMasks.msg_ChangeObjectTagsStr;

            // Pixel scale units and adaptive mouse scrolling are set here, after
            // InitializeComponent has created the control.
            mdrRam.ScaleUnits = BTIS.MetaDraw.ScaleUnits.Pixels;
            mdrRam.ScrollMouse = BTIS.MetaDraw.ScrollType.Adaptive;

            // Register Mouse Wheel Event
            mdrRam.MouseWheel += mdrRam_MouseWheel;
        }

        #region IStateControl Members

        /// <summary>
        /// Restores the normal cursor that StartLoading replaced with an hourglass.
        /// </summary>
        public void StopLoading()
        {
            mdrRam.MousePointer = BTIS.MetaDraw.MousePointer.Default;
        }

        public void StartLoading()
        {
            mdrRam.MousePointer = BTIS.MetaDraw.MousePointer.HourGlass;
        }

        #endregion

        public void MoveOneUp()
        {
            MoveObject(BTIS.MetaDraw.Actions.BringForward);
        }

        public void MoveFront()
        {
            MoveObject(BTIS.MetaDraw.Actions.BringFront);
        }

        public void SendOneDown()
        {
            MoveObject(BTIS.MetaDraw.Actions.SendBackward);
        }

        public void SendBack()
        {
            MoveObject(BTIS.MetaDraw.Actions.SendBack);
        }

        /// <summary>
        /// Applies a z-order action to the current selection; with nothing selected it does
        /// nothing, so the four public callers need no checks of their own.
        /// </summary>
        private void MoveObject(Actions action)
        {
            if (mdrRam.get_ObjCount(ObjHandle.SELECTED) > 0)
            {
                // The SELECTED handle makes the action apply to the selected objects rather than
                // to one particular shape.
                mdrRam.Current = ObjHandle.SELECTED;
                mdrRam.Action(action);
            }
        }

        public void CopyImage()
        {
            // Copies the whole original drawing area, not just the visible part, as a bitmap.
            mdrRam.CopyToClipboard(ClipboardFormat.Bitmap, PictureSource.EntireOriginalArea);
        }

        public void UpdateModel(IDomainObject model)
        {
            // Spare blocks and cables are removed and then redrawn in place; windows and frames
            // are rebuilt as a whole drawing; other domain types are ignored.
            switch (model.DomainType)
            {
                case DomainType.SpareBlock:
                    SpareBlock sparesModel = (SpareBlock) model;
                    MetaDrawUtil.RemoveMetaDrawObject(mdrRam, model);
                    DrawSpareBlock(sparesModel);
                    break;
                case DomainType.Cable:
                    Cable cableModel = (Cable) model;
                    MetaDrawUtil.RemoveMetaDrawObject(mdrRam, cableModel);
                    DrawCable(cableModel);
                    break;
                case DomainType.Window:
                    DrawWindow((Window) model);
                    break;
                case DomainType.Frame:
                    DrawFrame((Frame) model);
                    break;
            }
        }

        /// <summary>
        /// Draws a newly created model into the open window and records module shapes so they can
        /// be selected after a paste.
        /// </summary>
        public void CreateModel(IDomainObject model)
        {
            // Nothing is drawn while the frame overview is shown.
            if (CurrentVisualWindow == null) return;

            // ROOT stands for "nothing drawn"; it stays ROOT for end packings and unhandled types,
            // so those handles are never added to the paste list.
            ObjHandle justAdded = ObjHandle.ROOT;
            switch (model.DomainType)
            {
                case DomainType.SpareBlock:
                    justAdded = DrawSpareBlock((SpareBlock) model);
                    break;
                case DomainType.Cable:
                    justAdded = DrawCable((Cable) model);
                    break;
                case DomainType.EndPacking:
                    // Temporary fix for defect 1328:
                    // Check for window. If window is null, the end packing is new and isn't on the frame yet.
                    // (don't draw "Location" since it isn't assigned yet)
                    EndPacking endPack = (EndPacking) model;
                    if (endPack.Window == null)
                    {
                        // With no window, the end packing is drawn at a zero offset.
                        EndPackingDrawer.DrawEndPacking(endPack.Frame, endPack, mdrRam, 0, 0);
                    }
                    else
                    {
                        // Shifts the end packing by the desktop origin minus the shown window's
                        // left and top, placing it relative to that window.
                        EndPackingDrawer.DrawEndPacking(endPack.Frame, endPack, mdrRam,
                                                        Core.Configuration.DESKTOP_LEFT - CurrentVisualWindow.Left,
                                                        Core.Configuration.DESKTOP_TOP - CurrentVisualWindow.Top);
                    }
                    break;
            }
            if (model is IModule)
            {
                if (justAdded != ObjHandle.ROOT) tmpPasteObjectList.Add(justAdded);
            }
        }

        public void DeleteModel(IDomainObject model)
        {
            // Only cables, end packings and spare blocks have shapes to remove; deleting any other
            // type leaves the canvas unchanged.
            switch (model.DomainType)
            {
                case DomainType.Cable:
                case DomainType.EndPacking:
                case DomainType.SpareBlock:
                    MetaDrawUtil.RemoveMetaDrawObject(mdrRam, model);
                    break;
            }
        }

        public void SelectModel(IDomainObject model)
        {
            // For modules, the containing window is drawn first if needed, so the shape exists on
            // the canvas before it is selected.
            switch (model.DomainType)
            {
                case DomainType.SpareBlock:
                    DrawWindowIfNotActive((IModule) model);
                    // The third argument is the negation of HasRoundCorner, so a round-cornered
                    // block is selected with false and a plain one with true.
                    MetaDrawUtil.SelectCurrentObject(mdrRam, model, !((SpareBlock) model).HasRoundCorner());
                    break;
                case DomainType.Cable:
                    // A cable with no frame is ignored, since DrawWindowIfNotActive would need a
                    // window or frame to draw.
                    if (((Cable) model).Frame != null)
                    {
                        DrawWindowIfNotActive((IModule) model);
                        MetaDrawUtil.SelectCurrentObject(mdrRam, model, true);
                    }
                    break;
                case DomainType.EndPacking:
                    DrawWindowIfNotActive((IModule) model);
                    MetaDrawUtil.SelectCurrentObject(mdrRam, model, false);
                    break;
                case DomainType.Window:
                    Window window = (Window) model;
                    // The window is redrawn only if it is not already shown, but the default zoom
                    // is reapplied in either case.
                    if (CurrentVisualWindow != window)
                    {
                        DrawWindow(window);
                    }
                    ZoomToFactor(WindowDefaultZoomFactor);
                    break;
                case DomainType.Frame:
                    Frame frame = (Frame) model;
                    DrawFrame(frame);
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the canvas as the frame overview; clearing CurrentVisualWindow leaves window
        /// edit mode, so later CreateModel calls draw nothing.
        /// </summary>
        private void DrawFrame(Frame frame)
        {
            MetaDrawHandler.CreateNewDrawing(frame, mdrRam);
            MetaDrawHandler.DrawFrame(frame, mdrRam, ColorSchemeFactory.GetDefaultColorScheme(), false);
            CurrentVisualWindow = null;
            CurrentVisualFrame = frame;
            ZoomToFitFrame();
        }

        /// <summary>
        /// Rebuilds the canvas for one window, keeping the user's zoom when that same window is
        /// redrawn and using the default zoom otherwise.
        /// </summary>
        private void DrawWindow(Window window)
        {
            int desiredZoom = WindowDefaultZoomFactor;
            if (CurrentVisualWindow == window)
            {
                // Read before the drawing is recreated, so a redraw of the same window restores
                // the zoom the user had.
                desiredZoom = GetZoomFactor();
            }
            MetaDrawHandler.CreateNewWindowDrawing(window.Frame, mdrRam);
            MetaDrawHandler.DrawWindow(window, mdrRam, ColorSchemeFactory.GetDefaultColorScheme());
            ZoomToFactor(desiredZoom);
            CurrentVisualFrame = null;
            CurrentVisualWindow = window;
            // Presenter must be set before any window is drawn, since the overlap check calls it.
            CheckOverlapping();
        }

        /// <summary>
        /// Replaces the remembered window with a fresh instance so the next SelectModel or
        /// DrawWindowIfNotActive comparison finds a different window and redraws instead of keeping
        /// the current drawing.
        /// </summary>
        public void ForceRedraw()
        {
            CurrentVisualWindow = new Window();
        }

        /// <summary>
        /// Makes sure the window that holds the module is on screen, switching windows only when
        /// necessary.
        /// </summary>
        protected void DrawWindowIfNotActive(IModule module)
        {
            if (CurrentVisualWindow == null || CurrentVisualWindow != module.Window)
            {
                if (module.Window != null) // Module is in window
                {
                    DrawWindow(module.Window);
                }
                else // Module is endpacking
                {
                    // An end packing belonging to the frame of the window already shown needs no
                    // redraw.
                    if (CurrentVisualWindow != null && module.Frame != null && module.Frame == CurrentVisualWindow.Frame)
                    {
                        // intentionally left empty
                        // don't want to do anything because there's already an active frame
                    }
                    else if (CurrentActiveWindow == null)
                    {
                        // There is no active window for some reason, so set it to window 0,0
                        Window defaultWindow = module.Frame.Windows[0, 0];
                        DrawWindow(defaultWindow);
                    }
                }
            }
        }

        /// <summary>
        /// Handles canvas notifications. On selection it enforces the Locked and Selectable tags
        /// and reports a single selected model. On attribute changes it reports moved modules and
        /// recolours them. In every case it ends by rechecking overlaps.
        /// </summary>
        public void mdrRam_Change(object sender, ChangeEventArgs eventArgs)
        {
            if (eventArgs.Type == ChangeType.e_Selected)
            {
                if (mdrRam.Current != ObjHandle.ROOT)
                {
                    // Counts selected child objects tagged Locked = true; the result decides
                    // whether the selection may be highlighted.
                    int locked = mdrRam.FindObjectTags("Locked", true, FindTagsFlags.eChildren);
                    if (locked > 0)
                    {
                        int selected = mdrRam.FindObjectTags("Locked", false, FindTagsFlags.eChildren);
                        // A mixed selection of locked and unlocked objects is reduced to the
                        // unlocked ones, and highlighting is allowed for the rest.
                        if (selected > 0)
                        {
                            locked = Convert.ToInt32(mdrRam.FindObjectTags("Locked", true, FindTagsFlags.eChildren));
                            while (locked > 0)
                            {
                                // Clears the selection of the current match; the loop repeats the
                                // tag search until it finds no more locked objects.
                                mdrRam.ObjSelected = false;
                                locked = Convert.ToInt32(mdrRam.FindObjectTags("Locked", true, FindTagsFlags.eChildren | FindTagsFlags.eAnd));
                            }
                            mdrRam.EditFlags = EditFlags.eSelect | EditFlags.eResize | EditFlags.eAdjust | EditFlags.eHighLite;
                        }
                        else
                        {
                            // If every selected object is locked, they stay selected but
                            // highlighting is left out of the edit flags.
                            mdrRam.EditFlags = EditFlags.eSelect | EditFlags.eResize | EditFlags.eAdjust;
                        }
                    }
                    else
                    {
                        mdrRam.EditFlags = EditFlags.eSelect | EditFlags.eResize | EditFlags.eAdjust | EditFlags.eHighLite;
                    }
                }
                int selectability = Convert.ToInt32(mdrRam.FindObjectTags("Selectable", false, FindTagsFlags.eChildren));
                // Objects tagged Selectable = false are deselected one by one; in that case no
                // ModelSelected event is raised for this change.
                if (selectability > 0)
                {
                    selectability = Convert.ToInt32(mdrRam.FindObjectTags("Selectable", false, FindTagsFlags.eChildren));
                    while (selectability > 0)
                    {
                        mdrRam.ObjSelected = false;
                        selectability = Convert.ToInt32(mdrRam.FindObjectTags("Selectable", false, FindTagsFlags.eChildren | FindTagsFlags.eAnd));
                    }
                }
                else
                {
                    // The current handle is saved because moving to the selected child below
                    // changes it; it is restored so later code sees the same current object.
                    var originalHandle = mdrRam.Current;

                    // A model is reported only when exactly one object is selected; a
                    // multi-selection raises no ModelSelected.
                    if (mdrRam.get_ObjCount(ObjHandle.SELECTED) == 1)
                    {
                        mdrRam.ObjMove(ObjMove.NextSelChild);

                        // Only shapes carrying an ObjectId tag are domain shapes; the model itself
                        // is read from the Object tag.
                        string key = (string)mdrRam.get_ObjTags("ObjectId");

                        if (key != null)
                        {
                            IDomainObject currentObject = (IDomainObject)mdrRam.get_ObjTags("Object");
                            if (ModelSelected != null)
                            {
                                ModelSelected(currentObject);
                            }
                        }
                    }

                    mdrRam.Current = originalHandle;
                }

                // Select objects
                ObjHandle[] selectedObjects = MetaDrawUtil.GetSelectedMDObjects(mdrRam);

                // Every remaining selected object is brought to the front so selected shapes are
                // drawn above overlapping ones.
                for (int i = 0; i < selectedObjects.Length; i++)
                {
                    mdrRam.Current = selectedObjects[i];
                    mdrRam.Action(BTIS.MetaDraw.Actions.BringFront);
                }
            }
            else if (eventArgs.Type == ChangeType.e_ObjAttributesChanged)
            {
                // Marks a drag in progress so the mouse-up that follows does not run the rectangle
                // query.
                isMoving = true;
                if (mdrRam.Current != ObjHandle.ROOT)
                {
                    ObjHandle[] objectList = MetaDrawUtil.GetSelectedMDObjects(mdrRam);
                    for (int i = 0; i < objectList.Length; i++)
                    {
                        mdrRam.Current = objectList[i];
                        IDomainObject currentObject = (IDomainObject) mdrRam.get_ObjTags("Object");
                        if (currentObject != null)
                        {
                            if (MoveModel != null)
                            {
                                // The casts assume every tagged object here is an IModule.
                                MoveModel((IModule) currentObject, mdrRam.ObjLeft, mdrRam.ObjTop, mdrRam.ObjRight,
                                          mdrRam.ObjBottom);
                            }
                            // Modules still inside a window get normal colouring; a module with no
                            // window, left on the desktop area, gets desktop colouring.
                            SetColorByPosition(currentObject,
                                               ((IModule) currentObject).Window != null
                                                   ? ModulePosition.Normal
                                                   : ModulePosition.Desktop, mdrRam.Current);
                        }
                    }
                }
            }
            CheckOverlapping();
        }

        /// <summary>
        /// Dispatches recolouring to the drawer for the model's type, using the given canvas
        /// handle; other types are ignored.
        /// </summary>
        private void SetColorByPosition(IDomainObject currentObject, ModulePosition position, ObjHandle currentHandle)
        {
            switch (currentObject.DomainType)
            {
                case DomainType.EndPacking:
                    EndPackingDrawer.SetColorByPosition(mdrRam, (EndPacking) currentObject, currentHandle, position);
                    break;
                case DomainType.SpareBlock:
                    ObjHandle oldHandle = MetaDrawUtil.FindMetaDrawObject(mdrRam, currentObject, true);
                    SpareBlockDrawer.SetColorByPosition(mdrRam, (SpareBlock) currentObject,
                                                        ColorSchemeFactory.GetDefaultColorScheme(), currentHandle,
                                                        position);
                    break;
                case DomainType.Cable:
                    CableDrawer.SetColorByPosition(mdrRam, (Cable)currentObject, ColorSchemeFactory.GetDefaultColorScheme(), currentHandle,
                                                   position);
                    break;
            }
        }

        /// <summary>
        /// First resets every windowed module to normal colour, then marks one module of each
        /// overlapping pair as overlapping. The reset comes first so modules that no longer overlap
        /// lose the overlap colour.
        /// </summary>
        private void CheckOverlapping()
        {
            var originalHandle = mdrRam.Current;
            var objects = MetaDrawUtil.GetAllCableObjects(mdrRam);
            foreach (var cable in objects)
            {
                var spareBlock = cable.DomainObject as IModule;
                if (spareBlock != null)
                {
                    // Only modules placed in a window are reset here; desktop modules keep the
                    // colour set when they were moved.
                    if (spareBlock.Window != null)
                    {
                        SetColorByPosition(cable.DomainObject, ModulePosition.Normal, cable.Handle);
                    }
                }
            }

            var overlaps = Presenter.GetOverlappingModulesForCurrentWindow();

            foreach (var overlap in overlaps)
            {
                // Finds each module of the pair in the object list by reference to its domain
                // object.
                int first = Array.FindIndex(objects, o => o.DomainObject == overlap.FirstModule);
                int second = Array.FindIndex(objects, o => o.DomainObject == overlap.SecondModule);

                // Of the two, the one later in the list is recoloured. For example, with indices 2
                // and 5, object 5 gets the overlap colour.
                int max = Math.Max(first, second);
                SetColorByPosition(objects[max].DomainObject, ModulePosition.Overlap, objects[max].Handle);
            }
            // Restores the current handle so recolouring does not change which object the canvas
            // treats as current.
            mdrRam.Current = originalHandle;
        }

        private void mdrRam_MouseCaptureChanged(object sender, EventArgs e)
        {
        }

        private void mdrRam_MouseDown(object sender, MouseEventArgs e)
        {
            isMoving = false;
            x = e.X;
            y = e.Y;
        }

        private void mdrRam_MouseUp(object sender, MouseEventArgs e)
        {
            // The rectangle query runs only in window edit mode and only when the press was not a
            // drag.
            if (!IsMetaDrawEditMode || isMoving) return;
            var x2 = e.X;
            var y2 = e.Y;

            // The rectangle runs from the mouse-down point to the release point; width and height
            // are negative when the drag goes up or left.
            var selectedObject = mdrRam.ObjectsInRect(new Rectangle(x, y, x2 - x, y2 - y), InRectFlags.eSelective | InRectFlags.eExternal);
        }

        public void mdrRam_DblClick(object eventSender, EventArgs eventArgs)
        {
            
        }

        /// <summary>
        /// In window edit mode a double-click opens a module's properties; in the frame overview it
        /// works out which window was clicked and selects it.
        /// </summary>
        private void mdrRam_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (IsMetaDrawEditMode)
            {
                // Tests a 1-by-1 rectangle at the click point, so only an object under the pointer
                // counts.
                int objCount = mdrRam.ObjectsInRect(new Rectangle(e.X, e.Y, 1, 1), InRectFlags.eBlockIfHit | InRectFlags.eSelective | InRectFlags.eExternal);
                if (objCount > 0)
                {
                    mdrRam.ObjMove(ObjMove.PrevSelChild);
                    ObjHandle objHandle = mdrRam.Current;
                    // Clears all other selections so that only the object under the pointer ends
                    // up selected.
                    MetaDrawUtil.DeselectAllObjects(mdrRam);
                    mdrRam.Current = objHandle;
                    // Only handles greater than mdErrBase are treated as a real object before it
                    // is selected and its model read.
                    if (mdrRam.Current > ObjHandle.mdErrBase)
                    {
                        mdrRam.ObjSelected = true;
                        ShowEditViewIfPossible((IDomainObject)mdrRam.get_ObjTags("Object"));
                    }
                }
            }
            else
            {
                if (CurrentActiveFrame.FrameSpecification.IsRound)
                {
                    // 0,0 is the only window AND the window is automatically selected, so just call
                    // SelectWindow(0, 0)
                    SelectWindow(0, 0);
                }
                else
                {
                    // Figure out what was actually clicked on
                    double displayedWindowHeight = CurrentActiveFrame.FrameType.WindowSize * 10 + 50;
                    // Each window's cell in the overview is the window size times 10 plus 50
                    // logical units. For example, a width of 20 gives 250, so a click at logical X
                    // 600 falls in column floor(600 / 250) = 2.
                    double displayedWindowWidth = CurrentActiveFrame.FrameType.WindowWidth * 10 + 50;
                    int windowX = (int) Math.Floor(mdrRam.ClientToLogicX(e.X) / displayedWindowWidth);
                    int windowY = (int)Math.Floor(mdrRam.ClientToLogicY(e.Y) / displayedWindowHeight);

                    // SelectWindow ignores indices outside the frame, such as a click past the
                    // last window.
                    SelectWindow(windowX, windowY);
                }
            }
        }

        /// <summary>
        /// Opens properties for cables and for editable spare blocks; other types, and a null
        /// model, are ignored.
        /// </summary>
        private void ShowEditViewIfPossible(IDomainObject model)
        {
            if (model == null) return;
            if (model.DomainType == DomainType.Cable)
            {
                TriggerPropertiesCommand(model);
            }
            else if (model.DomainType == DomainType.SpareBlock)
            {
                SpareBlock sparesModel = (SpareBlock)model;
                if (sparesModel.IsEditable) TriggerPropertiesCommand(sparesModel);
            }
        }

        private void TriggerPropertiesCommand(IDomainObject model)
        {
            if (CommandIssued != null)
                CommandIssued(Command.Properties, Source.VisualEdit, model);
        }

        public void mdrRam_Enter(object eventSender, EventArgs eventArgs)
        {
        }

        public void mdrRam_Leave(object eventSender, EventArgs eventArgs)
        {
        }

        /// <summary>
        /// Hit-tests bounding rectangles at the pointer's logical position and shows the cable's
        /// tree name in the status bar; any other result shows "Cable: None".
        /// </summary>
        public void mdrRam_MouseMoveEvent(object eventSender, MouseEventArgs eventArgs)
        {
            int found = mdrRam.ObjectsHitTest(mdrRam.ClientToLogicX(eventArgs.X), mdrRam.ClientToLogicY(eventArgs.Y), HitTestFlags.eBoundingRect);
            if (found > 0)
            {
                var domainObject = (IDomainObject)mdrRam.get_ObjTags("Object");
                if (domainObject != null && domainObject.DomainType == DomainType.Cable)
                {
                    AppContext.SetStatusMessage("Cable: " + ((Cable)domainObject).TreeViewName);
                    return;
                }
            }
            AppContext.SetStatusMessage("Cable: None");
            
        }

        private void mdrRam_MouseWheel(object sender, MouseEventArgs e)
        {
            // Zooms only while Control is the sole modifier held; a zero delta does nothing.
            if (ModifierKeys == Keys.Control)
            {
                if (e.Delta > 0)
                {
                    ZoomIn();
                }
                else if (e.Delta < 0)
                {
                    ZoomOut();
                }
            }
        }

        #region IVisualEdit Members

        /// <summary>
        /// Scales the picture so roughly the given height plus 10 units fills the client height,
        /// then sets the width in the same ratio to keep the aspect ratio. For example, a client
        /// height of 470 and a height of 37 gives PicYSize = 10 × OrigHeight.
        /// </summary>
        public void ZoomToFrameSize(float sngZoomToShowHeight)
        {
            // Redraw is switched off while both sizes change, so the canvas is not repainted
            // between the two assignments.
            mdrRam.Redraw = false;

            var lastClientHeight = mdrRam.ClientHeight;
            mdrRam.PicYSize = mdrRam.ClientHeight/(sngZoomToShowHeight + 10)*mdrRam.OrigHeight;
            mdrRam.PicXSize = mdrRam.PicYSize/mdrRam.OrigHeight*mdrRam.OrigWidth;

            // If resizing the picture reduced the client height, the same computation is repeated
            // with the new, smaller height.
            if (mdrRam.ClientHeight < lastClientHeight)
            {
                //Resized picture Zooming to fit from before
                mdrRam.PicYSize = mdrRam.ClientHeight/(sngZoomToShowHeight + 10)*mdrRam.OrigHeight;
                mdrRam.PicXSize = mdrRam.PicYSize/mdrRam.OrigHeight*mdrRam.OrigWidth;
            }
            mdrRam.Redraw = true;
        }

        public void ZoomToFit()
        {
            if (!IsMetaDrawEditMode) ZoomToFitFrame();
            else ZoomToFactor(WindowDefaultZoomFactor);
        }

        /// <summary>
        /// Fits the whole drawing by taking the smaller of the width and height ratios as a
        /// percentage. For example, ratios of 1.2 and 0.9 give 120 and 90, so the picture is scaled
        /// to 90 percent.
        /// </summary>
        private void ZoomToFitFrame()
        {
            int iZoomWidth = Convert.ToInt32(mdrRam.ClientWidth/mdrRam.OrigWidth*100);
            int iZoomHeight = Convert.ToInt32(mdrRam.ClientHeight/mdrRam.OrigHeight*100);
            int iZoom = Convert.ToInt32(iZoomHeight < iZoomWidth ? iZoomHeight : iZoomWidth);
            mdrRam.Redraw = false;
            mdrRam.PicXSize = (iZoom/100f)*mdrRam.OrigWidth;
            mdrRam.PicYSize = (iZoom/100f)*mdrRam.OrigHeight;
            mdrRam.Redraw = true;
        }

        /// <summary>
        /// Sets both picture dimensions to factor percent of the original size. For example, 79
        /// makes each side 0.79 times its original length.
        /// </summary>
        public void ZoomToFactor(int factor)
        {
            mdrRam.Redraw = false;
            mdrRam.PicXSize = (factor/100f)*mdrRam.OrigWidth;
            mdrRam.PicYSize = (factor/100f)*mdrRam.OrigHeight;
            mdrRam.Redraw = true;
        }

        /// <summary>
        /// Steps the zoom up by 5 points from the control's current factor; for example, 100
        /// becomes 105, while a factor of 280 is left unchanged.
        /// </summary>
        public void ZoomIn()
        {
            int currZoom = GetZoomFactor();
            if (currZoom < MAX_ZOOM)
            {
                ZoomToFactor(currZoom + 5);
            }
        }

        public void ZoomOut()
        {
            int currZoom = GetZoomFactor();
            if (currZoom > MIN_ZOOM)
            {
                ZoomToFactor(currZoom - 5);
            }
        }

        /// <summary>
        /// Converts the control's fractional zoom to a percentage, for example 0.79 to 79.
        /// </summary>
        public int GetZoomFactor()
        {
            return Convert.ToInt32(mdrRam.ZoomFactor*100);
        }

        /// <summary>
        /// Uses the same fit computation as ZoomToFitFrame but only returns the percentage, without
        /// changing the picture.
        /// </summary>
        public int GetZoomFitFactor()
        {
            int iZoomWidth = Convert.ToInt32(mdrRam.ClientWidth / mdrRam.OrigWidth * 100);
            int iZoomHeight = Convert.ToInt32(mdrRam.ClientHeight / mdrRam.OrigHeight * 100);
            return Convert.ToInt32(iZoomHeight < iZoomWidth ? iZoomHeight : iZoomWidth);
        }

        #endregion

        #region IVisualEdit Members

        private BTIS.MetaDraw.ObjHandle DrawSpareBlock(SpareBlock spareBlock)
        {
            // A spare block without a window is drawn at a zero offset.
            if (spareBlock.Window == null) // Frame
            {
                return SpareBlockDrawer.DrawSpareBlock(mdrRam, spareBlock, ColorSchemeFactory.GetDefaultColorScheme(),
                                                0, 0, true, DrawMode.WindowEdit);
            }
            else // Window
            {
                // Round frames shift the block by the helper's window offset times 10 on both
                // axes; other frames are not shifted.
                int roundOffset = spareBlock.Frame.FrameSpecification.IsRound
                                      ? Core.Helper.RoundFrameHelper.GetWindowOffset(spareBlock.Frame.FrameType)*10
                                      : 0;
                // The offset is taken from AppContext's active window, not from the block's own
                // window as DrawCable does.
                return SpareBlockDrawer.DrawSpareBlock(mdrRam, spareBlock, ColorSchemeFactory.GetDefaultColorScheme(),
                                                Core.Configuration.DESKTOP_LEFT - AppContext.CurrentActiveWindow.Left + roundOffset,
                                                Core.Configuration.DESKTOP_TOP - AppContext.CurrentActiveWindow.Top + roundOffset,
                                                true, DrawMode.WindowEdit);
            }
        }

        private BTIS.MetaDraw.ObjHandle DrawCable(Core.Domain.Cable cable)
        {
            if (cable.Window == null) // Frame
            {
                return CableDrawer.DrawCable(cable, mdrRam, ColorSchemeFactory.GetDefaultColorScheme(),
                                      0, 0, true, DrawMode.WindowEdit);
            }
            else // Window
            {
                int roundOffset = cable.Frame.FrameSpecification.IsRound
                                      ? Core.Helper.RoundFrameHelper.GetWindowOffset(cable.Frame.FrameType)*10
                                      : 0;
                // The cable's own window supplies the offset, together with the round-frame shift
                // that is also used for spare blocks.
                return CableDrawer.DrawCable(cable, mdrRam, ColorSchemeFactory.GetDefaultColorScheme(),
                                      Core.Configuration.DESKTOP_LEFT - cable.Window.Left + roundOffset,
                                      Core.Configuration.DESKTOP_TOP - cable.Window.Top + roundOffset,
                                      true, DrawMode.WindowEdit);
            }
        }

        /// <summary>
        /// Walks the selected children from the first selected one until the search returns ROOT,
        /// collecting each Object tag; in the frame overview it returns an empty list.
        /// </summary>
        public IList<IDomainObject> CurrentSelectedList
        {
            get
            {
                if (CurrentVisualWindow == null) return new List<IDomainObject>();

                IList<IDomainObject> retVal = new List<IDomainObject>();
                mdrRam.ObjMove(ObjMove.NextSelChild);
                while (mdrRam.Current != ObjHandle.ROOT)
                {
                    IDomainObject currModule = (IDomainObject)mdrRam.get_ObjTags("Object");
                    retVal.Add(currModule);
                    mdrRam.ObjMove(ObjMove.NextSearch);
                }

                return retVal;
            }
        }

        private void SelectWindow(int windowX, int windowY)
        {
            // The indices must lie inside the frame's actual window grid; out-of-range clicks do
            // nothing.
            if (windowX >= 0 && windowY >= 0 &&
                windowX <= CurrentActiveFrame.ActualWindowsCountX - 1 &&
                windowY <= CurrentActiveFrame.ActualWindowsCountY - 1)
            {
                if (CurrentActiveWindow != null)
                {
                    // Clicking the window that is already active raises no event.
                    if (windowX == CurrentActiveWindow.IndexX && windowY == CurrentActiveWindow.IndexY)
                    {
                        return;
                    }
                }
                Window selectedWindow = CurrentActiveFrame.Windows[windowX, windowY];
                if (WindowSelected != null)
                {
                    WindowSelected(selectedWindow);
                }
            }
        }

        public void ClearPastedObjects()
        {
            tmpPasteObjectList.Clear();
        }

        public void SelectPastedObjects()
        {
            MetaDrawUtil.SelectObjects(mdrRam, tmpPasteObjectList);
        }

        #endregion

        #region Designer stuff

        /// <summary>
        /// Disposes the designer container if one exists, then the base control.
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
        /// Creates the canvas, docked to fill the control, and attaches its change, click, focus
        /// and mouse handlers; the wheel handler is added separately in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mdrRam = new BTIS.MetaDraw.MetaDraw();
            ((System.ComponentModel.ISupportInitialize)(this.mdrRam)).BeginInit();
            this.SuspendLayout();
            // 
            // mdrRam
            // 
            this.mdrRam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdrRam.Location = new System.Drawing.Point(0, 0);
            this.mdrRam.Name = "mdrRam";
            this.mdrRam.PictureType = BTIS.MetaDraw.PictureType.Ansi_C65_V22in;
            this.mdrRam.Size = new System.Drawing.Size(664, 472);
            this.mdrRam.TabIndex = 19;
            this.mdrRam.TextVAlign = BTIS.MetaDraw.TextVAlign.Bottom;
            this.mdrRam.WarningForUnsupportedOperatingSystem = false;
            this.mdrRam.Change += new BTIS.MetaDraw.ChangeEventHandler(this.mdrRam_Change);
            this.mdrRam.DoubleClick += new System.EventHandler(this.mdrRam_DblClick);
            this.mdrRam.Enter += new System.EventHandler(this.mdrRam_Enter);
            this.mdrRam.Leave += new System.EventHandler(this.mdrRam_Leave);
            this.mdrRam.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.mdrRam_MouseDoubleClick);
            this.mdrRam.MouseCaptureChanged += new System.EventHandler(this.mdrRam_MouseCaptureChanged);
            this.mdrRam.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mdrRam_MouseDown);
            this.mdrRam.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mdrRam_MouseMoveEvent);
            this.mdrRam.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mdrRam_MouseUp);
            // 
            // VisualEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mdrRam);
            this.Name = "VisualEdit";
            this.Size = new System.Drawing.Size(664, 472);
            ((System.ComponentModel.ISupportInitialize)(this.mdrRam)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
