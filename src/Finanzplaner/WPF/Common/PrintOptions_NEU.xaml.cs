/*
 * A WPF user control that lets the user choose which parts of a print object to output and set the
 * print, e-mail, PDF-template and batch options kept in the shared XmlDataWPF settings. The
 * constructor loads those settings into the controls with read_options and, when asked, builds a
 * checkbox tree from the print object's PrintArgsList, where each checkbox is tagged with its
 * print_args_entry and keeps that entry's selected flag in step with its own state. Checked and
 * Unchecked handlers carry a change down to child entries and up to the parent entry, and the all,
 * nothing and invert buttons rewrite the flags in bulk. write_options copies the controls back
 * into the same Options object, which several click handlers also update directly before they
 * start work. Print presets can be loaded from and saved to .fpDV files, and loading one swaps the
 * print object and rebuilds the tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using Finanzplaner.PDFGenerator;
using Finanzplaner.Data;
using Finanzplaner.Allgemein;
using Finanzplaner.WPF.Common;
using Steuerelemente;

namespace Finanzplaner.WPF.Common
{
    /// <summary>
    /// Interaction logic for PrintOptions_NEU.xaml
    /// </summary>
    internal partial class PrintOptions_NEU : UserControl
    {
        /// <summary>
        /// Taken from the print_to_printer2 constructor argument.
        /// </summary>
        public bool print_to_printer = true;
        /// <summary>
        /// The print object whose PrintArgsList drives the tree; fpButton_Click can replace it with
        /// one loaded from a preset file.
        /// </summary>
        public print_object _printObject;
        /// <summary>
        /// Shared settings object; read_options fills it, while write_options and the click
        /// handlers write into it, falling back to XmlDataWPF.Instance.Einstellungen.Optionen if it
        /// is still null.
        /// </summary>
        private Options _optionen;
        public Action<double> SetPercent;
        /// <summary>
        /// Always reports Visible, whatever state the control is in.
        /// </summary>
        public Visibility InteropVisibility { get { return Visibility.Visible; } }
        public Visibility ZeigeKnotenButtons { get; set; }
        public delegate void ProgressChanged(int value);

        /// <summary>
        /// Wird ShowExcel gesetzt, zeigt das Druckfenster (ChildWindow) die Excel-Schaltfläche des
        /// aufrufenden Rechners.
        /// </summary>
        public bool ShowExcel { get; private set; }

        /// <summary>
        /// showExcel: Excel-Schaltfläche im Druckfenster. isLoeschbar: die Auswahl lässt sich ganz
        /// leeren (Schaltfläche "Keine"). showGruppe: die Auswahl, für wen die Auswertung ist.
        /// generateControl: die Auswahlliste der Druckteile wird aufgebaut; ohne sie druckt das
        /// Druckobjekt mit seiner gespeicherten Auswahl.
        /// </summary>
        public PrintOptions_NEU(print_object printObject_, eZuordnung auswertungFuer_ = eZuordnung.Kunde, bool print_to_printer2 = true, bool stapelvearbeitung = false,
            bool showExcel = false, bool isLoeschbar = true, bool showGruppe = true, bool generateControl = true)
        {
            // The XAML controls must exist before any of the settings below are applied to them,
            // so InitializeComponent comes first.
            InitializeComponent();
            ShowExcel = showExcel;
            // The Keine button (nothing) is hidden when the caller does not allow the selection to
            // be emptied completely.
            nothing.Visibility = isLoeschbar ? Visibility.Visible : Visibility.Collapsed;
            gruppeZuordnung.Visibility = showGruppe ? Visibility.Visible : Visibility.Collapsed;
            tabAusdruck.Visibility = Visibility.Visible;

            // Loads the stored options before the tree is built; cbZuordnung still holds its
            // initial value here, because its text is only set further down.
            read_options();

            // The PDF-template tab is shown only when the stored option asks for it.
            if (XmlDataWPF.Instance.XmlData.Einstellungen.Optionen.StandardVerzeichnisPDFVorlagenAnzeigen)
            {
                tabPDFVorlagen.Visibility = Visibility.Visible;
            }
            else
            {
                tabPDFVorlagen.Visibility = Visibility.Collapsed;
            }

            // The batch tab appears only for callers that ask for batch processing, and outside
            // the Professional edition it is shown locked.
            if (stapelvearbeitung)
            {
                tabStapelverarbeitung.Visibility = Visibility.Visible;
                if (Finanzplaner.Registrierung.FPVersionStatic != eFPVersion.Professional)
                {
                    tabStapelverarbeitung.ProLock = true;
                }
            }
            else
            {
                tabStapelverarbeitung.Visibility = Visibility.Collapsed;
            }

            this.print_to_printer = print_to_printer2;

            // The mail tab is locked in every edition other than Professional.
            if (Finanzplaner.Registrierung.FPVersionStatic != eFPVersion.Professional)
            {
                mailTab.ProLock = true;
            }

            this._printObject = printObject_;
            // Without generateControl the tree stays empty, so the bulk buttons below are disabled
            // and the print object keeps the selection it already holds.
            if (generateControl)
                InitTree();


            // Each click on the salutation label appends the placeholder again, so repeated clicks
            // insert it several times.
            anrede1.MouseLeftButtonUp += delegate
            {
                EmailText.Text += "%Anrede_Mit_VorNachname%";
            };

            // An empty tree leaves the bulk selection buttons with nothing to act on, so they are
            // disabled. This also happens when PrintArgsList is empty, because InitTree then adds
            // nothing, not even the placeholder label.
            if (TreeView1.Items.Count == 0)
            {
                buttons.IsEnabled = false;
                all.IsEnabled = false;
                nothing.IsEnabled = false;
                invert.IsEnabled = false;
            }

            // The node button is shown only if at least one top-level entry has a non-null,
            // non-empty args list. The loop stops at the first such entry, and deeper levels are
            // not inspected.
            knotenButton.Visibility = Visibility.Collapsed;
            // Sets the combo box to the person the evaluation is for, after read_options has
            // already used the combo box's earlier value.
            cbZuordnung.Text = ZuordnungsConverter.Convert(auswertungFuer_);
            for (int i = 0; i < printObject_.PrintArgsList.Count; i++)
            {
                if (printObject_.PrintArgsList[i].args != null)
                {
                    if (printObject_.PrintArgsList[i].args.Count > 0)
                    {
                        knotenButton.Visibility = Visibility.Visible;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the stored options into the controls, then tries to derive a per-person output
        /// folder for PDF templates. The person is the customer unless cbZuordnung holds the
        /// partner.
        /// </summary>
        private void read_options()
        {
            _optionen = XmlDataWPF.Instance.Einstellungen.Optionen;
            txtKopfzeile.Value = _optionen.Kopfzeile;
            txtFusszeile.Value = _optionen.Fusszeile;

            chkLogo.IsChecked = _optionen.LogoDrucken;
            chkMuenzen.IsChecked = _optionen.MuenzenDrucken;
            chkSeiten.IsChecked = _optionen.Seitenzahlen;
            chkBackground.IsChecked = _optionen.UseBlueTheme;
            EmailText.Text = _optionen.EmailText;
            EMailAbsender.Text = _optionen.EMailAbsender;
            txtPDFPasswort.Value = _optionen.PDFPasswort;

            chkLogo.IsChecked = _optionen.LogoDrucken;
            chkLogoDeckblatt.IsChecked = _optionen.LogoDeckblattDrucken;

            txtAusgabePDF.Text = _optionen.StandardVerzeichnisPDFVorlagenSpeichern;

            // Falls back to the customer when nothing is selected in the combo box.
            eZuordnung e = eZuordnung.Kunde;
            if (cbZuordnung.SelectedValue != null)
            {
                e = ZuordnungsConverter.Convert(cbZuordnung.SelectedValue.ToString());
            }

            txtExcelDatei.Text = _optionen.StapelverarbeitungExcelDatei;
            txtOutputPath.Text = _optionen.StapelverarbeitungAusgabePfad;
            chkKundenfaelleErzeugen.IsChecked = _optionen.StapelverarbeitungDateienErzeugen;
            chkPDFsErzeugen.IsChecked = _optionen.StapelverarbeitungPDFsErzeugen;
            chkPDFPotenzialanalyseErzeugen.IsChecked = _optionen.StapelverarbeitungPDFPotenzialanalyseErzeugen;
           

            Finanzplaner.Kundenverwaltung.Erwachsener erw = e == eZuordnung.Kunde ? XmlDataWPF.Instance.Eingaben.Fall.Kunde : XmlDataWPF.Instance.Eingaben.Fall.Partner;
            #region zusätzliche Pfade ermitteln
            // Only when the employer's short company name is set. Example: base D:\PDF and short
            // name Firma give D:\PDF\Firma, then D:\PDF\Firma\Nachname Vorname; each level is
            // created if missing and, when it exists, becomes the output folder, so the deepest
            // existing level wins.
            if (!String.IsNullOrEmpty(erw.Zusatzangaben.Arbeitgeberangaben.FirmennameKurz))
            {
                string tmppath = _optionen.StandardVerzeichnisPDFVorlagenSpeichern + "\\" + erw.Zusatzangaben.Arbeitgeberangaben.FirmennameKurz;         
                if (!Directory.Exists(tmppath))
                {
                    try
                    {
                        // Errors while creating the folder are ignored; the Directory.Exists check
                        // that follows decides whether the path is used.
                        Directory.CreateDirectory(tmppath);
                    }
                    catch (Exception)
                    {
                    }
                }
                if (Directory.Exists(tmppath))
                {
                    txtAusgabePDF.Text = tmppath;
                }
                // The second level is the surname and first name separated by a space. It is
                // nested in the company folder even if that folder could not be created, in which
                // case creating it fails too and txtAusgabePDF keeps the earlier value.
                tmppath = tmppath + "\\" + erw.Nachname + " " + erw.Vorname;
                if (!Directory.Exists(tmppath))
                {
                    try
                    {
                        Directory.CreateDirectory(tmppath);
                    }
                    catch (Exception)
                    {
                    }
                }
                if (Directory.Exists(tmppath))
                {
                    txtAusgabePDF.Text = tmppath;
                }
            }
            #endregion

        }

        /// <summary>
        /// Writes the control values back into the shared Options object. The batch check boxes and
        /// the PDF-template output folder are not written here; StapelEinlesenClick stores the
        /// batch check boxes itself.
        /// </summary>
        private void write_options()
        {
            // Guards the case where the field is still null, so the writes below always have a
            // target.
            if (_optionen == null)
            {
                _optionen = XmlDataWPF.Instance.Einstellungen.Optionen;
            }
            _optionen.Kopfzeile = txtKopfzeile.Value;
            _optionen.Fusszeile = txtFusszeile.Value;

            // .Value requires each check box to hold true or false; an indeterminate (null) state
            // would throw here.
            _optionen.LogoDrucken = chkLogo.IsChecked.Value;
            _optionen.LogoDeckblattDrucken = chkLogoDeckblatt.IsChecked.Value;

            _optionen.MuenzenDrucken = chkMuenzen.IsChecked.Value;
            _optionen.Seitenzahlen = chkSeiten.IsChecked.Value;
            _optionen.UseBlueTheme = chkBackground.IsChecked.Value;

            _optionen.EmailText = EmailText.Text;
            _optionen.PDFPasswort = txtPDFPasswort.Value;
            _optionen.EMailAbsender = EMailAbsender.Value;

            _optionen.StapelverarbeitungExcelDatei = txtExcelDatei.Text;
            _optionen.StapelverarbeitungAusgabePfad = txtOutputPath.Text;
        }

        /// <summary>
        /// Builds the tree only when the print object has entries, then wires the cascade handlers.
        /// The order matters because the handlers are attached by walking the items that
        /// checkbox_dinger_einfügen has just added.
        /// </summary>
        private void InitTree()
        {
            // With no entries the method returns before checkbox_dinger_einfügen, so no
            // placeholder label is added.
            if (_printObject.PrintArgsList.Count == 0)
            {
                return;
            }
            checkbox_dinger_einfügen(_printObject.PrintArgsList, TreeView1);
            AddEventsToExpandableCheckBox();
        }

        /// <summary>
        /// Recursively turns a list of print_args_entry into checkbox tree items under root, which
        /// must be exactly an fpTreeView or an fpTreeViewItem. Entries with Show false are skipped
        /// together with their children. Entries above the running edition are not added and are
        /// deselected, so they are not printed even if their stored flag was set.
        /// </summary>
        private void checkbox_dinger_einfügen(List<print_args_entry> list, object root)
        {
            // An empty list gets an explanatory label only when root is the tree itself; for an
            // empty child list root is a tree item and nothing is added.
            if (list.Count == 0)
            {
                Label lab = new Label();
                lab.Content = "Für diesen Druck sind keine Optionen verfügbar";
                fpTreeView rootTree = root as fpTreeView;
                if (rootTree != null)
                {
                    rootTree.Items.Add(lab);
                }
                return;
            }

            // An entry passes when the numeric value of its MinVersion is not above that of the
            // running edition.
            Func<print_args_entry, bool> filter_options = (print_args_entry e) =>
            {
                return (int)e.MinVersion <= (int)Finanzplaner.Registrierung.FPVersionStatic;
            };

            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Show)
                {
                    var cb = new fpCheckBox();
                    cb.Margin = new Thickness(0, 4, 0, 0);
                    cb.Content = list[i].description;
                    // The checkbox starts from the entry's stored selection and keeps the entry in
                    // Tag, which is how every handler finds the entry to update.
                    cb.IsChecked = list[i].selected;
                    cb.Tag = list[i];

                    fpTreeViewItem item = new fpTreeViewItem();
                    item.IsExpanded = true;
                    item.Header = cb;
                    // The type comparison is exact, so an instance of a subclass of either tree
                    // type falls through to the exception.
                    if (root.GetType() == typeof(fpTreeView))
                    {
                        var treeView = root as fpTreeView;
                        if (filter_options(list[i]))
                        {
                            treeView.Items.Add(item);
                        }
                        else
                        {
                            list[i].selected = false;
                        }
                    }
                    else if (root.GetType() == typeof(fpTreeViewItem))
                    {
                        var treeView = root as fpTreeViewItem;
                        if (filter_options(list[i]))
                        {
                            treeView.Items.Add(item);
                        }
                        else
                        {
                            list[i].selected = false;
                        }
                    }
                    else
                    {
                        throw new Exception("object must be of type fpTreeView or TreeViewItom");
                    }


                    // Child checkboxes are built only for entries that pass the edition filter;
                    // otherwise the whole subtree is deselected through uncheck_rec and never
                    // shown.
                    if (list[i].args != null)
                    {
                        if (filter_options(list[i]))
                        {
                            checkbox_dinger_einfügen(list[i].args, item);
                        }
                        else
                        {
                            list[i].selected = false;
                            Finanzplaner.PDFGenerator.print_object.uncheck_rec(list[i].args);
                        }
                        
                    }
                    // Copies the entry into a local so the Click handler captures this entry and
                    // not the loop index, which has moved on by the time the user clicks. Click
                    // covers user clicks; code that sets IsChecked elsewhere also sets selected
                    // itself.
                    print_args_entry entry = list[i];
                    cb.Click += delegate { entry.selected = cb.IsChecked.Value; };
                }
            }

        }

        /// <summary>
        /// Pushes rootitem's checkbox state and selected flag onto every direct child. For each
        /// child that has children, it adds Checked and Unchecked handlers that copy that child's
        /// state to its own children, then recurses. A checkbox's Parent is taken as the tree item
        /// that holds it. Every run adds another pair of anonymous handlers to the checkboxes it
        /// visits.
        /// </summary>
        private void AddEventsToExpandableCheckBox(fpTreeViewItem rootitem)
        {
            foreach (fpTreeViewItem item in rootitem.Items)
            {
                fpCheckBox box = item.Header as fpCheckBox;
                box.IsChecked = (rootitem.Header as fpCheckBox).IsChecked;
                (box.Tag as print_args_entry).selected = box.IsChecked.Value;
                if (item.HasItems)
                {
                    box.Checked += delegate (object s, RoutedEventArgs e)
                    {
                        foreach (fpTreeViewItem it in (box.Parent as fpTreeViewItem).Items)
                        {
                            fpCheckBox b = it.Header as fpCheckBox;
                            b.IsChecked = box.IsChecked;
                            (b.Tag as print_args_entry).selected = b.IsChecked.Value;
                            if (it.HasItems)
                            {
                                AddEventsToExpandableCheckBox(it);
                            }
                        }

                    };
                    box.Unchecked += delegate (object s, RoutedEventArgs e)
                    {
                        foreach (fpTreeViewItem it in (box.Parent as fpTreeViewItem).Items)
                        {
                            fpCheckBox b = it.Header as fpCheckBox;
                            b.IsChecked = box.IsChecked;
                            (b.Tag as print_args_entry).selected = b.IsChecked.Value;
                            if (it.HasItems)
                            {
                                AddEventsToExpandableCheckBox(it);
                            }
                        }

                    };
                    AddEventsToExpandableCheckBox(item);
                }
            }
        }

        /// <summary>
        /// Runs when a node's checkbox is checked. If any child is already checked and the node has
        /// more than one child, it returns and leaves the children alone; for example, checking a
        /// parent with three children of which one is checked changes nothing below it. Otherwise
        /// every child takes the sender's state and deeper levels are filled through
        /// AddEventsToExpandableCheckBox.
        /// </summary>
        private void box_Checked(object sender, RoutedEventArgs e)
        {
            fpTreeViewItem item = ((sender as fpCheckBox).Parent as fpTreeViewItem);
            foreach (fpTreeViewItem i in item.Items)
            {
                if ((i.Header as fpCheckBox).IsChecked.Value)
                {
                    if (item.Items.Count != 1)
                    {
                        return;
                    }
                }
            }
            foreach (fpTreeViewItem it in item.Items)
            {
                fpCheckBox b = it.Header as fpCheckBox;
                b.IsChecked = (sender as fpCheckBox).IsChecked;
                (b.Tag as print_args_entry).selected = b.IsChecked.Value;
                if (it.HasItems)
                {
                    AddEventsToExpandableCheckBox(it);
                }
            }
            // When the node sits inside another tree item, that item's checkbox and entry are
            // checked as well, so a checked part has its parent checked too.
            if (item.Parent is fpTreeViewItem)
            {
                fpCheckBox b2 = (item.Parent as fpTreeViewItem).Header as fpCheckBox;
                b2.IsChecked = true;
                (b2.Tag as print_args_entry).selected = b2.IsChecked.Value;
            }
        }

        /// <summary>
        /// Runs when a node's checkbox is unchecked. For a nested node it first scans all items
        /// under the parent, the node itself included. If none is still checked, it unchecks the
        /// parent and returns without touching the node's own children. For example, unchecking the
        /// last checked of three siblings clears the parent, while unchecking one of two checked
        /// siblings falls through and clears this node's children.
        /// </summary>
        private void box_UnChecked(object sender, RoutedEventArgs e)
        {
            fpTreeViewItem item = ((sender as fpCheckBox).Parent as fpTreeViewItem);
            if (item.Parent is fpTreeViewItem)
            {
                fpTreeViewItem ii = (item.Parent as fpTreeViewItem);
                bool one_checked = false;
                foreach (fpTreeViewItem i in ii.Items)
                {
                    if ((i.Header as fpCheckBox).IsChecked.Value)
                    {
                        // Only ever assigns true, so after the loop it tells whether any item
                        // under the parent is checked.
                        one_checked = (i.Header as fpCheckBox).IsChecked.Value;
                    }
                }
                if (!one_checked)
                {
                    fpCheckBox b2 = ii.Header as fpCheckBox;
                    b2.IsChecked = false;
                    (b2.Tag as print_args_entry).selected = b2.IsChecked.Value;
                    return;
                }
            }

            foreach (fpTreeViewItem i in item.Items)
            {
                fpCheckBox b = i.Header as fpCheckBox;
                b.IsChecked = (sender as fpCheckBox).IsChecked;
                (b.Tag as print_args_entry).selected = b.IsChecked.Value;
                if (i.HasItems)
                {
                    AddEventsToExpandableCheckBox(i);
                }
            }
        }
        /// <summary>
        /// Attaches box_Checked and box_UnChecked to every descendant checkbox below item. The
        /// HasItems test is on item, which always holds once the loop is running, so leaf
        /// checkboxes get the handlers as well.
        /// </summary>
        private void AddSubEventsToExpandableCheckBox(fpTreeViewItem item)
        {
            foreach (fpTreeViewItem i in item.Items)
            {
                fpCheckBox b = i.Header as fpCheckBox;
                if (item.HasItems)
                {
                    b.Checked += new RoutedEventHandler(box_Checked);
                    b.Unchecked += new RoutedEventHandler(box_UnChecked);
                    AddSubEventsToExpandableCheckBox(i);
                }
            }
        }
        /// <summary>
        /// Entry point used by InitTree: among top-level nodes, only those with children get the
        /// handlers on their own checkbox, and their descendants get them through
        /// AddSubEventsToExpandableCheckBox.
        /// </summary>
        private void AddEventsToExpandableCheckBox()
        {
            foreach (fpTreeViewItem treeviewitem in TreeView1.Items)
            {
                fpCheckBox treeviewcheckbox = treeviewitem.Header as fpCheckBox;
                if (treeviewitem.HasItems)
                {
                    treeviewcheckbox.Checked += new RoutedEventHandler(box_Checked);
                    treeviewcheckbox.Unchecked += new RoutedEventHandler(box_UnChecked);
                    AddSubEventsToExpandableCheckBox(treeviewitem);
                }
            }
        }

        /// <summary>
        /// Mirrors the attach walk. Removing a new delegate for the same instance method detaches
        /// one matching subscription, so each pass removes one pair per checkbox it visits.
        /// </summary>
        private void RemoveEventsToExpandableCheckBox()
        {
            foreach (fpTreeViewItem treeviewitem in TreeView1.Items)
            {
                fpCheckBox treeviewcheckbox = treeviewitem.Header as fpCheckBox;
                if (treeviewitem.HasItems)
                {
                    treeviewcheckbox.Checked -= new RoutedEventHandler(box_Checked);
                    treeviewcheckbox.Unchecked -= new RoutedEventHandler(box_UnChecked);
                    RemoveSubEventsToExpandableCheckBox(treeviewitem);
                }
            }
        }

        private void RemoveSubEventsToExpandableCheckBox(fpTreeViewItem item)
        {
            foreach (fpTreeViewItem i in item.Items)
            {
                fpCheckBox b = i.Header as fpCheckBox;
                if (item.HasItems)
                {
                    b.Checked -= new RoutedEventHandler(box_Checked);
                    b.Unchecked -= new RoutedEventHandler(box_UnChecked);
                    RemoveSubEventsToExpandableCheckBox(i);
                }
            }
        }

        /// <summary>
        /// Sets every checkbox to b, depth first, and writes the same value into each entry's
        /// selected flag. Without rootitem it starts at the tree's top level; with rootitem it
        /// covers only that item's descendants.
        /// </summary>
        private void SetAllCheck(bool b, fpTreeViewItem rootitem = null)
        {
            if (rootitem != null)
            {
                foreach (fpTreeViewItem item in rootitem.Items)
                {
                    fpCheckBox box = item.Header as fpCheckBox;
                    box.IsChecked = b;
                    (box.Tag as print_args_entry).selected = box.IsChecked.Value;
                    if (item.HasItems)
                    {
                        SetAllCheck(b, item);
                    }
                }
            }
            else
            {
                foreach (fpTreeViewItem treeviewitem in TreeView1.Items)
                {
                    fpCheckBox treeviewcheckbox = treeviewitem.Header as fpCheckBox;
                    treeviewcheckbox.IsChecked = b;
                    (treeviewcheckbox.Tag as print_args_entry).selected = treeviewcheckbox.IsChecked.Value;
                    if (treeviewitem.HasItems)
                    {
                        SetAllCheck(b, treeviewitem);
                    }
                }
            }
        }

        /// <summary>
        /// Flips each checkbox at a single level: the top level when rootitem is null, otherwise
        /// rootitem's direct children. The method itself does not recurse into child entries.
        /// </summary>
        private void InvertAll(fpTreeViewItem rootitem = null)
        {
            if (rootitem != null)
            {
                foreach (fpTreeViewItem ititem in rootitem.Items)
                {
                    fpCheckBox box = ititem.Header as fpCheckBox;
                    // A null state stays null; true and false swap.
                    box.IsChecked = box.IsChecked == null ? null : !box.IsChecked;
                    (box.Tag as print_args_entry).selected = box.IsChecked.Value;
                }
            }
            else
            {
                foreach (fpTreeViewItem treeviewitem in TreeView1.Items)
                {
                    fpCheckBox treeviewcheckbox = treeviewitem.Header as fpCheckBox;
                    treeviewcheckbox.IsChecked = treeviewcheckbox.IsChecked == null ? null : !treeviewcheckbox.IsChecked;
                    (treeviewcheckbox.Tag as print_args_entry).selected = treeviewcheckbox.IsChecked.Value;
                }
            }
        }

        /// <summary>
        /// Lets the user pick the batch Excel/CSV file, starting in the standard folder, and stores
        /// the choice in the options right away. A name that does not exist as a file is ignored.
        /// </summary>
        private void BrowseExcelDateiClick(object sender, RoutedEventArgs e)
        {

            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.Title = "Excel-Datei auswählen";
            dialog.Filter = Finanzplaner.Schnittstellen.ExcelCSV.ExcelCSVHelpers.getExcelCSVFilterFileOpenSaveDialog();
            dialog.InitialDirectory = XmlDataWPF.Instance.XmlData.Einstellungen.Optionen.StandardVerzeichnis;
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (File.Exists(dialog.FileName))
                {
                    txtExcelDatei.Text = dialog.FileName;
                    if (_optionen == null)
                    {
                        _optionen = XmlDataWPF.Instance.Einstellungen.Optionen;
                    }
                    _optionen.StapelverarbeitungExcelDatei = txtExcelDatei.Text;
                }
            }
        }

        /// <summary>
        /// Passes the output folder path to Process.Start, which opens it through the shell; a
        /// missing folder only produces an error message.
        /// </summary>
        private void OpenExportFolderClick(object sender, RoutedEventArgs e)
        {
            if (!Directory.Exists(txtOutputPath.Text))
            {
                MessageBoxHelper.Error("Das Verzeichnis existiert nicht");
                return;
            }

            System.Diagnostics.Process proc = System.Diagnostics.Process.Start(txtOutputPath.Text);
        }

        /// <summary>
        /// Stores a chosen batch output folder; an empty selection leaves the current text and
        /// options unchanged.
        /// </summary>
        private void BrowseExportFolderClick(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog dialoge = new System.Windows.Forms.FolderBrowserDialog();
            dialoge.Description = "Ausgabeordner";
            if (dialoge.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string selectedPath = dialoge.SelectedPath;
                if (selectedPath != "")
                {
                    txtOutputPath.Text = dialoge.SelectedPath;
                    if (_optionen == null)
                    {
                        _optionen = XmlDataWPF.Instance.Einstellungen.Optionen;
                    }
                    _optionen.StapelverarbeitungAusgabePfad = txtOutputPath.Text;
                }
            }
        }

        /// <summary>
        /// Runs the batch over the chosen Excel file. The button stays disabled while the run is
        /// checked and carried out, and each return path shown re-enables it. Both paths are
        /// validated first, then the batch settings are stored in the options before the run.
        /// </summary>
        private void StapelEinlesenClick(object sender, RoutedEventArgs e)
        {
            btnStapelEinlesen.IsEnabled = false;

            if (String.IsNullOrEmpty(txtExcelDatei.Text) || !File.Exists(txtExcelDatei.Text))
            {
                MessageBoxHelper.Exclamation("Es ist keine gültige Excel-Datei ausgewählt!", "");
                btnStapelEinlesen.IsEnabled = true;
                return;
            }

            if (String.IsNullOrEmpty(txtOutputPath.Text) || !Directory.Exists(txtOutputPath.Text))
            {
                MessageBoxHelper.Exclamation("Es ist keine gültiger Ausgabepfad ausgewählt!", "");
                btnStapelEinlesen.IsEnabled = true;
                return;
            }

            if (_optionen == null)
            {
                _optionen = XmlDataWPF.Instance.Einstellungen.Optionen;
            }
            _optionen.StapelverarbeitungExcelDatei = txtExcelDatei.Text;
            _optionen.StapelverarbeitungAusgabePfad = txtOutputPath.Text;
            _optionen.StapelverarbeitungDateienErzeugen = chkKundenfaelleErzeugen.IsChecked.Value;
            _optionen.StapelverarbeitungPDFsErzeugen = chkPDFsErzeugen.IsChecked.Value;
            _optionen.StapelverarbeitungPDFPotenzialanalyseErzeugen = chkPDFPotenzialanalyseErzeugen.IsChecked.Value;

            GehaltsrechnerStapelverarbeitung stapel = new GehaltsrechnerStapelverarbeitung();
            // Errors reported with an empty message are not shown.
            Action<string> showError = delegate (string s)
            {
                if (!String.IsNullOrEmpty(s))
                {
                    MessageBoxHelper.Error(s, "Es ist ein Fehler aufgetreten.");
                }
            };

            // Progress reports from the batch run are discarded.
            Action<double> setProgress = delegate (double s)
            {
            };
            // The output folder is passed for two of the path parameters, and the check box states
            // are read again for the call.
            stapel.print_pdf_Stapelverarbeitung(_printObject, XmlDataWPF.Instance.Einstellungen, setProgress, showError, txtExcelDatei.Text, txtOutputPath.Text, txtOutputPath.Text, chkPDFsErzeugen.IsChecked.Value, chkKundenfaelleErzeugen.IsChecked.Value, chkPDFPotenzialanalyseErzeugen.IsChecked.Value);

            // Stores the remaining controls after the batch has finished.
            write_options();

            if (MessageBoxHelper.Question("Möchten Sie den Ausgabepfad jetzt öffnen?", ""))
            {
                Process.Start(txtOutputPath.Text);
            }
            btnStapelEinlesen.IsEnabled = true;
        }

        /// <summary>
        /// Fills the selected PDF templates with the current case data for the chosen person.
        /// txtVorlagePDF holds either one plain path or the quoted list built by
        /// BrowseFolderVorlagenPDFClick, and txtAusgabePDF is used as the output folder.
        /// </summary>
        private void PDFExportClick(object sender, RoutedEventArgs e)
        {
            if (String.IsNullOrEmpty(txtVorlagePDF.Text))
            {
                MessageBoxHelper.Exclamation("Es ist keine Vorlage ausgewählt!", "");
                return;
            }

            // Example: "C:\a.pdf";"C:\b.pdf"; splits into two quoted parts, and the empty part
            // after the last semicolon is dropped. The loop then strips one leading and one
            // trailing quote from each part, giving C:\a.pdf and C:\b.pdf. A single unquoted path
            // passes through unchanged.
            string[] vorlagePDF = txtVorlagePDF.Text.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < vorlagePDF.Length; i++)
            {
                if (vorlagePDF[i].StartsWith("\""))
                {
                    vorlagePDF[i] = vorlagePDF[i].Substring(1);
                }
                if (vorlagePDF[i].EndsWith("\""))
                {
                    vorlagePDF[i] = vorlagePDF[i].Substring(0, vorlagePDF[i].Length - 1);
                }
            }

            // If the output text names an existing file, the user must confirm before going on;
            // declining ends the export.
            if (File.Exists(txtAusgabePDF.Text))
            {
                if (!MessageBoxHelper.Question("Die Datei " + txtAusgabePDF.Text + " existiert bereits!\r\nMöchten Sie die Datei überschreiben?", "Datei überschreiben?"))
                {
                    return;
                }
            }

            eZuordnung e2 = eZuordnung.Kunde;
            if (cbZuordnung.SelectedValue != null)
            {
                e2 = ZuordnungsConverter.Convert(cbZuordnung.SelectedValue.ToString());
            }

            // The export needs an existing folder, and nothing is created here.
            if (!Directory.Exists(txtAusgabePDF.Text))
            {
                MessageBoxHelper.Exclamation("Das Ausgabe-Verzeichnis " + txtAusgabePDF.Text + " gibt es nicht.", "");
                return;
            }

            // Handed to FillFieldsNordBav as the callback for overwrite questions; it returns the
            // user's yes or no for the given file name.
            Func<string, bool> confirm_overwrite = (string fn) =>
            {
                if (MessageBoxHelper.Question("Möchten sie die Datei " + fn + " überschreiben?", "Datei überschreiben"))
                {
                    return true;
                }
                return false;
            };

            // Any exception from filling is shown as a message, and the options are still written
            // afterwards.
            try
            {
                ITextSharp i_text = new ITextSharp();
                i_text.FillFieldsNordBav(XmlDataWPF.Instance.XmlData, e2, vorlagePDF, txtAusgabePDF.Text, confirm_overwrite);
            }
            catch (Exception ex)
            {
                MessageBoxHelper.Error(ex.Message);
            }
            write_options();
        }

        /// <summary>
        /// Opens the folder picker one level above the current output path; for example,
        /// D:\PDF\Firma starts the picker at D:\PDF.
        /// </summary>
        private void BrowseFolderVorlagenSaveClick(object sender, RoutedEventArgs e)
        {
            string path = "";
            if (!String.IsNullOrEmpty(txtAusgabePDF.Text))
            {
                path = txtAusgabePDF.Text.Substring(0, txtAusgabePDF.Text.LastIndexOf("\\"));
            }
            System.Windows.Forms.FolderBrowserDialog dialoge = new System.Windows.Forms.FolderBrowserDialog();
            dialoge.Description = "Neuer Speichertort";
            dialoge.SelectedPath = path;
            if (dialoge.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string selectedPath = dialoge.SelectedPath;
                if (selectedPath != "")
                {
                    txtAusgabePDF.Text = dialoge.SelectedPath;
                }
            }
        }

        private void BrowseFolderVorlagenPDFClick(object sender, RoutedEventArgs e)
        {
            // The template picker starts at C:\ unless the template folder exists, and inside that
            // folder in the company subfolder when one exists. Unlike read_options, this method
            // creates no folders.
            string dir = "C:\\";

            string pathTemp = XmlDataWPF.Instance.XmlData.Einstellungen.Optionen.StandardVerzeichnisPDFVorlagen;
            if (!String.IsNullOrEmpty(pathTemp))
            {
                if (Directory.Exists(pathTemp))
                {
                    dir = pathTemp;
                    eZuordnung e2 = eZuordnung.Kunde;
                    if (cbZuordnung.SelectedValue != null)
                    {
                        e2 = ZuordnungsConverter.Convert(cbZuordnung.SelectedValue.ToString());
                    }
                    Finanzplaner.Kundenverwaltung.Erwachsener erw = e2 == eZuordnung.Kunde ? XmlDataWPF.Instance.Eingaben.Fall.Kunde : XmlDataWPF.Instance.Eingaben.Fall.Partner;

                    #region zusätzliche Pfade ermitteln
                    if (!String.IsNullOrEmpty(erw.Zusatzangaben.Arbeitgeberangaben.FirmennameKurz))
                    {
                        string tmppath = dir + "\\" + erw.Zusatzangaben.Arbeitgeberangaben.FirmennameKurz;
                        if (Directory.Exists(tmppath))
                        {
                            dir = tmppath;
                        }
                    }
                    #endregion
                }
            }

            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.Title = "Vorlage auswählen";
            dialog.Filter = "alle Vorlagen|*.pdf;*.pdf";
            dialog.InitialDirectory = dir;
            dialog.Multiselect = true;
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (File.Exists(dialog.FileName))
                {
                    if (dialog.FileNames.Length > 0)
                    {
                        // Several selected templates are stored as a list in which each path is
                        // quoted and followed by a semicolon, the format PDFExportClick splits;
                        // one template is stored as a plain path.
                        if (dialog.FileNames.Length > 1)
                        {
                            txtVorlagePDF.Text = "";
                            for (int i = 0; i < dialog.FileNames.Length; i++)
                            {
                                txtVorlagePDF.Text += "\"" + dialog.FileNames[i] + "\";";
                            }
                        }
                        else
                        {
                            txtVorlagePDF.Text = dialog.FileName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only top-level nodes with children are expanded; deeper nodes keep their own state.
        /// </summary>
        private void expand_all_Click(object sender, RoutedEventArgs e)
        {
            foreach (fpTreeViewItem treeviewitem in TreeView1.Items)
            {
                if (treeviewitem.HasItems)
                {
                    treeviewitem.IsExpanded = true;
                }
            }
        }

        /// <summary>
        /// Only top-level nodes with children are collapsed, which also hides everything below
        /// them.
        /// </summary>
        private void collaps_all_Click(object sender, RoutedEventArgs e)
        {
            foreach (fpTreeViewItem treeviewitem in TreeView1.Items)
            {
                if (treeviewitem.HasItems)
                {
                    treeviewitem.IsExpanded = false;
                }
            }
        }

        /// <summary>
        /// Checks every part, nested ones included, and sets their selected flags.
        /// </summary>
        private void all_Click(object sender, RoutedEventArgs e)
        {
            SetAllCheck(true);
        }

        /// <summary>
        /// Unchecks every part at every level.
        /// </summary>
        private void nothing_Click(object sender, RoutedEventArgs e)
        {
            SetAllCheck(false);
        }

        private void invert_Click(object sender, RoutedEventArgs e)
        {
            InvertAll();
        }

        /// <summary>
        /// Writes all controls back into the options each time it is raised.
        /// </summary>
        private void UpdateOptions(object sender, RoutedEventArgs e)
        {
            write_options();
        }

        /// <summary>
        /// Loads a .fpDV print preset. The dialog starts in the preset folder from the options, or
        /// in UserFiles\Druckvorgaben when that option is empty or the folder is missing.
        /// </summary>
        private void fpButton_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog _openDialog = new System.Windows.Forms.OpenFileDialog();
            string pathTemp = XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnisVorlagen;
            if (!String.IsNullOrEmpty(pathTemp))
            {
                if (Directory.Exists(pathTemp))
                {
                    _openDialog.InitialDirectory = pathTemp;
                }
                else
                {
                    XmlFiles x = new XmlFiles(false);
                    _openDialog.InitialDirectory = x.UserFiles + @"\Druckvorgaben";
                }
            }
            else
            {
                XmlFiles x = new XmlFiles(false);
                _openDialog.InitialDirectory = x.UserFiles + @"\Druckvorgaben";
            }
            _openDialog.Filter = "FinanzPlaner Druck-Vorgaben (*.fpDV)|*.fpDV";
            var result = _openDialog.ShowDialog();
            string strPath = string.Empty;
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                strPath = _openDialog.FileName;
            }

            if (strPath != "")
            {
                if (System.IO.File.Exists(strPath))
                {
                    // After loading, the loaded object whose inner type equals the current print
                    // object's runtime type replaces it. If several match, the last one wins; if
                    // none match, the old object stays.
                    XmlDataWPF.Instance.XmlData.LoadPrintOptions(strPath);
                    Type tpe = _printObject.GetType();
                    foreach (var item in XmlDataWPF.Instance.XmlData.options_xml_objects)
                    {
                        if (item.GetInnerObjectType() == tpe)
                        {
                            _printObject = item.GetInnerObject() as Finanzplaner.PDFGenerator.print_object;
                        }
                    }
                    // Clearing the tree and rebuilding it with InitTree gives fresh checkboxes
                    // bound to the entries of the new print object; a failure while clearing is
                    // ignored.
                    try
                    {
                        TreeView1.Items.Clear();
                    }
                    catch
                    { }
                    RemoveEventsToExpandableCheckBox();
                    InitTree();
                }
            }
        }

        /// <summary>
        /// Saves the current print options as a .fpDV preset, proposing Druckvorgaben.fpDV in the
        /// same folder fallback as fpButton_Click. Nothing is saved when the dialog returns null or
        /// an empty path.
        /// </summary>
        private void fpButton_Click_1(object sender, RoutedEventArgs e)
        {
            string pathTemp2 = "";
            string pathTemp = XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnisVorlagen;
            if (!String.IsNullOrEmpty(pathTemp))
            {
                if (Directory.Exists(pathTemp))
                {
                    pathTemp2 = pathTemp;
                }
                else
                {
                    XmlFiles x = new XmlFiles(false);
                    pathTemp2 = x.UserFiles + @"\Druckvorgaben";
                }
            }
            else
            {
                XmlFiles x = new XmlFiles(false);
                pathTemp2 = x.UserFiles + @"\Druckvorgaben";
            }

            string strPath = CSVExport.SaveFileDialog("Druckvorgaben.fpDV", "FinanzPlaner Druck-Vorgaben", "FinanzPlaner Druck-Vorgaben (*.fpDV)|*.fpDV", pathTemp2);
            if (!String.IsNullOrEmpty(strPath))
            {
                XmlDataWPF.Instance.XmlData.SavePrintOptions(strPath);
            }
        }
    }
}
