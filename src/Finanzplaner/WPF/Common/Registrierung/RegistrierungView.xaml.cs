/*
 * Shows up to three license texts, each loaded from an RTF file into its own rich text box. The
 * view also saves the registration data when it unloads, and copies the product number to the
 * clipboard on click. The view model is created in the constructor. Each license file is loaded
 * independently, so a missing or unreadable file leaves only its own box unchanged.
 */
using Finanzplaner.Allgemein;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;

namespace Finanzplaner.WPF.Common.Registrierung
{
  internal sealed partial class RegistrierungView : UserControl
  {
    
    public RegistrierungView()
    {
      InitializeComponent();
      // The view brings its own view model, as VVM.GetView expects of the registered views.
      DataContext = new RegistrierungViewModel();
      // Unloaded fires when the control leaves the tree, so registration changes are written out
      // once the view closes rather than after each edit.
      this.Unloaded += RegistrierungView_Unloaded;

      // BaseDirectory normally ends with a path separator, so plain concatenation yields a path
      // such as <base>\Daten\Lizenz.rtf.
      string filename = AppDomain.CurrentDomain.BaseDirectory + @"Daten\Lizenz.rtf";
      if (File.Exists(filename))
      {
        try
        {
          using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
          {
            // The range spans the whole document, so Load replaces any existing content of RTB
            // with the file's RTF content.
            TextRange textRange2 = new TextRange(RTB.Document.ContentStart, RTB.Document.ContentEnd);
            textRange2.Load(fs, DataFormats.Rtf);
          }
        }
        catch { }
      }



      string filename2 = AppDomain.CurrentDomain.BaseDirectory + @"Daten\Lizenz GO Conference.rtf";
      if (File.Exists(filename2))
      {
        try
        {
          using (FileStream fs = new FileStream(filename2, FileMode.Open, FileAccess.Read))
          {
            TextRange textRange3 = new TextRange(RTB2.Document.ContentStart, RTB2.Document.ContentEnd);
            textRange3.Load(fs, DataFormats.Rtf);
          }
        }
        catch { }
      }

      string filename3 = AppDomain.CurrentDomain.BaseDirectory + @"Daten\Lizenz Evtatia.rtf";
      if (File.Exists(filename3))
      {
        try
        {
          using (FileStream fs = new FileStream(filename3, FileMode.Open, FileAccess.Read))
          {
            TextRange textRange3 = new TextRange(RTB3.Document.ContentStart, RTB3.Document.ContentEnd);
            textRange3.Load(fs, DataFormats.Rtf);
          }
        }
        catch { }
      }


    }

    private void RegistrierungView_Unloaded(object sender, RoutedEventArgs e)
    {
      XmlDataWPF.Instance.registry_speichern();
    }

    private void lblProduktnummer_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
      try
      {
        // The clipboard can be held by another process, which makes SetText throw; the catch
        // reports that and returns, so the success message appears only after a completed copy.
        Clipboard.SetText(lblProduktnummer.Text);
      }
      catch
      {
        MessageBoxHelper.Exclamation("Fehler: Es konnte nicht auf die Zwischenablage zugegriffen werden.");
        return;
      }
      MessageBoxHelper.Information("Die Produktnummer\n\n" + lblProduktnummer.Text + "\n\nwurde in die Zwischenablage kopiert.", "Produktnummer kopiert");
    }

  }
}
