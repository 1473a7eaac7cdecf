/*
 * Draws a bill-of-materials table with one row per Material: index, quantity, name and article
 * number. The table lives in a new block "BOMBLOCK", and an insert of that block on layer "BOM" is
 * added to the layout. The "MaterialFragment" text style is reused if the model already has it;
 * otherwise it is created with an Arial font. A new table style is built and added to the model on
 * every call.
 */
using System.Collections.Generic;
using System.Linq;
using VelroRa.Core.Service.Cad.Impl.Model;
using WW.Cad.Drawing;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Objects;
using WW.Cad.Model.Tables;
using WW.Collections.Generic;
using WW.Math;

namespace VelroRa.Core.Service.Cad.Impl.Layout.Fragment
{
    internal class MaterialFragment
    {
        private static readonly double MATERIAL_TABLE_ROW_HEIGHT = 7.0;

        private static readonly string MATERIAL_LAYER_NAME = "BOM";

        private static readonly string MATERIAL_BLOCK_NAME = "BOMBLOCK";

        private static readonly double MATERIAL_TEXT_SIZE = 4.0;

        private static readonly double MATERIAL_COL_0_WIDTH = 10.0;

        private static readonly double MATERIAL_COL_1_WIDTH = 10.0;

        private static readonly double MATERIAL_COL_2_WIDTH = 103.5;

        private static readonly double MATERIAL_COL_3_WIDTH = 51.5;

        /// <summary>
        /// The table is 10 + 10 + 103.5 + 51.5 = 175 wide, and this width is used to place its left
        /// edge.
        /// </summary>
        private static readonly double MATERIAL_TABLE_WIDTH =  MATERIAL_COL_0_WIDTH + MATERIAL_COL_1_WIDTH + MATERIAL_COL_2_WIDTH +
                                                 + MATERIAL_COL_3_WIDTH;

        /// <summary>
        /// (x, y) is the table's lower-right corner. Rows map by position to the list entries, so
        /// the list order sets the row order.
        /// </summary>
        public static void Draw(DxfLayout layout, IList<Material> material, double x, double y)
        {
            DxfBlock block = new DxfBlock(MATERIAL_BLOCK_NAME);
            DxfInsert materialInsert = new DxfInsert(block);
            materialInsert.Layer = new DxfLayer(MATERIAL_LAYER_NAME);
            // Looking the style up by name lets repeated calls share a single text style.
            DxfTextStyle tableStyle = layout.Model.TextStyles.Find((DxfTextStyle xa) => xa.Name.Equals("MaterialFragment"));
            if (tableStyle == null)
            {
                tableStyle = new DxfTextStyle("MaterialFragment", "ARIAL.TTF");
                layout.Model.TextStyles.Add(tableStyle);
            }

            var tableStyleModel = InitMaterialTableStyle(tableStyle);
            var dxfTable = CreateMaterialTable(tableStyleModel, block, x, y, material);

            // Setting text
            int materialIndex = 0;
            // materialIndex moves in step with the rows. It is incremented only after
            // ArticleNumber is read, so each row reads exactly one material. Because RowCount
            // equals material.Count, the index stays in range.
            foreach (var item in dxfTable.Rows)
            {
                item.Height = MATERIAL_TABLE_ROW_HEIGHT;
                item.Cells[0].Contents.Add(new DxfValueFormat.WholeNumber(), material[materialIndex].Index);
                item.Cells[1].Contents.Add(new DxfValueFormat.WholeNumber(), material[materialIndex].Quantity);
                SetCellText(layout.Model, tableStyle, dxfTable, MATERIAL_COL_2_WIDTH, materialIndex, 2,
                    material[materialIndex].Name);
                SetCellText(layout.Model, tableStyle, dxfTable, MATERIAL_COL_3_WIDTH, materialIndex, 3,
                    material[materialIndex++].ArticleNumber);
            }


            // The style and block are registered with the model before the insert that refers to
            // them is added to the layout.
            layout.Model.TableStyles.Add(tableStyleModel);
            layout.Model.Blocks.Add(block);
            layout.Entities.Add(materialInsert);
        }

        /// <summary>
        /// Adds contentText to the cell at (row, col) as string-formatted content.
        /// </summary>
        private static void SetCellText(DxfModel model, DxfTextStyle textStyle, DxfTable table, double maxWidth, int row,
                                        int col, string contentText)
        {
            table.Rows[row].Cells[col].Contents.Add(new DxfValueFormat.String(), contentText);
        }

        private static DxfTable CreateMaterialTable(DxfTableStyle style, DxfBlock block, double x, double y,
                                                    IList<Material> material)
        {
            var dxfTable = new DxfTable(style);
            // The insertion point is the top-left corner. It lies the full width left of x and one
            // row height per material above y. For example, with 3 materials and x = 292, the left
            // edge is at 117 and the top at y + 21.
            dxfTable.InsertionPoint = new Point3D(
                x - MATERIAL_TABLE_WIDTH,
                y + material.Count * MATERIAL_TABLE_ROW_HEIGHT,
                0);
            dxfTable.ColumnCount = 4;
            // There is no title or header row; every row holds data.
            dxfTable.RowCount = material.Count;

            dxfTable.Columns[0].Width = MATERIAL_COL_0_WIDTH;
            dxfTable.Columns[1].Width = MATERIAL_COL_1_WIDTH;
            dxfTable.Columns[2].Width = MATERIAL_COL_2_WIDTH;
            dxfTable.Columns[3].Width = MATERIAL_COL_3_WIDTH;
            block.Entities.Add(dxfTable);
            return dxfTable;
        }


        /// <summary>
        /// Gives the title, header and data cell styles the same look: white borders and text, text
        /// height 4, centred alignment and the given text style. The horizontal cell margin is 1.
        /// </summary>
        private static DxfTableStyle InitMaterialTableStyle(DxfTextStyle textStyle)
        {
            DxfTableStyle dxfTableStyle = new DxfTableStyle("MaterialTableStyle");
            dxfTableStyle.TitleCellStyle.SetAllBordersColor(Colors.White);
            dxfTableStyle.DataCellStyle.SetAllBordersColor(Colors.White);
            dxfTableStyle.HeaderCellStyle.SetAllBordersColor(Colors.White);
            dxfTableStyle.TitleCellStyle.TextHeight = MATERIAL_TEXT_SIZE;
            dxfTableStyle.DataCellStyle.TextHeight = MATERIAL_TEXT_SIZE;
            dxfTableStyle.HeaderCellStyle.TextHeight = MATERIAL_TEXT_SIZE;
            dxfTableStyle.DataCellStyle.ContentColor = Colors.White;
            dxfTableStyle.TitleCellStyle.ContentColor = Colors.White;
            dxfTableStyle.HeaderCellStyle.ContentColor = Colors.White;
            dxfTableStyle.HeaderCellStyle.CellAlignment = CellAlignment.MiddleCenter;
            dxfTableStyle.TitleCellStyle.CellAlignment = CellAlignment.MiddleCenter;
            dxfTableStyle.DataCellStyle.CellAlignment = CellAlignment.MiddleCenter;

            dxfTableStyle.HeaderCellStyle.TextStyle = textStyle;
            dxfTableStyle.TitleCellStyle.TextStyle = textStyle;
            dxfTableStyle.DataCellStyle.TextStyle = textStyle;
            dxfTableStyle.HorizontalCellMargin = 1;
            return dxfTableStyle;
        }
    }
}
