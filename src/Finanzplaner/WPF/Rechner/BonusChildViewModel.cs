/*
 * View model for a child dialog that edits the bonus-payment cost inputs of three parallel
 * calculations owned by a KostenrechnerViewModel. It keeps no calculation data of its own:
 * Ergebnisse and Berechnung1 to Berechnung3 are read through the parent on every access. Its
 * commands come in triples, one per calculation. They add a cost entry to BonusZahlungen.Kosten,
 * save BonusZahlungen to a .fpkv file, or load such a file and then call Calculate. The save and
 * open dialogs choose their start folder by the same rule: the configured template folder if it is
 * set and exists, otherwise a "Kosten-Vorgaben" folder under the user files.
 */
using Finanzplaner.Data;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Steuerelemente;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Windows.Input;
using Collection = System.Collections.Generic.List<object>;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed class BonusChildViewModel : Finanzplaner.ViewModel.ViewModelBaseGUI
    {
        #region Construcor

        /// <summary>
        /// Parent view model that every property below reads through, so bindings always see the
        /// Berechnung objects the parent holds at the moment of reading.
        /// </summary>
        private KostenrechnerViewModel _vm;
        /// <summary>
        /// Each command is bound to its own action method, and the numeric suffix selects
        /// Berechnung1, 2 or 3 of the parent.
        /// </summary>
        internal BonusChildViewModel(KostenrechnerViewModel vm)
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
        }

        #endregion Construcor

        #region Properties

        public KostenrechnerViewModel VM => _vm;
        public KostenRechnerErgebnisse Ergebnisse => VM.Ergebnisse;

        public KostenRechnerBerechnung Berechnung1 => VM.Berechnung1;
        public KostenRechnerBerechnung Berechnung2 => VM.Berechnung2;
        public KostenRechnerBerechnung Berechnung3 => VM.Berechnung3;

        /// <summary>
        /// Hint text that treats costs as already contained in the payment, so the percentage is
        /// taken off the gross amount by division. 100 / 1.05 = 95.24 stays invested and 4.76 is
        /// cost, not the 5.00 a plain 5% would give.
        /// </summary>
        public string HinweisVerwaltungskosten => @"Hier können Sie laufende Verwaltungskosten für die Sparrate bzw. einmalige für den 
Anlagebetrag erfassen. Es wird davon ausgegangen, dass diese anteilig in der Rate
bzw. Anlage enthalten sind und zum jeweiligen Einzahlungszeitpunkt verrechnet werden.
Z.B.: 100,00 € Rate bei 5% Verwaltungskosten ergeben Kosten von
100,00 € - (100,00 € / 1,05) = 4,76 €.";

        /// <summary>
        /// Hint text that expresses a per-mille rate as a percentage: 5 per 1,000 is 5 / 1000 =
        /// 0.5%.
        /// </summary>
        public string HinweisGammakosten => @"Die Kosten werden jährlich am Jahresende vom gebildeten Kapital erhoben.
z. B. 5 € je 1.000 € Deckungskapital entsprechen 0,5%.";

        public string HinweisBetakosten => @"Hier können z.B. auch Ratenzuschläge berücksichtigt werden.
Bsp.: Jahresbeitrag 1.200 €. Bei 5% Ratenzuschlag und monatlicher
Zahlweise beträgt die monatliche Rate 105 € mit 5% Ratenzuschlag.";

        /// <summary>
        /// Builds a new list with new item objects on every read. The three entries carry the
        /// display text of the administration, savings-rate administration and gamma cost kinds, in
        /// that order.
        /// </summary>
        public Collection ComboItems
        {
            get
            {
                return new Collection()
                {
                   new fpComboBoxItem(){ Content = KostenArtConverter.Convert(eKostenArt.Verwaltungskosten)},
                    new fpComboBoxItem(){ Content = KostenArtConverter.Convert(eKostenArt.VerwaltungskostenAufSparrate)},
                    new fpComboBoxItem(){ Content = KostenArtConverter.Convert(eKostenArt.GammaKosten)}
                };
            }
        }

        #endregion Properties


        #region Speichern, Laden


        /// <summary>
        /// Returns the path from CSVExport.SaveFileDialog with the default name
        /// Kostenvorgaben.fpkv. The save actions treat an empty result as cancelled and write
        /// nothing.
        /// </summary>
        private string SaveFileName()
        {
            string initalDirectory = "";
            string presetFolder = XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnisVorlagen;

            // A template folder that is unset and one that no longer exists both fall back to the
            // same path. That fallback folder is neither checked nor created here.
            if (!string.IsNullOrEmpty(presetFolder))
            {
                if (Directory.Exists(presetFolder))
                {
                    initalDirectory = presetFolder;
                }
                else
                {
                    XmlFiles xf = new XmlFiles(false);

                    initalDirectory = xf.UserFiles + @"\Kosten-Vorgaben";
                }
            }
            else
            {
                XmlFiles xf = new XmlFiles(false);

                initalDirectory = xf.UserFiles + @"\Kosten-Vorgaben";
            }


            return Finanzplaner.Allgemein.CSVExport.SaveFileDialog("Kostenvorgaben.fpkv", "FinanzPlaner Kosten-Vorgaben", "FinanzPlaner Kosten-Vorgaben (*.fpkv)|*.fpkv", initalDirectory);
        }

        /// <summary>
        /// Uses the same start-folder rule as SaveFileName, but with a Windows Forms
        /// OpenFileDialog. It returns the chosen path, or an empty string unless the user confirms
        /// with OK.
        /// </summary>
        private string LoadFileName()
        {
            OpenFileDialog ofd = new OpenFileDialog();

            string presetFolder = XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnisVorlagen;

            if (!string.IsNullOrEmpty(presetFolder))
            {
                if (Directory.Exists(presetFolder))
                {
                    ofd.InitialDirectory = presetFolder;
                }
                else
                {
                    XmlFiles xf = new XmlFiles(false);

                    ofd.InitialDirectory = xf.UserFiles + @"\Kosten-Vorgaben";
                }
            }
            else
            {
                XmlFiles xf = new XmlFiles(false);

                ofd.InitialDirectory = xf.UserFiles + @"\Kosten-Vorgaben";
            }
            
            // Limits the selection to .fpkv files, the extension that SaveFileName suggests.
            ofd.Filter = "FinanzPlaner Kosten-Vorgaben (*.fpkv)|*.fpkv";

            DialogResult retval = ofd.ShowDialog();

            // The empty string is the cancel marker that the load actions check for.
            string fileinfo = string.Empty;
            if (retval == DialogResult.OK)
            {
                fileinfo = ofd.FileName;
            }

            return fileinfo;
        }

        public ICommand TarifSpeichern1 { get; set; }
        /// <summary>
        /// Saves only calculation 1's bonus-payment inputs. Nothing changes in the inputs, so no
        /// recalculation follows.
        /// </summary>
        public void TarifSpeichern1Action(object parameter)
        {

            // An empty name means the dialog was cancelled and nothing is written.
            string filename = SaveFileName();

            if (filename != "")
            {
                Berechnung1.Eingaben.BonusZahlungen.Save(filename);
            }
        }
        
        public ICommand TarifSpeichern2 { get; set; }
        public void TarifSpeichern2Action(object parameter)
        {
            string filename = SaveFileName();

            if (filename != "")
            {
                Berechnung2.Eingaben.BonusZahlungen.Save(filename);
            }
        }

        public ICommand TarifSpeichern3 { get; set; }
        public void TarifSpeichern3Action(object parameter)
        {

            string filename = SaveFileName();

            if (filename != "")
            {
                Berechnung3.Eingaben.BonusZahlungen.Save(filename);
            }
        }

        public ICommand TarifLaden1 { get; set; }
        /// <summary>
        /// Replaces calculation 1's bonus-payment inputs with the file's content, then calls
        /// Calculate so the results match the loaded inputs.
        /// </summary>
        public void TarifLaden1Action(object parameter)
        {
            string filename = LoadFileName();

            if (filename != "")
            {
                // The path is checked again before loading, so a name that points to no file
                // leaves the current inputs unchanged.
                if (File.Exists(filename))
                {
                   Berechnung1.Eingaben.BonusZahlungen.Load(filename);

                    this.Calculate();
                }
            }
        }

        public ICommand TarifLaden2 { get; set; }
        /// <summary>
        /// Same flow as TarifLaden1Action, applied to calculation 2.
        /// </summary>
        public void TarifLaden2Action(object parameter)
        {
            string filename = LoadFileName();

            if (filename != "")
            {
                if (File.Exists(filename))
                {
                    Berechnung2.Eingaben.BonusZahlungen.Load(filename);

                    this.Calculate();
                }
            }
        }

        public ICommand TarifLaden3 { get; set; }
        /// <summary>
        /// Same flow as TarifLaden1Action, applied to calculation 3.
        /// </summary>
        public void TarifLaden3Action(object parameter)
        {
            string filename = LoadFileName();

            if (filename != "")
            {
                if (File.Exists(filename))
                {
                    Berechnung3.Eingaben.BonusZahlungen.Load(filename);

                    this.Calculate();
                }
            }
        }

        #endregion Speichern, Laden


        #region Commands

        public ICommand AddKosten1 { get; set; }

        /// <summary>
        /// Appends a default-constructed cost entry to calculation 1's cost list. No Calculate call
        /// is made here.
        /// </summary>
        public void AddKosten1Action(object paramter)
        {
            Berechnung1.Eingaben.BonusZahlungen.Kosten.Add(new KostenRechnerEingabenKosteneintrag());
        }

        public ICommand AddKosten2 { get; set; }

        /// <summary>
        /// Same as AddKosten1Action, applied to calculation 2.
        /// </summary>
        public void AddKosten2Action(object paramter)
        {
            Berechnung2.Eingaben.BonusZahlungen.Kosten.Add(new KostenRechnerEingabenKosteneintrag());
        }
        public ICommand AddKosten3 { get; set; }

        /// <summary>
        /// Same as AddKosten1Action, applied to calculation 3.
        /// </summary>
        public void AddKosten3Action(object paramter)
        {
            Berechnung3.Eingaben.BonusZahlungen.Kosten.Add(new KostenRechnerEingabenKosteneintrag());
        }

        #endregion Commands
    }

}
