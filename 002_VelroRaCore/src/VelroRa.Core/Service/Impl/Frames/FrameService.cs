using System;
using System.Collections.Generic;
using System.Linq;
using VelroRa.Core.Domain;
using VelroRa.Core.Extension;
using VelroRa.Core.Service.Impl.Frames.Specifications;
using VelroRa.Core.Service.Impl.Frames.Strategy;

namespace VelroRa.Core.Service.Impl.Frames
{
    public class FrameService : IFrameService
    {
        private const int LogicalCoord = VelroRa.Core.Configuration.LOGICAL_COORD;
        private const int WindowWidth = VelroRa.Core.Configuration.SINGLEWINDOW_WIDTH / LogicalCoord;
        private const int EndPackingHeight = VelroRa.Core.Configuration.ENDPACKING_HEIGHT / LogicalCoord;
        private const int StayPlateDistance = 60;
        private const int MaxFrameNameLength = 30;

        private static readonly string[] MaterialNames = { "Mild steel", "Galvanized", "Stainless steel", "Aluminium" };

        private readonly IFrameSpecification[] frameSpecifications =
        {
            new RGBFrameSpecification(),
            new RGBOFrameSpecification(),
            new RGSFrameSpecification(),
            new RGSFFrameSpecification(),
            new RGSRFrameSpecification(),
            new RGSOFrameSpecification(),
            new RGSbtbFrameSpecification(),
            new RGPFrameSpecification(),
            new RGSKFrameSpecification(),
            new RGSCFrameSpecification(),
            new RGPOFrameSpecification()
        };

        public IConfigurationService ConfigurationService { get; set; }
        public ISpareBlockService SpareBlockService { get; set; }
        public IProductService ProductService { get; set; }

        public FrameOptionsDto GetDefaultFrameOptions()
        {
            return new FrameOptionsDto
            {
                FrameName = "Frame",
                Comment = "",
                FrameType = (FrameDataType)ConfigurationService.GetIntUserSetting(UserSetting.FrameDefaultType, (int)FrameDataType.RGS),
                WindowSize = ConfigurationService.GetIntUserSetting(UserSetting.FrameDefaultWindowSize, 160),
                Material = (FrameMaterial)ConfigurationService.GetIntUserSetting(UserSetting.FrameDefaultMaterial, (int)FrameMaterial.Galvanized),
                EMP = ConfigurationService.GetBoolUserSetting(UserSetting.FrameDefaultEmp, false),
                EndPacking = (EndPackingType)ConfigurationService.GetIntUserSetting(UserSetting.FrameDefaultEndPacking, (int)EndPackingType.STG_1),
                EndPackingMaterial = (EndPackingMaterial)ConfigurationService.GetIntUserSetting(UserSetting.FrameDefaultEndPackingMaterial, (int)EndPackingMaterial.Galvanized),
                CompressionPlateMaterial = (CompressionPlateMaterial)ConfigurationService.GetIntUserSetting(UserSetting.FrameDefaultCompressionPlate, (int)CompressionPlateMaterial.Composite),
                StayPlateMaterial = (StayPlateMaterial)ConfigurationService.GetIntUserSetting(UserSetting.FrameDefaultStayplate, (int)StayPlateMaterial.Galvanized),
                FreeSpacePercent = ConfigurationService.GetIntUserSetting(UserSetting.FrameDefaultFreeSpace, 0),
                MaxHeight = ConfigurationService.GetIntUserSetting(UserSetting.FrameDefaultMaxHeight, 0),
                MaxWidth = ConfigurationService.GetIntUserSetting(UserSetting.FrameDefaultMaxWidth, 0),
                FrameCornerRadius = ConfigurationService.GetIntUserSetting(UserSetting.FrameDefaultCornerRadius, 0),
                WindowCountX = 0,
                WindowCountY = 0
            };
        }

        public ValidateResult ValidateFrame(FrameOptionsDto frame)
        {
            if (string.IsNullOrWhiteSpace(frame.FrameName) || frame.FrameName.Length > MaxFrameNameLength)
            {
                return new ValidateResult("The frame name must have 1 to " + MaxFrameNameLength + " characters.");
            }

            var specification = frameSpecifications.FirstOrDefault(s => s.FrameDataType == frame.FrameType);
            if (specification == null)
            {
                return new ValidateResult("Unknown frame type.");
            }

            if (specification.AvailableWindowSizes.All(w => w.Value != frame.WindowSize))
            {
                return new ValidateResult("Window size " + frame.WindowSize + " mm is not available for frame type " + specification.Name + ".");
            }

            if (frame.WindowCountX < 0 || frame.WindowCountX > specification.MaxWindowXCount ||
                frame.WindowCountY < 0 || frame.WindowCountY > specification.MaxWindowYCount)
            {
                return new ValidateResult("Frame type " + specification.Name + " allows at most " + specification.MaxWindowXCount + " x " + specification.MaxWindowYCount + " windows.");
            }

            if (frame.FreeSpacePercent < 0 || frame.FreeSpacePercent > 99)
            {
                return new ValidateResult("The free space must be between 0 and 99 %.");
            }

            if (frame.MaxHeight < 0 || frame.MaxWidth < 0)
            {
                return new ValidateResult("The maximum width and height can't be negative.");
            }

            if (specification.HasRoundCorners)
            {
                var roundCorner = specification.AvailableRoundCornerSizes.FirstOrDefault(r => r.Radius == frame.FrameCornerRadius && r.MinimumWindowsSize <= frame.WindowSize);
                if (roundCorner == null)
                {
                    return new ValidateResult("Corner radius " + frame.FrameCornerRadius + " is not available for window size " + frame.WindowSize + " mm.");
                }

                if (!roundCorner.AllowedEndpackingTypes.Contains(frame.EndPacking))
                {
                    return new ValidateResult("End packing " + frame.EndPacking + " can't be used with corner radius " + frame.FrameCornerRadius + ".");
                }
            }

            return new ValidateResult();
        }

        public Frame CreateFrame(FrameOptionsDto options)
        {
            var frame = new Frame();
            ApplyOptions(options, frame);
            UpdateWindowCount(frame, options.WindowCountX, options.WindowCountY);
            SaveAsDefaultOptions(options);
            return frame;
        }

        public void UpdateFrame(FrameOptionsDto options, Frame currentFrame)
        {
            var oldSpecification = currentFrame.FrameSpecification;
            var oldType = currentFrame.FrameType;
            ApplyOptions(options, currentFrame);

            if (oldSpecification != currentFrame.FrameSpecification || oldType.WindowSize != currentFrame.FrameType.WindowSize ||
                oldType.CornerRadius != currentFrame.FrameType.CornerRadius)
            {
                ReleaseModules(currentFrame, w => true);
            }

            UpdateWindowCount(currentFrame, options.WindowCountX, options.WindowCountY);
        }

        public FrameOptionsDto CreateFrameOptionsForFrame(Frame frame)
        {
            return new FrameOptionsDto
            {
                FrameName = frame.Name,
                Comment = frame.Comment,
                FrameType = frame.FrameSpecification.FrameDataType,
                WindowSize = frame.FrameType.WindowSize,
                Material = frame.FrameType.Material,
                EMP = frame.FrameType.EMP,
                EndPacking = frame.FrameType.EndPacking,
                EndPackingMaterial = frame.FrameType.EndPackingMaterial,
                CompressionPlateMaterial = frame.FrameType.CompressionPlateMaterial,
                StayPlateMaterial = frame.FrameType.StayPlateMaterial,
                FreeSpacePercent = frame.FreeSpacePercent,
                MaxHeight = frame.MaxHeight,
                MaxWidth = frame.MaxWidth,
                FrameCornerRadius = frame.FrameType.CornerRadius,
                WindowCountX = frame.WindowCountX,
                WindowCountY = frame.WindowCountY
            };
        }

        public FrameType CreateFrameType(
            CompressionPlateMaterial compressionPlateMaterial,
            bool emp,
            FrameMaterial material,
            EndPackingType endPacking,
            EndPackingMaterial endPackingMaterial,
            StayPlateMaterial stayPlateMaterial,
            FrameDataType frameDataType,
            int windowSize,
            int cornerRadius)
        {
            var specification = GetSpecification(frameDataType);
            var windowSpecification = specification.AvailableWindowSizes.First(w => w.Value == windowSize);

            if (!specification.HasRoundCorners)
            {
                cornerRadius = 0;
            }
            else if (specification.AvailableRoundCornerSizes.All(r => r.Radius != cornerRadius))
            {
                cornerRadius = specification.AvailableRoundCornerSizes[0].Radius;
            }

            var round = specification.IsRound;
            return new FrameType(
                material,
                endPacking,
                endPackingMaterial,
                compressionPlateMaterial,
                stayPlateMaterial,
                emp,
                MaterialNames[(int)material],
                windowSpecification.FrameHeightDescription,
                round ? 0 : EndPackingHeight,
                round ? windowSize : WindowWidth,
                windowSize,
                cornerRadius,
                round ? (int.Parse(windowSpecification.FrameHeightDescription) - windowSize) / 2 : 0,
                round ? windowSize : windowSpecification.ExactWindowInnerHeight,
                windowSpecification.ExactEndPackingHeight);
        }

        public IFrameSpecification[] GetFrameSpecifications()
        {
            return frameSpecifications;
        }

        public void AddEndpacking(Frame frame, EndPacking objEndPacking)
        {
            objEndPacking.Frame = frame;
            frame.EndPackings.Add(objEndPacking);
            objEndPacking.Index = frame.EndPackings.Count;
        }

        public void AddSpareBlock(Frame frame, SpareBlock objSpareBlock)
        {
            if (objSpareBlock.HasRoundCorner())
            {
                frame.SpareBlocks.RemoveWhere(s => s.HasRoundCorner() && s.Window == objSpareBlock.Window && s.X == objSpareBlock.X && s.Y == objSpareBlock.Y);
            }

            objSpareBlock.Frame = frame;
            frame.SpareBlocks.Add(objSpareBlock);
        }

        public void AddCable(Frame frame, Cable cable)
        {
            cable.Frame = frame;
            frame.Cables.Add(cable);
        }

        public void UpdateWindowCount(Frame frame, int bytWindowCountXNew, int bytWindowCountYNew)
        {
            var windows = new Window[bytWindowCountXNew, bytWindowCountYNew];
            for (var y = 0; y < bytWindowCountYNew; y++)
            {
                for (var x = 0; x < bytWindowCountXNew; x++)
                {
                    windows[x, y] = x < frame.ActualWindowsCountX && y < frame.ActualWindowsCountY
                        ? frame.Windows[x, y]
                        : new Window { Frame = frame, IndexX = x, IndexY = y };
                }
            }

            var keptWindows = new HashSet<Window>(windows.Cast<Window>());
            ReleaseModules(frame, w => !keptWindows.Contains(w));
            frame.UpdateWindows(windows, bytWindowCountXNew == 0, bytWindowCountYNew == 0);
            RestoreRoundedCorners(frame);
            SetFrameDescription(frame);
        }

        public void RestoreRoundedCorners(Frame frame)
        {
            frame.SpareBlocks.RemoveWhere(s => s.HasRoundCorner());
            if (!frame.FrameSpecification.HasRoundCorners)
            {
                return;
            }

            var radius = frame.FrameType.CornerRadius;
            var cornerBlock = SpareBlockService.GetTypeByKey(RoundedCornersStrategyFactory.GetStrategy(radius).RoundCornerBlockKey);
            var withTopCorners = radius != 20 || frame.FrameType.EndPacking != EndPackingType.STG_1;

            foreach (var window in frame.AllWindows)
            {
                var corners = window.GetRoundedCornersForWindow();
                var left = (window.Left + 50) / LogicalCoord;
                var right = (window.Right - 50) / LogicalCoord - radius;
                var top = (window.Top + 50) / LogicalCoord;
                var bottom = (window.Bottom - 50) / LogicalCoord - radius;

                if (withTopCorners && corners.HasTopLeftCorner())
                {
                    CreateAndInsertSpareBlock(frame, window, left, top, cornerBlock);
                }
                if (withTopCorners && corners.HasTopRightCorner())
                {
                    CreateAndInsertSpareBlock(frame, window, right, top, cornerBlock);
                }
                if (corners.HasBottomLeftCorner())
                {
                    CreateAndInsertSpareBlock(frame, window, left, bottom, cornerBlock);
                }
                if (corners.HasBottomRightCorner())
                {
                    CreateAndInsertSpareBlock(frame, window, right, bottom, cornerBlock);
                }
            }
        }

        public Window GetWindowForCoords(Frame frame, int lngX, int lngY)
        {
            return frame.AllWindows.FirstOrDefault(w => lngX >= w.Left && lngX < w.Right - 50 && lngY >= w.Top && lngY < w.Bottom - 50);
        }

        public SpareBlock CreateAndInsertSpareBlock(Frame frame, Window objWindow, int x, int y, SpareBlockTypeDto selectedSpareBlockType)
        {
            var spareBlock = SpareBlockService.CreateSpareBlockFromType(selectedSpareBlockType);
            spareBlock.X = x * LogicalCoord;
            spareBlock.Y = y * LogicalCoord;
            spareBlock.Window = objWindow;
            AddSpareBlock(frame, spareBlock);
            return spareBlock;
        }

        public int GetStayPlateCountForWindow(Window window)
        {
            if (window.Frame.FrameSpecification.IsRound)
            {
                return 0;
            }

            return (window.Frame.FrameType.WindowSize - window.Frame.FrameType.EndPackingHeightMilimeters) / StayPlateDistance;
        }

        public IList<StayPlatePosition> GetValidStayplatePositions(Window window)
        {
            var frame = window.Frame;
            var modules = frame.Cables.Cast<ICableModule>().Concat(frame.SpareBlocks).Where(m => m.Window == window).ToList();
            var endPackings = frame.EndPackings.Where(e => e.Window == window).Cast<ICableModule>().ToList();
            var interiorBottom = window.Bottom - 50;

            var lines = modules.Select(m => m.Y)
                .Distinct()
                .Where(line => line < interiorBottom &&
                               modules.Any(m => m.Y + m.Height * LogicalCoord == line) &&
                               !modules.Concat(endPackings).Any(m => m.Y < line && m.Y + m.Height * LogicalCoord > line) &&
                               !endPackings.Any(e => e.Y == line || e.Y + e.Height * LogicalCoord == line))
                .ToList();

            var positions = new List<StayPlatePosition>();
            for (var plate = 1; plate <= GetStayPlateCountForWindow(window) && lines.Count > 0; plate++)
            {
                var wanted = interiorBottom - plate * StayPlateDistance * LogicalCoord;
                var line = lines.OrderBy(l => Math.Abs(l - wanted)).First();
                lines.Remove(line);
                positions.Add(new StayPlatePosition { TopPosition = line - window.Top, Width = frame.FrameType.WindowWidth });
            }

            return positions.OrderBy(p => p.TopPosition).ToList();
        }

        public void SetFrameDescription(Frame frame)
        {
            frame.FrameDescription = ProductService.GetFrameTypeDescription(frame);
        }

        private IFrameSpecification GetSpecification(FrameDataType frameDataType)
        {
            return frameSpecifications.First(s => s.FrameDataType == frameDataType);
        }

        private void ApplyOptions(FrameOptionsDto options, Frame frame)
        {
            frame.Name = options.FrameName;
            frame.Comment = options.Comment;
            frame.MaxHeight = options.MaxHeight;
            frame.MaxWidth = options.MaxWidth;
            frame.FreeSpacePercent = options.FreeSpacePercent;
            frame.FrameSpecification = GetSpecification(options.FrameType);
            frame.FrameType = CreateFrameType(options.CompressionPlateMaterial, options.EMP, options.Material, options.EndPacking,
                options.EndPackingMaterial, options.StayPlateMaterial, options.FrameType, options.WindowSize, options.FrameCornerRadius);
        }

        /// <summary>
        /// Moves the cables and U-blocks of the dropped windows to the desktop and removes their other blocks and end packings
        /// </summary>
        private static void ReleaseModules(Frame frame, Func<Window, bool> isDropped)
        {
            var movedModules = frame.Cables.Cast<ModuleBase>()
                .Concat(frame.SpareBlocks.Where(s => s.SpareBlockType.SpareBlockDataType == SpareBlockDataType.UBlock))
                .Where(m => m.Window != null && isDropped(m.Window))
                .ToList();
            if (movedModules.Count > 0)
            {
                FramePositionHelper.PositionCablesOutsideFrame(frame, movedModules);
            }

            frame.SpareBlocks.RemoveWhere(s => s.Window != null && isDropped(s.Window));
            frame.EndPackings.RemoveWhere(e => e.Window != null && isDropped(e.Window));
        }

        private void SaveAsDefaultOptions(FrameOptionsDto options)
        {
            ConfigurationService.SaveUserSetting(UserSetting.FrameDefaultType, (int)options.FrameType);
            ConfigurationService.SaveUserSetting(UserSetting.FrameDefaultWindowSize, options.WindowSize);
            ConfigurationService.SaveUserSetting(UserSetting.FrameDefaultMaterial, (int)options.Material);
            ConfigurationService.SaveUserSetting(UserSetting.FrameDefaultEmp, options.EMP);
            ConfigurationService.SaveUserSetting(UserSetting.FrameDefaultEndPacking, (int)options.EndPacking);
            ConfigurationService.SaveUserSetting(UserSetting.FrameDefaultEndPackingMaterial, (int)options.EndPackingMaterial);
            ConfigurationService.SaveUserSetting(UserSetting.FrameDefaultCompressionPlate, (int)options.CompressionPlateMaterial);
            ConfigurationService.SaveUserSetting(UserSetting.FrameDefaultStayplate, (int)options.StayPlateMaterial);
            ConfigurationService.SaveUserSetting(UserSetting.FrameDefaultFreeSpace, options.FreeSpacePercent);
            ConfigurationService.SaveUserSetting(UserSetting.FrameDefaultMaxHeight, options.MaxHeight);
            ConfigurationService.SaveUserSetting(UserSetting.FrameDefaultMaxWidth, options.MaxWidth);
            ConfigurationService.SaveUserSetting(UserSetting.FrameDefaultCornerRadius, options.FrameCornerRadius);
            ConfigurationService.PersistSettings();
        }
    }
}
