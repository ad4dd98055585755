/*
 * Chooses a child window's buttons: OK, OK and Abbrechen, Abbrechen, or Empty.
 */
namespace Finanzplaner.WPF.Rechner
{
  public enum eChildWindowButtonsVisibility
  {
    OK,
    OkAbbrechen,
    Abbrechen,
    Empty
  }
}
