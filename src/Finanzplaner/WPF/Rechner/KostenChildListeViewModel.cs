/*
 * Shows and edits the cost inputs for three parallel calculations of the owning
 * KostenrechnerViewModel, which this view model reads from on every access instead of keeping its
 * own data. For each slot, 1 to 3, it offers three commands: add a blank cost entry, save that
 * slot's KostenStruktur to a .fpkv file, and load a KostenStruktur from one. Saving and loading
 * share two dialog helpers that open in the configured template folder, or in the user folder's
 * "Kosten-Vorgaben" subfolder when none is set. A successful load is followed by the inherited
 * Calculate.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Windows.Input;
using Finanzplaner.Data;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Evtatia;
using Steuerelemente;

namespace Finanzplaner.WPF.Rechner;

internal sealed class KostenChildListeViewModel : ViewModelBaseGUI
{
    /// <summary>
    /// Owning calculator view model; Ergebnisse and Berechnung1 to Berechnung3 are read through it
    /// on each access, so nothing is copied here.
    /// </summary>
    private KostenrechnerViewModel _vm;

    /// <summary>
    /// Wires nine commands, one add, load and save command per calculation slot; the Action methods
    /// differ only in which Berechnung they touch.
    /// </summary>
    internal KostenChildListeViewModel(KostenrechnerViewModel vm)
    {
        _vm = vm;
        AddKosten1 = new DelegateCommand(AddKosten1Action);
        AddKosten2 = new DelegateCommand(AddKosten2Action);
        AddKosten3 = new DelegateCommand(AddKosten3Action);
        TarifLaden1 = new DelegateCommand(TarifLaden1Action);
        TarifSpeichern1 = new DelegateCommand(TarifSpeichern1Action);
        TarifLaden2 = new DelegateCommand(TarifLaden2Action);
        TarifSpeichern2 = new DelegateCommand(TarifSpeichern2Action);
        TarifLaden3 = new DelegateCommand(TarifLaden3Action);
        TarifSpeichern3 = new DelegateCommand(TarifSpeichern3Action);
        // Source of the three help texts further down that are not written inline in this class.
        HilfeTexte = new HilfeTexte();
    }

    public HilfeTexte HilfeTexte { get; set; }

    public KostenrechnerViewModel VM => _vm;

    /// <summary>
    /// Pass-throughs evaluated on every read, so bindings see whichever objects VM holds at that
    /// moment.
    /// </summary>
    public KostenRechnerErgebnisse Ergebnisse => VM.Ergebnisse;

    public KostenRechnerBerechnung Berechnung1 => VM.Berechnung1;

    public KostenRechnerBerechnung Berechnung2 => VM.Berechnung2;

    public KostenRechnerBerechnung Berechnung3 => VM.Berechnung3;

    /// <summary>
    /// Help texts written inline, unlike HinweisGesamtLaufzeit, HinweisVerrechnung and
    /// HinweisSteigerung, which come from HilfeTexte.KostenRechnerErfassung; lines are separated
    /// with \r\n.
    /// </summary>
    public string HinweisVerwaltungskosten
    {
        get
        {
            return
                "Hier können Sie laufende Verwaltungskosten für die Sparrate bzw. einmalige für den \r\nAnlagebetrag erfassen. Es wird davon ausgegangen, dass diese anteilig in der Rate\r\nbzw. Anlage enthalten sind und zum jeweiligen Einzahlungszeitpunkt verrechnet werden.\r\nZ.B.: 100,00 € Rate bei 5% Verwaltungskosten ergeben Kosten von\r\n100,00 € - (100,00 € / 1,05) = 4,76 €.";
        }
    }

    public string HinweisGammakosten
    {
        get
        {
            return
                "Die Kosten werden jährlich am Jahresende vom gebildeten Kapital erhoben.\r\nz. B. 5 € je 1.000 € Deckungskapital entsprechen 0,5%.";
        }
    }

    public string HinweisBetakosten
    {
        get
        {
            return
                "Hier können z.B. auch Ratenzuschläge berücksichtigt werden.\r\nBsp.: Jahresbeitrag 1.200 €. Bei 5% Ratenzuschlag und monatlicher\r\nZahlweise beträgt die monatliche Rate 105 € mit 5% Ratenzuschlag.";
        }
    }

    /// <summary>
    /// Read through HilfeTexte on each access rather than stored in this class.
    /// </summary>
    public string HinweisGesamtLaufzeit => HilfeTexte.KostenRechnerErfassung.HinweisGesamtLaufzeit;

    public string HinweisVerrechnung => HilfeTexte.KostenRechnerErfassung.HinweisVerrechnung;

    public string HinweisSteigerung => HilfeTexte.KostenRechnerErfassung.HinweisSteigerung;

    /// <summary>
    /// Builds a fresh 21-item list on every get. Three items, "Versicherungskosten", "Fondskosten"
    /// and "Honorar", have Selectable set to false and act as group headings. The other 18 take
    /// their text from KostenArtConverter for one eKostenArt each, so their wording follows that
    /// converter.
    /// </summary>
    public List<object> ComboItems
    {
        get
        {
            return new List<object>
            {
                new fpComboBoxItem
                {
                    // This entry comes before the first heading, so it belongs to no group.
                    Content = KostenArtConverter.Convert(eKostenArt.ManagementkostenAnlagenAbschluss)
                },
                new fpComboBoxItem
                {
                    Selectable = false,
                    Content = "Versicherungskosten"
                },
                new fpComboBoxItem
                {
                    Content = KostenArtConverter.Convert(eKostenArt.AllgemeineVerwaltungskosten)
                },
                new fpComboBoxItem
                {
                    Content = KostenArtConverter.Convert(eKostenArt.Abschlusskosten)
                },
                new fpComboBoxItem
                {
                    Content = KostenArtConverter.Convert(eKostenArt.Inkassokosten)
                },
                new fpComboBoxItem
                {
                    Content = KostenArtConverter.Convert(eKostenArt.AnlageManagementKosten)
                },
                new fpComboBoxItem
                {
                    Content = KostenArtConverter.Convert(eKostenArt.Abschlusskosten_zweite_Jahr)
                },
                new fpComboBoxItem
                {
                    Content = KostenArtConverter.Convert(eKostenArt.Abschlusskosten_ab_dritten_Jahr)
                },
                new fpComboBoxItem
                {
                    Content = KostenArtConverter.Convert(eKostenArt.Staffelprovisionen)
                },
                new fpComboBoxItem
                {
                    Selectable = false,
                    Content = "Fondskosten"
                },
                new fpComboBoxItem
                {
                    Content = KostenArtConverter.Convert(eKostenArt.AusgabeaufschlagFonds)
                },
                new fpComboBoxItem
                {
                    Content = KostenArtConverter.Convert(eKostenArt.AusgabeaufschlagVwV)
                },
                new fpComboBoxItem
                {
                    Content = KostenArtConverter.Convert(eKostenArt.AusschüttungFestbetrag)
                },
                new fpComboBoxItem
                {
                    Content = KostenArtConverter.Convert(eKostenArt.Ausschüttungsringtausch)
                },
                new fpComboBoxItem
                {
                    Content = KostenArtConverter.Convert(eKostenArt.Verwaltungsvergütung)
                },
                new fpComboBoxItem
                {
                    Selectable = false,
                    Content = "Honorar"
                },
                new fpComboBoxItem
                {
                    Content = KostenArtConverter.Convert(eKostenArt.Pauschalhonorar_Einmalig)
                },
                new fpComboBoxItem
                {
                    Content = KostenArtConverter.Convert(eKostenArt.Provisions_Honorar_Anlagebetrag)
                },
                new fpComboBoxItem
                {
                    Content = KostenArtConverter.Convert(eKostenArt.AnlageManagementKostenPrognose)
                },
                new fpComboBoxItem
                {
                    Content = KostenArtConverter.Convert(eKostenArt.ProvisionsHonorar_Rate_2_Jahr)
                },
                new fpComboBoxItem
                {
                    Content = KostenArtConverter.Convert(eKostenArt.ProvisionsHonorar_Rate_ab_3_Jahr)
                }
            };
        }
    }

    /// <summary>
    /// Chooses the starting folder: StandardVerzeichnisVorlagen when it is non-empty and exists,
    /// otherwise UserFiles plus "\Kosten-Vorgaben". It then hands the default name
    /// "Kostenvorgaben.fpkv" and a .fpkv-only filter to CSVExport.SaveFileDialog. The three save
    /// actions treat an empty result as no file chosen.
    /// </summary>
    private string SaveFileName()
    {
        var fileName = string.Empty;
        var standardVerzeichnisVorlagen = XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnisVorlagen;
        fileName = !string.IsNullOrEmpty(standardVerzeichnisVorlagen) && Directory.Exists(standardVerzeichnisVorlagen)
            ? standardVerzeichnisVorlagen
            : new XmlFiles(false).UserFiles + "\\Kosten-Vorgaben";
        return Finanzplaner.Allgemein.CSVExport.SaveFileDialog("Kostenvorgaben.fpkv",
            "FinanzPlaner Kosten-Vorgaben", "FinanzPlaner Kosten-Vorgaben (*.fpkv)|*.fpkv", fileName);
    }

    /// <summary>
    /// Uses the same folder rule as SaveFileName, but through a WinForms OpenFileDialog. It returns
    /// the chosen path only when the dialog ends with OK and string.Empty in every other case,
    /// which the load actions check.
    /// </summary>
    private string LoadFileName()
    {
        var openFileDialog = new OpenFileDialog();
        var standardVerzeichnisVorlagen = XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnisVorlagen;
        if (!string.IsNullOrEmpty(standardVerzeichnisVorlagen) && Directory.Exists(standardVerzeichnisVorlagen))
        {
            openFileDialog.InitialDirectory = standardVerzeichnisVorlagen;
        }
        else
        {
            var xmlFiles = new XmlFiles(false);
            // This fallback folder is used without checking that it exists.
            openFileDialog.InitialDirectory = $"{xmlFiles.UserFiles}\\Kosten-Vorgaben";
        }

        openFileDialog.Filter = "FinanzPlaner Kosten-Vorgaben (*.fpkv)|*.fpkv";
        // Blocks until the user closes the dialog.
        var dialogResult = openFileDialog.ShowDialog();
        var result = string.Empty;
        if (dialogResult == DialogResult.OK)
        {
            result = openFileDialog.FileName;
        }

        return result;
    }

    public ICommand TarifSpeichern1 { get; set; }

    /// <summary>
    /// Writes slot 1's cost structure to the chosen file; an empty name from SaveFileName skips the
    /// save.
    /// </summary>
    public void TarifSpeichern1Action(object parameter)
    {
        var fileName = SaveFileName();
        if (fileName != "")
        {
            Berechnung1.Eingaben.KostenStruktur.Save(fileName);
        }
    }

    public ICommand TarifSpeichern2 { get; set; }

    public void TarifSpeichern2Action(object parameter)
    {
        var fileName = SaveFileName();
        if (fileName != "")
        {
            Berechnung2.Eingaben.KostenStruktur.Save(fileName);
        }
    }

    public ICommand TarifSpeichern3 { get; set; }

    public void TarifSpeichern3Action(object parameter)
    {
        string fileName = SaveFileName();
        if (fileName != "")
        {
            Berechnung3.Eingaben.KostenStruktur.Save(fileName);
        }
    }

    public ICommand TarifLaden1 { get; set; }

    /// <summary>
    /// Loads into slot 1 only when a name was returned and the file exists. Only after a successful
    /// load does it call the inherited Calculate; a cancelled dialog triggers neither.
    /// </summary>
    public void TarifLaden1Action(object parameter)
    {
        var fileName = LoadFileName();
        if (fileName != "" && File.Exists(fileName))
        {
            Berechnung1.Eingaben.KostenStruktur.Load(fileName);
            Calculate();
        }
    }

    public ICommand TarifLaden2 { get; set; }

    public void TarifLaden2Action(object parameter)
    {
        var fileName = LoadFileName();
        if (fileName != "" && File.Exists(fileName))
        {
            Berechnung2.Eingaben.KostenStruktur.Load(fileName);
            Calculate();
        }
    }

    public ICommand TarifLaden3 { get; set; }

    public void TarifLaden3Action(object parameter)
    {
        var fileName = LoadFileName();
        if (fileName != "" && File.Exists(fileName))
        {
            Berechnung3.Eingaben.KostenStruktur.Load(fileName);
            Calculate();
        }
    }

    public ICommand AddKosten1 { get; set; }

    /// <summary>
    /// Appends a default-constructed cost entry to slot 1's Kosten list; the parameter is ignored.
    /// </summary>
    public void AddKosten1Action(object paramter)
    {
        Berechnung1.Eingaben.KostenStruktur.Kosten.Add(new KostenRechnerEingabenKosteneintrag());
    }

    public ICommand AddKosten2 { get; set; }

    public void AddKosten2Action(object paramter)
    {
        Berechnung2.Eingaben.KostenStruktur.Kosten.Add(new KostenRechnerEingabenKosteneintrag());
    }

    public ICommand AddKosten3 { get; set; }

    public void AddKosten3Action(object paramter)
    {
        Berechnung3.Eingaben.KostenStruktur.Kosten.Add(new KostenRechnerEingabenKosteneintrag());
    }
}
