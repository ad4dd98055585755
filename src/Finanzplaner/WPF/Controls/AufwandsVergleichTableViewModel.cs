/*
 * Builds the table data comparing contributions and payouts for one retirement provision type. The
 * constructor stores the selection flags and the starting result, hooks Calculate to the
 * retirement model's CalculationNeeded event and runs it once. Calculate picks the current result
 * object from that model and chooses which of three savings-phase tables is shown. It then
 * rebuilds the footer rows and per-year collections and raises change notifications by name,
 * because the properties do not raise them. Printing writes a title and, in optimisation views,
 * the suggestion index into the shared case input before opening the print dialog; ExcelExport
 * writes the yearly rows to a worksheet.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Finanzplaner;
using FinanzplanerWPF.Common.Hilfsklassen;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Allgemein;
using Steuerelemente;

using Finanzplaner.Kundenverwaltung;
using Finanzplaner.WPF.Rechner;
using Finanzplaner.ViewModel;

namespace Finanzplaner.WPF.Controls
{
    internal sealed class AufwandsvergleichTableViewModel : ViewModelBaseGUI
    {
        # region Members

        /// <summary>
        /// Current result shown by the table. Calculate replaces it whenever a matching result is
        /// found in RuhestandModel; otherwise it keeps its previous value, which at first is the
        /// object passed to the constructor.
        /// </summary>
        private DurchfuehrungswegErgebnis Erg;

        /// <summary>
        /// Fixed at construction from the initial result, and used only to choose which named
        /// result of RuhestandModel.Ergebnis Calculate reads.
        /// </summary>
        private eVorsorgeart _Vorsorgeart;
        private Boolean _IstBenoetigeBruttoRente = false;
        /// <summary>
        /// When true, this flag takes precedence over _IstBenoetigeBruttoRente and the suggestion
        /// index in Calculate.
        /// </summary>
        private Boolean _IstAufwandsvergleich;
        /// <summary>
        /// Position in RuhestandModel.Vorschlaege. It is used only when neither flag is set, with
        /// -1 meaning no suggestion, and it is also saved for printing optimisation views.
        /// </summary>
        private int _VorsorgenIndex;
        #endregion

        # region Construction

        internal AufwandsvergleichTableViewModel(RuhestandsdisplayViewModel _RuhestandModel, 
            DurchfuehrungswegErgebnis erg, bool isBB, Boolean isAv, int VI)
        {
            
            // _Vorsorgeart is read from erg before Erg itself is assigned, so erg must not be null
            // here.
            _Vorsorgeart = erg.Vorsorgeart;
            _IstBenoetigeBruttoRente = isBB;
            _IstAufwandsvergleich = isAv;
            _VorsorgenIndex = VI;
            // RuhestandModel has to be set before Calculate runs below, because every branch of
            // Calculate reads from it.
            RuhestandModel = _RuhestandModel;

            this.ShowGOC = false;

            this.Drucker = new DelegateCommand(this.DruckenAction);

            this.Erg = erg;
            // From here on, each CalculationNeeded event re-runs Calculate, so the table follows
            // later recalculations of the retirement model.
            _RuhestandModel.CalculationNeeded += (sender, e) => Calculate();

            // Runs once now, so all table and footer properties are filled before the view first
            // binds to them.
            Calculate();
        }

        /// <summary>
        /// Visible only for Riester results, where the extra subsidy output applies.
        /// </summary>
        public Visibility ZeigeZulagen { get; set; }

        public DurchfuehrungswegErgebnis Ergebnisse
        {
            get
            {
                return Erg;
            }
        }

        /// <summary>
        /// Calculate refreshes Erg from the retirement model and derives all bound table properties
        /// from it. With both flags false and _VorsorgenIndex at -1, it keeps the current Erg and
        /// only rebuilds the derived data.
        /// </summary>
        protected override void Calculate()
        {
            if (_IstAufwandsvergleich)
            {
                // Maps the provision type to the actual-contribution result of the same type. A
                // type outside these six leaves Erg unchanged.
                if (_Vorsorgeart == eVorsorgeart.BasisRente)
                    Erg = RuhestandModel.Ergebnis.BasisRente;
                else if (_Vorsorgeart == eVorsorgeart.DirektversicherungNach363)
                    Erg = RuhestandModel.Ergebnis.Direktversicherung;
                else if (_Vorsorgeart == eVorsorgeart.UKasse)
                    Erg = RuhestandModel.Ergebnis.UKasse;
                else if (_Vorsorgeart == eVorsorgeart.RiesterRentePrivat)
                    Erg = RuhestandModel.Ergebnis.RiesterRente;
                else if (_Vorsorgeart == eVorsorgeart.PrivateRentenversicherungKW)
                    Erg = RuhestandModel.Ergebnis.Leibrente;
                else if (_Vorsorgeart == eVorsorgeart.InvestmentAuszahlplan)
                    Erg = RuhestandModel.Ergebnis.InvestmentAuszahlplan;

            }
            else if (_IstBenoetigeBruttoRente)
            {
                // Same mapping, but to the target results named with Soll, which are used when the
                // required gross pension view is active.
                if (_Vorsorgeart == eVorsorgeart.BasisRente)
                    Erg = RuhestandModel.Ergebnis.BasisRenteSoll;
                else if (_Vorsorgeart == eVorsorgeart.DirektversicherungNach363)
                    Erg = RuhestandModel.Ergebnis.DirektversicherungSoll;
                else if (_Vorsorgeart == eVorsorgeart.UKasse)
                    Erg = RuhestandModel.Ergebnis.UKasseSoll;
                else if (_Vorsorgeart == eVorsorgeart.RiesterRentePrivat)
                    Erg = RuhestandModel.Ergebnis.RiesterRenteSoll;
                else if (_Vorsorgeart == eVorsorgeart.PrivateRentenversicherungKW)
                    Erg = RuhestandModel.Ergebnis.LeibrenteSoll;
                else if (_Vorsorgeart == eVorsorgeart.InvestmentAuszahlplan)
                    Erg = RuhestandModel.Ergebnis.InvestmentAuszahlplanSoll;
            }
            else if(_VorsorgenIndex != -1 )
            {
                // An index past the end of Vorschlaege, for example index 3 when there are 3
                // suggestions, keeps the previous Erg instead of throwing.
                if(_VorsorgenIndex <= RuhestandModel.Vorschlaege.Count -1)
                    Erg = RuhestandModel.Vorschlaege[_VorsorgenIndex].Ergebnisse.DurchfuehrungswegErgebnis;
            }

            // Layout follows Erg.Vorsorgeart and not _Vorsorgeart, so a result taken from a
            // suggestion decides its own table, even if its type differs from the one given at
            // construction.
            if (Erg.Vorsorgeart == eVorsorgeart.BasisRente)
            {
                ZeigeBasisRentetabelle = Visibility.Visible;
                ZeigeDVTabelle = Visibility.Collapsed;
                ZeigeRiesterTabelle = Visibility.Collapsed;
                // Only the footer pair of the visible table is rebuilt. The other two pairs keep
                // their earlier contents but are hidden.
                FooterCellsSummeAnsparung1 = FuelleSummenListenAnsparung(Erg.SummeAnsparung, Erg.Vorsorgeart);
                FooterCellsDSAnsparung1 = FuelleSummenListenAnsparung(Erg.DurchschnittAnsparung, Erg.Vorsorgeart, true);
            }
            else if (Erg.Vorsorgeart == eVorsorgeart.DirektversicherungNach363 || Erg.Vorsorgeart == eVorsorgeart.UKasse)
            {
                // Direct insurance and UKasse share one table layout, so both fill the second
                // footer pair.
                ZeigeBasisRentetabelle = Visibility.Collapsed;
                ZeigeDVTabelle = Visibility.Visible;
                ZeigeRiesterTabelle = Visibility.Collapsed;
                FooterCellsSummeAnsparung2 = FuelleSummenListenAnsparung(Erg.SummeAnsparung, Erg.Vorsorgeart);
                FooterCellsDSAnsparung2 = FuelleSummenListenAnsparung(Erg.DurchschnittAnsparung, Erg.Vorsorgeart, true);
            }
            else if (Erg.Vorsorgeart == eVorsorgeart.RiesterRentePrivat)
            {
                ZeigeBasisRentetabelle = Visibility.Collapsed;
                ZeigeDVTabelle = Visibility.Collapsed;
                ZeigeRiesterTabelle = Visibility.Visible;
                FooterCellsSummeAnsparung3 = FuelleSummenListenAnsparung(Erg.SummeAnsparung, Erg.Vorsorgeart);
                FooterCellsDSAnsparung3 = FuelleSummenListenAnsparung(Erg.DurchschnittAnsparung, Erg.Vorsorgeart, true);
            }
            else //LV
            {
                // Remaining types, such as private annuity and investment payout plans, show none
                // of the three savings-phase tables. Only the general table and its footers apply
                // to them.
                ZeigeBasisRentetabelle = Visibility.Collapsed;
                ZeigeDVTabelle = Visibility.Collapsed;
                ZeigeRiesterTabelle = Visibility.Collapsed;

            }
            if( Erg.Vorsorgeart == eVorsorgeart.RiesterRentePrivat)
            {
                ZeigeZulagen = Visibility.Visible;
            }
            else
            {
                ZeigeZulagen = Visibility.Collapsed;
            }
            
            // The general footers are built for every type. The Riester flag is passed, but
            // FuelleSummenListen builds the same columns either way.
            FooterCellsSumme = FuelleSummenListen(Erg.Summe, Erg.Vorsorgeart == eVorsorgeart.RiesterRentePrivat);
            FooterCellsDS = FuelleSummenListen(Erg.Durchschnitt, Erg.Vorsorgeart == eVorsorgeart.RiesterRentePrivat, true); 
            // New collection instances are created here, so the grid picks up the new year rows
            // through the notifications below instead of through changes to the collections.
            ZahlungenDetailsAnsparrung = new ObservableCollection<DurchfuehrungswegErgebnisAnsparJahr>(this.Erg.JahreAnsparung);
            ZahlungenDetails = new ObservableCollection<DurchfuehrungswegErgebnisJahr>(this.Erg.Jahre);
            ShowAufwandsvergleichColumn =  Erg.Vorsorgeart == eVorsorgeart.RiesterRentePrivat;

            // The properties below have plain setters, so these named notifications are the only
            // way the view learns of new values. A property added to Calculate needs its own call
            // here.
            OnPropertyChanged("FooterCellsSummeAnsparung1");
            OnPropertyChanged("FooterCellsDSAnsparung1");
            OnPropertyChanged("FooterCellsSummeAnsparung2");
            OnPropertyChanged("FooterCellsDSAnsparung2");
            OnPropertyChanged("FooterCellsSummeAnsparung3");
            OnPropertyChanged("FooterCellsDSAnsparung3");

            OnPropertyChanged("ZahlungenDetailsAnsparrung");
            OnPropertyChanged("ZahlungenDetails");
            OnPropertyChanged("FooterCellsSumme");
            OnPropertyChanged("FooterCellsDS");
            OnPropertyChanged("ShowAufwandsvergleichColumn");
            OnPropertyChanged("ZeigeBasisRentetabelle");
            OnPropertyChanged("ZeigeDVTabelle");
            OnPropertyChanged("ZeigeRiesterTabelle");
            OnPropertyChanged("ZeigeZulagen");
        }


        /// <summary>
        /// Source of all results, suggestions and the recalculation event. It is also read when
        /// printing.
        /// </summary>
        public RuhestandsdisplayViewModel RuhestandModel { get; set; }

        /// <summary>
        /// Führt den Druckausdruck aus
        /// </summary>
        private void DruckenAction(object parameter)
        {
            // Settings are written into the shared case input, where the print step reads them.
            var fall = XmlDataWPF.Instance.Eingaben.Fall;
            fall.EingabenRuhestandsplanung.TitelAusdruckAufwandsvergleich = this.RuhestandModel.AufwandsvergleichTyp;
            // Only a title containing Optimierung stores the suggestion index. For other titles,
            // the previously stored index stays unchanged.
            if (fall.EingabenRuhestandsplanung.TitelAusdruckAufwandsvergleich.Contains("Optimierung"))
            {
                fall.EingabenRuhestandsplanung.IndexAusdruckAufwandsvergleich = this._VorsorgenIndex;
            }
            ChildWindowContent = new Rechner.ChildWindow(new Common.PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetAufwandsvergleichPO(),
                eZuordnung.keine, true, false), this);
        }
        /// <summary>
        /// Export nach Excel
        /// </summary>
        private void ExcelAction(object parameter)
        {
            // The file name callback passed here does nothing, so any follow-up after the export
            // is left to the helper.
            this.ChildWindowContent = (new ExcelExportHelper()).DoExport(true, "Ruhestandsdisplay", this, filename => { });
        }

        public Visibility ZeigeBasisRentetabelle { get; set; }
        
        public Visibility ZeigeDVTabelle { get; set; }
       
        /// <summary>
        /// Für Riester Extra Ausgabe Zulagen
        /// </summary>

        public Visibility ZeigeRiesterTabelle { get; set; }

        /// <summary>
        /// Die Spalte Aufwandsvergleich ist gefüllt
        /// </summary>
        public bool ShowAufwandsvergleichColumn { get; set; }

        /// <summary>
        /// Footer rows numbered 1, 2 and 3 belong to the basis pension, direct insurance or UKasse,
        /// and Riester tables. Each has a sum row and a monthly-average row.
        /// </summary>
        public List<fpFooterCell> FooterCellsSummeAnsparung1 { get; private set; }

        public List<fpFooterCell> FooterCellsDSAnsparung1 { get; private set; }

        public List<fpFooterCell> FooterCellsSummeAnsparung2 { get; private set; }

        public List<fpFooterCell> FooterCellsDSAnsparung2 { get; private set; }

        public List<fpFooterCell> FooterCellsSummeAnsparung3 { get; private set; }

        public List<fpFooterCell> FooterCellsDSAnsparung3 { get; private set; }

        /// <summary>
        /// Savings-phase year rows of the current result, copied from Erg.JahreAnsparung on every
        /// Calculate.
        /// </summary>
        public ObservableCollection<DurchfuehrungswegErgebnisAnsparJahr> ZahlungenDetailsAnsparrung { get; private set; }

        /// <summary>
        /// Year rows for the general contribution and payout table, copied from Erg.Jahre.
        /// </summary>
        public ObservableCollection<DurchfuehrungswegErgebnisJahr> ZahlungenDetails { get; private set; }

        public List<fpFooterCell> FooterCellsSumme { get; private set; }

        public List<fpFooterCell> FooterCellsDS { get; private set; }


        /// <summary>
        ///  Erste Tabelle Fußzeile
        /// </summary>
        private List<fpFooterCell> FuelleSummenListenAnsparung (DurchfuehrungswegErgebnisAnsparJahr dw, eVorsorgeart Vorsorgeart, Boolean Durchschnitt = false)
        {
            List<fpFooterCell> li = new List<fpFooterCell>();
            // Both rows of this table use plain number formatting, unlike FuelleSummenListen,
            // which switches to the euro format for sums.
            eStringFormat format = eStringFormat.number;
            
            if (Durchschnitt)
            {
                li.Add(new fpFooterCell("Ø p.M."));
            }
            else
            {
                li.Add(new fpFooterCell("Σ"));
            }

            if (Vorsorgeart == eVorsorgeart.BasisRente)
            {
                li.Add(new fpFooterCell(dw.Bruttobeitrag, format));
                li.Add(new fpFooterCell(dw.Steuervorteil, format));
                li.Add(new fpFooterCell(dw.Nettoaufwand, format));
                
                // A subsidy rate is meaningful only as an average, so the sum row gets an empty
                // cell there to keep the columns aligned.
                if (Durchschnitt)
                    li.Add(new fpFooterCell(dw.Foerderquote, eStringFormat.NumberPercent));
                else
                    li.Add(new fpFooterCell(""));
                // These three columns exist only in the basis pension table, after the rate
                // column.
                li.Add(new fpFooterCell(dw.SteuervorteilAEG, format));
                li.Add(new fpFooterCell(dw.SummeSteuervorteile, format));
                li.Add(new fpFooterCell(dw.NettoaufwandNachSteuervorteilen, format));
            }
            else if (Vorsorgeart == eVorsorgeart.DirektversicherungNach363 || Vorsorgeart == eVorsorgeart.UKasse)
            {
                li.Add(new fpFooterCell(dw.Bruttobeitrag, format));
                li.Add(new fpFooterCell(dw.VWLUmschichtung, format));
                li.Add(new fpFooterCell(dw.AGzuschuss, format));
                li.Add(new fpFooterCell(dw.Steuervorteil, format));
                li.Add(new fpFooterCell(dw.SVErsparnisse, format));
                li.Add(new fpFooterCell(dw.Gesamtfoerderung, format));
                li.Add(new fpFooterCell(dw.Nettoaufwand, format));
                if (Durchschnitt)
                    li.Add(new fpFooterCell(dw.Foerderquote, eStringFormat.NumberPercent));
                else
                    li.Add(new fpFooterCell(""));
            }
            else if (Vorsorgeart == eVorsorgeart.RiesterRentePrivat)
            {
                li.Add(new fpFooterCell(dw.Bruttobeitrag, format));
                li.Add(new fpFooterCell(dw.Grundzulage, format));
                li.Add(new fpFooterCell(dw.Kinderzulage, format));
                li.Add(new fpFooterCell(dw.Eigenbeitrag, format));
                li.Add(new fpFooterCell(dw.Steuervorteil, format));
                li.Add(new fpFooterCell(dw.Gesamtfoerderung, format));
                li.Add(new fpFooterCell(dw.Nettoaufwand, format));
                if (Durchschnitt)
                    li.Add(new fpFooterCell(dw.Foerderquote, eStringFormat.NumberPercent));
                else
                    li.Add(new fpFooterCell(""));
            }
            else if (Vorsorgeart == eVorsorgeart.PrivateRentenversicherungKW || Vorsorgeart == eVorsorgeart.InvestmentAuszahlplan)
            {
                // These types have no subsidy or social-insurance columns, so they get only gross
                // contribution, tax advantage, net cost and rate.
                li.Add(new fpFooterCell(dw.Bruttobeitrag, format));

                li.Add(new fpFooterCell(dw.Steuervorteil, format));
                li.Add(new fpFooterCell(dw.Nettoaufwand, format));
                if (Durchschnitt)
                    li.Add(new fpFooterCell(dw.Foerderquote, eStringFormat.NumberPercent));
                else
                    li.Add(new fpFooterCell(""));
            }

            

            return li;
        }
        /// <summary>
        ///  Zweite Tabelle Fußzeile
        /// </summary>
        private List<fpFooterCell> FuelleSummenListen(DurchfuehrungswegErgebnisJahr dw, Boolean isRiester, Boolean Durchschnitt = false)
        {

            List<fpFooterCell> li = new List<fpFooterCell>();
            eStringFormat format;
            // Sums are shown in the euro format and averages as plain numbers, so the format is
            // chosen together with the label.
            if (Durchschnitt)
            {
                format = eStringFormat.number;
                li.Add(new fpFooterCell("Ø p.M."));
            }
            else 
            {
                format = eStringFormat.euroNull;
                li.Add(new fpFooterCell("Σ"));
            }
            
            li.Add(new fpFooterCell(dw.Brutto, format));
            li.Add(new fpFooterCell(dw.Steuern, format));
            li.Add(new fpFooterCell(dw.SV, format));
            li.Add(new fpFooterCell(dw.Zulagen, format));
            li.Add(new fpFooterCell(dw.Netto, format));
            li.Add(new fpFooterCell(dw.BruttoAuszahlung, format));
            li.Add(new fpFooterCell(dw.SteuerAuszahlung, format));
            li.Add(new fpFooterCell(dw.SVAuszahlung, format));
            li.Add(new fpFooterCell(dw.NettoAuszahlung, format));
            li.Add(new fpFooterCell(""));

            return li;
        }


        # endregion

        # region Export

        /// <summary>
        /// Writes one worksheet table: a header row of 11 column titles, then one row per entry in
        /// Erg.Jahre with 11 values each. Every amount is turned into euro text before export, so
        /// the sheet holds strings rather than numbers.
        /// </summary>
        private void ExcelExport(string filename)
        {

            // The initial capacity of 3 only reserves space; a single table is added.
            List<FipoDataTable> dataTables = new List<FipoDataTable>(3);
            FipoDataTable summenTabelle = new FipoDataTable();
            summenTabelle.TableName = "Verlauf";

            summenTabelle.Rows.Add(
            "Jahr"
            , "Bruttobeitrag", "Steuerersparnis", "SV-Ersparnis", "Zulagen", "Nettobelastung"
            , "Bruttorente", "Steuerbelastung", "SV-Belastung", "Netto-Auszahlung", "Wert des Kapitalkontos");

            // Reads Erg at the time of export, so the sheet reflects the most recent Calculate.
            for (int i = 0; i < this.Erg.Jahre.Count; ++i)
            {
                summenTabelle.Rows.Add(
                    this.Erg.Jahre[i].Jahr.ToString() // 1=Jahr

                    , this.Erg.Jahre[i].Brutto.toEuroString(eStringFormatZero.None, false) // 2=Bruttobeitrag
                    , this.Erg.Jahre[i].Steuern.toEuroString(eStringFormatZero.None, false) // 3=Steuervorteil
                    , this.Erg.Jahre[i].SV.toEuroString(eStringFormatZero.None, false) // 4=SV-Vorteil
                    , this.Erg.Jahre[i].Zulagen.toEuroString(eStringFormatZero.None, false) // 5=Zulagen
                    , this.Erg.Jahre[i].Netto.toEuroString(eStringFormatZero.None, false) // 6=Nettoaufwand

                    , this.Erg.Jahre[i].BruttoAuszahlung.toEuroString(eStringFormatZero.None, false) // 7=Bruttorente
                    , this.Erg.Jahre[i].SteuerAuszahlung.toEuroString(eStringFormatZero.None, false) // 8=Steuerbelastung
                    , this.Erg.Jahre[i].SVAuszahlung.toEuroString(eStringFormatZero.None, false) // 9=SV-Belastung
                    , this.Erg.Jahre[i].NettoAuszahlung.toEuroString(eStringFormatZero.None, false) // 10=Nettorente
                    , this.Erg.Jahre[i].LiquidesVermoegen.toEuroString(eStringFormatZero.None, false) // 11=Vermoegen
                );
            }

            // Year rows must be added before this call, because the table is handed to the export
            // helper just below.
            dataTables.Add(summenTabelle);

            ExcelHelper.ExportDataTableToWorksheet(dataTables, filename);
        }


        # endregion
    }
}
