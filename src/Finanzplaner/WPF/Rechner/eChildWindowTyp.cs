/*
 * Chooses a child window's kind: Dragable, DragableClose, or Empty.
 */
namespace Finanzplaner.WPF.Rechner
{
  public enum eChildWindowTyp
  {
    Dragable,
    DragableClose,
    Empty
  }
}
