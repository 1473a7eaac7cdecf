/*
 * Drives the add/edit cable dialog. It opens the view filled either with defaults or with an
 * existing cable's values, and checks the submitted options. It then either builds one or more new
 * Cable objects, announcing each through CableCreated, or writes the options into the edited cable
 * and raises CableEdited. CurrentCable carries the mode between calls: null means add, otherwise
 * edit, so ShowAddCableView or ShowEditCableView has to run before SaveCableItem. Errors reported
 * through the base class's ShowErrorToUser are shown in this view.
 */
namespace VelroRa.Core.Presenter.Impl
{
    using Domain;
    using Presenter.Dto;
    using Service;
    using View;

    public class CablePresenter : CablePresenterBase, ICablePresenter
    {
        private ICableView CableView { get; set; }

        public event ModelAction CableEdited;

        public event ModelAction CableCreated;

        public Cable CurrentCable { get; private set; }

        public CablePresenter(ICableView cableView, ICableService cableService)
            : base(cableService)
        {
            CableView = cableView;
        }

        protected override void ShowErrorToUser(string message)
        {
            CableView.ShowErrorMessageToUser(message);
        }

        public void ShowAddCableView(string userTypeFileName)
        {
            PopulateUserCableTypes(userTypeFileName);
            // Clearing CurrentCable is what sends the next SaveCableItem down the create branch.
            CurrentCable = null;
            // The count is editable here because one add can create many cables; CableModuleSize
            // and Description keep their default values.
            var options = new CableOptionsDto
                              {
                                  Name = "New Cable",
                                  IsNumberOfCablesEnabled = true,
                                  Title = "Add",
                                  NumberOfCables = 1,
                                  Diameter = 0,
                                  CableType = CableType.Regular,
                              };
            CableView.ShowView(options, CurrentUserTypes, CableService.GetModuleSizes());
        }

        public void ShowEditCableView(Cable cable, string userTypeFileName)
        {
            PopulateUserCableTypes(userTypeFileName);
            // SaveCableItem later writes straight into this same object, so the caller's cable is
            // changed in place.
            CurrentCable = cable;
            // The count is fixed at 1 and disabled, since an edit only ever touches this one
            // cable.
            var options = new CableOptionsDto
                              {
                                  Name = cable.Name,
                                  IsNumberOfCablesEnabled = false,
                                  Title = "Edit",
                                  NumberOfCables = 1,
                                  Diameter = cable.Diameter,
                                  CableType = cable.CableModuleType.CableType,
                                  CableModuleSize = cable.CableModuleType.ModuleSize,
                                  Description = cable.Description
                              };
            CableView.ShowView(options, CurrentUserTypes, CableService.GetModuleSizes());
        }

        public void SaveCableItem(CableOptionsDto cableDto)
        {
            if (CurrentCable == null)
            {
                // Looked up once per save rather than per cable, because every new cable gets the
                // same module type.
                var cableBlockWidth = GetCableBlockWidth(cableDto);
                var x = Configuration.NEW_OBJECT_LEFT;
                var y = 50;
                var yOrig = y;
                // A row wraps once x passes this limit; for example, with width 4 the limit is
                // NEW_OBJECT_LEFT + 1200 - 40 = NEW_OBJECT_LEFT + 1160.
                var xMax = x + 1200 - (cableBlockWidth * 10);
                // Uses integer division: width 4 gives ((0+1)*5+4)*10 = 90, and width 12 gives
                // ((1+1)*5+12)*10 = 220 as the vertical gap between rows.
                var yInc = ((((cableBlockWidth / 10) + 1) * 5) + cableBlockWidth) * 10;
                // Each cable is placed 100 right and 50 down from the previous one, so a row runs
                // diagonally until the wrap check starts a new one.
                for (var i = 0; i < cableDto.NumberOfCables; i++)
                {
                    CurrentCable = new Cable();
                    SetInfoToCurrentCable(cableDto);

                    CurrentCable.X = x;
                    CurrentCable.Y = y;
                    x = x + 100;
                    y = y + 50;
                    // The check runs after stepping, so the next cable starts a new row at the
                    // left edge, one yInc below that row's start.
                    if (x > xMax)
                    {
                        x = Configuration.NEW_OBJECT_LEFT;
                        yOrig = yOrig + yInc;
                        y = yOrig;
                    }

                    // Raised once per created cable; with no subscribers the cables are built but
                    // handed to no one.
                    if (CableCreated != null)
                    {
                        CableCreated(CurrentCable);
                    }
                }

                // CurrentCable is left pointing at the last cable created.
                return;
            }

            SetInfoToCurrentCable(cableDto);
            if (CableEdited != null)
            {
                CableEdited(CurrentCable);
            }
        }

        private int GetCableBlockWidth(CableOptionsDto cableDto)
        {
            var curentCableType = cableDto.CableModuleSize == CableModuleSize.Auto
                                ? CableService.GetCableModuleType(cableDto.Diameter, cableDto.CableType)
                                : CableService.GetCableModuleType(
                                    cableDto.Diameter,
                                    cableDto.CableType,
                                    cableDto.CableModuleSize);
            return curentCableType.Width;
        }

        /// <summary>
        /// Requires CurrentCable to be set; X and Y are not touched, so an edited cable keeps its
        /// position. CableType and CableModuleSize end up only inside CableModuleType.
        /// </summary>
        private void SetInfoToCurrentCable(CableOptionsDto cableDto)
        {
            CurrentCable.Diameter = cableDto.Diameter;
            CurrentCable.Description = cableDto.Description;
            CurrentCable.CableModuleType = cableDto.CableModuleSize == CableModuleSize.Auto
                                               ? CableService.GetCableModuleType(
                                                   cableDto.Diameter,
                                                   cableDto.CableType)
                                               : CableService.GetCableModuleType(
                                                   cableDto.Diameter,
                                                   cableDto.CableType,
                                                   cableDto.CableModuleSize);
            CurrentCable.Name = cableDto.Name;
        }

        /// <summary>
        /// Builds a throwaway cable just for the service check. The service rules are checked
        /// first, then the count, and the first failure is shown and returns false. In edit mode
        /// the count is fixed at 1, so it always passes.
        /// </summary>
        public bool ValidateCableItem(CableOptionsDto cableDto)
        {
            var cable = new Cable { Diameter = cableDto.Diameter, Name = cableDto.Name, Description = cableDto.Description };
            var validateResult = CableService.ValidateCable(cable, cableDto.CableType);
            if (validateResult.HasErrors)
            {
                CableView.ShowErrorMessageToUser(validateResult.ErrorMessage);
                return false;
            }

            if (cableDto.NumberOfCables < 1 || cableDto.NumberOfCables > 999)
            {
                CableView.ShowErrorMessageToUser("Invalid number of cables. You must specify how many, 1 to 999, cables you want.");
                return false;
            }

            return true;
        }
    }
}
