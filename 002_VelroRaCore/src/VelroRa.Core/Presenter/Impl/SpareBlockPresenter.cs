using System;
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter.Dto;
using VelroRa.Core.Service;
using VelroRa.Core.View;

namespace VelroRa.Core.Presenter.Impl
{
    public class SpareBlockPresenter : ISpareBlockPresenter, IPresenter
    {
        public const int MaxNumberOfBlocks = 100;

        public event Action SpareBlockCreated;
        public event Action SpareBlockUpdated;

        public SpareBlock CurrentSpareBlock { get; private set; }

        private ISpareBlockView View { get; set; }
        private ISpareBlockService SpareBlockService { get; set; }
        private IPresenterContext Context { get; set; }

        private bool IsEditMode { get; set; }

        public SpareBlockPresenter(ISpareBlockView view, ISpareBlockService spareBlockService, IPresenterContext context)
        {
            View = view;
            SpareBlockService = spareBlockService;
            Context = context;
        }

        public void ShowEditSpareBlock(SpareBlock spareBlock)
        {
            IsEditMode = true;
            CurrentSpareBlock = spareBlock;
            var options = new SpareBlockOptions
            {
                NumberOfBlocks = 1,
                SelectedSpareBlock = SpareBlockService.GetTypeFromSpareBlockWithFallback(spareBlock)
            };
            View.ShowView(options, SpareBlockService.GetValidSpareBlockTypesForInsertion(), false);
        }

        public void ShowInsertSpareBlock()
        {
            IsEditMode = false;
            CurrentSpareBlock = null;
            var options = new SpareBlockOptions
            {
                NumberOfBlocks = 1,
                SelectedSpareBlock = SpareBlockService.GetDefaultSpareBlockType()
            };
            View.ShowView(options, SpareBlockService.GetValidSpareBlockTypesForInsertion(), true);
        }

        public bool ValidateSpareBlock(SpareBlockOptions dto)
        {
            if (dto.SelectedSpareBlock == null)
            {
                View.ShowErrorMessageToUser("Select a spare block type.");
                return false;
            }

            if (!IsEditMode && (dto.NumberOfBlocks < 1 || dto.NumberOfBlocks > MaxNumberOfBlocks))
            {
                View.ShowErrorMessageToUser("Number of spare blocks must be between 1 and " + MaxNumberOfBlocks + ".");
                return false;
            }

            return true;
        }

        public void SaveSpareBlock(SpareBlockOptions dto)
        {
            if (IsEditMode)
            {
                SpareBlockService.UpdateSpareBlockToType(CurrentSpareBlock, dto.SelectedSpareBlock);
                SpareBlockService.SaveSpareBlockAsDefaultSettings(CurrentSpareBlock);
                if (SpareBlockUpdated != null)
                {
                    SpareBlockUpdated();
                }
            }
            else
            {
                var x = Configuration.NEW_OBJECT_LEFT;
                var y = 50;
                var yOrig = y;
                var xMax = x + 1200 - dto.SelectedSpareBlock.Width * 10;
                for (var i = 0; i < dto.NumberOfBlocks; i++)
                {
                    CurrentSpareBlock = SpareBlockService.CreateSpareBlockFromType(dto.SelectedSpareBlock);
                    CurrentSpareBlock.X = x;
                    CurrentSpareBlock.Y = y;
                    x = x + 100;
                    y = y + 50;
                    if (x > xMax)
                    {
                        x = Configuration.NEW_OBJECT_LEFT;
                        yOrig = yOrig + (dto.SelectedSpareBlock.Height + 5) * 10;
                        y = yOrig;
                    }

                    if (i == 0)
                    {
                        SpareBlockService.SaveSpareBlockAsDefaultSettings(CurrentSpareBlock);
                    }

                    if (SpareBlockCreated != null)
                    {
                        SpareBlockCreated();
                    }
                }
            }

            CurrentSpareBlock = null;
        }
    }
}
