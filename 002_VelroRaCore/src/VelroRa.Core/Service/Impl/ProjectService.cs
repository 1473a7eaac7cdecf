/*
 * Loads, saves, merges and inspects projects, using the configuration, cable, XML and frame
 * services that must be set through the properties first. LoadProject reads the file as UTF-8 and
 * has the XML service build the Project. GetProjectInfo wraps it in a ProjectInfo, and a fixed
 * chain of post-load passes then adds errors, warnings or questions to that ProjectInfo and
 * rewrites frames in place. The passes that look at spare block types and cable keys read lists
 * computed once, before any pass ran, so those lists describe the file as it was read. SaveProject
 * writes the XML back to the project's own File path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using VelroRa.Core.Domain;
using VelroRa.Core.Extension;
using VelroRa.Core.Helper;

namespace VelroRa.Core.Service.Impl
{
    public class ProjectService : IProjectService
    {
        /// <summary>
        /// Session-setting name that records that the 20/15 and 20/16 warning was already shown, so
        /// it appears at most once per session while the allow setting is on.
        /// </summary>
        private const string DeprecatedCableBlockWarningKey = "DeprecatedCableBlockWarningKey";

        /// <summary>
        /// Dependencies are property-injected and never null-checked here, so each must be assigned
        /// before a method that uses it runs.
        /// </summary>
        public IConfigurationService ConfigurationService { get; set; }
        public ICableService CableService { get; set; }
        public IXmlService XmlService { get; set; }
        public IFrameService FrameService { get; set; }

        public Project CreateNewProject()
        {
            // Only the cable type list path is filled in, taken from the user setting; everything
            // else keeps the Project defaults.
            return new Project
            {
                CableTypeListPath = ConfigurationService.GetStringUserSetting(UserSetting.CableTypeListFile)
            };
        }

        public void Init()
        {
        }

        public void SaveProject(Project project)
        {
            // Overwrites whatever is at project.File; the path is not checked here.
            string fileName = project.File;
            string xmlString = XmlService.GetXmlForProject(project);
            System.IO.File.WriteAllText(fileName, xmlString, Encoding.UTF8);
        }

        public ProjectInfo LoadProject(string filename)
        {
            string xmlString = System.IO.File.ReadAllText(filename, Encoding.UTF8);
            // The file name is passed along so the XML service can associate it with the new
            // Project.
            Project project = XmlService.CreateProjectFromXml(xmlString, filename);
            ProjectInfo projectInfo = GetProjectInfo(project);

            // The error check does not stop the chain: later passes still run and rewrite the
            // project, so callers must inspect Errors themselves.
            BlockOldCBlocks(projectInfo);
            WarnDeprecatedSpareBlocks(projectInfo);
            WarnDeprecatedCableTypes(projectInfo);
            ChangeFrameMaterialBrass(projectInfo);
            ChangeCompressionPlateSteel(projectInfo);
            // Runs after the checks above, which already read UniqueSpareBlockTypes; removing
            // round-corner blocks here does not change those lists.
            UpdateToCorrectCBlocks(projectInfo);
            MovePluggedAddBlockFromSpareBlockToCables(projectInfo);

            return projectInfo;
        }

        /// <summary>
        /// Each spare block whose data type is DeprecatedAddBlockPlugged becomes a Cable with the
        /// same frame, window, position and diameter, using the module type the cable service
        /// returns for that diameter and AddBlockPlugged.
        /// </summary>
        private void MovePluggedAddBlockFromSpareBlockToCables(ProjectInfo projectInfo)
        {
            bool foundCableToConvert = false;
            // Removals are collected and done after the loop, because removing from SpareBlocks
            // while the SelectMany query is still enumerating it would break the enumeration.
            IList<SpareBlock> spareBlocksToTransform = new List<SpareBlock>();
            foreach (SpareBlock spareBlock in projectInfo.LoadedProject.Frames.SelectMany(f => f.SpareBlocks).Where(s =>
                s.SpareBlockType.SpareBlockDataType == SpareBlockDataType.DeprecatedAddBlockPlugged))
            {
                Frame frame = spareBlock.Frame;
                CableModuleType cableModuleType = CableService.GetCableModuleType(spareBlock.SpareBlockType.Diameter, CableType.AddBlockPlugged);
                var convertedCable = new Cable
                {
                    Diameter = spareBlock.SpareBlockType.Diameter,
                    Frame = frame,
                    Window = spareBlock.Window,
                    Name = "Add block plugged " + spareBlock.SpareBlockType.Key,
                    X = spareBlock.X,
                    Y = spareBlock.Y,
                    CableModuleType = cableModuleType,
                };
                FrameService.AddCable(frame, convertedCable);

                spareBlocksToTransform.Add(spareBlock);
                foundCableToConvert = true;
            }

            foreach (SpareBlock spareBlock in spareBlocksToTransform)
            {
                spareBlock.Frame.SpareBlocks.Remove(spareBlock);
            }

            if (foundCableToConvert)
            {
                // One warning however many blocks were converted.
                projectInfo.Warnings.Add("This project contains old plugged addblocks which are converted to cables modules and could be found in the cable list");
            }
        }

        /// <summary>
        /// The frame type is replaced, not edited: a new one is built with a Galvanized compression
        /// plate, all other attributes are copied, and the frame data type comes from
        /// FrameSpecification.
        /// </summary>
        private void ChangeCompressionPlateSteel(ProjectInfo projectInfo)
        {
            foreach (Frame frame in projectInfo.LoadedProject.Frames)
            {
                if (frame.FrameType.CompressionPlateMaterial == CompressionPlateMaterial.Steel)
                {
                    frame.FrameType = FrameService.CreateFrameType(CompressionPlateMaterial.Galvanized, frame.FrameType.EMP, frame.FrameType.Material, frame.FrameType.EndPacking, frame.FrameType.EndPackingMaterial, frame.FrameType.StayPlateMaterial, frame.FrameSpecification.FrameDataType, frame.FrameType.WindowSize, frame.FrameType.CornerRadius);
                }
            }
        }

        private void WarnDeprecatedCableTypes(ProjectInfo projectInfo)
        {
            string[] deprecatedCableTypes = { "20/15", "20/16" };
            // Checks both frame cables and loose project cables, because UniqueCableTypeKeys
            // merges the two.
            bool usesDeprecatedCables = projectInfo.UniqueCableTypeKeys.Any(s => deprecatedCableTypes.Contains(s));
            if (usesDeprecatedCables)
            {
                var hasBeenWarnedInSessionKey = ConfigurationService.GetBoolSessionSetting(DeprecatedCableBlockWarningKey, false);
                var allowDeprecatedCablesSetting = ConfigurationService.GetBoolUserSetting(UserSetting.AllowCableSize_20_15_And_20_16);
                // When the user already allows these sizes, a warning is added only if the session
                // flag is unset, and the flag is then set. Otherwise a question is queued. The
                // session flag is not consulted in that branch, so the question returns on every
                // load until the setting is saved.
                if (allowDeprecatedCablesSetting)
                {
                    if (!hasBeenWarnedInSessionKey)
                    {
                        projectInfo.Warnings.Add(
                            "This project contains insert blocks 20/15 and 20/16.\r\nThese are intended for use together with frame type RGP(circular seal).There are no guarantee for pressure tightness with use of these blocks in transits containing stayplates!");
                        ConfigurationService.SetBoolSessionSetting(DeprecatedCableBlockWarningKey, true);
                    }
                }
                else
                {
                    projectInfo.Questions.Add(new ProjectLoadedQuestion()
                    {
                        Question =
                            "This project contains insert blocks 20/15 and 20/16.\r\nThese are intended for use together with frame type RGP(circular seal).There are no guarantee for pressure tightness with use of these blocks in transits containing stayplates! \r\n\r\nWould you like to enable the option 'Allow 20/15 and 20/16'? ",
                        SuccessAction = () =>
                        {
                            ConfigurationService.SaveUserSetting(UserSetting.AllowCableSize_20_15_And_20_16, true);
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Same replacement pattern as the compression-plate pass: Brass stay plates become
        /// StainlessSteel and every other attribute is copied.
        /// </summary>
        private void ChangeFrameMaterialBrass(ProjectInfo projectInfo)
        {
            foreach (Frame frame in projectInfo.LoadedProject.Frames)
            {
                if (frame.FrameType.StayPlateMaterial == StayPlateMaterial.Brass)
                {
                    frame.FrameType = FrameService.CreateFrameType(frame.FrameType.CompressionPlateMaterial, frame.FrameType.EMP, frame.FrameType.Material, frame.FrameType.EndPacking, frame.FrameType.EndPackingMaterial, StayPlateMaterial.StainlessSteel, frame.FrameSpecification.FrameDataType, frame.FrameType.WindowSize, frame.FrameType.CornerRadius);
                }
            }
        }

        private void UpdateToCorrectCBlocks(ProjectInfo projectInfo)
        {
            foreach (Frame frame in projectInfo.LoadedProject.Frames)
            {
                // Deletes every spare block whose HasRoundCorner extension returns true, then lets
                // the frame service rebuild the rounded corners for that frame.
                frame.SpareBlocks.RemoveWhere(s => s.HasRoundCorner());
                FrameService.RestoreRoundedCorners(frame);
            }
        }

        private void WarnDeprecatedSpareBlocks(ProjectInfo projectInfo)
        {
            // These keys only produce a warning; the project still loads normally.
            string[] oldCBlocks = { "90/0", "120/0" };
            if (projectInfo.UniqueSpareBlockTypes.Any(s => oldCBlocks.Contains(s.Key)))
            {
                projectInfo.Warnings.Add("This project contains non-available spare blocks of type 90/0 and 120/0");
            }
        }

        private void BlockOldCBlocks(ProjectInfo projectInfo)
        {
            // These keys go to Errors rather than Warnings, unlike the 90/0 and 120/0 check.
            string[] oldCBlocks = {"C30/0", "C40/0", "C60/0"};
            if (projectInfo.UniqueSpareBlockTypes.Any(s => oldCBlocks.Contains(s.Key)))
            {
                projectInfo.Errors.Add(
                    "This project contains blocks (C30/0, C40/0, C60/0) that aren't used anymore, please open this project in an old version of the program");
            }
        }

        public ProjectInfo GetProjectInfo(Project project)
        {
            ProjectInfo projectInfo = new ProjectInfo();
            // A null project yields an empty ProjectInfo with LoadedProject and both lists left at
            // their defaults.
            if (project == null)
            {
                return projectInfo;
            }
            projectInfo.LoadedProject = project;
            // Distinct relies on SpareBlockType's equality to drop repeated types across frames.
            projectInfo.UniqueSpareBlockTypes = project.Frames
                .SelectMany(f => f.SpareBlocks, (f, s) => s.SpareBlockType).Distinct().ToList();
            // Cable keys come from cables inside frames plus cables held directly by the project.
            projectInfo.UniqueCableTypeKeys = project.Frames
                .SelectMany(f => f.Cables, (f, c) => c.CableModuleType.Key)
                .Union(project.Cables.Select(c => c.CableModuleType.Key))
                .Distinct()
                .ToList();
            return projectInfo;
        }

        /// <summary>
        /// Moves the cable and frame objects themselves into mainProject and does not clear
        /// projectToMerge's own lists.
        /// </summary>
        public MergeProjectResult MergeProjects(Project mainProject, Project projectToMerge)
        {
            var mergeProjectResult = new MergeProjectResult();
            foreach (Cable cable in projectToMerge.Cables)
            {
                mainProject.Cables.Add(cable);
            }
            foreach (Frame frame in projectToMerge.Frames)
            {
                var oldName = frame.Name;
                // The helper may change frame.Name in place, so the old name is captured first;
                // only frames whose name actually changed are reported.
                FrameHelper.EnsureUniqueFrameName(mainProject, frame, "Renamed");
                if (oldName != frame.Name)
                {
                    mergeProjectResult.AddRenamedFrame(oldName, frame.Name);
                }
                mainProject.AddFrame(frame);
            }

            return mergeProjectResult;
        }

        public IList<ProjectWarning> GetProjectWarnings(Project project)
        {
            // Unplaced cables are counted at project level and inside frames; for example, 2 loose
            // plus 1 in a frame gives "3 cable(s) still outside the frame".
            int countCablesNotPlaced = project.Cables.Count(c => c.UnPlaced);
            countCablesNotPlaced += project.Frames.SelectMany(f => f.Cables).Count(c => c.UnPlaced);
            if (countCablesNotPlaced > 0)
            {
                // Returns at most one warning, or an empty array when every cable is placed.
                return new[] { new ProjectWarning
                {
                    Message = $"Frame not complete!\r\n{countCablesNotPlaced} cable(s) still outside the frame.\r\nSee the cable list."
                }};
            }
            return new ProjectWarning[0];
        }
    }
}
