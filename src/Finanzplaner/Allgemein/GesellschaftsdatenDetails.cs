/*
 * Pairs an entry's name with its logo file name, nothing more.
 */
namespace Finanzplaner.Allgemein
{
  public sealed class GesellschaftsdatenDetails
  {
    public string Name { get; set; }
    public string Logo { get; set; }
  }
}
