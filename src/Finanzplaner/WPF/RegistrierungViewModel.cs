/*
 * Drives the registration and ordering page. It reads and writes the shared Registrierung settings
 * object and keeps the selected program version in the static Registrierung.FPVersionStatic. It
 * recalculates prices and display state whenever that version changes. Calculate derives the
 * version hints and fills bank and town from lookup lists, then pushes the registration status
 * directly into named controls of the main window. The bank and postcode searches open child
 * dialogs whose selection events write back into Daten. The order command checks licences and
 * account data before it opens the print options for the registration form.
 */
using Finanzplaner.PDFGenerator;
using Finanzplaner.SharedEnums;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Common.Controls;
using Finanzplaner.WPF.Controls;
using Finanzplaner.WPF.Rechner;
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Finanzplaner.WPF
{
    internal sealed class RegistrierungViewModel : ViewModelBaseGUI
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public RegistrierungViewModel()
        {
            ShowGOC = false;
            ShowReg = true;
            ShowVideo = true;
            // Registers the shared registration object with the base class before the constructor
            // changes licence counts and prices below.
            AddEventHandler(Daten);

            Reg = new DelegateCommand(RegAction);
            PLZSucheCommand = new DelegateCommand(PLZSucheCommandAction);
            BankSucheCommand = new DelegateCommand(BankSucheCommandAction);
            SHOWGOC = new DelegateCommand(SHOWGOCAction);

            //Wenn beide Anzahlen nicht gesetzt sind Hauptlizenz auf 1 setzen für Basic
            if (Daten.AnzahlHauptlizenzen == 0)
                if (Daten.AnzahlHauptlizenzenUpgrade == 0)
                    if (Daten.AnzahlNebenlizenzen == 0 && Daten.AnzahlNebenlizenzenUpgrade == 0)
                        Daten.AnzahlHauptlizenzen = 1;
            //für alles Varianten die Preise setzen
            Daten.SetPreise();

            // Calculate runs last, after the prices are set, so the first display already reflects
            // the default licence and the current version.
            Calculate();
        }


        /// <summary>
        /// Set only in Calculate, where it becomes visible for the Basic version. The auto-setter
        /// raises no notification, so Calculate raises it by name.
        /// </summary>
        public Visibility ZeigeHinweisBasic
        {
            get;
            set;
        }

        /// <summary>
        /// The version lives in a static field on Registrierung, so every instance of this view
        /// model sees the same value. The getter never reads Daten.FPVersion.
        /// </summary>
        public eFPVersion FPVersion
        {
            get
            {
                return Registrierung.FPVersionStatic;
            }
            set
            {
                // Only a real change triggers the chain: copy into Daten, reprice, recalculate,
                // then refresh the main window options. Choosing Basic also resets UpgradeVon to
                // Unregistriert before the notifications go out.
                if (Registrierung.FPVersionStatic != value)
                {
                    Registrierung.FPVersionStatic = value;
                    Daten.FPVersion = value;
                    Daten.SetPreise();
                    Calculate();
                    
                    (Application.Current.MainWindow as MainWindow).SetOptions(true, true);
                    if (Registrierung.FPVersionStatic == eFPVersion.Basic)
                        Daten.UpgradeVon = eFPVersion.Unregistriert;
                    OnPropertyChanged("Daten");
                    OnPropertyChanged("UpgradeEnumItems");
                    OnPropertyChanged("FPVersion");
                }
            }
        }
        public List<string> UpgradeEnumItems
        {
            get
            {
                return FPVersionConverter.EnumItems;
            }
        }
        public Visibility ZeigeHinweisVersion
        {
            get
            {
                // Visible unless the Pro version is unlocked.
                if (Registrierung.isFreigeschaltetPro)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        public string HinweisVersion
        {
            get
            {
                // With nothing unlocked the user is asked to choose a version. Otherwise Pro is
                // checked before Std, and Std before Basic, so a setup with both Std and Pro
                // unlocked gets the empty text.
                if ((Registrierung.isFreigeschaltetBasic == false) && (Registrierung.isFreigeschaltetStd == false) && (Registrierung.isFreigeschaltetPro == false))
                    return "Wählen Sie hier bitte die gewünschte FinanzPlaner Software Version aus.";
                else
                    if (Registrierung.isFreigeschaltetPro)
                    return "";
                else
                    if (Registrierung.isFreigeschaltetStd)
                    return "Hier können Sie die FinanzPlaner Version umstellen um die Möglichkeiten der\r\n" +
                        "FinanzPlaner Software PROfessional zu testen.";
                else
                    if (Registrierung.isFreigeschaltetBasic)
                    return "Hier können Sie die FinanzPlaner Version umstellen um die Möglichkeiten der\r\n" +
                        "FinanzPlaner Software Standard oder PROfessional zu testen.";
                else
                    return "";
            }
        }
        /// <summary>
        /// Cutoff for the promotion; AktionFarbe, VerbleibendeTage and ZeigeAktion all compare the
        /// current day against it.
        /// </summary>
        DateTime Date2016 = new DateTime(2016, 2, 1);
        public SolidColorBrush AktionFarbe
        {
            get
            {
                if (DateTime.Today >= Date2016)
                    return new SolidColorBrush(Colors.Black);
                else
                    return new SolidColorBrush(Colors.Red);
            }
        }
        public string VerbleibendeTage
        {
            get
            {
                
                // The difference is taken from the current time, not midnight, and Days truncates
                // toward zero. With 1 day 5 hours left, t is 1 and the text becomes "nur noch 1
                // Tag möglich!". With 20 hours left, t is 0 and the text reads "nur noch 0 Tage
                // möglich!".
                TimeSpan span = Date2016.Subtract(DateTime.Now);
                // From the cutoff day on, only a dash is shown.
                if (DateTime.Today >= Date2016)
                    return "-";
                else
                {
                    int m = 0;
                    int t = span.Days;
                    string tage = "nur noch ";
                    if (m > 0)
                    {
                        if (m != 1)
                        {
                            tage += m.ToString() + " Monate ";
                        }
                        else
                        {
                            tage += m.ToString() + " Monat ";
                        }
                    }
                    tage += t.ToString();
                    // Only a count of exactly one takes the singular.
                    if (t != 1)
                    {
                        tage += " Tage ";
                    }
                    else
                    {
                        tage += " Tag ";
                    }
                    tage += "möglich!";
                    return tage;
                }
            }
        }
        public Visibility ZeigeAktion
        {
            get
            {
                // Hidden only on days after the cutoff.
                if (DateTime.Today > Date2016)
                        return Visibility.Collapsed;
                    else
                        return Visibility.Visible;
            }
        }

        public ICommand BankSucheCommand
        {
            get;
            set;
        }
        /// <summary>
        /// Opens the bank search as a child dialog. The chosen bank name, BLZ and BIC reach Daten
        /// only through the SetBankEvent handler attached below.
        /// </summary>
        private void BankSucheCommandAction(object o)
        {
            BankAuswahlView view = new BankAuswahlView();
            BankAuswahlViewModel model = new BankAuswahlViewModel(this);
            view.DataContext = model;
            model.SetBankEvent += (bank, blz, bic) =>
            {
                Daten.Kreditinstitut = bank;
                Daten.BLZ = blz;
                Daten.BIC = bic;
            };
            ChildWindow childwindow = new ChildWindow(view, model, this, eChildWindowTyp.Empty, eChildWindowButtonsVisibility.OkAbbrechen, null as string);
            // The OK button calls SetBank(false) on the dialog model. The finished dialog is then
            // handed to the base class through ChildWindowContent.
            childwindow.InnerSaveCommand = new DelegateCommand((a) =>
            {
                model.SetBank(false);
            });
            ChildWindowContent = childwindow;
        }

        public ICommand PLZSucheCommand
        {
            get;
            set;
        }
        /// <summary>
        /// Same pattern as the bank search: the PLZ dialog's event writes postcode and town into
        /// Daten, and OK calls SetPLZ(false).
        /// </summary>
        private void PLZSucheCommandAction(object o)
        {
            PLZAuswahlView view = new PLZAuswahlView();
            PLZAuswahlViewModel model = new PLZAuswahlViewModel(this);
            view.DataContext = model;
            model.SetPLZEvent += (pl, or) =>
            {
                Daten.PLZ = pl;
                Daten.Ort = or;
            };
            ChildWindow childwindow = new ChildWindow(view, model,this,eChildWindowTyp.Empty,eChildWindowButtonsVisibility.OkAbbrechen, null as string);
            childwindow.InnerSaveCommand = new DelegateCommand((a) =>
            {
                model.SetPLZ(false);
            });
            ChildWindowContent = childwindow;
        }

        private void RegAction(object parameter)
        {
            // Ordering is blocked entirely until the data protection notice is accepted.
            if (!Daten.HinweisDatenschutz)
                MessageBoxHelper.Exclamation("Sie müssen die Hinweise zum Datenschutz akzeptieren um zu bestellen!", "");
            else
            {
                bool IstPlus = false, IstNeben = false;
                // Main licences, their upgrades or terminal users count as a main order. Secondary
                // licences or their upgrades count as a secondary order.
                if (Daten.AnzahlHauptlizenzen != 0 || Daten.AnzahlHauptlizenzenUpgrade != 0 || Daten.AnzahlTerminalUser != 0)
                    IstPlus = true;
                if (Daten.AnzahlNebenlizenzen != 0 || Daten.AnzahlNebenlizenzenUpgrade != 0)
                    IstNeben = true;
                if (!IstPlus && !IstNeben)
                {
                    MessageBoxHelper.Exclamation("Es sind keine FinanzPlaner Lizenzen ausgewählt!\r\n" +
                        "Bitte tragen Sie gewüschnte Anzahl bei den Lizenzen ein!", "");
                }
                else
                {
                    bool KontonummerGefuellt = false;
                    if (!string.IsNullOrEmpty(Daten.IBAN))
                        KontonummerGefuellt = true;
                    // An account counts as given by an IBAN, or by an account number together with
                    // a BLZ. An account number without a BLZ is not enough.
                    if (!string.IsNullOrEmpty(Daten.Kontonummer))
                        if (!string.IsNullOrEmpty(Daten.BLZ))
                            KontonummerGefuellt = true;
                    // Only main orders need an account. An order of two secondary licences and no
                    // main licence passes without bank data.
                    if (!KontonummerGefuellt && (IstPlus))
                    {
                        MessageBoxHelper.Exclamation("Es ist keine Kontoverbindung hinterlegt!\r\n" +
                            "Bitte tragen Sie Ihre Kontoverbindung ein!", "");
                        return;
                    }
                    else
                    {
                        // Builds the print object from the current data and opens the print
                        // options with it.
                        registrierung_print_object ro = XmlDataWPF.Instance.XmlData.GetRegistrierungPO();
                        ChildWindowContent = new ChildWindow(new Common.PrintOptions_NEU(ro, eZuordnung.Berater, true, false), this);
                    }
                }
            }
        }
        public Registrierung Daten
        {
            get
            {
                // Read from the settings singleton on every access, so it reflects whichever
                // settings are currently loaded.
                return XmlDataWPF.Instance.Einstellungen.Registrierung;
            }
        }
        public string UpgradeText
        {
            get
            {
                // Prefixes the converted name of the current static version with "auf ".
                return "auf " + FPVersionConverter.Convert(Registrierung.FPVersionStatic);
            }
        }

        public ICommand SHOWGOC
        {
            get;
            set;
        }
        private void SHOWGOCAction(object paramter)
        {
            // Switches the page to the tab at index 1.
            TabSelectedIndex = 1;
        }

        public string InfoTextTS
        {
            get
            {
                return "Sie möchten den FinanzPlaner auf einem Server Installieren. Das kleinste freischaltbare Paket\r\n" +
                    "umfasst in diesem Fall 5 gleichzeitige User. Die Kalkulation der Gebühren basiert auf der Anzahl\r\n" +
                    "der äquivalenten Hauptlizenz + Nebenlizenzen.";
            }
        }

        public string InfoText
        {
            get
            {
                return "Mit der Updatepauschale erhalten Sie künftige Modifikationen und Erweiterungen des Finanzplaners als kostenlosen Download.\r\n" +
"Die Laufzeit der Updatepauschale gilt zunächst bis zum 31.12. des aktuellen Jahres. Sie verlängert sich stillschweigend jeweils\r\n" +
"um ein Jahr, wenn nicht mit einer Frist von drei Monaten zum 31.12 schriftlich, per Einschreiben gekündigt wird. Aufgrund der\r\n" +
"Weiterentwicklung und der Zurverfügungstellung neuer Tools erfolgt eine jährliche Anpassung der Updatepauschale mit umgerechnet\r\n" +
"1,50 Euro je Lizenz/Nutzer pro Monat, erstmals ab Januar des auf die Bestellung folgenden Jahres.\r\n" +
"\r\n" +
"Die Updatepauschale wird zu Beginn eines Jahres in einer Summe abgebucht. Bei während des laufenden Jahres eingehenden\r\n" +
"Bestellungen errechnet sich die Updatepauschale jahresanteilig und wird mit der Lizenzgebühr abgebucht. Der Nutzer sorgt für\r\n" +
"eine ausreichende Deckung seines Kontos für die Durchführung der Abbuchung. Für die Bearbeitung von Rücklastschriften\r\n" +
"berechnet die VelsaVik GmbH eine Bearbeitungsgebühr in Höhe von € 15,00 zzgl. Fremdgebühren, zzgl. gesetzlicher\r\n" +
"Umsatzsteuer. Erfüllungsort und Gerichtsstand ist Siegen.\r\n" +
"\r\n" +
"Bei einem Update wird im ersten Jahr wird die bereits gezahlte Updatepauschale verrechnet.";
                
            }
        }

        /// <summary>
        /// Calculate
        /// </summary>
        protected override void Calculate()
        {
            if (Registrierung.FPVersionStatic == eFPVersion.Basic)
                ZeigeHinweisBasic=Visibility.Visible;
            else
                ZeigeHinweisBasic=Visibility.Collapsed;
            
            OnPropertyChanged("ZeigeHinweisVersion");
            OnPropertyChanged("HinweisVersion");
            OnPropertyChanged("ZeigeHinweisBasic");


            // Bank name and BIC are filled from the BLZ list only when a BLZ is entered, the bank
            // name is empty and exactly one list entry has that BLZ. If two entries share the BLZ,
            // anzahl is 2 and nothing is filled.
            if (!string.IsNullOrEmpty(Daten.BLZ))
            {
                if (string.IsNullOrEmpty(Daten.Kreditinstitut))
                {
                    int anzahl = 0;
                    int ersterEintrag = -1;
                    for (int i = 0; i < Allgemein.BLZListe.Liste.Count; i++)
                    {
                        if (Allgemein.BLZListe.Liste[i].Bankleitzahl == Daten.BLZ)
                        {
                            anzahl++;
                            if (ersterEintrag == -1)
                                ersterEintrag = i;
                        }
                    }
                    if (anzahl == 1 && ersterEintrag != -1)
                    {
                        if (string.IsNullOrEmpty(Daten.Kreditinstitut))
                            Daten.Kreditinstitut = Allgemein.BLZListe.Liste[ersterEintrag].Kurzbezeichnung;
                        // An existing BIC is kept; only an empty one is filled.
                        if (string.IsNullOrEmpty(Daten.BIC))
                            Daten.BIC = Allgemein.BLZListe.Liste[ersterEintrag].BIC;
                    }
                }
            }

            // The town is looked up from the postcode only while it is still empty, so a town
            // already entered is not overwritten.
            if (!string.IsNullOrEmpty(Daten.PLZ))
            {
                if (string.IsNullOrEmpty(Daten.Ort))
                {
                    string ort = Allgemein.PLZListe.GetOrtFromPLZ(Daten.PLZ);
                    if (!string.IsNullOrEmpty(ort))
                        Daten.Ort = ort;
                }
            }

            // An empty property name tells WPF bindings that all properties changed. Every bound
            // value on the page is re-read, including the bank and town just filled in.
            OnPropertyChanged("");

            // From here the method writes directly into controls of the main window, so
            // App.MainWindow must exist. The text colour follows Color: red while unregistered,
            // black once registered.
            App.MainWindow.Reg1.Foreground = Color;
            App.MainWindow.Reg2.Foreground = Color;
            App.MainWindow.Color = Color;
            // Unregistered: the first line shows the activation text and the second line is
            // cleared. Registered: name, company and product number are shown, and the main window
            // changes its colours.
            if (!Daten.Registrierungsstatus)
            {
                App.MainWindow.Reg1.Text = Daten.AktivText;
                App.MainWindow.Reg2.Text = "";
            }
            else
            {
                App.MainWindow.Reg1.Text = Daten.VollerName;
                App.MainWindow.Reg2.Text = Daten.Firma;
                App.MainWindow.produktnummer.Visibility = Visibility.Visible;
                App.MainWindow.produktnummer.Text = Daten.Produktnummer;
                App.MainWindow.produktnummer.Foreground = Color;
                App.MainWindow.produktnummer_links.Foreground = Color;
                App.MainWindow.produktnummer_links.Visibility = Visibility.Visible;
                App.MainWindow.ChangeColorsAcordingToTegistry(true);
            }
        }

        public SolidColorBrush Color
        {
            get
            {
                // A new brush is created on each read.
                if (!Daten.Registrierungsstatus)
                    return new SolidColorBrush(Colors.Red);
                else
                    return new SolidColorBrush(Colors.Black);
            }
        }
    }
}
