/*
 * Builds a one-entry print list, Zinswaage, without the InitDeckblattInhaltsverzeichnis entries
 * that every other class here adds.
 */
namespace Finanzplaner.PDFGenerator
{
  public sealed class zinswaage_print_object : print_object
  {
    public zinswaage_print_object()
    {
      DefaultFilename = "Zinswaage";

      _print_args_list.Add(new print_args_entry("Zinswaage", true));
    }
  }
}
