/*
 * Builds a three-part browser in code: a header with an up button and the path text, a list of
 * folders and case files, and a preview text under the list. Setting SelectedImagePath is the
 * entry point that refills the list. Selection and double click read each entry's Tag, which holds
 * the full path, and send folders back through SelectedImagePath and files to the handlers.
 * Picking a file writes the backing field selectedImagePath directly, so the list is not rebuilt.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Finanzplaner.Allgemein;

namespace Steuerelemente
{
    /// <summary>
    /// Folder browser of the open and save dialogs: the current folder (SelectedImagePath) with
    /// its sub folders and case files. Entering a folder reports onDirectorySelected; selecting a
    /// file asks onItemSelected for its preview (first name~last name~birth date~description, or
    /// "fpk"/"def" for an old or unreadable file), which is shown below the list; a double click
    /// on a file in open mode reports onItemClicked.
    /// </summary>
    public sealed class fpFileBrowser : UserControl
    {
        /// <summary>
        /// Each file's extension is lower-cased before it is compared with these, so "KUNDE.FPPX"
        /// is listed; files with any other extension are not shown.
        /// </summary>
        private static readonly string[] Endungen = { ".fppx", ".fpsx", ".fpbx", ".fpkx", ".fpk" };

        /// <summary>
        /// Returns the preview string for a file; Vorschau turns it into the shown text, and null
        /// or "" shows nothing.
        /// </summary>
        public delegate string ItemSelectedHandler(string datei);

        public delegate void ItemClickedHandler(string datei);

        public delegate void DirectorySelectedHandler(string verzeichnis);

        public event ItemSelectedHandler onItemSelected;

        public event ItemClickedHandler onItemClicked;

        public event DirectorySelectedHandler onDirectorySelected;

        private readonly TextBlock pfadText = new TextBlock { VerticalAlignment = VerticalAlignment.Center, TextTrimming = TextTrimming.CharacterEllipsis };
        private readonly ListBox liste = new ListBox { MinHeight = 150 };
        private readonly TextBlock vorschau = new TextBlock { Margin = new Thickness(0, 5, 0, 0), TextWrapping = TextWrapping.Wrap };
        private string selectedImagePath = "";

        public fpFileBrowser()
        {
            Button hoch = new Button { Content = "Übergeordneter Ordner", Margin = new Thickness(0, 0, 5, 0) };
            hoch.Click += delegate
            {
                // TrimEnd drops a trailing separator first, because GetParent of a path ending in
                // a separator returns that same folder. With no path set, eltern is null and the
                // click does nothing.
                DirectoryInfo eltern = string.IsNullOrEmpty(selectedImagePath) ? null : Directory.GetParent(selectedImagePath.TrimEnd('\\', '/'));
                if (eltern != null)
                    SelectedImagePath = eltern.FullName;
            };

            // DockPanel fills its last child with the remaining space, so the list has to be added
            // after the header (docked top) and the preview (docked bottom).
            DockPanel kopf = new DockPanel { Margin = new Thickness(0, 0, 0, 5) };
            DockPanel.SetDock(hoch, Dock.Left);
            kopf.Children.Add(hoch);
            kopf.Children.Add(pfadText);

            DockPanel inhalt = new DockPanel();
            DockPanel.SetDock(kopf, Dock.Top);
            DockPanel.SetDock(vorschau, Dock.Bottom);
            inhalt.Children.Add(kopf);
            inhalt.Children.Add(vorschau);
            inhalt.Children.Add(liste);
            Content = inhalt;

            liste.SelectionChanged += Liste_SelectionChanged;
            liste.MouseDoubleClick += Liste_MouseDoubleClick;
        }

        /// <summary>
        /// In open mode a double click on a file reports it through onItemClicked.
        /// </summary>
        public bool isFileOpenMode { get; set; }

        public bool IsSaveDialog { get; set; }

        /// <summary>
        /// The folder shown, or the file last selected in it.
        /// </summary>
        public string SelectedImagePath
        {
            get { return selectedImagePath; }
            set
            {
                // null is stored as "", so the getter never returns null. A path that is neither a
                // folder nor a file is still stored, but the list stays as it was.
                selectedImagePath = value ?? "";
                if (Directory.Exists(selectedImagePath))
                {
                    ZeigeVerzeichnis(selectedImagePath);
                    // Only entering a folder raises onDirectorySelected. A file path shows its
                    // folder, but the event is not raised and the file is not selected in the
                    // list.
                    if (onDirectorySelected != null)
                        onDirectorySelected(selectedImagePath);
                }
                else if (File.Exists(selectedImagePath))
                {
                    ZeigeVerzeichnis(Path.GetDirectoryName(selectedImagePath));
                }
            }
        }

        /// <summary>
        /// Goes to the standard folder of the case files.
        /// </summary>
        public void SetStadardPath()
        {
            SelectedImagePath = XMlWriterReader.GetStandardVerzeichnis();
        }

        private void ZeigeVerzeichnis(string verzeichnis)
        {
            // Path, preview and list are reset before the listing, so a folder that cannot be read
            // shows its path over an empty list.
            pfadText.Text = verzeichnis;
            vorschau.Text = "";
            liste.Items.Clear();
            // An IOException or UnauthorizedAccessException ends the listing and is swallowed;
            // entries added before the error stay in the list.
            try
            {
                // Folders come first, in brackets and sorted by full path; files follow, sorted
                // the same way.
                foreach (string ordner in Directory.GetDirectories(verzeichnis).OrderBy(o => o))
                    liste.Items.Add(new ListBoxItem { Content = "[" + Path.GetFileName(ordner) + "]", Tag = ordner });
                foreach (string datei in Directory.GetFiles(verzeichnis).Where(d => Endungen.Contains(Path.GetExtension(d).ToLower())).OrderBy(d => d))
                    liste.Items.Add(new ListBoxItem { Content = Path.GetFileName(datei), Tag = datei });
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        private void Liste_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBoxItem eintrag = liste.SelectedItem as ListBoxItem;
            string pfad = eintrag == null ? null : eintrag.Tag as string;
            // Folder entries are ignored here; a folder is entered only by double click.
            if (pfad == null || !File.Exists(pfad))
                return;

            // The field is written instead of the property, so the list is not rebuilt and the
            // selection stays; SelectedImagePath then returns the file.
            selectedImagePath = pfad;
            // Without a subscriber the result is "" and the preview stays empty.
            string ergebnis = onItemSelected != null ? onItemSelected(pfad) : "";
            vorschau.Text = Vorschau(ergebnis);
        }

        private void Liste_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ListBoxItem eintrag = liste.SelectedItem as ListBoxItem;
            string pfad = eintrag == null ? null : eintrag.Tag as string;
            if (pfad == null)
                return;

            // A folder entry is entered in every mode. A file is reported only in open mode with a
            // subscriber; in save mode a double click on a file only selects it.
            if (Directory.Exists(pfad))
                SelectedImagePath = pfad;
            else if (isFileOpenMode && onItemClicked != null)
                onItemClicked(pfad);
        }

        private static string Vorschau(string ergebnis)
        {
            if (string.IsNullOrEmpty(ergebnis))
                return "";
            if (ergebnis == "def")
                return "Die Datei kann nicht gelesen werden.";
            if (ergebnis == "fpk")
                return "Kundenfall im alten Format (.fpk)";
            // Example: "a~b~c~d" gives four labelled lines. With more than four parts only the
            // first four are shown; with fewer the string is shown unchanged.
            string[] teile = ergebnis.Split('~');
            if (teile.Length < 4)
                return ergebnis;
            return "Vorname: " + teile[0] + "\nNachname: " + teile[1] + "\nGeburtsdatum: " + teile[2] + "\nBeschreibung: " + teile[3];
        }
    }
}
