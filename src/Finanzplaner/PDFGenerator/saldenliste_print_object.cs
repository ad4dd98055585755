/*
 * Produces a print list holding only the InitDeckblattInhaltsverzeichnis entries, requested with
 * bInhaltsverzeichnis set to false, under the default filename Saldenliste.
 */
using System.Collections.Generic;

namespace Finanzplaner.PDFGenerator
{
  public sealed class saldenliste_print_object : print_object
  {
    public saldenliste_print_object()
    {
      DefaultFilename = "Saldenliste";

      _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(bInhaltsverzeichnis: false));
    }
  }
}
