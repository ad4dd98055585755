/*
 * Builds the FAQ window in code. The constructor reads and sorts the entries of FAQKomplett once,
 * lays out the search box, the title list and the answer browser, and wires two handlers. Every
 * keystroke in the search box runs Filtern, which replaces the list's ItemsSource with the
 * matching entries. Selecting an entry shows its HTML answer in the browser.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.WPF.Common
{
    /// <summary>
    /// The FAQ window: the questions of the Hilfe folder (FAQKomplett) by title, filtered by the
    /// words typed into the search box (all of them must occur), and the chosen answer.
    /// </summary>
    internal sealed class FAQView : UserControl
    {
        private readonly FAQKomplett faq = new FAQKomplett();
        private readonly TextBox suche = new TextBox { Margin = new Thickness(0, 0, 0, 5) };
        private readonly ListBox liste = new ListBox { Width = 280, DisplayMemberPath = "Titel" };
        private readonly WebBrowser antwort = new WebBrowser();

        public FAQView()
        {
            faq.Einlesen();
            // Sort without arguments uses the default comparer of FAQEintrag. Filtern keeps this
            // order because Where preserves the order of its source.
            faq.Eintraege.Sort();

            DockPanel inhalt = new DockPanel { Margin = new Thickness(5) };
            StackPanel kopf = new StackPanel { Orientation = Orientation.Horizontal };
            kopf.Children.Add(new TextBlock { Text = "Suche:", VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(0, 0, 5, 5) });
            suche.Width = 250;
            kopf.Children.Add(suche);
            DockPanel.SetDock(kopf, Dock.Top);
            DockPanel.SetDock(liste, Dock.Left);
            inhalt.Children.Add(kopf);
            inhalt.Children.Add(liste);
            inhalt.Children.Add(new Border { Margin = new Thickness(5, 0, 0, 0), Child = antwort });
            Content = inhalt;

            suche.TextChanged += delegate { Filtern(); };
            liste.SelectionChanged += delegate
            {
                FAQEintrag eintrag = liste.SelectedItem as FAQEintrag;
                // When the selection is cleared, for example after Filtern replaced the items, or
                // when the entry has no content, the previous answer stays on screen.
                // NavigateToString is only called with text.
                if (eintrag != null && !string.IsNullOrEmpty(eintrag.Inhalt))
                    antwort.NavigateToString(eintrag.Inhalt);
            };
            // Fills the list before the first keystroke. With an empty box the word array passed
            // to ContainsText is empty.
            Filtern();
        }

        private void Filtern()
        {
            // Splits on single spaces and drops empty parts, so "  rente  steuer " gives the two
            // words "rente" and "steuer". Tabs are not separators.
            string[] begriffe = (suche.Text ?? "").Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
            liste.ItemsSource = faq.Eintraege.Where(e => e.ContainsText(begriffe)).ToList();
        }
    }
}
