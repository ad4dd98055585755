/*
 * Presents one set of Günstigerprüfung results to a WPF view as a table footer, a column/area
 * chart and commands that open sub-windows. Both constructors call SetCommands first, which loads
 * the current case from XmlDataWPF and builds all six commands; the results object is then either
 * taken from that case or passed in, and it stays read-only afterwards. The three income-tax
 * commands write into the calculator input object held by XmlDataWPF and then open the income-tax
 * calculator window. The three check commands open the Günstigerprüfung window, either on this
 * view model or on a new view model wrapping the customer's or the partner's details.
 */
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using FinanzplanerWPF.Common.Hilfsklassen;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace Finanzplaner.WPF.Controls
{
    internal sealed class AuswertungRuhestandShortViewModel : ViewModelBaseGUI
    {
        /// <summary>
        /// Uses the results stored on the current case; ZeigeDetails is not assigned here, so it
        /// keeps the enum default, Visibility.Visible.
        /// </summary>
        public AuswertungRuhestandShortViewModel()
        {
            SetCommands();

            // Has to come after SetCommands, because that is where Fall is assigned; before it,
            // Fall is still null and this line would throw.
            _gpErgebnisse = Fall.Ergebnisse.GpErgebnisse;
        }

        /// <summary>
        /// Lets a caller show results other than the case's own; zeigeDetails chooses Visible or
        /// Collapsed, and leaving it out gives Collapsed.
        /// </summary>
        public AuswertungRuhestandShortViewModel(InvestitionsRechner.GuenstigerpruefungErgebnisse gpErgebnisse, bool zeigeDetails = false)
        {
            SetCommands();
            _gpErgebnisse = gpErgebnisse;
            if (zeigeDetails) ZeigeDetails = Visibility.Visible;
            else ZeigeDetails = Visibility.Collapsed; 
        }
        public Visibility ZeigeDetails { get; set; }

        private void SetCommands()
        {
            // Fall is assigned here rather than in the constructors, so the parameterless
            // constructor and every command action depend on this call having run.
            Fall = XmlDataWPF.Instance.Eingaben.Fall;
            ZeigeGünstigerprüfung = new DelegateCommand(ZeigeGünstigerprüfungAction);
            ZeigeGuenstigerpruefungKunde = new DelegateCommand(ZeigeGuenstigerpruefungKundeAction);
            ZeigeGünstigerprüfungPartner = new DelegateCommand(ZeigeGünstigerprüfungPartnerAction);

            Einkommensteuerrechner = new DelegateCommand(EinkommensteuerrechnerAction);
            EinkommensteuerrechnerKunde = new DelegateCommand(EinkommensteuerrechnerKundeAction);
            EinkommensteuerrechnerPartner = new DelegateCommand(EinkommensteuerrechnerPartnerAction);
        }

        /// <summary>
        /// Quellendaten für die Tabelle
        /// </summary>
        // Fall
        public Kundenverwaltung.Fall Fall { get; set; }
        // Günstigerprüfungsergebnisse
        private readonly InvestitionsRechner.GuenstigerpruefungErgebnisse _gpErgebnisse;
        public InvestitionsRechner.GuenstigerpruefungErgebnisse GpErgebnisse => _gpErgebnisse;

        // Einkommensteuerwerte nach Günstigerprüfung
        public List<Steuerelemente.fpFooterCell> FooterTextZDetails
        {
            get
            {
                // Builds a new seven-cell list on every read: a Σ label, an empty cell, then the
                // five ZDetailsSumme totals (Monatswert, Jahreswert, SteuerSV, JahreswertNetto,
                // MonatswertNetto) formatted as right-aligned currency.
                var list = new List<Steuerelemente.fpFooterCell>()
                {
                    new Steuerelemente.fpFooterCell("Σ")                   ,
                    new Steuerelemente.fpFooterCell(String.Empty)                                               ,
                    new Steuerelemente.fpFooterCell(GpErgebnisse.ZDetailsSumme.Monatswert          ,eStringFormat.currency,TextAlignment.Right),
                    new Steuerelemente.fpFooterCell(GpErgebnisse.ZDetailsSumme.Jahreswert          ,eStringFormat.currency,TextAlignment.Right),
                    new Steuerelemente.fpFooterCell(GpErgebnisse.ZDetailsSumme.SteuerSV            ,eStringFormat.currency,TextAlignment.Right),
                    new Steuerelemente.fpFooterCell(GpErgebnisse.ZDetailsSumme.JahreswertNetto     ,eStringFormat.currency,TextAlignment.Right),
                    new Steuerelemente.fpFooterCell(GpErgebnisse.ZDetailsSumme.MonatswertNetto     ,eStringFormat.currency,TextAlignment.Right),
                };

                return list;
            }
        }
        /// <summary>
        /// Shortcut into the results object; the same GPDetails also supplies the chart data for
        /// BestandModel.
        /// </summary>
        public GuenstigerpruefungErgebnisDetails GPDetails => _gpErgebnisse.GPDetails;

        // Einkommensteuerrechner
        public ICommand Einkommensteuerrechner { get; private set; }
        /// <summary>
        /// Prefills the calculator for the joint case: tax year from the forecast date, income and
        /// Einkommensersatzleistungen from the combined ErgebnisJahr, the children's allowance for
        /// eZuordnung.Beide, and the tax table derived from Familienstand.
        /// </summary>
        private void EinkommensteuerrechnerAction(object parameter)
        {
            var EinkommensteuerRechnerEingaben = XmlDataWPF.Instance.Eingaben.Einkommensteuerrechner;
            Int32 jahr = Fall.Prognosedatum.Year;
            EinkommensteuerRechnerEingaben.EinkommenVorgabe = eEinkommenVorgabe.Einkommen;
            EinkommensteuerRechnerEingaben.Steuerjahr = SteuerjahreConverter.ConvertFromInt(jahr);
            // The comparison year is set equal to the tax year, so both sides of the calculator
            // start from the same year.
            EinkommensteuerRechnerEingaben.SteuerjahrVergleich = EinkommensteuerRechnerEingaben.Steuerjahr;
            EinkommensteuerRechnerEingaben.zvE = _gpErgebnisse.ErgebnisJahr.Einkommen;
            EinkommensteuerRechnerEingaben.Bundesland = Fall.Kunde.Bundesland;
            EinkommensteuerRechnerEingaben.Kirchensteuerpflichtig = Fall.Kunde.Kirchensteuerpflichtig;
            EinkommensteuerRechnerEingaben.KinderFreibetrag = KinderfreibetragConverterGesamt.ConvertFromDouble(Fall.Kinder.GetKinderFreibetrag(jahr, eZuordnung.Beide));
            EinkommensteuerRechnerEingaben.Steuerberechnung_nach = FamilienstandConverter.ToSteuertabelle(Fall.Familienstand);
            EinkommensteuerRechnerEingaben.Einkommensersatzleistungen = _gpErgebnisse.ErgebnisJahr.Einkommensersatzleistungen;
            // The §10a allowances are passed as a tax adjustment only when they are non-zero and
            // AbzugBeiEinkommensteuer is true; otherwise the field is set to 0 so a value from an
            // earlier call on the same input object cannot remain.
            if (_gpErgebnisse.ErgebnisJahr.Zulagen_nach_Paragraph_10a_EStG != 0 && _gpErgebnisse.ErgebnisJahr.AbzugBeiEinkommensteuer)
            {
                EinkommensteuerRechnerEingaben.EinkommensteuerMehrungMinderung =
                    _gpErgebnisse.ErgebnisJahr.Zulagen_nach_Paragraph_10a_EStG;
            }
            else
            {
                EinkommensteuerRechnerEingaben.EinkommensteuerMehrungMinderung = 0;
            }

            // The two other adjustments are cleared on every call, since the input object lives in
            // XmlDataWPF and is reused between commands.
            EinkommensteuerRechnerEingaben.EinkommensMehrungMinderung = 0;
            EinkommensteuerRechnerEingaben.EinkommensteuerNeuMehrungMinderung = 0;

            // The window is opened only after every input is written; the created instance is not
            // kept.
            new SubWindow(eRechner.Einkommensteuer, Common.UIHelper.SubWinState);
        }

        public ICommand EinkommensteuerrechnerKunde { get; private set; }
        /// <summary>
        /// Same steps as the joint version, but income, Einkommensersatzleistungen and the
        /// allowance check use _gpErgebnisse.Kunde.ErgebnisJahr, and the children's allowance is
        /// the eZuordnung.Kunde share.
        /// </summary>
        private void EinkommensteuerrechnerKundeAction(object parameter)
        {
            var EinkommensteuerRechnerEingaben = XmlDataWPF.Instance.Eingaben.Einkommensteuerrechner;
            Int32 jahr = Fall.Prognosedatum.Year;
            EinkommensteuerRechnerEingaben.EinkommenVorgabe = eEinkommenVorgabe.Einkommen;
            EinkommensteuerRechnerEingaben.Steuerjahr = SteuerjahreConverter.ConvertFromInt(jahr);
            EinkommensteuerRechnerEingaben.SteuerjahrVergleich = EinkommensteuerRechnerEingaben.Steuerjahr;

            EinkommensteuerRechnerEingaben.zvE = _gpErgebnisse.Kunde.ErgebnisJahr.Einkommen;
            EinkommensteuerRechnerEingaben.Bundesland = Fall.Kunde.Bundesland;
            EinkommensteuerRechnerEingaben.Kirchensteuerpflichtig = Fall.Kunde.Kirchensteuerpflichtig;
            EinkommensteuerRechnerEingaben.KinderFreibetrag = KinderfreibetragConverterGesamt.ConvertFromDouble(Fall.Kinder.GetKinderFreibetrag(jahr, eZuordnung.Kunde));
            EinkommensteuerRechnerEingaben.Steuerberechnung_nach = 0; // Kunde ist Einzeln veranlagt
            EinkommensteuerRechnerEingaben.Einkommensersatzleistungen = _gpErgebnisse.Kunde.ErgebnisJahr.Einkommensersatzleistungen;
            if (_gpErgebnisse.Kunde.ErgebnisJahr.Zulagen_nach_Paragraph_10a_EStG != 0 && _gpErgebnisse.Kunde.ErgebnisJahr.AbzugBeiEinkommensteuer)
            {
                EinkommensteuerRechnerEingaben.EinkommensteuerMehrungMinderung =
                    _gpErgebnisse.Kunde.ErgebnisJahr.Zulagen_nach_Paragraph_10a_EStG;
            }
            else
            {
                EinkommensteuerRechnerEingaben.EinkommensteuerMehrungMinderung = 0;
            }

            EinkommensteuerRechnerEingaben.EinkommensMehrungMinderung = 0;
            EinkommensteuerRechnerEingaben.EinkommensteuerNeuMehrungMinderung = 0;
            new SubWindow(eRechner.Einkommensteuer, Common.UIHelper.SubWinState);
        }

        public ICommand EinkommensteuerrechnerPartner { get; private set; }
        /// <summary>
        /// Mirrors the customer version, but Bundesland and church-tax status come from
        /// Fall.Ehepartner and all amounts from _gpErgebnisse.Partner; Fall.Ehepartner has to be
        /// non-null or this throws.
        /// </summary>
        private void EinkommensteuerrechnerPartnerAction(object parameter)
        {
            var EinkommensteuerRechnerEingaben = XmlDataWPF.Instance.Eingaben.Einkommensteuerrechner;
            Int32 jahr = Fall.Prognosedatum.Year;
            EinkommensteuerRechnerEingaben.EinkommenVorgabe = eEinkommenVorgabe.Einkommen;
            EinkommensteuerRechnerEingaben.Steuerjahr = SteuerjahreConverter.ConvertFromInt(jahr);
            EinkommensteuerRechnerEingaben.SteuerjahrVergleich = EinkommensteuerRechnerEingaben.Steuerjahr;

            EinkommensteuerRechnerEingaben.zvE = _gpErgebnisse.Partner.ErgebnisJahr.Einkommen;
            EinkommensteuerRechnerEingaben.Bundesland = Fall.Ehepartner.Bundesland;
            EinkommensteuerRechnerEingaben.Kirchensteuerpflichtig = Fall.Ehepartner.Kirchensteuerpflichtig;
            EinkommensteuerRechnerEingaben.KinderFreibetrag = KinderfreibetragConverterGesamt.ConvertFromDouble(Fall.Kinder.GetKinderFreibetrag(jahr, eZuordnung.Partner));
            EinkommensteuerRechnerEingaben.Steuerberechnung_nach = 0;  // Partner ist Einzeln veranlagt
            EinkommensteuerRechnerEingaben.Einkommensersatzleistungen = _gpErgebnisse.Partner.ErgebnisJahr.Einkommensersatzleistungen;
            if (_gpErgebnisse.Partner.ErgebnisJahr.Zulagen_nach_Paragraph_10a_EStG != 0 && _gpErgebnisse.Partner.ErgebnisJahr.AbzugBeiEinkommensteuer)
            {
                EinkommensteuerRechnerEingaben.EinkommensteuerMehrungMinderung =
                    _gpErgebnisse.Partner.ErgebnisJahr.Zulagen_nach_Paragraph_10a_EStG;
            }
            else
            {
                EinkommensteuerRechnerEingaben.EinkommensteuerMehrungMinderung = 0;
            }

            EinkommensteuerRechnerEingaben.EinkommensMehrungMinderung = 0;
            EinkommensteuerRechnerEingaben.EinkommensteuerNeuMehrungMinderung = 0;
            new SubWindow(eRechner.Einkommensteuer, Common.UIHelper.SubWinState);
        }


        /// <summary>
        /// Abschnitt Übersicht - Bestand
        /// </summary>
        public Steuerelemente.ColumnAreaChartModel BestandModel
        {
            get
            {
                // A new chart model is built on every read from GPDetails.ChartData, with the
                // X-axis labels set to font size 12.
                var extract = new Common.Chart2GUIHelperOptions();
                extract.XAchseFontSize = 12;
                return Common.Chart2GUIHelper.GetColumnAreaChartModel(_gpErgebnisse.GPDetails.ChartData, extract);
            }
        }

        // Commands
        public ICommand ZeigeGünstigerprüfung { get; private set; }

        private void ZeigeGünstigerprüfungAction(object parameter)
        {
            // Passes this view model to the window; the year in the title is read from
            // Fall.Ergebnisse.GpErgebnisse, not from _gpErgebnisse, so after the second
            // constructor it can name a different year than the shown results.
            new SubWindow(eRechner.Guenstigerpruefung, SubWindowState.Normal, this, "Günstigerprüfung für das Jahr " +  Fall.Ergebnisse.GpErgebnisse.Jahr.ToString());
        }

        public ICommand ZeigeGuenstigerpruefungKunde { get; private set; }
        private void ZeigeGuenstigerpruefungKundeAction(object parameter)
        {
            // Wraps only the customer's GPDetails in a new check view model; the title year is
            // whatever the command parameter supplies, and a null parameter leaves the title
            // ending in "Jahr ".
            new SubWindow(eRechner.Guenstigerpruefung, SubWindowState.Normal, new WPF.Rechner.GuenstigerpruefungViewModel(_gpErgebnisse.Kunde.GPDetails), "Günstigerprüfung für das Jahr " + parameter);
        }

        public ICommand ZeigeGünstigerprüfungPartner { get; private set; }
        private void ZeigeGünstigerprüfungPartnerAction(object parameter)
        {
            // Partner counterpart of the customer command, built on
            // _gpErgebnisse.Partner.GPDetails with the same title rule.
            new SubWindow(eRechner.Guenstigerpruefung, SubWindowState.Normal, new WPF.Rechner.GuenstigerpruefungViewModel(_gpErgebnisse.Partner.GPDetails), "Günstigerprüfung für das Jahr " + parameter);
        }
    }
}
