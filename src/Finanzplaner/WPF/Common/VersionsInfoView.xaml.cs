/*
 * Sets the view model and swaps the header image for the Standard or Basic edition icon. Other
 * editions, or a resource that fails to load, keep the image defined in XAML.
 */
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Finanzplaner.WPF.Common
{
  internal sealed partial class VersionsInfoView : UserControl
  {
    public VersionsInfoView()
    {
      InitializeComponent();
      // The view brings its own view model, as VVM.GetView expects of the registered views.
      DataContext = new VersionsInfoViewModel();

      // The resource name must match an embedded resource in the executing assembly. A null result
      // leaves the current image in place.
      if (Finanzplaner.Registrierung.FPVersionStatic == eFPVersion.fpS)
      {
        BitmapImage bi2 = BitmapResourcenHelper.GetBitmapImageFromResource(System.Reflection.Assembly.GetExecutingAssembly(), "Finanzplaner.WPF.Resources.FinanzPlaner_Standard_32.png");
        if (bi2 != null)
        {
          image.Source = bi2;
        }
      }
      else if (Finanzplaner.Registrierung.FPVersionStatic == eFPVersion.fpB)
      {
        BitmapImage bi3 = BitmapResourcenHelper.GetBitmapImageFromResource(System.Reflection.Assembly.GetExecutingAssembly(), "Finanzplaner.WPF.Resources.FinanzPlaner_Basic_32.png");
        if (bi3 != null)
        {
          image.Source = bi3;
        }
      }
    }
  }
}
