/*
 * No section constants are declared here. After the InitDeckblattInhaltsverzeichnis entries,
 * FillPrintList builds the rest of the list from the KrankentagegeldPrintStrings type, which this
 * import makes resolvable.
 */
using Finanzplaner.Rechner.Data.Drucken.PrintStrings.BiometrischeRisiken;
using System.Collections.Generic;

namespace Finanzplaner.PDFGenerator
{
  public sealed class krankentagegeld_print_object : print_object
  {
    public krankentagegeld_print_object()
    {
      DefaultFilename = "Krankentagegeldberechnung";
      _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis());
      _print_args_list.AddRange(FillPrintList(typeof(KrankentagegeldPrintStrings)));
    }
  }
}
