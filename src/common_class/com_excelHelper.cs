/*
 * Reads one sheet of an .xlsx workbook with NPOI into a list of fixed-length string arrays, one
 * per row.
 */
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;

namespace combo_at.common_class
{
    public class com_excelHelper
    {
        public static List<string[]> excel_read_row(string FileNamePath, string sheetName, int column)
        {
            List<string[]> list = new List<string[]>();

            using (var fs = new System.IO.FileStream(FileNamePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                var workbook = new XSSFWorkbook(fs);
                fs.Close();
                // If no sheet has this name, GetSheet returns null and the next line throws.
                ISheet sheet = workbook.GetSheet(sheetName);
                {
                        // LastRowNum is zero-based, so the loop includes it. A last index of 4
                        // yields five arrays, blank rows included, so each list index matches its
                        // row index.
                        int maxRow = sheet.LastRowNum;
                        for (int rowIndex = 0; rowIndex <= maxRow; rowIndex++)
                        {
                        var row = sheet.GetRow(rowIndex);

                        // Each array has exactly column entries. Cells beyond that are ignored,
                        // and missing cells become empty strings.
                        string[] rowValues = new string[column];
                        for (int c = 0; c < column; c++)
                        {
                            ICell cell = row?.GetCell(c);//空行没有行对象，其单元格都算空
                            rowValues[c] = cell == null ? string.Empty : cell.ToString();
                        }
                        list.Add(rowValues);
                    }
                }
                return list;
            }
        }
    }
}
