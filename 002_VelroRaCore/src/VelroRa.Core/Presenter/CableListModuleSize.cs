/*
 * A closed set of module size choices for cable lists, each pairing display text with a
 * CableListModuleSizeValue. The constructor is private, so only these static instances exist and
 * they can be compared by reference.
 */
namespace VelroRa.Core.Presenter
{
    public class CableListModuleSize
    {
        /// <summary>
        /// The display text "-" marks the entry for no size.
        /// </summary>
        public static readonly CableListModuleSize NONE = new CableListModuleSize("-", CableListModuleSizeValue.NONE);
        public static readonly CableListModuleSize AUTO = new CableListModuleSize("Auto", CableListModuleSizeValue.AUTO);
        public static readonly CableListModuleSize A_15 = new CableListModuleSize("15", CableListModuleSizeValue.A_15);
        public static readonly CableListModuleSize A_20 = new CableListModuleSize("20", CableListModuleSizeValue.A_20);
        public static readonly CableListModuleSize A_30 = new CableListModuleSize("30", CableListModuleSizeValue.A_30);
        public static readonly CableListModuleSize A_40 = new CableListModuleSize("40", CableListModuleSizeValue.A_40);
        public static readonly CableListModuleSize A_60 = new CableListModuleSize("60", CableListModuleSizeValue.A_60);
        public static readonly CableListModuleSize A_90 = new CableListModuleSize("90", CableListModuleSizeValue.A_90);
        public static readonly CableListModuleSize A_120 = new CableListModuleSize("120", CableListModuleSizeValue.A_120);
        /// <summary>
        /// ALL starts with NONE for lists that allow no choice, and ALL_VALID holds the same
        /// entries without NONE; a new size has to be added to both arrays.
        /// </summary>
        public static readonly CableListModuleSize[] ALL = new[] {NONE, AUTO, A_15, A_20, A_30, A_40, A_60, A_90, A_120};
        public static readonly CableListModuleSize[] ALL_VALID = new[] { AUTO, A_15, A_20, A_30, A_40, A_60, A_90, A_120 };

        private CableListModuleSize(string displayName, CableListModuleSizeValue size)
        {
            DisplayName = displayName;
            Size = size;
        }

        public string DisplayName { get; private set; }

        public CableListModuleSizeValue Size { get; private set; }
    }
}
