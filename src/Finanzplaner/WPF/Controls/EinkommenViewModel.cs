/*
 * Backs the income screen for a Fall with a customer (Kunde) and a partner. The constructor builds
 * one ICommand per action, and most of them open a dialog by assigning a new ChildWindow to the
 * ChildWindowContent of the parent view model vm, which every command captures. The date and
 * amount input dialogs write into properties of this view model (Rentenbeginnzeitpunkt,
 * JahreseinkommenInputValue). A save command attached afterwards reads that property and writes
 * the result into the customer's or partner's data. Other commands hand the person to a dedicated
 * dialog view model instead, and Fall must be set before anything reads Einnahmen.
 */
using Finanzplaner.Rechner;
using Finanzplaner.SharedEnums;
using Finanzplaner.WPF.Common.Kundenverwaltung.Children;
using Finanzplaner.WPF.Rechner;
using Finanzplaner.ViewModel;
using System;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.WPF.Controls
{
    internal sealed class EinkommenViewModel : ViewModelBaseGUI
    {
        /// <summary>
        /// Backing field of Fall; ShowBGZusatz and ShowZVE2 read it directly, which yields the same
        /// object as the Fall property because the setter only stores and notifies.
        /// </summary>
        private Fall _Fall;

        /// <summary>
        /// vm is the hosting view model whose ChildWindowContent shows every dialog opened here; it
        /// is also passed into each ChildWindow and set as ChildWindowViewModel of the dialog
        /// models.
        /// </summary>
        internal EinkommenViewModel(Fall f, ViewModelBaseGUI vm)
        {
            // Die Einnahmen und Fall müssen gesetzt werden, damit sie übernommen werden können
            HilfeTexte = new HilfeTexte();

            Fall = f;

            // Einnahmen reads Fall.Einnahmen.Liste, so a null f fails here with a
            // NullReferenceException; only the list of the Fall given to the constructor is
            // observed, and a later assignment to Fall does not observe a new list.
            this.ObserveCollection(Einnahmen);

            SetRentenAlterKunde = new DelegateCommand(
                (x) =>
                {
                    // Pre-fills the date box with the customer's currently computed pension start
                    // date, so confirming without editing keeps that date.
                    Rentenbeginnzeitpunkt = Fall.Kunde.Rentenangaben.Ergebnisse.RentenPensionZahlungAbZeitpunkt;
                    // The last argument names the Rentenbeginnzeitpunkt property of this view
                    // model, which is handed to the ChildWindow as its second argument; the save
                    // command below reads the same property, so the string must match the property
                    // name exactly.
                    childInputBox cib = new childInputBox(Steuerelemente.ColumnType.Date, "Eingabe",
                        "Geben Sie den Zeitpunkt des Ruhestandsbeginns ein!", "Rentenbeginnzeitpunkt");
                    ChildWindow nettoChild = new ChildWindow(cib,
                        this, vm, new ChildWindowOptions { Typ = eChildWindowTyp.Empty, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen }, "");
                    // Attached after construction because the closure needs nettoChild itself: it
                    // stores the value and then calls OutAnimation on its own window.
                    nettoChild.InnerSaveCommand = new DelegateCommand((a) =>
                    {
                        AlterErgebnis alter = AlterErgebnis.Erstelle(Fall.Kunde.Geburtsdatum,
                                                                      Rentenbeginnzeitpunkt, true);

                        // Converts birth date plus chosen date into an age and stores it as the
                        // customer's start of pension payments.
                        Fall.Kunde.Rentenangaben.RentenPensionZahlungAb = new Alter(alter);

                        nettoChild.OutAnimation(false, false);
                    });
                    // Assigning ChildWindowContent on the parent view model is what puts the
                    // dialog on screen; until then it exists only as an object.
                    vm.ChildWindowContent = nettoChild;
                }
                );

            // Same flow as SetRentenAlterKunde but for Fall.Partner, except that Alter.Erstelle
            // produces the stored value directly instead of wrapping an AlterErgebnis.
            SetRentenAlterPartner = new DelegateCommand(
                (x) =>
                {
                    Rentenbeginnzeitpunkt = Fall.Partner.Rentenangaben.Ergebnisse.RentenPensionZahlungAbZeitpunkt;
                    childInputBox cib = new childInputBox(Steuerelemente.ColumnType.Date, "Eingabe",
                        "Geben Sie den Zeitpunkt des Ruhestandsbeginns ein!", "Rentenbeginnzeitpunkt");
                    ChildWindow nettoChild = new ChildWindow(cib,
                        this, vm, new ChildWindowOptions { Typ = eChildWindowTyp.Empty, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen }, "");
                    nettoChild.InnerSaveCommand = new DelegateCommand((a) =>
                    {
                        Alter alter = Alter.Erstelle(Fall.Partner.Geburtsdatum,
                                                                      Rentenbeginnzeitpunkt, true);

                        Fall.Partner.Rentenangaben.RentenPensionZahlungAb = alter;

                        nettoChild.OutAnimation(false, false);
                    });
                    vm.ChildWindowContent = nettoChild;
                }
                );

            JahreseinkommenInputK = new DelegateCommand(
                (x) =>
                {
                    // Reset to 0 before each prompt so a value from an earlier dialog is not saved
                    // again; since the save step writes only positive values, confirming an
                    // untouched box changes nothing.
                    JahreseinkommenInputValue = 0;


                    childInputBox cib;
                    // Only the prompt text depends on the occupation group: a Rentner is asked for
                    // the yearly pension, anyone else for gross annual income, and both boxes bind
                    // the same property.
                    if (Fall.Kunde.Berufsgruppe==eBerufsgruppe.Rentner|| Fall.Kunde.Berufsgruppe == eBerufsgruppe.Rentner)
                    {
                        cib = new childInputBox(Steuerelemente.ColumnType.Euro, "Eingabe",
                        "Bitte geben Sie Jahresrente/Pension ein!", "JahreseinkommenInputValue");
                    }
                    else
                    {
                        cib = new childInputBox(Steuerelemente.ColumnType.Euro, "Eingabe",
                        "Bitte geben Sie das Brutto-Jahreseinkommen ein!", "JahreseinkommenInputValue");
                    }

                    ChildWindow nettoChild = new ChildWindow(cib,
                        this, vm, new ChildWindowOptions { Typ = eChildWindowTyp.Empty, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen }, "");
                    nettoChild.InnerSaveCommand = new DelegateCommand((a) =>
                    {
                        // Zero or negative input is ignored, yet the dialog still closes below.
                        if (JahreseinkommenInputValue > 0)
                        {
                            // Which monthly field receives the value depends on
                            // Ergebnisse.ZeigeRentenangaben: Visible writes RentePension, any
                            // other value writes Bruttogehalt.
                            if (Fall.Kunde.Ergebnisse.ZeigeRentenangaben == eVisibility.Visible)
                            {
                                // Turns the annual amount into a monthly one rounded to two
                                // decimals, e.g. 50000 entered gives 50000 / 12 = 4166.666…,
                                // stored as 4166.67.
                                Fall.Kunde.Gehaltsangaben.RentePension = Math.Round(JahreseinkommenInputValue / 12,2);
                            }
                            else
                            {
                                Fall.Kunde.Gehaltsangaben.Bruttogehalt = Math.Round(JahreseinkommenInputValue / 12, 2);
                            }
                        }

                        nettoChild.OutAnimation(false, false);
                    });
                    vm.ChildWindowContent = nettoChild;

                }
                );

            // Partner counterpart of JahreseinkommenInputK: the prompt is chosen from
            // Fall.Ehepartner's occupation group, and the value is written into Fall.Partner's
            // salary data.
            JahreseinkommenInputP = new DelegateCommand(
                (x) =>
                {
                    JahreseinkommenInputValue = 0;
                    childInputBox cib = new childInputBox(Steuerelemente.ColumnType.Euro, "Eingabe",
                        "Bitte geben Sie das Brutto-Jahreseinkommen ein!", "JahreseinkommenInputValue");

                    if (Fall.Ehepartner.Berufsgruppe == eBerufsgruppe.Rentner || Fall.Ehepartner.Berufsgruppe == eBerufsgruppe.Rentner)
                    {
                        cib = new childInputBox(Steuerelemente.ColumnType.Euro, "Eingabe",
                       "Bitte geben Sie Jahresrente/Pension ein!", "JahreseinkommenInputValue");
                    }
                    else
                    {
                        cib = new childInputBox(Steuerelemente.ColumnType.Euro, "Eingabe",
                        "Bitte geben Sie das Brutto-Jahreseinkommen ein!", "JahreseinkommenInputValue");
                    }

                    ChildWindow nettoChild = new ChildWindow(cib,
                        this, vm, new ChildWindowOptions { Typ = eChildWindowTyp.Empty, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen }, "");
                    nettoChild.InnerSaveCommand = new DelegateCommand((a) =>
                    {
                        if (JahreseinkommenInputValue > 0)
                        {
                            if (Fall.Partner.Ergebnisse.ZeigeRentenangaben == eVisibility.Visible)
                            {
                                Fall.Partner.Gehaltsangaben.RentePension = Math.Round(JahreseinkommenInputValue / 12, 2);
                                // Writes the stored monthly value to the System.Diagnostics trace
                                // listeners, e.g. 30000 entered traces 2500; it has no other
                                // effect.
                                System.Diagnostics.Trace.WriteLine(Fall.Partner.Gehaltsangaben.RentePension);
                            }
                            else
                            {
                                Fall.Partner.Gehaltsangaben.Bruttogehalt = Math.Round(JahreseinkommenInputValue / 12, 2);
                                System.Diagnostics.Trace.WriteLine(Fall.Partner.Gehaltsangaben.Bruttogehalt);
                            }
                        }

                        nettoChild.OutAnimation(false, false);
                    });
                    vm.ChildWindowContent = nettoChild;
                }
                );

            // Opens the childZusatzBG dialog with a view model built on the customer; setting
            // ChildWindowViewModel links that model to the hosting view model.
            ShowBGZusatzCommandKunde = new DelegateCommand(
                (x) =>
                {
                    childZusatzBGViewModel viewModel = new childZusatzBGViewModel(_Fall.Kunde)
                    {
                        ChildWindowViewModel = vm
                    };
                    vm.ChildWindowContent = new ChildWindow(eRechner.childZusatzBG, viewModel, vm);
                });

            ShowBGZusatzCommandPartner = new DelegateCommand(
                (x) =>
                {
                    childZusatzBGViewModel viewModel = new childZusatzBGViewModel(_Fall.Partner)
                    {
                        ChildWindowViewModel = vm
                    };
                    vm.ChildWindowContent = new ChildWindow(eRechner.childZusatzBG, viewModel, vm);
                });



            // The ZVK dialogs get a ZVKEingabenModel built on the customer or partner; no
            // InnerSaveCommand is attached here.
            ShowZVKEingabenK = new DelegateCommand(
                (x) =>
                {
                    vm.ChildWindowContent = new ChildWindow(eRechner.ZVKEingaben, new ZVKEingabenModel(Fall.Kunde) { ChildWindowViewModel = vm }, vm);
                }
                );

            ShowZVKEingabenP = new DelegateCommand(
                (x) =>
                {
                    vm.ChildWindowContent = new ChildWindow(eRechner.ZVKEingaben, new ZVKEingabenModel(Fall.Partner) { ChildWindowViewModel = vm }, vm);
                }
                );

            ShowKircheKundeCommand = new DelegateCommand(
                (x) =>
                {
                    // The church-tax dialogs open only in the Profiversion; any other edition gets
                    // FPProWarning and the command returns without opening anything.
                    if (Registrierung.FPVersionStatic != eFPVersion.Profiversion)
                    {
                        MessageBoxHelper.FPProWarning();
                        return;
                    }
                    vm.ChildWindowContent = new ChildWindow(eRechner.Kirchensteuer,
                        new KirchensteuerDialogModel(Fall.Kunde) { ChildWindowViewModel = vm }, vm);
                }
                    );

            ShowKirchePartnerCommand = new DelegateCommand(
                (x) =>
                {
                    if (Registrierung.FPVersionStatic != eFPVersion.Profiversion)
                    {
                        MessageBoxHelper.FPProWarning();
                        return;
                    }
                    vm.ChildWindowContent = new ChildWindow(eRechner.Kirchensteuer,
                        new KirchensteuerDialogModel(Fall.Ehepartner) { ChildWindowViewModel = vm }, vm);
                }
                );

            ShowKVKundeCommand = new DelegateCommand(
                (x) =>
                {
                    // Besides the person, the KV dialog model also receives this view model.
                    vm.ChildWindowContent = new ChildWindow(eRechner.KrankViewChild,
                    new KrankenversicherungDialogModel(Fall.Kunde, this) { ChildWindowViewModel = vm }, vm);
                }
                    );

            ShowKVPartnerCommand = new DelegateCommand(
                (x) =>
                {
                    vm.ChildWindowContent = new ChildWindow(eRechner.KrankViewChild,
                    new KrankenversicherungDialogModel(Fall.Ehepartner, this) { ChildWindowViewModel = vm }, vm);
                }
                );

            ShowGehaltsangabenKundeCommand = new DelegateCommand(
                (x) =>
                {
                    // The salary dialog receives both the person and the whole Fall.
                    vm.ChildWindowContent = new ChildWindow(eRechner.GehaltsangabenAuswahl,
                    new GehaltsangabenViewModel(Fall.Kunde, Fall) { ChildWindowViewModel = vm }, vm);
                }
                    );

            ShowGehaltsangabenPartnerCommand = new DelegateCommand(
                (x) =>
                {
                    vm.ChildWindowContent = new ChildWindow(eRechner.GehaltsangabenAuswahl,
                    new GehaltsangabenViewModel(Fall.Ehepartner, Fall) { ChildWindowViewModel = vm }, vm);
                }
                );

            ShowKinderCommand = new DelegateCommand(
                (x) =>
                {
                    // The children sub-window gets vm as a constructor argument and
                    // ChildWindowOptions with DoClose set, while the other dialogs here use
                    // default options.
                    vm.ChildWindowContent = new ChildWindow(eRechner.Kinder_SubWindow, new Kinder_SubWindow_ViewModel(vm), vm,
                                                            new ChildWindowOptions { DoClose = true });
                }
                );

            // Constructs a SubWindow for Faktorverfahren directly instead of assigning anything to
            // vm.ChildWindowContent.
            FaktorVerfahren = new DelegateCommand((x) => new SubWindow(eRechner.Faktorverfahren));

            ShowZVE = new DelegateCommand(
                (x) =>
                {
                    // Opens the short retirement evaluation without selecting a tab.
                    vm.ChildWindowContent = new ChildWindow(eRechner.AuwRuhest,
                        new AuswertungRuhestandShortViewModel() { ChildWindowViewModel = vm }, vm);
                }
                );

            ShowZVE2 = new DelegateCommand(
                (x) =>
                {
                    ChildWindow childWindow = new ChildWindow(eRechner.AuwRuhest,
                        new AuswertungRuhestandShortViewModel() { ChildWindowViewModel = vm }, vm);
                    // Selects the starting tab by marital status: geschieden opens tab index 3,
                    // every other status opens index 2.
                    if (_Fall.Familienstand == eFamilienstand.geschieden)
                    {
                        childWindow.SetTabIndex(3);
                    }
                    else
                    {
                        childWindow.SetTabIndex(2);
                    }
                    vm.ChildWindowContent = childWindow;
                }
               );
        }

        /// <summary>
        /// True for the Steuerberater and Unternehmerversion editions, false for all others,
        /// including Profiversion.
        /// </summary>
        public bool IsFPLight =>
                Registrierung.FPVersionStatic == eFPVersion.Steuerberater
            ||  Registrierung.FPVersionStatic == eFPVersion.Unternehmerversion;

        /// <summary>
        /// After the base calculation, raises change notifications for Fall and Person so that
        /// bindings depending on them read their values again.
        /// </summary>
        protected override void Calculate()
        {
            base.Calculate();

            OnPropertyChanged("Fall");
            OnPropertyChanged("Person");
        }

        public HilfeTexte HilfeTexte { get; set; }


        #region Commands

        #region Commands Lebenszeitpunkt für RIV

        public System.Windows.Input.ICommand SetRentenAlterKunde { get; set; }

        public System.Windows.Input.ICommand SetRentenAlterPartner { get; set; }

        #endregion Commands Lebenszeitpunkt für RIV

        #region Commands Jahreseingabe

        /// <summary>
        /// Private setters, unlike most other commands here, so only the constructor can assign
        /// these two.
        /// </summary>
        public System.Windows.Input.ICommand JahreseinkommenInputK { get; private set; }
        public System.Windows.Input.ICommand JahreseinkommenInputP { get; private set; }

        /// <summary>
        /// Shared by both annual-income dialogs; it holds an annual amount, which the save commands
        /// divide by 12.
        /// </summary>
        public double JahreseinkommenInputValue { get; set; }

        /// <summary>
        /// Shared by both retirement-date dialogs; each opening overwrites it with the respective
        /// person's current date before the box is shown.
        /// </summary>
        public DateTime Rentenbeginnzeitpunkt { get; set; }

        #endregion Commands Jahreseingabe

        public System.Windows.Input.ICommand ShowBGZusatzCommandKunde { get; set; }

        public System.Windows.Input.ICommand ShowBGZusatzCommandPartner { get; set; }

        public System.Windows.Input.ICommand ShowKircheKundeCommand { get; set; }

        public System.Windows.Input.ICommand ShowKirchePartnerCommand { get; set; }


        public double zvEVorgabe { get; set; }

        public System.Windows.Input.ICommand FaktorVerfahren { get; private set; }

        public System.Windows.Input.ICommand ShowKVKundeCommand { get; set; }

        public System.Windows.Input.ICommand ShowKVPartnerCommand { get; set; }

        public System.Windows.Input.ICommand ShowGehaltsangabenKundeCommand { get; set; }

        public System.Windows.Input.ICommand ShowGehaltsangabenPartnerCommand { get; set; }

        public System.Windows.Input.ICommand ShowKinderCommand { get; set; }

        public System.Windows.Input.ICommand ShowZVE { get; set; }

        public System.Windows.Input.ICommand ShowZVE2 { get; set; }

        public System.Windows.Input.ICommand ShowZVKEingabenK { get; set; }

        public System.Windows.Input.ICommand ShowZVKEingabenP { get; set; }

        #endregion Commands

        /// <summary>
        /// Read-only pass-through to the current Fall's income list; it dereferences Fall, so it
        /// throws while Fall is null.
        /// </summary>
        public FpList<Einnahme> Einnahmen
        {
            get
            {
                return Fall.Einnahmen.Liste;
            }
        }

        public Fall Fall
        {
            get { return _Fall; }
            // Raises the Fall notification on every assignment, even when the same object is set
            // again.
            set
            {
                _Fall = value;
                OnPropertyChanged("Fall");
            }
        }

        #region Texte für ToolTips und co

        /// <summary>
        /// Plain text with an embedded CRLF break, while the texts that follow are HTML fragments.
        /// </summary>
        public string TTTBruttoVorgeben => "Hier können Sie das Jahresbruttoeinkommen vorgeben. Sonderzahlungen werden dabei monatlich\r\n" +
                                         "umgelegt. Für eine detailliertere Erfassung verwenden Sie bitte die Untermaske Gehaltsdetails.";

        public string EinkommenUnterschiedNetto => "<p><b>Durchschnittliche monatliche Nettogehalt</b></p>" +
            "<p>Das durchschnittliche monatliche Nettogehalt wird auf Basis des Programmablaufplans ermittelt " +
            "und berücksichtigt keine Sonderzahlungen.</p>" +
            "<p><b>Durchschnittliche monatliche Nettoeinkünfte</b></p>" +
            "<p>Die durchschnittlichen monatlichen Nettoeinkünfte unterhalb der angezeigten „weiteren positiven / negativen Einkünfte" +
            " berücksichtigt zusätzlich folgende Punkte:" +
            "<ul>" +
            "<li>weitere Einkünfte (z.B, aus Vermietung und Verpachtung, Kapitalvermögen,...)</li>" +
            "<li>Werbungskosten</li>" +
            "<li>Kindergeld</li>" +
            "<li>Abschreibungen (z. B. aus vermieteten Immobilen, Zinsen aus Darlehen)</li>" +
            "<li>Belastungen aus Darlehen</li>" +
            "<li>Beiträge zur PKV</li>" +
            "<li>Beiträgen zu Altersvorsorgeverträgen</li>" +
            "</ul></p>" +
            "<p>Somit können erhebliche Abweichungen zwischen beiden Werten entstehen.</p>";

        public string VorsorgungswerkHinweis => "<p>Bitte tragen Sie hier den kompletten Beitrag inkl. ggf. vorhandenem AG-Zuschuss ein. " +
            "Der Arbeitgeberzuschuss wird bei der Berufsgruppe „Arbeitnehmer (Kammerberuf)“ automatisch ausgerechnet und im Rahmen der Günstigerprüfung verrechnet.</p>";

        public string zvEHinweis => "<p>Das hier gezeigte zu versteuernde Jahreseinkommen kann sich bei der späteren Erfassung von Beiträgen zu Vorsorgen" +
            " der Schicht 1,2,3 noch ändern, sofern sich diese Altersvorsorgeaufwendungen steuer- und/oder SV-mindernd auswirken.</p>";

        public string NettoeinkommenHinweis => "<p>Das hier gezeigte Nettoeinkommen berücksichtigt die Summe aller Einkünfte und die bisher erfassten " +
            "steuermindernden Faktoren. Es kann sich bei der späteren Erfassung von Beiträge zu Vorsorgen der Schicht 1, 2, 3 noch ändern, sofern sich diese " +
            "Altersvorsorgeaufwendungen steuer- und/oder SV-mindernd auswirken.</p>";
        #endregion
    }

}
