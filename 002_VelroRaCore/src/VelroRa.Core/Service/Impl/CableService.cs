/*
 * Maps a cable diameter and cable type to a module size and module type, and reads cable lists
 * from delimited text files. The constructor builds a fixed table of add-block modules, and the
 * configuration service is queried for user settings on each call. GetCableModuleType first picks
 * a size from the ranges GetModuleSizes builds, or takes one from the caller. It then rounds the
 * diameter to a module diameter and, for add-block types only, looks up inner diameter, outer
 * diameter and wrap in that table. The table must exist before any add-block lookup, which is why
 * the constructor fills it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VelroRa.Core.Domain;
using VelroRa.Core.Service.Validation;
using VelroRa.Core.Utils;

namespace VelroRa.Core.Service.Impl
{
    /// <summary>
    /// Cable service
    /// </summary>
    public class CableService : ICableService
    {
        /// <summary>
        /// Add block list item
        /// </summary>
        public static readonly CableTypeListItem ADD_BLOCK = new CableTypeListItem("Add block", CableType.AddBlock);

        /// <summary>
        /// Regular list item
        /// </summary>
        public static readonly CableTypeListItem REGULAR = new CableTypeListItem("Regular", CableType.Regular);

        /// <summary>
        /// Add block plugged list item
        /// </summary>
        public static readonly CableTypeListItem ADD_BLOCK_PLUGGED = new CableTypeListItem("Add block plugged", CableType.AddBlockPlugged);

        /// <summary>
        /// Add-block lookup table, filled once by CreateModuleSizes and only read afterwards by
        /// PopulateAddBlockDiameters.
        /// </summary>
        private List<AddBlockModule> addBlockModules;
        private IConfigurationService _configurationService;

        /// <summary>
        /// Create cable service
        /// </summary>
        /// <param name="configurationService">Configuration service</param>
        public CableService(IConfigurationService configurationService)
        {
            _configurationService = configurationService;

            // Must run in the constructor, because PopulateAddBlockDiameters queries
            // addBlockModules and has no null check.
            CreateModuleSizes();
        }

        private void CreateModuleSizes()
        {
            addBlockModules = new List<AddBlockModule>();

            // For module size 2015
            AppendAddBlockModule(addBlockModules, CableModuleSize.Size20, 4, 8, false);
            AppendAddBlockModule(addBlockModules, CableModuleSize.Size20, 9, 13, true);

            // For module size 3015
            AppendAddBlockModule(addBlockModules, CableModuleSize.Size30, 14, 18, false);
            AppendAddBlockModule(addBlockModules, CableModuleSize.Size30, 19, 23, true);

            // For module size 4015
            AppendAddBlockModule(addBlockModules, CableModuleSize.Size40, 24, 28, false);
            AppendAddBlockModule(addBlockModules, CableModuleSize.Size40, 29, 33, true);

            // For module size 6015
            AppendAddBlockModule(addBlockModules, CableModuleSize.Size60, 34, 38, false);
            AppendAddBlockModule(addBlockModules, CableModuleSize.Size60, 39, 43, true);
            // The explicit maximum of 49.5 replaces the default of 48.5. The default minimum is
            // 43.5, so a 43.5 cable matches both this row and the 39–43 row, and the descending
            // sort in PopulateAddBlockDiameters picks this one.
            AppendAddBlockModule(addBlockModules, CableModuleSize.Size60, 44, 48, true, null, 49.5m);

            // For module size 9015
            AppendAddBlockModule(addBlockModules, CableModuleSize.Size90, 50, 58, false, null, 59.5m);
            AppendAddBlockModule(addBlockModules, CableModuleSize.Size90, 60, 68, false, null, 69.5m);
        }

        /// <summary>
        /// Unless overridden, the accepted cable range is the inner diameter minus 0.5 to the outer
        /// diameter plus 0.5. For example, 4/8 accepts 3.5–8.5 and 9/13 accepts 8.5–13.5, so
        /// adjacent rows share a boundary value.
        /// </summary>
        private void AppendAddBlockModule(List<AddBlockModule> addBlockModules, CableModuleSize moduleSize, int innerDiameter, int outerDiameter, bool wrap, decimal? minCableDiameter = null, decimal? maxCableDiameter = null)
        {
            addBlockModules.Add(
                new AddBlockModule
                {
                    ModuleSize = moduleSize,
                    InnerDiameter = innerDiameter,
                    OuterDiameter = outerDiameter,
                    RequireWrap = wrap,
                    MinimumCableDiameter = minCableDiameter ?? innerDiameter - 0.5m,
                    MaximumCableDiameter = maxCableDiameter ?? outerDiameter + 0.5m
                });

        }

        /// <summary>
        /// Get module sizes based on configuration
        /// </summary>
        /// <returns>Available module sizes</returns>
        public CableModuleTypeRestrictionDto[] GetModuleSizes()
        {
            var allowCableSize2015 = _configurationService.GetBoolUserSetting(UserSetting.AllowCableSize_20_15_And_20_16);
            // The setting widens the regular range of size 20 from 14.5 to 16.5.
            var maxSize2015 = allowCableSize2015 ? 16.5m : 14.5m;

            // Regular ranges of neighbouring sizes overlap; for example, sizes 20 and 30 both
            // cover 11.5–14.5. GetModuleSize therefore has to pick one size from several
            // candidates. A new array is built on every call, so the range for size 20 always
            // reflects the current setting.
            var moduleSizes = new[]
                {
                    new CableModuleTypeRestrictionDto {
                        // The Auto row spans every size, from 3.5 to 101.5. GetModuleSize excludes
                        // it so that a real size is always returned.
                        IsAuto = true, ModuleSize = CableModuleSize.Auto, Description="Auto",
                        RegularSizeRange = new CableSizeRange(3.5m, 101.5m),
                        AddBlockSizeRange = new AddBlockCableSizeRange(3.5m, 69.5m, true)
                    },
                    new CableModuleTypeRestrictionDto {
                        ModuleSize = CableModuleSize.Size15, Description="15",
                        RegularSizeRange = new CableSizeRange(3.5m, 9.5m),
                        AddBlockSizeRange = new AddBlockCableSizeRange(-1, -1, false)
                    },
                    new CableModuleTypeRestrictionDto {
                        ModuleSize = CableModuleSize.Size20, Description="20",
                        RegularSizeRange = new CableSizeRange(3.5m, maxSize2015),
                        AddBlockSizeRange = new AddBlockCableSizeRange(3.5m, 13.5m, true)
                    },
                    new CableModuleTypeRestrictionDto {
                        ModuleSize = CableModuleSize.Size30, Description="30",
                        RegularSizeRange = new CableSizeRange(11.5m, 24.5m),
                        AddBlockSizeRange = new AddBlockCableSizeRange(13.5m, 23.5m, true)
                    },
                    new CableModuleTypeRestrictionDto {
                        ModuleSize = CableModuleSize.Size40, Description="40",
                        RegularSizeRange = new CableSizeRange(21.5m, 35.5m),
                        AddBlockSizeRange = new AddBlockCableSizeRange(23.5m, 33.5m, true)
                    },
                    new CableModuleTypeRestrictionDto {
                        ModuleSize = CableModuleSize.Size60, Description="60",
                        RegularSizeRange = new CableSizeRange(31.5m, 55.5m),
                        AddBlockSizeRange = new AddBlockCableSizeRange(33.5m, 49.5m, true)
                    },
                    new CableModuleTypeRestrictionDto {
                        ModuleSize = CableModuleSize.Size90, Description="90",
                        RegularSizeRange = new CableSizeRange(49.5m, 71.5m),
                        AddBlockSizeRange = new AddBlockCableSizeRange(49.5m, 69.5m, false)
                    },
                    new CableModuleTypeRestrictionDto {
                        ModuleSize = CableModuleSize.Size120, Description="120",
                        RegularSizeRange = new CableSizeRange(71.5m, 101.5m),
                        AddBlockSizeRange = new AddBlockCableSizeRange(-1, -1, false)
                    }
                };

            return moduleSizes;
        }

        /// <summary>
        /// Validate cable
        /// See B6d and B6e
        /// </summary>
        /// <param name="cable">Cable to validate</param>
        /// <param name="type">Cable type to validate against</param>
        /// <returns>Result of the validation</returns>
        public ValidateResult ValidateCable(Cable cable, CableType type)
        {
            return CableValidator.ValidateCable(cable, type);
        }

        /// <summary>
        /// Sorted cable types
        /// </summary>
        /// <returns>Sorted cabletypes, configured by display order in setting</returns>
        public CableTypeListItem[] GetCableListCableTypesSorted()
        {
            // The stored integer is cast to CableType. Any value other than AddBlock or
            // AddBlockPlugged, including an unset one, falls through to the default order.
            var displayOrder = (CableType)_configurationService.GetIntUserSetting(
                                                                UserSetting.DefaultModuelType);
            // The configured type is listed first; the remaining two keep a fixed order.
            switch (displayOrder)
            {
                case CableType.AddBlock:
                    return new[] { ADD_BLOCK, ADD_BLOCK_PLUGGED, REGULAR };

                case CableType.AddBlockPlugged:
                    return new CableTypeListItem[]
                        {
                            ADD_BLOCK_PLUGGED,
                            ADD_BLOCK,
                            REGULAR
                        };

                default:
                    return new[] { REGULAR, ADD_BLOCK, ADD_BLOCK_PLUGGED };
            }

        }

        /// <summary>
        /// Load cablelist file
        /// </summary>
        /// <param name="filename">filename to load from</param>
        /// <returns>CableUserTypes in list</returns>
        public IList<CableUserType> LoadCableUserTypes(string filename)
        {
            // A null, empty or missing filename gives an empty list rather than an exception.
            if (string.IsNullOrEmpty(filename) || !File.Exists(filename))
            {
                return new List<CableUserType>();
            }
            try
            {
                var cableUserTypes = File.ReadAllLines(filename);

                IList<CableUserType> items = new List<CableUserType>();

                // The delimiter is chosen once from all lines, so every line is split the same
                // way.
                var delimitter = FileHelper.GetDelimitterForFile(cableUserTypes);

                foreach (var cableUserType in cableUserTypes)
                {
                    // Only zero-length lines are skipped here. A line of spaces usually splits
                    // into a single field and is then dropped by the field-count check below.
                    if (cableUserType.Length == 0)
                    {
                        continue;
                    }
                    var cableUserTypeData = cableUserType.Split(new[] { delimitter });
                    // Two fields are read as type name and diameter; three fields as name, type
                    // name and diameter. Lines with any other field count are skipped silently.
                    // Fields are not trimmed here, unlike in ImportCables.
                    if (cableUserTypeData.Length == 2)
                    {
                        items.Add(new CableUserType
                        {
                            TypeName = cableUserTypeData[0],
                            Diameter = DecimalFormatter.ParseDecimal(cableUserTypeData[1])
                        });
                    }
                    else if (cableUserTypeData.Length == 3)
                    {
                        items.Add(new CableUserType
                        {
                            TypeName = cableUserTypeData[1],
                            Diameter = DecimalFormatter.ParseDecimal(cableUserTypeData[2]),
                            Name = cableUserTypeData[0]
                        });
                    }
                }
                return items;
            }
            catch (Exception)
            {
                // Read and parse errors reach the caller unchanged, with their stack trace kept.
                throw;
            }
        }


        /// <summary>
        /// Import cables
        /// </summary>
        /// <param name="filename">Filename to import</param>
        /// <returns>Dictionairy of cables</returns>
        public IList<CableImportInfo> ImportCables(string filename)
        {
            IList<CableImportInfo> importInfos = new List<CableImportInfo>();
            // There is no existence check here, so a missing file throws from File.ReadAllLines
            // instead of returning an empty list.
            var cables = File.ReadAllLines(filename);
            var delimitter = FileHelper.GetDelimitterForFile(cables);
            foreach (var cable in cables)
            {
                if (cable.Length == 0)
                {
                    continue;
                }
                var cableData = cable.Split(new[] { delimitter });
                // Every non-empty line needs at least two fields: a name, then a diameter. Each
                // field is trimmed. The count comes from a non-empty third field; otherwise it
                // defaults to 1, so a line such as "A;10;" gives a count of 1.
                importInfos.Add(new CableImportInfo()
                                {
                                    Diameter = DecimalFormatter.ParseDecimal(cableData[1].Trim()),
                                    Name = cableData[0].Trim(),
                                    NumberOfCables = cableData.Length == 3 &&
                                                     !string.IsNullOrEmpty(cableData[2].Trim())
                                                         ? int.Parse(cableData[2].Trim())
                                                         : 1
                                });
            }
            return importInfos;
        }

        /// <summary>
        /// Chooses among the non-auto ranges that IsValidFor accepts. It takes the lowest enum
        /// value by default, or the highest when SpareBlockPreferLargeSize is set. First throws
        /// InvalidOperationException when no range accepts the diameter.
        /// </summary>
        private CableModuleSize GetModuleSize(decimal diameter, CableType type)
        {
            var preferLargeSize = _configurationService.GetBoolUserSetting(UserSetting.SpareBlockPreferLargeSize);

            var sizeRanges =
                from r in GetModuleSizes() where r.IsValidFor(type, diameter) && !r.IsAuto select r;

            if (preferLargeSize)
            {
                return sizeRanges.OrderByDescending(r => r.ModuleSize).First().ModuleSize;
            }
            
            return sizeRanges.OrderBy(r => r.ModuleSize).First().ModuleSize;
        }

        /// <summary>
        /// Calculate cablemoduletype
        /// </summary>
        /// <param name="diameter">Diameter of cable</param>
        /// <param name="type">Cable type</param>
        /// <returns>Cablemoduletype based on diameter</returns>
        public CableModuleType GetCableModuleType(decimal diameter, CableType type)
        {
            // Computes the size from the settings, then delegates to the overload that takes an
            // explicit size.
            return GetCableModuleType(diameter, type, GetModuleSize(diameter, type));
        }

        /// <summary>
        /// Callers that already know the module size use this overload and skip the range
        /// selection.
        /// </summary>
        public CableModuleType GetCableModuleType(decimal diameter, CableType type, CableModuleSize cableModuleSize)
        {
            var actualDiameter = GetModuleDiameter(cableModuleSize, diameter);

            var moduleType = new CableModuleType
            {
                CableType = type,
                ModuleSize = cableModuleSize,
                ActualDiameter = actualDiameter
            };

            // Only the two add-block types get inner diameter, outer diameter and wrap. For
            // Regular those properties keep their defaults.
            if (type == CableType.AddBlock || type == CableType.AddBlockPlugged)
            {
                PopulateAddBlockDiameters(moduleType, diameter);
            }

            return moduleType;
        }

        /// <summary>
        /// The size comparisons rely on the numeric order of the CableModuleSize values. Math.Round
        /// without a mode uses banker's rounding, so halves go to the even neighbour: 12.5 becomes
        /// 12 and 13.5 becomes 14.
        /// </summary>
        private int GetModuleDiameter(CableModuleSize moduleSize, decimal diameter)
        {
            if (moduleSize > CableModuleSize.Size30)
            {
                // Rounding to one decimal lets values such as 35.54 hit the exact upper-bound
                // cases below. Each of these cases maps the top of a regular range down to the
                // largest even diameter.
                var d = Math.Round(diameter, 1);
                if (moduleSize == CableModuleSize.Size40 && d == 35.5m)
                {
                    return 34;
                }
                if (moduleSize == CableModuleSize.Size60 && d == 55.5m)
                {
                    return 54;
                }
                if (moduleSize == CableModuleSize.Size90 && d == 71.5m)
                {
                    return 70;
                }
                if (moduleSize == CableModuleSize.Size120 && d == 101.5m)
                {
                    return 100;
                }
                // For sizes above 30, the rounded diameter is forced down to an even number. For
                // example, 41.0 rounds to 41 and becomes 40, and 42.6 rounds to 43 and becomes 42.
                return Convert.ToInt32(Math.Round(diameter) - (Math.Round(diameter) % 2));
            }

            // Pilotkabel 9.5mm ska ge modul 9 trots att avrundningsregeln anger 10.
            if (Math.Round(diameter, 1) == 9.5m && moduleSize == CableModuleSize.Size15)
            {
                return 9;
            }
            return Convert.ToInt32(Math.Round(diameter));
        }

        private void PopulateAddBlockDiameters(CableModuleType moduleType, decimal diameter)
        {
            // Among rows of the same size whose accepted range contains the diameter, the one with
            // the largest inner diameter wins at shared boundaries. First throws when no row
            // matches, for example for sizes 15 and 120, which have no rows.
            var size = (from a in addBlockModules
                        where
                            a.ModuleSize == moduleType.ModuleSize &&
                            (diameter >= a.MinimumCableDiameter && diameter <= a.MaximumCableDiameter)
                        orderby a.InnerDiameter descending
                        select a).First();

            moduleType.AddBlockInnerDiameter = size.InnerDiameter;
            moduleType.AddBlockOuterDiameter = size.OuterDiameter;
            moduleType.AddBlockRequireWrap = size.RequireWrap;
        }
    }
}
