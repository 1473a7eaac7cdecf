/*
 * Holds a fixed catalogue of spare block types, built once in the constructor, and answers lookups
 * into it by key, by size and specification, or by the user's saved default. Four factory methods
 * create solid, round-corner solid, plugged add block and U-block entries. These set each entry's
 * data type and key, and whether it is deprecated or can fill a whole row. The fill-list methods
 * overwrite CanBeUsedForEntireRow on the shared catalogue entries from user settings, so the flag
 * other callers see depends on when the fill list was last built. ConfigurationService must be set
 * before any method that reads or saves settings is called.
 */
using System.Collections.Generic;
using System.Linq;
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Impl
{
    public class SpareBlockService : ISpareBlockService
    {
        public IConfigurationService ConfigurationService { get; set; }
        /// <summary>
        /// Order matters: GetDefaultSpareBlockType falls back to index 0, the 5/0 block, and the
        /// First and Single lookups rely on each key, and each size-specification-type combination,
        /// appearing once.
        /// </summary>
        private IList<SpareBlockTypeDto> SpareBlockTypes { get; set; }

        public SpareBlockService()
        {
            InitSpareBlockTypes();
        }

        private void InitSpareBlockTypes()
        {
            SpareBlockTypes = new List<SpareBlockTypeDto>();
            // Calls with only a width, a height and a named key bind to the three-parameter
            // overload, so these entries can fill an entire row.
            SpareBlockTypes.Add(CreateSolidSpareBlockItem(5, 5, key: "5/0"));
            SpareBlockTypes.Add(CreateSolidSpareBlockItem(10, 10, key: "10/0"));
            SpareBlockTypes.Add(CreateSolidSpareBlockItem(15, 15, key: "15/0"));
            SpareBlockTypes.Add(CreateSolidSpareBlockItem(20, 20, key: "20/0"));
            SpareBlockTypes.Add(CreateSolidSpareBlockItem(30, 30, key: "30/0"));
            // Width 30 by height 90; excluded from whole-row use and added separately at the end
            // of the fill list.
            SpareBlockTypes.Add(CreateSolidSpareBlockItem(30, 90, deprecated: false, key: "90X30/0", canBeUsedForEntireRow: false, compositeCounter: 1));
            SpareBlockTypes.Add(CreateSolidSpareBlockItem(40, 40, key: "40/0"));
            SpareBlockTypes.Add(CreateSolidSpareBlockItem(60, 60, key: "60/0"));
            // Deprecated, so never offered for insertion; GetTypeFromSpareBlockWithFallback maps
            // these two keys to 30/0.
            SpareBlockTypes.Add(CreateSolidSpareBlockItem(90, 90, true, "90/0"));
            SpareBlockTypes.Add(CreateSolidSpareBlockItem(120, 120, true, "120/0"));
            // The composite counter equals width divided by height: 120 / 5 = 24 here and 120 / 10
            // = 12 on the next line.
            SpareBlockTypes.Add(CreateSolidSpareBlockItem(120, 5, deprecated: false, key: "24X5/0", compositeCounter: 24));
            SpareBlockTypes.Add(CreateSolidSpareBlockItem(120, 10, deprecated: false, key: "12X10/0", compositeCounter: 12));
            // Round-corner entries are never offered for insertion. The last three are also
            // deprecated, and ProjectService rejects projects that contain their keys.
            SpareBlockTypes.Add(CreateSolidSpareBlockItemWithRoundCorner(20, 20, "C20/0"));
            SpareBlockTypes.Add(CreateSolidSpareBlockItemWithRoundCorner(40, 40, "C40/20X20"));
            SpareBlockTypes.Add(CreateSolidSpareBlockItemWithRoundCorner(60, 60, "C60/40X40"));
            SpareBlockTypes.Add(CreateSolidSpareBlockItemWithRoundCorner(30, 30, "C30/0", true));
            SpareBlockTypes.Add(CreateSolidSpareBlockItemWithRoundCorner(40, 40, "C40/0", true));
            SpareBlockTypes.Add(CreateSolidSpareBlockItemWithRoundCorner(60, 60, "C60/0", true));
            // Key and specification are width/diameter-outerDiameter, so this entry is "20/4-8".
            SpareBlockTypes.Add(CreateAddBlockSpareBlockItem(width: 20, diameter: 4, outerDiameter: 8, wrap: false));
            SpareBlockTypes.Add(CreateAddBlockSpareBlockItem(width: 20, diameter: 9, outerDiameter: 13, wrap: true));
            SpareBlockTypes.Add(CreateAddBlockSpareBlockItem(width: 30, diameter: 14, outerDiameter: 18, wrap: false));
            SpareBlockTypes.Add(CreateAddBlockSpareBlockItem(width: 30, diameter: 19, outerDiameter: 23, wrap: true));
            SpareBlockTypes.Add(CreateAddBlockSpareBlockItem(width: 40, diameter: 24, outerDiameter: 28, wrap: false));
            SpareBlockTypes.Add(CreateAddBlockSpareBlockItem(width: 40, diameter: 29, outerDiameter: 33, wrap: true));
            SpareBlockTypes.Add(CreateAddBlockSpareBlockItem(width: 60, diameter: 34, outerDiameter: 38, wrap: false));
            SpareBlockTypes.Add(CreateAddBlockSpareBlockItem(width: 60, diameter: 39, outerDiameter: 43, wrap: true));
            SpareBlockTypes.Add(CreateAddBlockSpareBlockItem(width: 60, diameter: 44, outerDiameter: 48, wrap: true));
            // The key is the width followed by "U", for example "30U"; the inner wall size is
            // stored separately.
            SpareBlockTypes.Add(CreateUBlockSpareBlockItem(width: 30, innerWallSize: 5));
            SpareBlockTypes.Add(CreateUBlockSpareBlockItem(width: 40, innerWallSize: 5));
            SpareBlockTypes.Add(CreateUBlockSpareBlockItem(width: 60, innerWallSize: 10));
            SpareBlockTypes.Add(CreateUBlockSpareBlockItem(width: 90, innerWallSize: 15));
            SpareBlockTypes.Add(CreateUBlockSpareBlockItem(width: 120, innerWallSize: 15));
        }

        private static SpareBlockTypeDto CreateSolidSpareBlockItem(int width, int height, string key)
        {
            // Sets whole-row use to true and leaves the entry non-deprecated with composite
            // counter 1.
            return CreateSolidSpareBlockItem(width, height, key: key, canBeUsedForEntireRow: true);
        }

        private static SpareBlockTypeDto CreateSolidSpareBlockItem(int width, int height, bool deprecated = false, string key = null, bool canBeUsedForEntireRow = true, int compositeCounter = 1)
        {
            // When no key is passed, it is built from the width, for example 30 gives "30/0".
            key = key ?? width + "/0";
            return new SpareBlockTypeDto
            {
                IsDeprecated = deprecated,
                SpareBlockType = new SpareBlockType
                {
                    Height = height,
                    Width = width,
                    SpareBlockDataType = SpareBlockDataType.Solid,
                    Diameter = 0,
                    Key = key,
                    Specification = "",
                    InnerWallSize = 0,
                    HasRoundCorner = false,
                    CompositeBlockCounter = compositeCounter
                },
                CanBeUsedForEntireRow = canBeUsedForEntireRow
            };
        }

        /// <summary>
        /// CompositeBlockCounter is not set here, so it keeps the SpareBlockType default, and these
        /// entries can never fill a whole row.
        /// </summary>
        private static SpareBlockTypeDto CreateSolidSpareBlockItemWithRoundCorner(int width, int height, string key, bool deprecated = false)
        {
            return new SpareBlockTypeDto
            {
                IsDeprecated = deprecated,
                SpareBlockType = new SpareBlockType
                {
                    Height = height,
                    Width = width,
                    SpareBlockDataType = SpareBlockDataType.Solid,
                    Diameter = 0,
                    Key = key,
                    Specification = "",
                    InnerWallSize = 0,
                    HasRoundCorner = true
                },
                CanBeUsedForEntireRow = false
            };
        }

        private static SpareBlockTypeDto CreateAddBlockSpareBlockItem(int width, int diameter, int outerDiameter, bool wrap)
        {
            string specificationKey = $"{width}/{diameter}-{outerDiameter}";
            return new SpareBlockTypeDto
            {
                IsDeprecated = true,
                SpareBlockType = new SpareBlockType
                {
                    Height = width,
                    Width = width,
                    SpareBlockDataType = SpareBlockDataType.DeprecatedAddBlockPlugged,
                    Key = specificationKey,
                    Specification = specificationKey,
                    Diameter = diameter,
                    InnerWallSize = 0,
                    HasRoundCorner = false
                },
                CanBeUsedForEntireRow = false,
            };
        }

        private static SpareBlockTypeDto CreateUBlockSpareBlockItem(int width, int innerWallSize)
        {
            return new SpareBlockTypeDto
            {
                IsDeprecated = false,
                SpareBlockType = new SpareBlockType
                {
                    Height = width,
                    Width = width,
                    SpareBlockDataType = SpareBlockDataType.UBlock,
                    Key = width + "U",
                    Specification = "",
                    Diameter = 0,
                    InnerWallSize = innerWallSize,
                    HasRoundCorner = false
                },
                CanBeUsedForEntireRow = false
            };
        }

        /// <summary>
        /// Candidates are listed from largest to smallest: 60, 40, 30, 20, 15, 10, then 120x10,
        /// then 5, then 120x5. The 120-wide strips share the reject settings of the 10 and 5 sizes.
        /// </summary>
        public IList<SpareBlockTypeDto> GetSpareBlocksToFillWith()
        {
            IList<SpareBlockTypeDto> colSpareBlocksToFillWith = new List<SpareBlockTypeDto>();
            AddSpareBlockToFillWith(colSpareBlocksToFillWith, UserSetting.SpareBlockRejectSize60, 60, 60);
            AddSpareBlockToFillWith(colSpareBlocksToFillWith, UserSetting.SpareBlockRejectSize40, 40, 40);
            AddSpareBlockToFillWith(colSpareBlocksToFillWith, UserSetting.SpareBlockRejectSize30, 30, 30);
            AddSpareBlockToFillWith(colSpareBlocksToFillWith, UserSetting.SpareBlockRejectSize20, 20, 20);
            AddSpareBlockToFillWith(colSpareBlocksToFillWith, UserSetting.SpareBlockRejectSize15, 15, 15);
            AddSpareBlockToFillWith(colSpareBlocksToFillWith, UserSetting.SpareBlockRejectSize10, 10, 10);
            AddSpareBlockToFillWith(colSpareBlocksToFillWith, UserSetting.SpareBlockRejectSize10, 120, 10);
            AddSpareBlockToFillWith(colSpareBlocksToFillWith, UserSetting.SpareBlockRejectSize5, 5, 5);
            AddSpareBlockToFillWith(colSpareBlocksToFillWith, UserSetting.SpareBlockRejectSize5, 120, 5);

            // This is the 90X30/0 entry; its CanBeUsedForEntireRow is not recalculated, so it
            // keeps the false it was created with.
            colSpareBlocksToFillWith.Add(SpareBlockTypes.First(s => s.SpareBlockDataType == SpareBlockDataType.Solid && s.Width == 30 && s.Height == 90));
            return colSpareBlocksToFillWith;
        }

        private void AddSpareBlockToFillWith(IList<SpareBlockTypeDto> colSpareBlocksToFillWith, UserSetting setting, int width, int height)
        {
            // First throws if the size is missing from the catalogue. The flag is written onto the
            // shared entry, so a reject setting of true makes that block unusable for whole rows
            // everywhere.
            var solidBlock = SpareBlockTypes.First(s => s.SpareBlockDataType == SpareBlockDataType.Solid && s.Width == width && s.Height == height);
            solidBlock.CanBeUsedForEntireRow = !ConfigurationService.GetBoolUserSetting(setting);
            colSpareBlocksToFillWith.Add(solidBlock);
        }

        /// <summary>
        /// Saves the same four values GetDefaultSpareBlockType reads, then persists them.
        /// </summary>
        public void SaveSpareBlockAsDefaultSettings(SpareBlock spareBlock)
        {
            ConfigurationService.SaveUserSetting(UserSetting.SpareBlockDefaultWidth, spareBlock.Width);
            ConfigurationService.SaveUserSetting(UserSetting.SpareBlockDefaultHeight, spareBlock.Height);
            ConfigurationService.SaveUserSetting(UserSetting.SpareBlockDefaultSpecification, spareBlock.SpareBlockType.Specification);
            ConfigurationService.SaveUserSetting(UserSetting.SpareBlockDefaultType, (int) spareBlock.SpareBlockType.SpareBlockDataType);
            ConfigurationService.PersistSettings();
        }

        /// <summary>
        /// The new block shares the catalogue's SpareBlockType object; frame, window and position
        /// are left unset.
        /// </summary>
        public SpareBlock CreateSpareBlockFromType(SpareBlockTypeDto type)
        {
            return new SpareBlock
            {
                SpareBlockType = type.SpareBlockType
            };
        }

        public IList<SpareBlockTypeDto> GetValidSpareBlockTypesForInsertion()
        {
            // Leaves the non-deprecated solid blocks without round corners plus all U-blocks.
            return SpareBlockTypes.Where(s => !s.IsDeprecated && !s.HasRoundCorner).ToList();
        }

        public SpareBlockTypeDto GetTypeFromSpareBlockWithFallback(SpareBlock spareBlock)
        {
            // Single throws unless exactly one entry matches both key and data type.
            var intact = SpareBlockTypes.Single(s =>
                s.Key == spareBlock.SpareBlockType.Key && s.SpareBlockDataType == spareBlock.SpareBlockType.SpareBlockDataType);
            if (intact.IsDeprecated)
            {
                // Only 90/0 and 120/0 have a fallback, 30/0; any other deprecated type, such as
                // plugged add blocks or C30/0, throws.
                switch (spareBlock.SpareBlockType.Key)
                {
                    case "90/0":
                    case "120/0":
                        return GetTypeByKey("30/0");
                }
                throw new System.Exception("Missing fallback options for deprecated spareblock = " + spareBlock.SpareBlockType.Key);
            }
            return intact;
        }

        public SpareBlockTypeDto GetType(int width, int height, string specification, SpareBlockDataType dataType)
        {
            // Single requires exactly one match, and round-corner entries are excluded; for
            // example, (20, 20, "", Solid) returns 20/0, not C20/0.
            var found = SpareBlockTypes.Single(s =>
                s.Specification == specification &&
                s.SpareBlockDataType == dataType &&
                s.Width == width &&
                s.Height == height &&
                s.HasRoundCorner == false
                );

            if (found == null)
            {
                throw new System.Exception($"Couldn't find spareblock with width: {width} height: {height} specification:{specification} type:{dataType}");
            }
            return found;
        }

        public SpareBlockTypeDto GetDefaultSpareBlockType()
        {
            // Unset settings default to 20, 20, an empty specification and data type value 3. The
            // settings are read again for every entry tested.
            var foundDefault = SpareBlockTypes.FirstOrDefault(s =>
                                s.Width == ConfigurationService.GetIntUserSetting(UserSetting.SpareBlockDefaultWidth, 20) &&
                                s.Height == ConfigurationService.GetIntUserSetting(UserSetting.SpareBlockDefaultHeight, 20) &&
                                s.Specification == ConfigurationService.GetStringUserSetting(UserSetting.SpareBlockDefaultSpecification, "") &&
                                (int)s.SpareBlockDataType == ConfigurationService.GetIntUserSetting(UserSetting.SpareBlockDefaultType, 3));
            // With no match, the first catalogue entry, 5/0, is returned.
            return foundDefault ?? SpareBlockTypes[0];
        }

        public void UpdateSpareBlockToType(SpareBlock spareBlock, SpareBlockTypeDto newType)
        {
            // Only the type reference changes; the block's position and frame stay as they were.
            spareBlock.SpareBlockType = newType.SpareBlockType;
        }

        public SpareBlockTypeDto GetTypeByKey(string key)
        {
            // Catalogue keys are all distinct, so FirstOrDefault finds the only entry with that
            // key, or null, which leads to the exception below.
            var found = SpareBlockTypes.FirstOrDefault(s => s.Key == key);
            if (found == null)
            {
                throw new System.Exception("Couldnt find any spareblock with key " + key);
            }
            return found;
        }
    }
}
