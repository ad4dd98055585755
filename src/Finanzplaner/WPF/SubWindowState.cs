/*
 * Sub-window display modes; None is first, so it is the default value 0.
 */
namespace Finanzplaner.WPF
{
  public enum SubWindowState
  {
    None,
    Normal,
    Fullscreen,
    Info_ohne_Viewmodel,
    Normal_ohne_Extras,
    Dialog
  }
}
