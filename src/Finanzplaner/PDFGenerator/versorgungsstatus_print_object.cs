/*
 * Mirrors the Krankentagegeld class: after the InitDeckblattInhaltsverzeichnis entries,
 * FillPrintList builds the rest of the list from the VersorgungsstatusPrintStrings type. No
 * section constants are declared here.
 */
using Finanzplaner.Rechner.Data.Drucken.PrintStrings.BiometrischeRisiken;
using System.Collections.Generic;

namespace Finanzplaner.PDFGenerator
{
  public sealed class versorgungsstatus_print_object : print_object
  {
    public versorgungsstatus_print_object()
    {
      DefaultFilename = "Versorgungsstatus";
      _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis());
      _print_args_list.AddRange(FillPrintList(typeof(VersorgungsstatusPrintStrings)));
    }
  }
}
