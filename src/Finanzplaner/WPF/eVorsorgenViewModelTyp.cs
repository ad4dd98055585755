/*
 * Selects the Vorsorgen view model mode: Alle or the LvCheck variant.
 */
namespace Finanzplaner.WPF
{
  public enum eVorsorgenViewModelTyp
  {
    Alle,
    LvCheck
  }
}
