/*
 * Draws a six-column, four-row table of document values (author, client, project, weight, dates,
 * signs, drawing number, revision) into a CAD block, with its bottom-right corner at the given x
 * and y. DrawTableBorder reuses or creates a text style, builds a table style from it, creates the
 * sized and merged table, then fills cells from the document info. Its column widths and 40-unit
 * height match rows 1 to 4 of InfoTableFragment's table, so with the same x and y each value falls
 * in the cell holding its caption, drawn larger and in red.
 */
using System;

using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Objects;
using WW.Cad.Model.Tables;
using WW.Math;

namespace VelroRa.Core.Service.Cad.Impl.Layout.Fragment
{
	internal class InfoTextFragment
	{
		/// <summary>
		/// Widths in drawing units; they sum to 175 (10 + 10 + 23.5 + 80 + 36.5 + 15), which
		/// CreateTable uses to shift the table left of x.
		/// </summary>
		private static readonly double INFO_COL_0_WIDTH = 10.0;
		private static readonly double INFO_COL_1_WIDTH = 10.0;
		private static readonly double INFO_COL_2_WIDTH = 23.5;
		private static readonly double INFO_COL_3_WIDTH = 80.0;
		private static readonly double INFO_COL_4_WIDTH = 36.5;
		private static readonly double INFO_COL_5_WIDTH = 15.0;

		/// <summary>
		/// Applied only when the named text style is first created; an existing style keeps its own
		/// height.
		/// </summary>
		private static readonly double INFO_TABLE_TEXT_SIZE = 3.0;
		private static readonly double INFO_TABLE_ROW_HEIGHT = 10.0;

		private static readonly double INFO_TABLE_WIDTH =
			INFO_COL_0_WIDTH + INFO_COL_1_WIDTH + INFO_COL_2_WIDTH +
			INFO_COL_3_WIDTH + INFO_COL_4_WIDTH + INFO_COL_5_WIDTH;
		public static readonly double INFO_TABLE_HEIGHT =
			INFO_TABLE_ROW_HEIGHT * 4;

		public static void DrawTableBorder(
			CadDocumentInfo docInfo, DxfBlock block, DxfModel model, double x, double y)
		{
			// Looking up by name lets repeated calls share one text style; only the first call
			// adds it to the model.
			var textStyle =
				model.TextStyles.Find(ts => ts.Name.Equals("InfoTextFragment"));

			if (textStyle == null)
			{
				textStyle = new DxfTextStyle("InfoTextFragment", "ARIAL.TTF");
				textStyle.FixedHeight = INFO_TABLE_TEXT_SIZE;
				model.TextStyles.Add(textStyle);
			}

			// Unlike the text style, a new table style is built and added to the model on each
			// call.
			var style = CreateFrameTableStyle(model, textStyle);
			model.TableStyles.Add(style);

			var table = CreateTable(x, y, style);
			block.Entities.Add(table);

			// Runs after CreateTable has made the four rows; 4 rows of 10 give the 40-unit
			// INFO_TABLE_HEIGHT.
			SetRowHeight(table, INFO_TABLE_ROW_HEIGHT);

			// Column 0 is the first cell of a range merged over columns 0 to 2, so this value
			// spans all three.
			SetCellText(table, 0, 0, docInfo.CreatedBy);
			SetCellText(table, 0, 3, docInfo.Overview);
			SetCellText(table, 0, 4, docInfo.TotalWeight);
			SetCellText(table, 0, 5, docInfo.SheetNo);

			SetCellText(table, 1, 0, docInfo.Client);
			SetCellText(table, 1, 3, docInfo.ProjectName);
			SetCellText(table, 1, 4, docInfo.CreatedDate);
			SetCellText(table, 1, 5, docInfo.CreatedSign);

			// Columns 0 to 2 of rows 2 and 3 form one merged block that receives no value.
			SetCellText(table, 2, 3, docInfo.TransitReference);
			SetCellText(table, 2, 4, docInfo.ChangedDate);
			SetCellText(table, 2, 5, docInfo.ChangedSign);

			SetCellText(table, 3, 4, docInfo.DrawingNo);
			SetCellText(table, 3, 5, docInfo.Revision);
		}

		private static void SetRowHeight(DxfTable table, double height)
		{
			foreach (DxfTableRow r in table.Rows)
			{
				r.Height = height;
			}
		}

		private static void SetCellText(DxfTable	table, int row, int col, string contentText)
		{
			// Null or empty values add no content and leave the cell blank.
			if (!string.IsNullOrEmpty(contentText))
			{
				table.Rows[row].Cells[col].Contents.Add(new DxfValueFormat.String(), contentText);
			}
		}

		private static DxfTable CreateTable(double x, double y, DxfTableStyle style)
		{
			DxfTable table = new DxfTable(style);
			// The insertion point is the top-left corner: for x = 400, y = 10 it is (225, 50), so
			// the table covers 225 to 400 and 10 to 50.
			table.InsertionPoint = new Point3D(x - INFO_TABLE_WIDTH, y + INFO_TABLE_HEIGHT, 0);

			table.ColumnCount = 6;
			table.RowCount = 4;

			table.Columns[0].Width = INFO_COL_0_WIDTH;
			table.Columns[1].Width = INFO_COL_1_WIDTH;
			table.Columns[2].Width = INFO_COL_2_WIDTH;
			table.Columns[3].Width = INFO_COL_3_WIDTH;
			table.Columns[4].Width = INFO_COL_4_WIDTH;
			table.Columns[5].Width = INFO_COL_5_WIDTH;

			// Arguments are first row, first column, last row, last column: columns 0 to 2 are
			// joined in row 0, in row 1, and across rows 2 and 3 together.
			table.MergedCellRanges.Add(new DxfTableCellRange(0, 0, 0, 2));
			table.MergedCellRanges.Add(new DxfTableCellRange(1, 0, 1, 2));
			table.MergedCellRanges.Add(new DxfTableCellRange(2, 0, 3, 2));

			return table;
		}

		private static DxfTableStyle CreateFrameTableStyle(DxfModel model, DxfTextStyle textStyle)
		{
			DxfTableStyle style = new DxfTableStyle("InfoTextTableStyle");

			// All four cell styles get the same gray borders, bottom-right alignment, text style,
			// red content and 2-unit margins, so cells look alike whichever style applies.
			style.DataCellStyle.SetAllBordersColor(Colors.Gray);
			style.TitleCellStyle.SetAllBordersColor(Colors.Gray);
			style.HeaderCellStyle.SetAllBordersColor(Colors.Gray);
			style.TableCellStyle.SetAllBordersColor(Colors.Gray);

			style.DataCellStyle.CellAlignment = CellAlignment.BottomRight;
			style.TitleCellStyle.CellAlignment = CellAlignment.BottomRight;
			style.HeaderCellStyle.CellAlignment = CellAlignment.BottomRight;
			style.TableCellStyle.CellAlignment = CellAlignment.BottomRight;

			style.DataCellStyle.TextStyle = textStyle;
			style.TitleCellStyle.TextStyle = textStyle;
			style.HeaderCellStyle.TextStyle = textStyle;
			style.TableCellStyle.TextStyle = textStyle;

			style.DataCellStyle.ContentColor = Colors.Red;
			style.TitleCellStyle.ContentColor = Colors.Red;
			style.HeaderCellStyle.ContentColor = Colors.Red;
			style.TableCellStyle.ContentColor = Colors.Red;

			style.DataCellStyle.HorizontalMargin = 2.0;
			style.TitleCellStyle.HorizontalMargin = 2.0;
			style.HeaderCellStyle.HorizontalMargin = 2.0;
			style.TableCellStyle.HorizontalMargin = 2.0;

			style.DataCellStyle.VerticalMargin = 2.0;
			style.TitleCellStyle.VerticalMargin = 2.0;
			style.HeaderCellStyle.VerticalMargin = 2.0;
			style.TableCellStyle.VerticalMargin = 2.0;

			style.HorizontalCellMargin = 2.0;
			style.VerticalCellMargin = 2.0;

			return style;
		}
	}
}
