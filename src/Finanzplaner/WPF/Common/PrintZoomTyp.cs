/*
 * Lists the print zoom modes: Width, Height, Manuel and Autofit.
 */
namespace Finanzplaner.WPF.Common
{
  public enum PrintZoomTyp
  {
    Width,
    Height,
    Manuel,
    Autofit
  }
}
