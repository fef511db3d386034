/*
 * Cell access to a workbook, as ExcelDataBL uses it.
 */
namespace ValbeVik
{
    public interface IExcelDocument
    {
        string ReadCellValue(string sheetName, string cellReference);
        void UpdateCell(string sheetName, string cellReference, object value);
    }
}
