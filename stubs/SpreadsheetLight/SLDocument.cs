// Stand-in for SpreadsheetLight (not in the registry): reads an xlsx file's first sheet with DocumentFormat.OpenXml.
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace SpreadsheetLight
{
    public class SLDocument
    {
        private Dictionary<string, string> cells = new Dictionary<string, string>();
        private SLWorksheetStatistics statistics = new SLWorksheetStatistics();

        public SLDocument(string FileName)
        {
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(FileName, false))
            {
                WorkbookPart book = document.WorkbookPart;
                var strings = book.SharedStringTablePart?.SharedStringTable.ToList();
                foreach (Cell cell in ((WorksheetPart)book.GetPartById(book.Workbook.Descendants<Sheet>().First().Id)).Worksheet.Descendants<Cell>())
                {
                    string letters = new string(cell.CellReference.Value.TakeWhile(char.IsLetter).ToArray());
                    int row = int.Parse(cell.CellReference.Value.Substring(letters.Length)), column = letters.Aggregate(0, (n, c) => n * 26 + c - 64);
                    string value = cell.CellValue?.Text ?? cell.InnerText;
                    cells[row + "," + column] = cell.DataType?.Value == CellValues.SharedString ? strings[int.Parse(value)].InnerText : value;
                    statistics.EndRowIndex = Math.Max(statistics.EndRowIndex, row);
                    statistics.EndColumnIndex = Math.Max(statistics.EndColumnIndex, column);
                }
            }
        }

        public SLWorksheetStatistics GetWorksheetStatistics()
        {
            return statistics;
        }

        public string GetCellValueAsString(int RowIndex, int ColumnIndex)
        {
            string value;
            return cells.TryGetValue(RowIndex + "," + ColumnIndex, out value) ? value : "";
        }
    }

    public class SLWorksheetStatistics
    {
        public int EndRowIndex, EndColumnIndex;
    }
}
