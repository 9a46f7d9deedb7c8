// Stand-in for the commercial GemBox.Spreadsheet component: only the members the program calls
// (CsvType, ExcelFile.Load*, Worksheets, ExcelWorksheet.Name/CreateDataTable).
namespace GemBox.Spreadsheet
{
    /// <summary>
    /// Field separator of a CSV file.
    /// </summary>
    public enum CsvType
    {
        CommaDelimited,
        SemicolonDelimited,
        TabDelimited
    }
}
