using System.Windows;
using System.Windows.Controls;
using Finanzplaner.Allgemein;

namespace Finanzplaner.WPF.Common
{
    /// <summary>
    /// Help shown on the open dialog's tabs: which file endings belong to which edition, and
    /// (in text) how to load a case.
    /// </summary>
    internal sealed class OpenDialogFileInfos : UserControl
    {
        /// <summary>
        /// The hint on loading; the shorter help of the second tab hides it.
        /// </summary>
        public TextBlock text;

        public OpenDialogFileInfos()
        {
            StackPanel inhalt = new StackPanel { Margin = new Thickness(5), MaxWidth = 400 };
            inhalt.Children.Add(new TextBlock { Text = "Dateitypen:", FontWeight = FontWeights.Bold });
            inhalt.Children.Add(new TextBlock { Text = VersionHelper.FPProExtension + "  Finanzplaner PROfessional" });
            inhalt.Children.Add(new TextBlock { Text = VersionHelper.FPStdExtension + "  Finanzplaner Standard" });
            inhalt.Children.Add(new TextBlock { Text = VersionHelper.FPBasExtension + "  Finanzplaner Basic" });
            inhalt.Children.Add(new TextBlock { Text = ".fpkx  Finanzplaner Klassisch" });
            inhalt.Children.Add(new TextBlock { Text = ".fpk  Finanzplaner Klassisch (alt)" });
            text = new TextBlock
            {
                Margin = new Thickness(0, 5, 0, 0),
                TextWrapping = TextWrapping.Wrap,
                Text = "Ein Doppelklick auf einen Eintrag lädt den Kundenfall; ein einfacher Klick zeigt seine Daten an."
            };
            inhalt.Children.Add(text);
            Content = inhalt;
        }
    }
}
