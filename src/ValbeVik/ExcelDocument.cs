/*
 * Reads and writes single cells of an .xlsx workbook with the Open XML SDK, addressing them by
 * sheet name and an A1-style reference such as "C17". Every public call opens the package itself
 * and disposes of it before returning, so only the file path is kept between calls. A read finds
 * the sheet, then the row, then the cell, and throws ArgumentException when any of them is
 * missing. A write creates the row and cell if they are absent and stores the value as text.
 */
using System;
using System.Linq;

using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Packaging;

using DocumentFormat;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Validation;

using OX = DocumentFormat.OpenXml;

namespace ValbeVik
{
    public class ExcelDocument : IExcelDocument
    {
        private readonly string _filePath;

        public ExcelDocument(string filePath)
        {
            _filePath = filePath;
        }

        public DocumentFormat.OpenXml.Spreadsheet.CellValue ReadCell(string sheetName, string cellCoordinates)
        {
            using (SpreadsheetDocument excelDoc = SpreadsheetDocument.Open(_filePath, false))
            {
                Cell cell = GetCell(excelDoc, sheetName, cellCoordinates);

                return cell.CellValue;
            }
        }

        public void UpdateCell(string sheetName, string cellCoordinates, object cellValue)
        {
            using (SpreadsheetDocument excelDoc = SpreadsheetDocument.Open(_filePath, true))
            {
                // Together these flags make a spreadsheet application recalculate all formulas
                // when the file is next opened, so formulas that depend on the written cells show
                // fresh results.
                excelDoc.WorkbookPart.Workbook.CalculationProperties.ForceFullCalculation = true;
                excelDoc.WorkbookPart.Workbook.CalculationProperties.FullCalculationOnLoad = true;

                WorksheetPart worksheetPart = GetWorksheetPart(excelDoc, sheetName);

                // Splits the reference in two. For "C17", removing the digits gives column "C",
                // and removing "C" from the reference leaves "17", which is parsed as row 17.
                string columnName = Regex.Replace(cellCoordinates.ToUpper(), @"[\d]", string.Empty);
                uint rowIndex = Convert.ToUInt32(cellCoordinates.Replace(columnName, string.Empty));

                // Returns the existing cell, or a new empty one placed in the row.
                Cell cell = InsertCellInWorksheet(columnName, rowIndex, worksheetPart);
                
                try
                {
                    // The value is stored as its ToString text directly in the cell, not through
                    // the shared string table, so ReadCellValue returns it unchanged.
                    cell.CellValue = new CellValue(cellValue.ToString());
                    cell.DataType = new EnumValue<CellValues>(CellValues.String);
                }
                catch (Exception ex) 
                {
                    
                }

                // Saving the worksheet part and then disposing of the writable document at the end
                // of the using block writes the package to disk.
                worksheetPart.Worksheet.Save();
            }

        }

        public void Refresh() 
        {
        }

        private WorksheetPart GetWorksheetPart(SpreadsheetDocument excelDoc, string sheetName)
        {
            // Finds the sheet by its displayed name with an exact, case-sensitive match, then uses
            // the sheet's relationship id to get its worksheet part.
            Sheet sheet = excelDoc.WorkbookPart.Workbook.Descendants<Sheet>().SingleOrDefault(s => s.Name == sheetName);

            if (sheet == null)
            {
                throw new ArgumentException(string.Format("No sheet named {0} found in spreadsheet {1}", sheetName, _filePath), "sheetName");
            }

            return (WorksheetPart)excelDoc.WorkbookPart.GetPartById(sheet.Id);
        }

        private Cell GetCell(SpreadsheetDocument excelDoc, string sheetName, string cellCoordinates)
        {
            WorksheetPart worksheetPart = GetWorksheetPart(excelDoc, sheetName);

            return GetCell(worksheetPart, cellCoordinates);
        }

        private Cell GetCell(WorksheetPart worksheetPart, string cellCoordinates)
        {
            // Everything after the first character is taken as the row, so only one-letter columns
            // parse. "C17" gives 17, while "AA5" would make int.Parse throw.
            int rowNumber = int.Parse(cellCoordinates.Substring(1)); //number portion of coordinates, e.g. 2 in A2, B2

            // The cell is then matched by its full reference string, so the letter case must match
            // the reference stored in the file.
            Row row = GetRow(worksheetPart, rowNumber);

            //descend from the row and find the cell in the column specified
            Cell cell = row.Elements<Cell>().FirstOrDefault(c => cellCoordinates.Equals(c.CellReference.Value));

            if (cell == null)
            {
                throw new ArgumentException(string.Format("Cell {0} not found in spreadsheet", cellCoordinates));
            }

            return cell;
        }

        /// <summary>
        /// Returns the first row whose RowIndex equals rowIndex, and throws ArgumentException when
        /// the sheet has no such row.
        /// </summary>
        private Row GetRow(WorksheetPart worksheetPart, int rowIndex)
        {
            //ascend from the worksheet part, to children of type SheetData

            SheetData sheetData = worksheetPart.Worksheet.GetFirstChild<SheetData>();

            //descend from sheetData and find the row matching the rowIndex
            Row row = sheetData.Elements<Row>().FirstOrDefault(r => rowIndex == (long)r.RowIndex);

            if (row == null)
            {
                throw new ArgumentException(string.Format("No row with index {0} found in spreadsheet", rowIndex));
            }

            return row;
        }

        public string ReadCellValue(string sheetName, string cellCoordinates)
        {
            using (SpreadsheetDocument excelDoc = SpreadsheetDocument.Open(_filePath, false))
            {
                Cell cell = GetCell(excelDoc, sheetName, cellCoordinates);

                // A cell with no value element, such as a styled but empty cell, reads as an empty
                // string.
                if (cell.CellValue == null)
                {
                    return string.Empty;
                }

                SharedStringTablePart sharedStrings = excelDoc.WorkbookPart.SharedStringTablePart;

                string value = cell.CellValue.InnerText;

                // In a shared-string cell the stored value is an index into the shared string
                // table, so "3" returns the text of the table's fourth item. Other cells,
                // including numbers and dates, return their raw stored text without any
                // formatting.
                if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
                {
                    return sharedStrings.SharedStringTable.ChildElements[Int32.Parse(value)].InnerText;
                }

                return value;
            }
        }

        /// <summary>
        /// Worksheet should say cell Position , parameters could Create and return new Cell if not exist in Worksheet
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="rowIndex"></param>
        /// <param name="worksheetPart"></param>
        /// <returns></returns>
        private static Cell InsertCellInWorksheet(string columnName, uint rowIndex, WorksheetPart worksheetPart)
        {
            Worksheet worksheet = worksheetPart.Worksheet;
            SheetData sheetData = worksheet.GetFirstChild<SheetData>();
            string cellReference = columnName + rowIndex;

            // If the worksheet does not contain a row with the specified row index, insert one.
            Row row;




            // An existing row with this index is reused; otherwise a new row is inserted before
            // the first row with a higher index, or at the end of SheetData when there is none.
            if (sheetData.Elements<Row>().Where(r => r.RowIndex == rowIndex).Count() != 0)
            {
                row = sheetData.Elements<Row>().Where(r => r.RowIndex == rowIndex).First();
            }
            else
            {
                row = new Row() { RowIndex = rowIndex };
                sheetData.InsertBefore(row, sheetData.Elements<Row>().FirstOrDefault(r => r.RowIndex > rowIndex));
            }



            // If there is not a cell with the specified column name, insert one.  
            if (row.Elements<Cell>().Where(c => c.CellReference.Value == columnName + rowIndex).Count() > 0)
            {
                // An existing cell with this exact reference is returned as it is, so its style is
                // kept.
                return row.Elements<Cell>().Where(c => c.CellReference.Value == cellReference).First();
            }
            else
            {
                // Cells must be in sequential order according to CellReference. Determine where to insert the new cell.
                Cell refCell = null;
                // Finds the first cell whose reference sorts after the new one, ignoring case. In
                // a row holding B17 and D17, a new C17 stops at D17 and is inserted before it.
                foreach (Cell cell in row.Elements<Cell>())
                {
                    if (string.Compare(cell.CellReference.Value, cellReference, true) > 0)
                    {
                        refCell = cell;
                        break;
                    }
                }

                Cell newCell = new Cell() { CellReference = cellReference };
                // When no later cell is found, refCell is null and InsertBefore places the new
                // cell at the end of the row.
                row.InsertBefore(newCell, refCell);

                worksheet.Save();
                return newCell;
            }
        }

        

    }
}
