/*
 * Message box results: Ja and Nein, each with an Alle or Keine variant.
 */
namespace Finanzplaner.WPF
{
  public enum eFpMessageboxResult
  {
    Ja,
    JaAlle,
    Nein,
    NeinKeine
  }
}
