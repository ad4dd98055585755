/*
 * Result of an import; zero means Success, and the other two values name failures.
 */
using Finanzplaner.VSA;
using Finanzplaner.Allgemein;

namespace Finanzplaner.Schnittstellen.ExcelEBImport
{
    public enum eExcelEBImportResult
    {
        Success = 0,
        InvalidFile,
        NothingMapped,
    }
}
