/*
 * Defines the cable table's columns as fixed instances that pair a header name with an index. A
 * column converts implicitly to its name string, so it can be passed wherever a header string is
 * expected.
 */
namespace VelroRa.View.Cables.Table {
    internal class Column {
        private string name;

        public static readonly string ColumnFrameName = "Frame Name";
        public static readonly string ColumnWindowName = "Window";
        public static readonly Column CABLE_NAME = new Column("Cable Name", 1);
        public static readonly Column CABLE_TYPE = new Column("Cable Type", 2);
        public static readonly Column DIAMETER = new Column("Diameter", 3);
        public static readonly Column TYPE = new Column("Type", 4);
        public static readonly Column MODULE_SIZE = new Column("Module Size", 5);
        public static readonly Column FRAME_NAME = new Column(ColumnFrameName, 6);
        public static readonly Column WINDOW = new Column(ColumnWindowName, 7);
        /// <summary>
        /// ALL is not in Index order: Diameter, with index 3, comes fifth, after Type and Module
        /// Size.
        /// </summary>
        public static Column[] ALL = new[] {CABLE_NAME, CABLE_TYPE,  TYPE, MODULE_SIZE, DIAMETER,FRAME_NAME,WINDOW};
        public int Index { get; private set; }

        public Column(string name, int index) {
            this.name = name;
            this.Index = index;
        }

        public static implicit operator string(Column b) {
            return b.name;
        }
    }
}
