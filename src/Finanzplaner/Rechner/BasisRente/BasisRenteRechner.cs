using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner.BasisRente
{
    /// <summary>
    /// Basis-Renten-Rechner (Rürup): rechnet für jedes Beitragsjahr von BasisRenteEingaben.von bis zum Jahr vor dem
    /// Rentenbeginn der gewählten Person die Günstigerprüfung des Falls zweimal, ohne und mit der neuen Basis-Rente
    /// (dem für das Jahr erfassten Beitrag), und weist den Steuervorteil der Basis-Rente als Unterschied der
    /// Einkommensteuer (inkl. Soli und KiSt) beider Läufe aus, dazu die Steuervorteile der bestehenden
    /// Vorsorgeaufwendungen, aus dem Bürgerentlastungsgesetz und aus dem Wegfall des Soli, wie die Günstigerprüfung
    /// sie für den Fall ohne die neue Basis-Rente ermittelt.
    /// </summary>
    public sealed class BasisRenteRechner
    {
        #region Felder

        private readonly Fall _fall;

        #endregion

        #region Konstruktor

        public BasisRenteRechner(Fall fall)
        {
            this._fall = fall;
            this.Ergebnisse = new BasisRenteErgebnisse();
        }

        #endregion

        #region Properties

        public BasisRenteErgebnisse Ergebnisse { get; private set; }

        /// <summary>
        /// Die Person, der die neue Basis-Rente zugeordnet ist: die Einzelrechner-Zuordnung des Falls, bei "Beide" der Kunde.
        /// </summary>
        private eZuordnung Zuordnung
        {
            get { return this._fall.Zuordnungen.EinzelrechnerZuordnung == eZuordnung.Partner ? eZuordnung.Partner : eZuordnung.Kunde; }
        }

        #endregion

        #region Berechnung

        /// <summary>
        /// Rechnet alle Beitragsjahre. Ohne erfasstes erstes Jahr beginnt die Rechnung im Jahr des Prognosedatums, das als
        /// "von" in die Eingaben übernommen wird (die Ansicht rechnet damit die Indizes der Jahre).
        /// </summary>
        public void Berechnen()
        {
            BasisRenteEingaben eingaben = this._fall.BasisRenteneingaben;
            BasisRenteErgebnisse e = this.Ergebnisse;
            e.Clear();
            e.ErgebnisGP_ohne_BR.Clear();
            e.ErgebnisGP_mit_BR.Clear();

            if (eingaben.von <= 0)
                eingaben.von = this._fall.Prognosedatum.Year;
            int von = eingaben.von;
            Erwachsener person = this.Zuordnung == eZuordnung.Partner ? this._fall.Partner : this._fall.Kunde;
            int bis = Rentenbeginn(person).Year - 1;
            foreach (BasisRenteBeitragJahr b in eingaben.Beitraege)
            {
                if (b.Beitrag != 0 && b.Jahr > bis)
                    bis = b.Jahr;
            }
            e.ErstesJahr = von;
            e.bis = bis;
            e.bisBerechnet = Rentenbeginn(person).Year;

            for (int jahr = von; jahr <= bis; jahr++)
            {
                e.Jahre.Add(BerechneJahr(jahr, Beitrag(jahr)));
            }
            foreach (BasisRenteErgebnisJahr j in e.Jahre)
            {
                e.Summe.Add(j);
            }
            // Der Durchschnitt gilt je Monat der gerechneten Jahre (die Fußzeile zeigt "Ø p. M.").
            int monate = e.Jahre.Count * 12;
            if (monate > 0)
            {
                e.Durchschnitt.BeitragBasisRente = e.Summe.BeitragBasisRente / monate;
                e.Durchschnitt.SteuerVorteilBasisRente = e.Summe.SteuerVorteilBasisRente / monate;
                e.Durchschnitt.NettoAufwandBasisRente = e.Summe.NettoAufwandBasisRente / monate;
                e.Durchschnitt.SteuervorteilSoli = e.Summe.SteuervorteilSoli / monate;
                e.Durchschnitt.SteuervorteilbestehendeVorsorgeaufwendungen = e.Summe.SteuervorteilbestehendeVorsorgeaufwendungen / monate;
                e.Durchschnitt.SteuervorteilBEG = e.Summe.SteuervorteilBEG / monate;
                e.Durchschnitt.SteuervorteilGesamt = e.Summe.SteuervorteilGesamt / monate;
                e.Durchschnitt.Nettoaufwand_nach_Steuern = e.Summe.Nettoaufwand_nach_Steuern / monate;
            }
            e.DurchschnittsBeitragMtl = e.Durchschnitt.BeitragBasisRente;
            e.Foerderquote = e.Summe.BeitragBasisRente > 0 ? e.Summe.SteuerVorteilBasisRente / e.Summe.BeitragBasisRente * 100d : 0d;
            e.HochgerechneteSteuervorteile = e.Summe.SteuervorteilGesamt;
            if (e.Jahre.Count > 0)
            {
                e.SteuerersparnisErstesJahrBR = e.Jahre[0].SteuerVorteilBasisRente;
                e.Maximaler_Beitrag_fuer_neue_Basis_Rente = e.Jahre[0].MaxBeitragNeueBasisRente;
            }
            SetzteGPAktuelleJahr();
            e.ErgebnisVergleichBasisRente = Vergleich(false);
            e.ErgebnisVergleichLeibrente = Vergleich(true);
            e.ChartVerlauf = ErstelleDiagrammVerlauf(e);
            e.ChartVorsorgeaufwendungen = ErstelleDiagrammVorsorgeaufwendungen(e);
            SetzeSteuerersparnisse();
        }

        /// <summary>
        /// Ein Beitragsjahr: die Günstigerprüfung ohne und mit der neuen Basis-Rente; beide Läufe werden für die Ansicht
        /// (Günstigerprüfung je Jahr) und den Höchstbeitrag aufbewahrt.
        /// </summary>
        private BasisRenteErgebnisJahr BerechneJahr(int jahr, double beitrag)
        {
            GuenstigerpruefungErgebnisse ohne = BeamtenPension.GuenstigerpruefungJahr(this._fall.DeepCopy(), jahr);
            GuenstigerpruefungErgebnisse mit = GuenstigerpruefungMitBasisRente(jahr, beitrag);
            this.Ergebnisse.ErgebnisGP_ohne_BR.Add(ohne);
            this.Ergebnisse.ErgebnisGP_mit_BR.Add(mit);

            BasisRenteErgebnisJahr j = new BasisRenteErgebnisJahr();
            j.Jahr = jahr;
            j.MaxBeitragNeueBasisRente = Math.Max(0d, ohne.ErgebnisJahr.Maximaler_Beitrag_fuer_neue_Basis_Rente);
            j.AbzugsfaehigerHoechstbetrag = ohne.Gekuerzter_Hoechstbetrag;
            j.BeitragBasisRente = beitrag;
            j.SteuerVorteilBasisRente = Steuervorteil(ohne, mit);
            j.NettoAufwandBasisRente = beitrag - j.SteuerVorteilBasisRente;
            j.Foerderquote = beitrag > 0 ? j.SteuerVorteilBasisRente / beitrag * 100d : 0d;
            j.SteuervorteilbestehendeVorsorgeaufwendungen = ohne.ErgebnisJahr.Steuerersparnis_aus_Bestehenden_Vorsorgeaufwendungen;
            j.SteuervorteilBEG = ohne.ErgebnisJahr.Steuerersparnis_aus_BEG;
            j.SteuervorteilSoli = ohne.ErgebnisJahr.Steuerersparnis_Soli;
            j.SteuervorteilGesamt = j.SteuerVorteilBasisRente + j.SteuervorteilbestehendeVorsorgeaufwendungen + j.SteuervorteilBEG + j.SteuervorteilSoli;
            j.Nettoaufwand_nach_Steuern = beitrag - j.SteuervorteilGesamt;
            return j;
        }

        /// <summary>
        /// Die Steuerersparnis der neuen Basis-Rente: die Einkommensteuer inkl. Soli und KiSt ohne minus mit ihr; ein
        /// Anstieg zählt als keine Ersparnis.
        /// </summary>
        internal static double Steuervorteil(GuenstigerpruefungErgebnisse ohne, GuenstigerpruefungErgebnisse mit)
        {
            return Math.Max(0d, ohne.ErgebnisJahr.Einkommensteuer_Inkl_Soli_und_Kist - mit.ErgebnisJahr.Einkommensteuer_Inkl_Soli_und_Kist);
        }

        /// <summary>
        /// Die Günstigerprüfung des Jahres auf einer Kopie des Falls, der die neue Basis-Rente als Vertrag der gewählten
        /// Person mit dem Jahresbeitrag dieses Jahres hinzugefügt ist.
        /// </summary>
        private GuenstigerpruefungErgebnisse GuenstigerpruefungMitBasisRente(int jahr, double beitrag)
        {
            Fall kopie = this._fall.DeepCopy();
            if (beitrag > 0)
            {
                Vorsorge neu = new Vorsorge(kopie, "neue Basis-Rente", this.Zuordnung, beitrag, 0d, eZahlungsweise.Jahr, 0d,
                    new DateTime(jahr, 1, 1), new DateTime(jahr, 12, 1), 0d, eZahlungsweise.Monat, 0d, DateTime.MinValue, DateTime.MinValue, eVorsorgeart.BasisRente);
                neu.ZahlungsstromEinzahlungsphase.Berechne();
                neu.ZahlungsstromAuszahlungsphase.Berechne();
                kopie.Vorsorgen.Liste.Add(neu);
            }
            return BeamtenPension.GuenstigerpruefungJahr(kopie, jahr);
        }

        /// <summary>
        /// Der erfasste Beitrag des Jahres (Summe der Einträge dieses Jahres).
        /// </summary>
        private double Beitrag(int jahr)
        {
            double summe = 0d;
            foreach (BasisRenteBeitragJahr b in this._fall.BasisRenteneingaben.Beitraege)
            {
                if (b.Jahr == jahr)
                    summe += b.Beitrag;
            }
            return summe;
        }

        /// <summary>
        /// Rentenbeginn der Person: der gewünschte Rentenbeginn aus den Rentenangaben, sonst der Monat nach dem 67.
        /// Geburtstag.
        /// </summary>
        private static DateTime Rentenbeginn(Erwachsener person)
        {
            DateTime geburt = person.GeburtsdatumFuerBerechnung;
            if (person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt > geburt)
                return person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt;
            return new DateTime(geburt.Year, geburt.Month, 1).AddMonths(67 * 12 + 1);
        }

        /// <summary>
        /// Wählt die Günstigerprüfung (mit der neuen Basis-Rente) des in den Eingaben gewählten Jahres; ein Jahr außerhalb
        /// der gerechneten Jahre wählt das nächstliegende.
        /// </summary>
        public void SetzteGPAktuelleJahr()
        {
            List<GuenstigerpruefungErgebnisse> liste = this.Ergebnisse.ErgebnisGP_mit_BR;
            if (liste.Count == 0)
                return;
            int index = this._fall.BasisRenteneingaben.ActualJahrVorsorgeaufwand - this._fall.BasisRenteneingaben.von;
            index = Math.Max(0, Math.Min(liste.Count - 1, index));
            this.Ergebnisse.GPAktuellesJahr = liste[index];
            this.Ergebnisse.GP = this.Ergebnisse.ErgebnisGP_ohne_BR[index];
        }

        /// <summary>
        /// Das Diagramm der Steuervorteile des in den Eingaben gewählten Jahres: die Steuervorteile der neuen
        /// Basis-Rente, der bestehenden Vorsorgeaufwendungen, aus dem Bürgerentlastungsgesetz und aus dem Wegfall des Soli.
        /// </summary>
        public void SetzeSteuerersparnisse()
        {
            BasisRenteErgebnisse e = this.Ergebnisse;
            BasisRenteErgebnisJahr jahr = null;
            foreach (BasisRenteErgebnisJahr j in e.Jahre)
            {
                if (jahr == null || j.Jahr <= this._fall.BasisRenteneingaben.ActualJahrVorsorgeaufwand)
                    jahr = j;
            }
            BarChartDescription chart = new BarChartDescription();
            XAxisTextSequence achse = new XAxisTextSequence();
            BarSequence werte = new BarSequence("Steuervorteil", BarSequence.eBarSequenceOnlineColor.green);
            if (jahr != null)
            {
                AddWert(achse, werte, "neue Basis-Rente", jahr.SteuerVorteilBasisRente);
                AddWert(achse, werte, "bestehende Vorsorgeaufwendungen", jahr.SteuervorteilbestehendeVorsorgeaufwendungen);
                AddWert(achse, werte, "Bürgerentlastungsgesetz", jahr.SteuervorteilBEG);
                AddWert(achse, werte, "Wegfall Soli", jahr.SteuervorteilSoli);
            }
            chart.Add(achse);
            chart.Add(werte);
            chart.RemoveEmptyStuff();
            chart.CalculateVerticalValuesList();
            e.ChartBestehendeSteuervorteile = chart;
        }

        private static void AddWert(XAxisTextSequence achse, BarSequence werte, string name, double wert)
        {
            achse.Add(name);
            werte.Add(wert, "", name + ": " + wert.toEuroString(eStringFormatZero.value, false), true);
        }

        /// <summary>
        /// Je Jahr der Beitrag, aufgeteilt in den Steuervorteil der Basis-Rente und den Nettoaufwand.
        /// </summary>
        private static BarChartDescription ErstelleDiagrammVerlauf(BasisRenteErgebnisse e)
        {
            BarChartDescription chart = new BarChartDescription();
            XAxisTextSequence achse = new XAxisTextSequence();
            BarSequence vorteil = new BarSequence("Steuervorteil Basis-Rente", BarSequence.eBarSequenceOnlineColor.green);
            BarSequence netto = new BarSequence("Nettoaufwand", BarSequence.eBarSequenceOnlineColor.blue);
            foreach (BasisRenteErgebnisJahr j in e.Jahre)
            {
                string name = j.Jahr.ToString();
                achse.Add(name);
                vorteil.Add(j.SteuerVorteilBasisRente, "", name + ": " + j.SteuerVorteilBasisRente.toEuroString(eStringFormatZero.value, false), true);
                netto.Add(j.NettoAufwandBasisRente, "", name + ": " + j.NettoAufwandBasisRente.toEuroString(eStringFormatZero.value, false), true);
            }
            chart.Add(achse);
            chart.Add(vorteil);
            chart.Add(netto);
            chart.RemoveEmptyStuff();
            chart.CalculateVerticalValuesList();
            return chart;
        }

        /// <summary>
        /// Je Jahr der Beitrag zur neuen Basis-Rente neben dem noch freien Höchstbeitrag.
        /// </summary>
        private static BarChartDescription ErstelleDiagrammVorsorgeaufwendungen(BasisRenteErgebnisse e)
        {
            BarChartDescription chart = new BarChartDescription();
            XAxisTextSequence achse = new XAxisTextSequence();
            BarSequence beitrag = new BarSequence("Beitrag Basis-Rente", BarSequence.eBarSequenceOnlineColor.blue);
            BarSequence frei = new BarSequence("möglicher Beitrag", BarSequence.eBarSequenceOnlineColor.green);
            foreach (BasisRenteErgebnisJahr j in e.Jahre)
            {
                string name = j.Jahr.ToString();
                achse.Add(name);
                beitrag.Add(j.BeitragBasisRente, "", name + ": " + j.BeitragBasisRente.toEuroString(eStringFormatZero.value, false), true);
                frei.Add(j.MaxBeitragNeueBasisRente, "", name + ": " + j.MaxBeitragNeueBasisRente.toEuroString(eStringFormatZero.value, false), true);
            }
            chart.Add(achse);
            chart.Add(beitrag);
            chart.Add(frei);
            chart.RemoveEmptyStuff();
            chart.CalculateVerticalValuesList();
            return chart;
        }

        /// <summary>
        /// Setzt den Beitrag des Jahres (-1: das erste Jahr) so, dass die neue Basis-Rente in diesem Jahr die gewünschte
        /// Steuerersparnis bringt, höchstens den noch freien Höchstbeitrag; die Steuerersparnis steigt mit dem Beitrag,
        /// daher wird der Beitrag auf einen Euro genau halbiert.
        /// </summary>
        public void BerechneSteuerersparnisImJahr(double steuerersparnis, int jahr)
        {
            BasisRenteEingaben eingaben = this._fall.BasisRenteneingaben;
            if (jahr < 0)
                jahr = eingaben.von > 0 ? eingaben.von : this._fall.Prognosedatum.Year;
            GuenstigerpruefungErgebnisse ohne = BeamtenPension.GuenstigerpruefungJahr(this._fall.DeepCopy(), jahr);
            double unten = 0d;
            double oben = Math.Max(0d, ohne.ErgebnisJahr.Maximaler_Beitrag_fuer_neue_Basis_Rente);
            if (Steuervorteil(ohne, GuenstigerpruefungMitBasisRente(jahr, oben)) > steuerersparnis)
            {
                while (oben - unten > 1d)
                {
                    double mitte = (unten + oben) / 2d;
                    if (Steuervorteil(ohne, GuenstigerpruefungMitBasisRente(jahr, mitte)) < steuerersparnis)
                        unten = mitte;
                    else
                        oben = mitte;
                }
            }
            double beitrag = Math.Round(oben, 0);
            eingaben.Beitraege.RemoveAll(b => b.Jahr == jahr);
            eingaben.Beitraege.Add(new BasisRenteBeitragJahr(jahr, beitrag));
            eingaben.Beitraege.Sort();
        }

        /// <summary>
        /// Übergibt die Zahlungen eines Kapitalkontos an die Eingaben des Kapitalkonto-Rechners (sie ersetzen die
        /// vorhandenen Positionen): jede Zahlung als Einmalzahlung zu ihrem Datum, positive Beträge als Einzahlung,
        /// negative als Auszahlung; gerechnet wird der Effektivzins.
        /// </summary>
        public void CopyToKapitalKonto(KapitalKontoRechnerEingaben eingaben, List<KapitalKontoZahlung> zahlungen)
        {
            KopiereNachKapitalKonto(eingaben, zahlungen);
        }

        /// <summary>Die Übergabe an den Kapitalkonto-Rechner, auch für die Förderanalyse.</summary>
        internal static void KopiereNachKapitalKonto(KapitalKontoRechnerEingaben eingaben, List<KapitalKontoZahlung> zahlungen)
        {
            eingaben.Zahlungspositionen.Clear();
            eingaben.Berechnungsmodus = eKapitalkontoBerechnungsmodus.Effektivzins;
            eingaben.Zinsmethode = eZinsmethode.EU_3042_365;
            foreach (KapitalKontoZahlung z in zahlungen)
            {
                DateTime datum = z.Datum.toDateTime();
                eZahlungstyp typ = z.Betrag < 0 ? eZahlungstyp.Auszahlung : eZahlungstyp.Einzahlung;
                eingaben.Zahlungspositionen.Add(new KapitalKontoRechnerZahlungsposition(z.Bemerkung, typ, Math.Abs(z.Betrag), eZahlungsweise.Einmal, 0, datum, datum));
            }
        }

        /// <summary>
        /// Die Jahrestabelle als Excel-Mappe: je Jahr Beitrag, Höchstbeitrag, die Steuervorteile und die Nettoaufwände,
        /// zuletzt die Summe.
        /// </summary>
        public byte[] ExportToExcelByteArray()
        {
            FipoDataTable t = new FipoDataTable { TableName = "Basis-Rente" };
            t.Rows.Add("Jahr", "möglicher Beitrag", "Beitrag Basis-Rente", "Steuervorteil Basis-Rente", "Nettoaufwand Basis-Rente",
                "Steuervorteil Wegfall Soli", "Steuervorteil bestehende Vorsorgeaufwendungen", "Steuervorteil BEG", "Steuervorteil gesamt", "Nettoaufwand nach Steuern");
            foreach (BasisRenteErgebnisJahr j in this.Ergebnisse.Jahre)
            {
                t.Rows.Add(ExcelZeile(j.Jahr.ToString(), j.MaxBeitragNeueBasisRente, j));
            }
            t.Rows.Add(ExcelZeile("Summe", 0d, this.Ergebnisse.Summe));
            return ExcelHelper.ExportDataTableToWorksheet(t);
        }

        private static List<string> ExcelZeile(string jahr, double maxBeitrag, BasisRenteErgebnisJahr j)
        {
            return new List<string>
            {
                jahr, maxBeitrag.toEuroString(eStringFormatZero.value, false), j.BeitragBasisRente.toEuroString(eStringFormatZero.value, false),
                j.SteuerVorteilBasisRente.toEuroString(eStringFormatZero.value, false), j.NettoAufwandBasisRente.toEuroString(eStringFormatZero.value, false),
                j.SteuervorteilSoli.toEuroString(eStringFormatZero.value, false), j.SteuervorteilbestehendeVorsorgeaufwendungen.toEuroString(eStringFormatZero.value, false),
                j.SteuervorteilBEG.toEuroString(eStringFormatZero.value, false), j.SteuervorteilGesamt.toEuroString(eStringFormatZero.value, false),
                j.Nettoaufwand_nach_Steuern.toEuroString(eStringFormatZero.value, false)
            };
        }

        /// <summary>
        /// Die Eingaben des Einkommensteuer-Rechners für das Jahr mit der neuen Basis-Rente: das Einkommen der
        /// Günstigerprüfung mit ihr.
        /// </summary>
        public EinkommensteuerRechnerEingaben SetzteSteuerBR(int jahr)
        {
            GuenstigerpruefungErgebnisse gp = GPdesJahres(this.Ergebnisse.ErgebnisGP_mit_BR, jahr, true);
            return SteuerEingaben(gp, gp.ErgebnisJahr.Einkommen, jahr);
        }

        /// <summary>
        /// Die Eingaben des Einkommensteuer-Rechners für das Jahr ohne die neue Basis-Rente, mit dem Einkommen nach dem
        /// Alterseinkünftegesetz (ab 2005, neues Recht).
        /// </summary>
        public EinkommensteuerRechnerEingaben SetzteSteuer2005(int jahr)
        {
            GuenstigerpruefungErgebnisse gp = GPdesJahres(this.Ergebnisse.ErgebnisGP_ohne_BR, jahr, false);
            return SteuerEingaben(gp, gp.GPDetails.Ergebnis_NeuesRecht.Einkommen, jahr);
        }

        /// <summary>
        /// Die Eingaben des Einkommensteuer-Rechners für das Jahr ohne die neue Basis-Rente, mit dem Einkommen nach dem
        /// Bürgerentlastungsgesetz (ab 2010).
        /// </summary>
        public EinkommensteuerRechnerEingaben SetzteSteuer2010(int jahr)
        {
            GuenstigerpruefungErgebnisse gp = GPdesJahres(this.Ergebnisse.ErgebnisGP_ohne_BR, jahr, false);
            return SteuerEingaben(gp, gp.GPDetails.Ergebnis_BEG.Einkommen, jahr);
        }

        /// <summary>
        /// Übernimmt das zu versteuernde Einkommen im ersten Jahr des Ruhestands, wie die Günstigerprüfung der
        /// Ruhestandsplanung es für dieses Jahr rechnet.
        /// </summary>
        public void SetzeZUVersteurndesEinkommenRuhestand()
        {
            Erwachsener person = this.Zuordnung == eZuordnung.Partner ? this._fall.Partner : this._fall.Kunde;
            int jahr = Rentenbeginn(person).Year;
            GuenstigerpruefungErgebnisse gp = BeamtenPension.GuenstigerpruefungJahr(this._fall.DeepCopy(), jahr);
            this.Ergebnisse.zvE = gp.ErgebnisJahr.zu_versteuerndes_Einkommen;
            this.Ergebnisse.zuVersteuerndesEinkommen = gp.ErgebnisJahr.zu_versteuerndes_Einkommen;
        }

        /// <summary>
        /// Die Günstigerprüfung des Jahres aus der Liste der letzten Berechnung; ohne sie (ein Jahr außerhalb der
        /// gerechneten) wird das Jahr neu gerechnet.
        /// </summary>
        private GuenstigerpruefungErgebnisse GPdesJahres(List<GuenstigerpruefungErgebnisse> liste, int jahr, bool mitBasisRente)
        {
            foreach (GuenstigerpruefungErgebnisse gp in liste)
            {
                if (gp.Jahr == jahr)
                    return gp;
            }
            return mitBasisRente ? GuenstigerpruefungMitBasisRente(jahr, Beitrag(jahr)) : BeamtenPension.GuenstigerpruefungJahr(this._fall.DeepCopy(), jahr);
        }

        /// <summary>
        /// Die Eingaben des Einkommensteuer-Rechners aus dem Fall, für das Jahr und das gegebene Einkommen, mit den
        /// Einkommensersatzleistungen und außerordentlichen Einkünften der Günstigerprüfung des Jahres.
        /// </summary>
        private EinkommensteuerRechnerEingaben SteuerEingaben(GuenstigerpruefungErgebnisse gp, double einkommen, int jahr)
        {
            EinkommensteuerRechner rechner = new EinkommensteuerRechner();
            rechner.SetzteDatenAusFall(this._fall);
            rechner.Eingaben.Steuerjahr = SteuerjahreConverter.ConvertFromInt(jahr);
            rechner.Eingaben.SteuerjahrVergleich = SteuerjahreConverter.ConvertFromInt(jahr);
            rechner.Eingaben.zvE = einkommen;
            rechner.Eingaben.Einkommensersatzleistungen = gp.ErgebnisJahr.Einkommensersatzleistungen;
            rechner.Eingaben.AusserordentlicheEinkuenfte = gp.ErgebnisJahr.AusserordentlicheEinkuenfte;
            return rechner.Eingaben;
        }

        #endregion

        #region Rente

        /// <summary>
        /// Übernimmt die neue Rente als Vertrag der gewählten Person in die Vorsorgen des Falls (siehe NeueRente): als
        /// Basis-Rente aus den erfassten Beiträgen oder, mit alsLeibrente, als private Leibrente aus den Nettoaufwänden.
        /// </summary>
        public void KopiereRenteNachVorsorgen(bool alsLeibrente)
        {
            this._fall.Vorsorgen.Liste.Add(NeueRente(this._fall, alsLeibrente, out _));
        }

        /// <summary>
        /// Die Eingaben des Einkommensteuer-Rechners für das erste Rentenjahr mit der neuen Basis-Rente: das zu
        /// versteuernde Einkommen ohne sie und als Einkommensmehrung ihr steuerpflichtiger Teil, so dass der
        /// Einkommensteuer-Rechner den Grenzsteuersatz auf die Rente zeigt.
        /// </summary>
        public EinkommensteuerRechnerEingaben SetzeGrenzsteuersatzBasisRente()
        {
            return GrenzsteuersatzEingaben(false);
        }

        /// <summary>
        /// Wie SetzeGrenzsteuersatzBasisRente, für die private Leibrente aus den Nettoaufwänden (mit dem Ertragsanteil).
        /// </summary>
        public EinkommensteuerRechnerEingaben SetzeGrenzsteuersatzLeibRente()
        {
            return GrenzsteuersatzEingaben(true);
        }

        /// <summary>
        /// Die Günstigerprüfung des ersten Rentenjahres ohne und mit der neuen Rente; ihr Unterschied im Einkommen ist
        /// der Teil der Rente, den die Günstigerprüfung nach der Art des Vertrags (Besteuerungsanteil bzw.
        /// Ertragsanteil) versteuert.
        /// </summary>
        private EinkommensteuerRechnerEingaben GrenzsteuersatzEingaben(bool alsLeibrente)
        {
            Erwachsener person = this.Zuordnung == eZuordnung.Partner ? this._fall.Partner : this._fall.Kunde;
            int jahr = Rentenbeginn(person).Year;
            GuenstigerpruefungErgebnisse ohne = BeamtenPension.GuenstigerpruefungJahr(this._fall.DeepCopy(), jahr);
            Fall kopie = this._fall.DeepCopy();
            kopie.Vorsorgen.Liste.Add(NeueRente(kopie, alsLeibrente, out _));
            GuenstigerpruefungErgebnisse mit = BeamtenPension.GuenstigerpruefungJahr(kopie, jahr);
            EinkommensteuerRechnerEingaben eingaben = SteuerEingaben(ohne, ohne.ErgebnisJahr.zu_versteuerndes_Einkommen, jahr);
            eingaben.EinkommensMehrungMinderung = Math.Round(mit.ErgebnisJahr.Einkommen - ohne.ErgebnisJahr.Einkommen, 2);
            return eingaben;
        }

        /// <summary>
        /// Eine Seite des Vergleichs Basis-Rente gegen private Leibrente: die neue Rente, wie NeueRente sie bildet
        /// (Basis-Rente aus den Beiträgen, Leibrente aus den Nettoaufwänden), ihr Kapital zum Rentenbeginn, der
        /// steuerpflichtige Anteil der Rente in Prozent (§ 22 Nr. 1 Satz 3 Buchstabe a EStG: Besteuerungsanteil des
        /// Jahres des Rentenbeginns bzw. Ertragsanteil des bei Rentenbeginn vollendeten Alters) und das Kapitalkonto
        /// der Beiträge (Einzahlungen) und Renten (Auszahlungen) für den Effektivzins.
        /// </summary>
        private BasisRenteErgebnisVergleich Vergleich(bool alsLeibrente)
        {
            Vorsorge rente = NeueRente(this._fall, alsLeibrente, out double kapital);
            Zahlungsstrom ein = rente.ZahlungsstromEinzahlungsphase;
            Zahlungsstrom aus = rente.ZahlungsstromAuszahlungsphase;
            DateTime geburt = (this.Zuordnung == eZuordnung.Partner ? this._fall.Partner : this._fall.Kunde).GeburtsdatumFuerBerechnung;
            int alter = Alter.Erstelle(geburt, aus.BeginnZeitpunkt).Jahre;
            BasisRenteErgebnisVergleich v = new BasisRenteErgebnisVergleich();
            v.moeglichesVerrentungskapital = Math.Round(kapital, 2);
            v.Steueranteil = alsLeibrente ? Rechengroessen.Ertragsanteil(alter) : Rechengroessen.Besteuerungsanteil(aus.BeginnZeitpunkt.Year);
            if (ein.Betrag > 0)
                v.Kapitalkonto.AddZahlungen(ein.BeginnZeitpunkt, ein.EndZeitpunkt, ein.Betrag, 0d, 1, ein.Zahlungsweise, "Beitrag", DateTime.MaxValue, 0);
            if (aus.Betrag > 0)
                v.Kapitalkonto.AddZahlungen(aus.BeginnZeitpunkt, aus.Ergebnis.EndZeitpunktErrechnet, -aus.Betrag, 0d, 1, aus.Zahlungsweise, "Rente", DateTime.MaxValue, 0);
            return v;
        }

        /// <summary>
        /// Der Vertrag der neuen Rente für die gewählte Person: jährliche Beiträge vom ersten bis zum letzten Jahr mit
        /// Beitrag in Höhe des Durchschnitts dieser Jahre (Basis-Rente: die erfassten Beiträge; Leibrente: die
        /// Nettoaufwände nach dem Steuervorteil der Basis-Rente, wie sie die letzte Berechnung ausweist), verzinst mit
        /// der Rendite der Ansparphase; die monatliche Rente ab dem Rentenbeginn der Person bis zum Ende der offenen
        /// Laufzeit verrentet das Kapital mit der Rendite der Auszahlungsphase (Vorsorge.BestimmeEntnahme).
        /// </summary>
        private Vorsorge NeueRente(Fall fall, bool alsLeibrente, out double kapital)
        {
            Erwachsener person = this.Zuordnung == eZuordnung.Partner ? this._fall.Partner : this._fall.Kunde;
            int erstesJahr = 0;
            int letztesJahr = 0;
            int jahre = 0;
            double summe = 0d;
            foreach (BasisRenteErgebnisJahr j in this.Ergebnisse.Jahre)
            {
                if (j.BeitragBasisRente <= 0)
                    continue;
                if (erstesJahr == 0)
                    erstesJahr = j.Jahr;
                letztesJahr = j.Jahr;
                jahre++;
                summe += alsLeibrente ? j.NettoAufwandBasisRente : j.BeitragBasisRente;
            }
            double beitrag = jahre > 0 ? Math.Round(summe / jahre, 2) : 0d;
            DateTime beginn = erstesJahr > 0 ? new DateTime(erstesJahr, 1, 1) : this._fall.Prognosedatum;
            DateTime ende = erstesJahr > 0 ? new DateTime(letztesJahr, 12, 1) : this._fall.Prognosedatum;
            DateTime rentenbeginn = Rentenbeginn(person);
            Vorsorge neu = new Vorsorge(fall, alsLeibrente ? "private Leibrente" : "neue Basis-Rente", this.Zuordnung, beitrag, 0d, eZahlungsweise.Jahr, 0d,
                beginn, ende, 0d, eZahlungsweise.Monat, 0d, rentenbeginn, DateTime.MinValue,
                alsLeibrente ? eVorsorgeart.PrivateRentenversicherung : eVorsorgeart.BasisRente);
            neu.ZahlungsstromEinzahlungsphase.Rendite = this._fall.BasisRenteneingaben.RenditeAnsparphase;
            neu.ZahlungsstromAuszahlungsphase.Rendite = this._fall.BasisRenteneingaben.RenditeAuszahlungsphase;
            neu.ZahlungsstromEinzahlungsphase.Berechne();
            neu.ZahlungsstromAuszahlungsphase.Berechne();
            kapital = neu.BestimmeEntnahme();
            neu.ZahlungsstromAuszahlungsphase.Berechne();
            return neu;
        }

        #endregion
    }
}
