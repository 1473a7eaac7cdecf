/*
 * Draws the caption frame of a title block: a six-column table with a 7-unit header row (ITEM,
 * QTY, TITLE, ARTICLE No.) above four 10-unit rows of captions such as Created by, Project and
 * Drawing No., plus an imported logo. DrawTableBorder builds the style, creates and merges the
 * table, sizes rows, writes the captions, places the logo and only then adds the table style to
 * the model. The bottom-right corner sits at the given x and y, and the lower four rows cover the
 * same 175 by 40 area that InfoTextFragment fills with values.
 */
using System;

using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Objects;
using WW.Cad.Model.Tables;
using WW.Math;

using VelroRa.Core.Service.Cad.Impl.Drawer.Utils;

namespace VelroRa.Core.Service.Cad.Impl.Layout.Fragment.Table
{
	internal class InfoTableFragment
	{
		private static readonly double INFO_COL_0_WIDTH = 10.0;
		private static readonly double INFO_COL_1_WIDTH = 10.0;
		private static readonly double INFO_COL_2_WIDTH = 23.5;
		private static readonly double INFO_COL_3_WIDTH = 80.0;
		private static readonly double INFO_COL_4_WIDTH = 36.5;
		private static readonly double INFO_COL_5_WIDTH = 15.0;

		/// <summary>
		/// Captions are 2 units high, smaller than the 3-unit values InfoTextFragment writes;
		/// applied only when the named text style is first created.
		/// </summary>
		private static readonly double INFO_TABLE_TEXT_SIZE = 2.0;
		private static readonly double INFO_TABLE_ROW_HEIGHT = 10.0;
		private static readonly double INFO_TABLE_FIRSTROW_HEIGHT = 7.0;

		private static readonly double INFO_TABLE_WIDTH =
			INFO_COL_0_WIDTH + INFO_COL_1_WIDTH + INFO_COL_2_WIDTH +
			INFO_COL_3_WIDTH + INFO_COL_4_WIDTH + INFO_COL_5_WIDTH;
		/// <summary>
		/// 47 units: four 10-unit rows plus the 7-unit header row.
		/// </summary>
		public static readonly double INFO_TABLE_HEIGHT =
			INFO_TABLE_ROW_HEIGHT * 4 + INFO_TABLE_FIRSTROW_HEIGHT;

		public static void DrawTableBorder(DxfBlock block, DxfModel model, double x, double y)
		{
			var style = CreateFrameTableStyle(model);

			var table = CreateTable(x, y, style);
			block.Entities.Add(table);

			// Order matters: every row gets 10 first, then row 0 is set to 7; swapped, the header
			// would stay at 10 and the table would be 50 high instead of 47.
			SetRowHeight(table, INFO_TABLE_ROW_HEIGHT);
			SetFirstRowHeight(table, INFO_TABLE_FIRSTROW_HEIGHT);

			SetStaticTextInTable(table, x, y);

			// The logo resource is given the table's bottom-left corner, (x - 175, y), as its
			// offset.
			DrawerUtils.DrawImportedModel(
				block, model, Resource.talnorio_logotype,
				new Vector3D(x - INFO_TABLE_WIDTH, y, 0));

			// Added after the table is built and filled; each call adds a new table style.
			model.TableStyles.Add(style);
		}

		private static DxfTable CreateTable(double x, double y, DxfTableStyle style)
		{
			DxfTable table = new DxfTable(style);
			// The insertion point is the top-left corner: for x = 400, y = 10 the table spans 225
			// to 400 and 10 to 57.
			table.InsertionPoint = new Point3D(x - INFO_TABLE_WIDTH, y + INFO_TABLE_HEIGHT, 0);

			table.ColumnCount = 6;
			// The header row 0 plus caption rows 1 to 4, one more row than InfoTextFragment's
			// table.
			table.RowCount = 5;

			table.Columns[0].Width = INFO_COL_0_WIDTH;
			table.Columns[1].Width = INFO_COL_1_WIDTH;
			table.Columns[2].Width = INFO_COL_2_WIDTH;
			table.Columns[3].Width = INFO_COL_3_WIDTH;
			table.Columns[4].Width = INFO_COL_4_WIDTH;
			table.Columns[5].Width = INFO_COL_5_WIDTH;

			//Merge for ITEM, QTY, TITLE, ARTICLE No.
			table.MergedCellRanges.Add(new DxfTableCellRange(0, 2, 0, 3));
			// Columns 4 and 5 of the header row become one cell; columns 0 and 1 stay separate for
			// ITEM and QTY.
			table.MergedCellRanges.Add(new DxfTableCellRange(0, 4, 0, 5));

			//Merge for "Created by"
			table.MergedCellRanges.Add(new DxfTableCellRange(1, 0, 1, 2));

			//Merge for "Client"
			table.MergedCellRanges.Add(new DxfTableCellRange(2, 0, 2, 2));
			//Merge for "Transit ref"
			table.MergedCellRanges.Add(new DxfTableCellRange(3, 0, 4, 2));

			return table;
		}

		private static void SetStaticTextInTable(DxfTable table, double x, double y)
		{
			table.Rows[0].Cells[0].Contents.Add(new DxfValueFormat.String(), "ITEM");
			// Header cells override the style's alignment one by one; caption rows keep the table
			// style's alignment.
			table.Rows[0].Cells[0].CellStyleOverrides.CellAlignment = CellAlignment.MiddleCenter;

			table.Rows[0].Cells[1].Contents.Add(new DxfValueFormat.String(), "QTY");
			table.Rows[0].Cells[1].CellStyleOverrides.CellAlignment = CellAlignment.MiddleCenter;

			// TITLE and ARTICLE No. go in the first cell of their merged ranges, columns 2 and 4,
			// so they span the merged width.
			table.Rows[0].Cells[2].Contents.Add(new DxfValueFormat.String(), "TITLE");
			table.Rows[0].Cells[2].CellStyleOverrides.CellAlignment = CellAlignment.MiddleLeft;

			table.Rows[0].Cells[4].Contents.Add(new DxfValueFormat.String(), "ARTICLE No.");
			table.Rows[0].Cells[4].CellStyleOverrides.CellAlignment = CellAlignment.MiddleLeft;


			table.Rows[1].Cells[0].Contents.Add(new DxfValueFormat.String(), "Created by");

			table.Rows[1].Cells[3].Contents.Add(new DxfValueFormat.String(), "Overview");

			table.Rows[1].Cells[4].Contents.Add(new DxfValueFormat.String(), "Total weight");

			table.Rows[1].Cells[5].Contents.Add(new DxfValueFormat.String(), "Sheet no.");


			table.Rows[2].Cells[0].Contents.Add(new DxfValueFormat.String(), "Client");

			table.Rows[2].Cells[3].Contents.Add(new DxfValueFormat.String(), "Project");

			table.Rows[2].Cells[4].Contents.Add(new DxfValueFormat.String(), "Created date");

			table.Rows[2].Cells[5].Contents.Add(new DxfValueFormat.String(), "Sign");


			// Columns 0 to 2 of rows 3 and 4 are one merged block and get no caption.
			table.Rows[3].Cells[3].Contents.Add(new DxfValueFormat.String(), "Transit ref.");

			table.Rows[3].Cells[4].Contents.Add(new DxfValueFormat.String(), "Changed date");

			table.Rows[3].Cells[5].Contents.Add(new DxfValueFormat.String(), "Sign");


			table.Rows[4].Cells[4].Contents.Add(new DxfValueFormat.String(), "Drawing No.");

			table.Rows[4].Cells[5].Contents.Add(new DxfValueFormat.String(), "Rev.");
		}

		private static void SetFirstRowHeight(DxfTable table, double height)
		{
			DxfTableRow first = table.Rows[0];
			first.Height = height;
		}

		private static void SetRowHeight(DxfTable table, double height)
		{
			foreach (DxfTableRow r in table.Rows)
			{
				r.Height = height;
			}
		}

		private static DxfTableStyle CreateFrameTableStyle(DxfModel model)
		{
			// Looking up by name lets repeated calls reuse one text style; only the first adds it
			// to the model.
			var textStyle =
				model.TextStyles.Find(x => x.Name.Equals("InfoTableFragment"));

			if (textStyle == null)
			{
				textStyle = new DxfTextStyle("InfoTableFragment", "ARIAL.TTF");
				textStyle.FixedHeight = INFO_TABLE_TEXT_SIZE;
				model.TextStyles.Add(textStyle);
			}

			DxfTableStyle style = new DxfTableStyle("FrameTableStyle");

			// One gray serves for borders and text in all four cell styles, with 1-unit margins,
			// so captions stay faint beside the red values InfoTextFragment draws.
			var frameCellColor = Colors.Gray;

			style.DataCellStyle.SetAllBordersColor(frameCellColor);
			style.DataCellStyle.ContentColor = frameCellColor;
			style.DataCellStyle.TextStyle = textStyle;

			style.TitleCellStyle.SetAllBordersColor(frameCellColor);
			style.TitleCellStyle.ContentColor = frameCellColor;
			style.TitleCellStyle.TextStyle = textStyle;

			style.HeaderCellStyle.SetAllBordersColor(frameCellColor);
			style.HeaderCellStyle.ContentColor = frameCellColor;
			style.HeaderCellStyle.TextStyle = textStyle;

			style.TableCellStyle.SetAllBordersColor(frameCellColor);
			style.TableCellStyle.ContentColor = frameCellColor;
			style.TableCellStyle.TextStyle = textStyle;

			style.TitleCellStyle.VerticalMargin = 1.0;
			style.DataCellStyle.VerticalMargin = 1.0;
			style.HeaderCellStyle.VerticalMargin = 1.0;
			style.TableCellStyle.VerticalMargin = 1.0;

			style.TitleCellStyle.HorizontalMargin = 1.0;
			style.DataCellStyle.HorizontalMargin = 1.0;
			style.HeaderCellStyle.HorizontalMargin = 1.0;
			style.TableCellStyle.HorizontalMargin = 1.0;

			return style;
		}
	}
}
