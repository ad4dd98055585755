/*
 * Builds the print list for the Vermittlerauskunft output like its siblings, except that it calls
 * InitDeckblattInhaltsverzeichnis with bInhaltsverzeichnis set to false.
 */
namespace Finanzplaner.PDFGenerator
{
  public sealed class erstinformation_print_object : print_object
  {

    public const string _print_text_str = "Angaben";
    public const string _print_schlichtungsstellen_str = "Schlichtungsstellen";

    public erstinformation_print_object()
    {
      DefaultFilename = "Vermittlerauskunft";

      // Only this class and the Saldenliste class pass false for bInhaltsverzeichnis.
      _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(bInhaltsverzeichnis: false));
      _print_args_list.Add(new print_args_entry(_print_text_str, true));
      _print_args_list.Add(new print_args_entry(_print_schlichtungsstellen_str, true));
    }
  }
}
