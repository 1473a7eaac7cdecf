/*
 * Shows a project's cables as editable list rows and writes the edited rows back into the project
 * model. ShowCablesView stores the project, loads user cable types and hands the rows to the view
 * together with the module restrictions. SaveChanges later uses that stored project when it adds
 * or detaches cables. SaveChanges checks every non-deleted row before it changes anything, then
 * treats each row as a delete, a create or an update, and raises events so listeners can follow
 * each change. Frames that rows name but that don't exist yet are created once per name within a
 * single save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelroRa.Core.Domain;
using VelroRa.Core.Extension;
using VelroRa.Core.Service;
using VelroRa.Core.Utils;
using VelroRa.Core.View;

namespace VelroRa.Core.Presenter.Impl
{
    public class CableListPresenter : CablePresenterBase, ICableListPresenter
    {
        public event ModelAction CableCreated;

        public event ModelAction CableUpdated;

        public event ModelAction CableDeleted;

        public event ModelAction FrameCreated;

        public event ActivityAction ActivityCreated;

        private ICablesView CablesView { get; set; }

        private IFrameService FrameService { get; set; }

        private Project CurrentProject { get; set; }

        /// <summary>
        /// Module size restrictions are fetched once in the constructor and passed to the view each
        /// time it is shown, so later changes in the service are not picked up.
        /// </summary>
        private CableModuleTypeRestrictionDto[] cableRestrictions;

        public CableListPresenter(ICablesView cablesView, ICableService cableService, IFrameService frameService):
            base (cableService)
        {
            this.CablesView = cablesView;
            this.FrameService = frameService;
            cableRestrictions = cableService.GetModuleSizes();
        }

        public void ShowCablesView(Project project, string userTypeFileName)
        {
            // Stored here because AddCableToParent and ClearExistingConnection use it during a
            // later SaveChanges.
            this.CurrentProject = project;
            PopulateUserCableTypes(userTypeFileName);
            List<CableListItem> cableListItems = this.GetCables(project);
            CablesView.ShowView(cableRestrictions, CurrentUserTypes, cableListItems);
        }       

        public List<CableListItem> GetCables(Project project)
        {
            List<CableListItem> items = new List<CableListItem>();

            // Combines the project's loose cables with the cables held inside frames. Union drops
            // a cable that appears in both sequences, so it produces only one row.
            var cables = project.Cables.Union(project.Frames.SelectMany(f => f.Cables));

            foreach (var c in cables)
            {
                // The row keeps CableReference and FrameReference so that SaveChanges can compare
                // edits against the live objects. The ModuleSize cast depends on the two enums
                // sharing values, and every cable must have a CableModuleType.
                items.Add(new CableListItem()
                {
                    CableName = c.Name,
                    Diameter = c.Diameter.ToDiameterString(),
                    CableType = c.Description,
                    FrameName = c.Frame != null ? c.Frame.Name : "",
                    IsDeleted = false,
                    ModuleSize = (CableListModuleSizeValue)c.CableModuleType.ModuleSize,
                    Window = c.Window != null ? c.Window.Name : "",
                    ModuleType = c.CableModuleType.CableType,
                    CableReference = c,
                    FrameReference = c.Frame
                });
            }

            return items;
        }

        protected override void ShowErrorToUser(string message)
        {
            this.CablesView.ShowErrorMessageToUser(message);
        }

        public void SaveChanges(IList<CableListItem> cableList)
        {
            // A running position shared by reference across every cable placed during this save,
            // so consecutive placements toggle between two spots.
            int x = 0;
            int y = 0;

            // Maps a frame name to the frame created during this save, so several rows naming the
            // same new frame end up in one frame.
            Dictionary<string, Frame> createdFrames = new Dictionary<string, Frame>();

            // Every row is checked up front, so an invalid row throws before any cable has been
            // changed. Deleted rows are exempt.
            if (cableList.Any(item => !item.IsDeleted && !ValidateCableListItem(item)))
            {
                throw new Exception("Cable not valid");
            }

            foreach (CableListItem item in cableList)
            {
                if (item.IsDeleted)
                {
                    // A deleted row that was never saved has no model object, so there is nothing
                    // to remove.
                    if (!item.IsNew())
                    {
                        Cable cableToRemove = item.CableReference;

                        // Raised before ClearExistingConnection, so handlers still see the cable's
                        // frame and window.
                        if (CableDeleted != null)
                            CableDeleted(cableToRemove);

                        ClearExistingConnection(cableToRemove);
                    }

                    continue;
                }

                decimal diameter = DecimalFormatter.ParseDecimal(item.Diameter);

                bool isValid = ValidateCableListItem(item);
                if (!isValid)
                {
                    throw new Exception("Cable not valid");
                }
              
                // For AUTO, the service picks the module size from the diameter and type. Any
                // other size forces that size. NONE never gets here, because validation rejects
                // it.
                CableModuleType moduleType = 
                    (item.ModuleSize == CableListModuleSizeValue.AUTO || item.ModuleSize == CableListModuleSizeValue.NONE) ?
                    CableService.GetCableModuleType(diameter, item.ModuleType) :
                    CableService.GetCableModuleType(diameter, item.ModuleType, (CableModuleSize)item.ModuleSize);

                if (item.IsNew())
                {
                    Cable cable = new Cable()
                    {
                        Name = item.CableName,
                        Description = item.CableType,
                        Diameter = diameter,
                        CableModuleType = moduleType
                    };                    

                    // Assigns the next position and attaches the cable to the project or to a
                    // frame before listeners are told it was created.
                    AddCableToParent(createdFrames, item, cable, ref x, ref y);

                    if (CableCreated != null)
                        CableCreated(cable);

                }
                else if (IsCableUpdated(item, diameter, moduleType))
                {
                    Cable cable = item.CableReference;
                    // Rows whose values match the cable are skipped entirely, so they raise no
                    // events.
                    bool cableModuleSizeChanged = false;
                    cable.Name = item.CableName;
                    cable.Description = item.CableType;
                    cable.Diameter = diameter;

                    // Compared before the overwrite below, because afterwards the old size is
                    // gone.
                    if (moduleType.ModuleSize != cable.CableModuleType.ModuleSize)
                    {
                        cableModuleSizeChanged = true;
                    }

                    cable.CableModuleType = moduleType;

                    // A moved cable is detached, which clears its window and zeroes its
                    // coordinates, and is then re-added, which gives it a fresh position.
                    if (IsCableMoved(cable, item))
                    {
                        ClearExistingConnection(cable);
                        AddCableToParent(createdFrames, item, cable, ref x, ref y);
                    }

                    if (CableUpdated != null)
                        CableUpdated(cable);

                    // An activity is raised only when the module size changed and the cable ends
                    // up inside a frame.
                    if (cableModuleSizeChanged && ActivityCreated != null && cable.Frame != null)
                    {
                        Dto.Activity activity = new Dto.Activity(cable.Frame);
                        ActivityCreated(activity);
                    }
                }
            }
        }
       
        /// <summary>
        /// An empty FrameName makes the cable a loose project cable. A named row without
        /// FrameReference refers to a frame that doesn't exist yet, so one is built from the
        /// default options, registered with the project and announced.
        /// </summary>
        private void AddCableToParent(Dictionary<string, Frame> createdFrames, CableListItem item, Cable cable, ref int left, ref int top)
        {
            UpdateCablePositions(ref left, ref top, cable);

            if (string.IsNullOrEmpty(item.FrameName))
            {
                CurrentProject.AddCable(cable);
                return;
            }

            if (item.FrameReference == null)
            {
                if (!createdFrames.ContainsKey(item.FrameName))
                {
                    FrameOptionsDto options = FrameService.GetDefaultFrameOptions();
                    options.FrameName = item.FrameName;
                    Frame frame = FrameService.CreateFrame(options);

                    // Recorded before AddFrame, so later rows with the same name in this save
                    // reuse this frame.
                    createdFrames.Add(item.FrameName, frame);
                 
                    CurrentProject.AddFrame(frame);

                    if (FrameCreated != null)
                        FrameCreated(frame);
                }

                Frame target = createdFrames[item.FrameName];
                FrameService.AddCable(target, cable);
            }
            else
            {
                FrameService.AddCable(item.FrameReference, cable);
            }            
        }

        /// <summary>
        /// Returns true at the first difference in name, diameter, description, module type, module
        /// size or frame placement. A row with no CableReference counts as changed.
        /// </summary>
        private bool IsCableUpdated(CableListItem item, decimal diameter, CableModuleType moduleType)
        {
            if (item.CableReference == null)
            {
                return true;
            }

            Cable cable = item.CableReference;
            
            if (item.CableName != cable.Name)
            {
                return true;
            }

            if (diameter != cable.Diameter)
            {
                return true;
            }

            if (item.CableType != cable.Description)
            {
                return true;
            }

            if (moduleType.CableType != cable.CableModuleType.CableType)
            {
                return true;
            }

            if (moduleType.ModuleSize != cable.CableModuleType.ModuleSize)
            {
                return true;
            }

            if (IsCableMoved(cable, item))
            {
                return true;
            }  

            return false;
        }

        /// <summary>
        /// An empty frame name means the row wants no frame, so the cable has moved exactly when it
        /// currently sits in one. Otherwise the frames are compared by reference.
        /// </summary>
        private bool IsCableMoved(Cable cable, CableListItem item)
        {
            if (string.IsNullOrEmpty(item.FrameName))
            {
                return cable.Frame != null;
            }

            return cable.Frame != item.FrameReference;
        }

        /// <summary>
        /// Toggles the running position. If it already equals the configured new-object position,
        /// it becomes (1900, 50); otherwise it goes back to the configured position. Starting from
        /// (0, 0), the first cable gets the configured spot, unless that spot is itself (0, 0).
        /// </summary>
        private static void UpdateCablePositions(ref int left, ref int top, Cable cable)
        {
            if (left == Configuration.NEW_OBJECT_LEFT && top == Configuration.NEW_OBJECT_TOP)
            {
                left = 1900;
                top = 50;
            }
            else
            {
                left = Configuration.NEW_OBJECT_LEFT;
                top = Configuration.NEW_OBJECT_TOP;
            }

            cable.X = left;
            cable.Y = top;
        }
       
        /// <summary>
        /// Rejects an empty name or a NONE size, then builds a throwaway Cable carrying only the
        /// name and parsed diameter and has the service validate it against the row's module type.
        /// Any reported error fails the row.
        /// </summary>
        private bool ValidateCableListItem(CableListItem item)
        {
            if (string.IsNullOrEmpty(item.CableName))
            {
                return false;
            }

            if (item.ModuleSize == CableListModuleSizeValue.NONE)
            {
                return false;
            }

            decimal diameter = DecimalFormatter.ParseDecimal(item.Diameter);

            Cable c = new Cable()
            {
                Diameter = diameter,
                Name = item.CableName
            };

            ValidateResult result = CableService.ValidateCable(c, item.ModuleType);
            if (result.HasErrors)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Removes the cable from whichever parent holds it, either its frame's list or the
        /// project's loose list, and clears its window and coordinates so it can be placed again.
        /// </summary>
        private void ClearExistingConnection(Cable cable)
        {
            cable.Window = null;

            if (cable.Frame != null)
            {
                cable.Frame.Cables.Remove(cable);
                cable.Frame = null;
            }
            else
            {
                CurrentProject.Cables.Remove(cable);
            }

            cable.X = 0;
            cable.Y = 0;
        }       
    }
}
