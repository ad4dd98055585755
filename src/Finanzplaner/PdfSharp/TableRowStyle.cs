/*
 * Adds an optional row height to the settings inherited from the table cell style.
 */
using PdfSharp.Drawing;

namespace Finanzplaner.PdfSharp
{
  public class TableRowStyle : TableCellStyle
  {
    public double? Height
    {
      get;
      set;
    }
  }
}
