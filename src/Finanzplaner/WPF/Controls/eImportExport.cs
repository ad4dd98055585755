/*
 * Tells whether an operation imports or exports; there is no third value.
 */
namespace Finanzplaner.WPF.Controls
{
  public enum eImportExport
  {
    Import,
    Export
  }
}
