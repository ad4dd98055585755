/*
 * Builds a per-person coverage overview: for each risk it sets the desired net need against
 * statutory benefits, existing private contracts, other income and newly proposed contracts.
 * Berechnen is the entry point. It reads salary data, then runs one specialised calculator per
 * enabled risk, and each of them hands its figures to Setze. Setze fills a shared Vorher/Nachher
 * detail in a fresh result object. The two bar charts, the Excel export and the prefilling of
 * proposals all work from the last stored Ergebnis, filtered through Risiken. Only after Berechnen
 * has run do they see visible risks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Versorgungsstatus einer Person (Kunde oder Partner): je Risiko der gewünschte Netto-Bedarf gegen die gesetzlichen
    /// Leistungen, die vorhandenen privaten Verträge und die weiteren Einnahmen (Vorher) und dieselben mit den neuen
    /// Verträgen (Nachher). Die Teile rechnen die Rechner der einzelnen Risiken: Krankentagegeld (KrankengeldRechner),
    /// Erwerbs- und Berufsunfähigkeit (ErwerbsminderungsRente), Pflege (Pflegegeldrechner), Unfall (Unfallversicherung),
    /// Alter (Rentenberechnung mit der Günstigerprüfung des ersten vollen Rentenjahres) und Tod des Partners
    /// (HinterbliebenenRente). Der Bedarf ist die abweichend gewünschte Versorgung der Eingaben, sonst der des Rechners
    /// (meist das heutige Nettoeinkommen, bei der Pflege die Pflegekosten des angenommenen Pflegegrads); eine abweichende
    /// gesetzliche Versorgung der Eingaben ersetzt die gerechnete. Neu sind die Vorschläge unter den Verträgen und die in den
    /// Eingaben erfasste neue Leistung (LeistungRente, mit Beitrag).
    /// </summary>
    public sealed class Versorgungsstatus
    {
        private readonly Fall _fall;

        public Versorgungsstatus(Fall fall)
        {
            this._fall = fall;
            // Any assignment other than Partner is folded into Kunde, so the person is always one
            // of the two.
            this.Zuordnung = fall.Zuordnungen.EinzelrechnerZuordnung == eZuordnung.Partner ? eZuordnung.Partner : eZuordnung.Kunde;
            // A blank result is stored at once, with every risk hidden. Risiken on it yields an
            // empty list, and VorschlaegeVorbelegen uses that to tell that no calculation has run
            // yet.
            this.Ergebnis = Neu();
        }

        /// <summary>
        /// Die Person des Status; jede Zuordnung außer Partner gilt als Kunde.
        /// </summary>
        public eZuordnung Zuordnung { get; set; }

        public VersorgungsstatusErgebnis Ergebnis { get; private set; }

        /// <summary>
        /// The setter of Zuordnung is public and accepts any value, so the property normalises it
        /// again on every read. The calculators then only ever receive Kunde or Partner.
        /// </summary>
        private eZuordnung Wer => this.Zuordnung == eZuordnung.Partner ? eZuordnung.Partner : eZuordnung.Kunde;

        /// <summary>
        /// The person is looked up anew on each access, so a change to Zuordnung takes effect
        /// without rebuilding this object.
        /// </summary>
        private Erwachsener Person => this._fall.GetPersonFromZuordnung(this.Wer);

        public void Berechnen()
        {
            // The calculation fills a new result and swaps it in only at the end. Until that last
            // line, Ergebnis keeps the previous complete state.
            VersorgungsstatusErgebnis e = Neu();
            Erwachsener person = this.Person;
            VersorgungsstatusEingaben v = person.VersorgungsstatusEingaben;
            // A non-zero deviating net salary wins over the computed one. For example, a deviating
            // 2500 beats a computed 2380, while a deviating 0 falls back to 2380.
            double nettoHeute = person.Gehaltsangaben.AbweichendesNettogehalt != 0d ? person.Gehaltsangaben.AbweichendesNettogehalt : person.Gehaltsangaben.NettoGehalt;
            e.NettoHeute = nettoHeute;
            e.BruttoHeute = person.Gehaltsangaben.Bruttogehalt;
            // The deductions are gross minus the chosen net, so a deviating net salary shifts them
            // as well. For example, gross 4000 with net 2500 gives deductions of 1500.
            e.AbgabenHeute = e.BruttoHeute - nettoHeute;
            // The partner's net income is only set in two-person cases, and the other person is
            // whichever of Kunde and Partner this status does not describe.
            if (this._fall.AnzahlPersonen == 2)
            {
                Erwachsener partner = this._fall.GetPersonFromZuordnung(this.Wer == eZuordnung.Partner ? eZuordnung.Kunde : eZuordnung.Partner);
                e.NettoPartnerHeute = partner.Gehaltsangaben.AbweichendesNettogehalt != 0d ? partner.Gehaltsangaben.AbweichendesNettogehalt : partner.Gehaltsangaben.NettoGehalt;
            }
            bool beamter = BerufsgruppeConverter.isBeamter(person.Berufsgruppe);
            // The hints for civil servants and the general hints are mutually exclusive: exactly
            // one of the two is visible.
            e.ZeigeHinweiseBeamter = beamter ? eVisibility.Visible : eVisibility.Collapsed;
            e.ZeigeHinweiseSonstige = beamter ? eVisibility.Collapsed : eVisibility.Visible;
            e.ZeigeTabelle1 = v.ZeigeTabelle1 ? eVisibility.Visible : eVisibility.Collapsed;
            e.ZeigeTabelle2 = v.ZeigeTabelle2 ? eVisibility.Visible : eVisibility.Collapsed;
            // Details and summary toggle in opposite directions from the same input flag.
            e.ZeigeUebersichtDetails = v.ZeigeDetails ? eVisibility.Visible : eVisibility.Collapsed;
            e.ZeigeUebersichtZusammenfassung = v.ZeigeDetails ? eVisibility.Collapsed : eVisibility.Visible;

            // Each step below fills only its own risks in e. Steps for disabled risks return early
            // and leave the details hidden as Neu created them.
            BerechneKTG(e, v);
            BerechneErwerbsminderung(e, v);
            BerechnePflege(e, v);
            BerechneUnfall(e, v);
            BerechneRente(e, v, person);
            BerechneHinterbliebene(e, v);

            // The charts are built only after all risks are set, because they read the Sichtbar
            // flags and the Vorher/Nachher values written by the steps above.
            e.DiagrammDaten = Diagramm(e, false);
            e.DiagrammDatenNeu = Diagramm(e, true);
            this.Ergebnis = e;
        }

        /// <summary>
        /// Creates every risk detail up front with its label and short label, all hidden. Code
        /// reading the result therefore never meets a null detail, even for risks that are not
        /// calculated.
        /// </summary>
        private static VersorgungsstatusErgebnis Neu()
        {
            VersorgungsstatusErgebnis e = new VersorgungsstatusErgebnis();
            e.KTG = Detail("Krankentagegeld", "KTG");
            e.EWR_Voll = Detail("volle Erwerbsminderung", "volle EM");
            e.EWR_Halb = Detail("halbe Erwerbsminderung", "halbe EM");
            e.BU = Detail("Berufsunfähigkeit", "BU");
            e.BUohneAnspruch = Detail("Berufsunfähigkeit ohne gesetzlichen Anspruch", "BU o. A.");
            e.Grundfaehigkeit = Detail("Grundfähigkeit", "GF");
            e.DreadDisease = Detail("schwere Krankheit", "DD");
            e.PflegeStationaer = Detail("Pflege stationär", "Pflege st.");
            e.PflegeAmbulant = Detail("Pflege ambulant", "Pflege amb.");
            e.Rente = Detail("Alters-Rente", "Rente");
            e.WitwenR = Detail("Hinterbliebenenrente", "Witwenrente");
            e.BerufsUnfall = Detail("Berufsunfall", "Berufsunfall");
            // Accident risks have a second detail each, which the steps in this class never fill.
            e.BerufsUnfallNeu = Detail("Berufsunfall", "Berufsunfall");
            e.FreizeitUnfall = Detail("Freizeitunfall", "Freizeitunfall");
            e.FreizeitUnfallNeu = Detail("Freizeitunfall", "Freizeitunfall");
            // Empty charts rather than null, so a blank result can be displayed as it is.
            e.DiagrammDaten = new BarChartDescription();
            e.DiagrammDatenNeu = new BarChartDescription();
            return e;
        }

        private static VersorgungsstatusErgebnisDetail Detail(string beschriftung, string kurz)
        {
            VersorgungsstatusErgebnisDetail d = new VersorgungsstatusErgebnisDetail();
            d.Beschriftung = beschriftung;
            d.BeschriftungKurz = kurz;
            d.Sichtbar = false;
            return d;
        }

        /// <summary>
        /// Füllt ein Risiko: Vorher aus Bedarf, gesetzlicher, privater Leistung und weiteren Einnahmen (mit den
        /// abweichenden Werten der Eingaben), Nachher dazu die neue private Leistung (Vorschläge plus LeistungRente).
        /// </summary>
        private static void Setze(VersorgungsstatusErgebnisDetail d, VersorgungsstatusEingabenDetail eingabe, bool aktiv,
            double bedarf, double gesetzlich, double privat, double weitere, double neu)
        {
            // A hidden risk keeps whatever values it already had, and everything below is skipped.
            d.Sichtbar = aktiv;
            if (!aktiv)
                return;
            // Overrides only count when they are greater than zero. A zero or negative entry keeps
            // the computed value, so the need or the statutory benefit can never be overridden to
            // exactly zero.
            if (eingabe.AbweichendeGewuenschteVersorgung > 0d)
                bedarf = eingabe.AbweichendeGewuenschteVersorgung;
            if (eingabe.AbweichendeGesetzlicheVersorgung > 0d)
                gesetzlich = eingabe.AbweichendeGesetzlicheVersorgung;
            d.AbsicherungGewuenscht = eingabe.AbsicherungGewuenscht;
            // NettoBerechnet and GesetzlichBerechnet record the values after any override, rounded
            // to cents, the same values as Vorher.
            d.NettoBerechnet = Math.Round(bedarf, 2);
            d.GesetzlichBerechnet = Math.Round(gesetzlich, 2);
            d.Vorher.Netto = Math.Round(bedarf, 2);
            d.Vorher.Gesetzlich = Math.Round(gesetzlich, 2);
            d.Vorher.Privat = Math.Round(privat, 2);
            d.Vorher.WeitereEinnahmen = Math.Round(weitere, 2);
            // These two calls come only after all four Vorher values are in place, and before
            // PrivatNeu is written on Nachher.
            d.SetNachherFromVorher();
            d.SetNetto();
            d.BeitragNeu = eingabe.Beitrag;
            d.LeistungNeu = eingabe.LeistungRente;
            // The new private benefit is the calculator's proposals plus the benefit entered by
            // hand. For example, proposals of 200 and a LeistungRente of 300 give 500.
            d.Nachher.PrivatNeu = Math.Round(neu + eingabe.LeistungRente, 2);
            // Gaps are clamped at zero, so any over-coverage shows as no risk. For example, a gap
            // of −120 becomes 0.
            d.MaximalesRisiko = Math.Max(0d, d.Vorher.Luecke);
            d.VerbleibendesRisiko = Math.Max(0d, d.Nachher.Luecke);
        }

        private void BerechneKTG(VersorgungsstatusErgebnis e, VersorgungsstatusEingaben v)
        {
            if (!v.KTG.Aktiv)
                return;
            // Two separate calculators are used, one for the current state and one after changes.
            // Their difference in daily allowance is what counts as new.
            KrankengeldRechner ist = new KrankengeldRechner(this._fall) { Zuordnung = this.Wer };
            ist.Berechnen(eBerechnungsmodus.IstStand);
            KrankengeldRechner neu = new KrankengeldRechner(this._fall) { Zuordnung = this.Wer };
            neu.Berechnen(eBerechnungsmodus.NachAenderung);
            KrankengeldRechnerErgebnis k = ist.Ergebnis;
            e.NettoNachKV = k.NettoeinkommenNachPKV;
            // The net after health insurance is only shown when it differs from the plain net
            // income.
            e.ZeigeNettoNachKV = k.NettoeinkommenNachPKV != k.Nettoeinkommen ? eVisibility.Visible : eVisibility.Collapsed;
            e.KrankenTageGelder = k.KrankenTageGelder;
            // Wie der Krankengeld-Rechner: das Tagegeld zählt 30 Tage je Monat.
            Setze(e.KTG, v.KTG, true, k.ZuVersichernderBedarf, k.Anspruch_nach_Abzuegen, 30d * k.Vorhandenes_KTG, 0d,
                30d * Math.Max(0d, neu.Ergebnis.Vorhandenes_KTG - k.Vorhandenes_KTG));
            e.KTG.Hinweis = k.WichtigerHinweis2;
            e.KTG.Hinweis2 = k.WichtigerHinweis4;
        }

        private void BerechneErwerbsminderung(VersorgungsstatusErgebnis e, VersorgungsstatusEingaben v)
        {
            // One calculation serves all four disability risks, so it is skipped only when none of
            // them is enabled.
            if (!v.EWR_Voll.Aktiv && !v.EWR_Halb.Aktiv && !v.BU.Aktiv && !v.BUohneAnspruch.Aktiv)
                return;
            ErwerbsminderungsRente rechner = new ErwerbsminderungsRente(this._fall) { Zuordnung = this.Wer };
            rechner.Berechnen(true, false, false, eBerechnungsmodus.NachAenderung);
            ErwerbsminderungsRenteErgebnisse r = rechner.Ergebnis;
            // Each of the four risks passes its own Aktiv flag, so only the enabled ones become
            // visible even though all four are computed.
            SetzeRentenfall(e.EWR_Voll, v.EWR_Voll, r.volleEW);
            SetzeRentenfall(e.EWR_Halb, v.EWR_Halb, r.halbeEW);
            SetzeRentenfall(e.BU, v.BU, r.BU);
            SetzeRentenfall(e.BUohneAnspruch, v.BUohneAnspruch, r.BUohneAnspruch);
            e.ZeigeBerufsgruppeWarnung = r.ZeigeBerufswarnung;
            e.Berufswarnung = r.Berufswarnung;
            // Die Überschriften stehen im Druck; hier die Texte dazu (Hinweis 2 zu 1, 5 zu 4, 7 zu 6).
            e.EWR_Voll.Hinweis = r.Hinweis2;
            e.EWR_Voll.Hinweis2 = r.Hinweis5;
            e.EWR_Voll.Hinweis3 = r.Hinweis7;
        }

        /// <summary>
        /// Ein Fall der Rechner mit RentenErgebnisseDetails (Erwerbsminderung, Hinterbliebene): gesetzlich die Rente nach
        /// Steuern, privat die vorhandenen Verträge nach Steuern, neu die Vorschläge nach Steuern.
        /// </summary>
        private static void SetzeRentenfall(VersorgungsstatusErgebnisDetail d, VersorgungsstatusEingabenDetail eingabe, RentenErgebnisseDetails r)
        {
            // The calculator's figures go through the same Setze path as every other risk, so
            // overrides and the entered new benefit apply here as well.
            Setze(d, eingabe, eingabe.Aktiv, r.Bedarf, r.RenteNachSteuern, r.VorhandenePrivateBUnachSteuern, r.WeitereEinnahmen,
                r.VorhandenePrivateBUVorschlaegenachSteuern);
        }

        private void BerechnePflege(VersorgungsstatusErgebnis e, VersorgungsstatusEingaben v)
        {
            // There is no early return here. The statutory benefits per care grade are copied into
            // the result even when both care risks are switched off.
            Pflegegeldrechner rechner = new Pflegegeldrechner(this._fall) { Zuordnung = this.Wer };
            rechner.Berechnen();
            PflegegeldrechnerErgebnis p = rechner.Ergebnis;
            e.LeistungStationaerPG1 = p.PG1Stationaer.GesetzlicheLeistungen;
            e.LeistungStationaerPG2 = p.PG2Stationaer.GesetzlicheLeistungen;
            e.LeistungStationaerPG3 = p.PG3Stationaer.GesetzlicheLeistungen;
            e.LeistungStationaerPG4 = p.PG4Stationaer.GesetzlicheLeistungen;
            e.LeistungStationaerPG5 = p.PG5Stationaer.GesetzlicheLeistungen;
            e.LeistungAmbulantPG1 = p.PG1Ambulant.GesetzlicheLeistungen;
            e.LeistungAmbulantPG2 = p.PG2Ambulant.GesetzlicheLeistungen;
            e.LeistungAmbulantPG3 = p.PG3Ambulant.GesetzlicheLeistungen;
            e.LeistungAmbulantPG4 = p.PG4Ambulant.GesetzlicheLeistungen;
            e.LeistungAmbulantPG5 = p.PG5Ambulant.GesetzlicheLeistungen;
            e.LeistungenPflegeStationaerText = p.LeistungenPflegeStationaerText;
            e.LeistungenPflegeAmbulantText = p.LeistungenPflegeAmbulantText;
            e.ZeigePflegegrade = eVisibility.Visible;
            e.ZeigePflegeStufen = eVisibility.Collapsed;
            // Stationary and ambulant care share one input detail, v.PflegeRente. Its overrides,
            // Beitrag and LeistungRente therefore apply to both, and only the enabled flag and the
            // assumed grade differ.
            SetzePflege(e.PflegeStationaer, v.PflegeRente, v.PflegeAktiv, Grad(p, v.AngenommenerPflegegrad, true));
            SetzePflege(e.PflegeAmbulant, v.PflegeRente, v.PflegeAmbulantAktiv, Grad(p, v.AngenommenerPflegegradAmbulant, false));
            e.PflegeStationaer.Hinweis = p.HinweisPfelgegrade;
            e.PflegeStationaer.Hinweis2 = p.HinweisPfelgegrad1;
            e.PflegeStationaer.Hinweis3 = p.HinweisPfelgegrad2;
            e.PflegeStationaer.Hinweis4 = p.HinweisPfelgegrad3;
            e.PflegeStationaer.Hinweis5 = p.HinweisPfelgegrad4;
            e.PflegeStationaer.Hinweis6 = p.HinweisPfelgegrad5;
        }

        /// <summary>
        /// Picks the calculator detail for the assumed grade and setting. Any value outside grades
        /// 1 to 5 yields null, which SetzePflege treats as "not shown".
        /// </summary>
        private static PflegegeldrechnerErgebnisDetail Grad(PflegegeldrechnerErgebnis p, ePflegegrad grad, bool stationaer)
        {
            switch (grad)
            {
                case ePflegegrad.PflegeGrad1: return stationaer ? p.PG1Stationaer : p.PG1Ambulant;
                case ePflegegrad.PflegeGrad2: return stationaer ? p.PG2Stationaer : p.PG2Ambulant;
                case ePflegegrad.PflegeGrad3: return stationaer ? p.PG3Stationaer : p.PG3Ambulant;
                case ePflegegrad.PflegeGrad4: return stationaer ? p.PG4Stationaer : p.PG4Ambulant;
                case ePflegegrad.PflegeGrad5: return stationaer ? p.PG5Stationaer : p.PG5Ambulant;
                default: return null;
            }
        }

        /// <summary>
        /// Pflege: der Bedarf sind die Pflegekosten des Grads; ohne angenommenen Pflegegrad bleibt das Risiko aus.
        /// </summary>
        private static void SetzePflege(VersorgungsstatusErgebnisDetail d, VersorgungsstatusEingabenDetail eingabe, bool aktiv, PflegegeldrechnerErgebnisDetail p)
        {
            // Without a detail for the grade the risk is hidden even if it is enabled. The
            // override and benefit entries are then not used.
            if (p == null)
            {
                d.Sichtbar = false;
                return;
            }
            Setze(d, eingabe, aktiv, p.SummeKosten, p.GesetzlicheLeistungen, p.PrivateLeistungenNetto, p.WeitereEinnahmen, p.PrivateLeistungenVorschlagNetto);
        }

        private void BerechneUnfall(VersorgungsstatusErgebnis e, VersorgungsstatusEingaben v)
        {
            if (!v.Unfallrente.Aktiv && !v.Freizeitunfall.Aktiv)
                return;
            // Unlike the other calculators, this one receives the person object itself and gets
            // the assignment as an argument to Berechnen.
            Unfallversicherung rechner = new Unfallversicherung(this._fall) { Person = this.Person };
            rechner.Berechnen(this.Wer);
            UnfallversicherungErgebnisse u = rechner.Ergebnisse;
            // Work and leisure accidents come from the same calculation but use separate input
            // details and their own Aktiv flags.
            SetzeUnfall(e.BerufsUnfall, v.Unfallrente, u.Berufsunfall);
            SetzeUnfall(e.FreizeitUnfall, v.Freizeitunfall, u.Freizeitunfall);
            e.Invaliditaetsgrundsummen = u.Invaliditaetsgrundsummen;
            e.UnfallversicherungenBerufRente = u.Berufsunfall.GesetzlicherAnspruch;
            e.UnfallversicherungenFreizeitRente = u.Freizeitunfall.GesetzlicherAnspruch;
            e.UnfallversicherungenBerufUnfallRente = u.Berufsunfall.UnfallrentenNetto;
            e.UnfallversicherungenFreizeitUnfallRente = u.Freizeitunfall.UnfallrentenNetto;
            e.BeschriftungBerufsunfall = u.BeschriftungUnfall;
            e.BerufsUnfall.Hinweis = u.HinweisGesetzlicherAnspruch;
        }

        private static void SetzeUnfall(VersorgungsstatusErgebnisDetail d, VersorgungsstatusEingabenDetail eingabe, UnfallversicherungErgebnisseSzenario s)
        {
            Setze(d, eingabe, eingabe.Aktiv, s.Versorgungswunsch, s.GesetzlicherAnspruch, s.UnfallrentenNetto, s.WeitereEinnahmen, s.UnfallrentenVorschlagNetto);
        }

        /// <summary>
        /// Alter: die gesetzliche Altersrente netto und die Günstigerprüfung des ersten vollen Rentenjahres aus der
        /// Rentenberechnung; deren Einnahmen der Person gelten als privat (Auszahlungen der Vorsorgen, Vorschläge als neu)
        /// oder als weitere Einnahmen.
        /// </summary>
        private void BerechneRente(VersorgungsstatusErgebnis e, VersorgungsstatusEingaben v, Erwachsener person)
        {
            // A start date left at MinValue means no desired start, so the standard retirement
            // date is used instead.
            DateTime beginn = person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt;
            if (beginn == DateTime.MinValue)
                beginn = person.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt;
            // The start year is set before the Aktiv check, so it is filled even when the pension
            // risk is switched off.
            e.RentenBeginnJahr = beginn.Year;
            if (!v.RenteAktiv)
                return;
            Rentenberechnung rechner = new Rentenberechnung(this._fall) { Zuordnung = this.Wer };
            rechner.Berechnen(false, -1d, true, false, eBerechnungsmodus.NachAenderung);
            RentenberechnungErgebnis r = rechner.Ergebnis;
            double privat = 0d, weitere = 0d, neu = 0d;
            // Without results from the Günstigerprüfung, private income and other income stay zero
            // and only the statutory net pension counts.
            if (r.GPErgebnisse != null)
            {
                foreach (GuenstigerpruefungZDetail z in r.GPErgebnisse.ZDetails)
                {
                    // Entries belonging to the other person are skipped. So is the statutory
                    // pension in its payout phase, because it already enters as r.NettoRente in
                    // the statutory column and would otherwise be counted twice.
                    if (!z.BeruecksichtigenByZuordnung(this.Wer) || (z.Auszahlungsphase && z.Vorsorgeart == eVorsorgeart.GesetzlicheAltersrente))
                        continue;
                    // Proposals count as new whatever their phase, and payouts count as private,
                    // while every other entry counts as other income. For example, a 150 proposal,
                    // a 300 payout and 80 of other income give new 150, private 300 and other 80.
                    if (z.IsVorschlag)
                        neu += z.MonatswertNetto;
                    else if (z.Auszahlungsphase)
                        privat += z.MonatswertNetto;
                    else
                        weitere += z.MonatswertNetto;
                }
            }
            // The need in retirement is today's net income, unless the input overrides it.
            double bedarf = e.NettoHeute;
            Setze(e.Rente, v.Rente, true, bedarf, r.NettoRente, privat, weitere, neu);
            e.Rente.Hinweis = r.Rentenformel;
            e.Rente.Hinweis2 = "angenommene Rentensteigerung p. a.: " + person.Rentenangaben.AngenommeneRentensteigerung.toProzentString(true);
            e.HinweisInflation = "angenommene Teuerungsrate p. a.: " + person.Rentenangaben.Inflationsrate.toProzentString(true);
        }

        private void BerechneHinterbliebene(VersorgungsstatusErgebnis e, VersorgungsstatusEingaben v)
        {
            // A survivor's pension needs a partner, so single-person cases never show this risk,
            // even when it is enabled.
            if (!v.WitwenRente.Aktiv || this._fall.AnzahlPersonen != 2)
                return;
            HinterbliebenenRente rechner = new HinterbliebenenRente(this._fall) { Zuordnung = this.Wer };
            rechner.Berechnen(eBerechnungsmodus.NachAenderung);
            HinterbliebenenRenteErgebnisse h = rechner.Ergebnisse;
            SetzeRentenfall(e.WitwenR, v.WitwenRente, h.Details);
            e.ZeigeHinterbliebenenRenteErgebnisEingabe = eVisibility.Visible;
            e.Todesfallleistungen = h.vorhandeneTodesfallleistungen;
            e.RentenausTodesfallleistungen = h.RentenausTodesfallleistungen;
            e.RentenausTodesfallleistungenTTT = h.RentenausTodesfallleistungenTTT;
            e.TodesZeitpunkt = h.TodesZeitpunkt;
            e.BeschriftungAlterBeiTodPartner = h.BeschriftungAlterBeiTodPartner;
            // The ages are only taken over when the calculator delivered them. Otherwise the
            // values of the fresh result stay in place.
            if (h.AlterPartnerZumTodesZeitpunkt != null)
                e.AlterPartnerZumTodesZeitpunkt = h.AlterPartnerZumTodesZeitpunkt;
            if (h.AlterPartnerZumTodesZeitpunkt2 != null)
                e.AlterPartnerZumTodesZeitpunkt2 = h.AlterPartnerZumTodesZeitpunkt2;
            e.WitwenR.Hinweis = h.Hinweis1;
            e.WitwenR.Hinweis2 = h.Hinweis2;
            e.WitwenR.Hinweis3 = h.Hinweis3;
            e.WitwenR.Hinweis4 = h.Hinweis4;
            e.WitwenR.Hinweis5 = h.Hinweis5;
            e.WitwenR.Hinweis6 = h.Hinweis6;
            e.WitwenR.Hinweis7 = h.Hinweis7;
            e.WitwenR.Hinweis8 = h.Hinweis8;
        }

        /// <summary>
        /// Die sichtbaren Risiken der letzten Berechnung in der Reihenfolge der Übersicht.
        /// </summary>
        private static List<Tuple<VersorgungsstatusErgebnisDetail, VersorgungsstatusEingabenDetail>> Risiken(VersorgungsstatusErgebnis e, VersorgungsstatusEingaben v)
        {
            // This order is the order of the chart axis and of the Excel rows. Both care risks are
            // paired with the same input detail, PflegeRente.
            List<Tuple<VersorgungsstatusErgebnisDetail, VersorgungsstatusEingabenDetail>> liste = new List<Tuple<VersorgungsstatusErgebnisDetail, VersorgungsstatusEingabenDetail>>
            {
                Tuple.Create(e.KTG, v.KTG), Tuple.Create(e.EWR_Voll, v.EWR_Voll), Tuple.Create(e.EWR_Halb, v.EWR_Halb), Tuple.Create(e.BU, v.BU),
                Tuple.Create(e.BUohneAnspruch, v.BUohneAnspruch), Tuple.Create(e.BerufsUnfall, v.Unfallrente), Tuple.Create(e.FreizeitUnfall, v.Freizeitunfall),
                Tuple.Create(e.PflegeStationaer, v.PflegeRente), Tuple.Create(e.PflegeAmbulant, v.PflegeRente), Tuple.Create(e.Rente, v.Rente), Tuple.Create(e.WitwenR, v.WitwenRente)
            };
            // Only visible risks remain. On the blank result from Neu the list is therefore empty.
            liste.RemoveAll(t => !t.Item1.Sichtbar);
            return liste;
        }

        /// <summary>
        /// Je sichtbarem Risiko gesetzliche, private und weitere Leistungen, mit neu die neuen Verträge, und die
        /// verbleibende Lücke zum Bedarf.
        /// </summary>
        private BarChartDescription Diagramm(VersorgungsstatusErgebnis e, bool neu)
        {
            BarChartDescription chart = new BarChartDescription();
            XAxisTextSequence achse = new XAxisTextSequence();
            BarSequence gesetzlich = new BarSequence("gesetzlich", BarSequence.eBarSequenceOnlineColor.blue);
            BarSequence privat = new BarSequence("privat", BarSequence.eBarSequenceOnlineColor.green);
            BarSequence weitere = new BarSequence("weitere Einnahmen", BarSequence.eBarSequenceOnlineColor.cyan);
            BarSequence neue = new BarSequence("neue Verträge", BarSequence.eBarSequenceOnlineColor.orange);
            BarSequence luecke = new BarSequence("Lücke", BarSequence.eBarSequenceOnlineColor.red);
            // Only the result detail of each pair is used here; the input part plays no role for
            // the chart.
            foreach (Tuple<VersorgungsstatusErgebnisDetail, VersorgungsstatusEingabenDetail> t in Risiken(e, this.Person.VersorgungsstatusEingaben))
            {
                // The "after" chart reads Nachher and adds the new-contracts series. The "before"
                // chart reads Vorher and has no new-contracts series at all.
                VersorgungsstatusErgebnisDetailAufteilung a = neu ? t.Item1.Nachher : t.Item1.Vorher;
                string name = t.Item1.BeschriftungKurz;
                achse.Add(name);
                Wert(gesetzlich, name, a.Gesetzlich);
                Wert(privat, name, a.Privat);
                Wert(weitere, name, a.WeitereEinnahmen);
                if (neu)
                    Wert(neue, name, a.PrivatNeu);
                // A negative gap is drawn as zero, so a surplus never shows up as a negative bar.
                Wert(luecke, name, Math.Max(0d, a.Luecke));
            }
            chart.Add(achse);
            chart.Add(gesetzlich);
            chart.Add(privat);
            chart.Add(weitere);
            if (neu)
                chart.Add(neue);
            chart.Add(luecke);
            // Both calls come after every series has been added, so they work on the complete
            // chart.
            chart.RemoveEmptyStuff();
            chart.CalculateVerticalValuesList();
            return chart;
        }

        private static void Wert(BarSequence reihe, string name, double wert)
        {
            // Each bar carries the text "label: amount in euros". For example, "KTG: " followed by
            // the formatted amount.
            reihe.Add(wert, "", name + ": " + wert.toEuroString(eStringFormatZero.value, false), true);
        }

        /// <summary>
        /// Belegt die neue Leistung (LeistungRente) jedes sichtbaren Risikos ohne eigene Vorgabe mit der Lücke der letzten
        /// Berechnung (vor den neuen Verträgen); ohne Berechnung wird zuerst gerechnet.
        /// </summary>
        public void VorschlaegeVorbelegen()
        {
            VersorgungsstatusEingaben v = this.Person.VersorgungsstatusEingaben;
            // An empty list of visible risks means nothing has been calculated yet, or every risk
            // is off. In both cases Berechnen runs first.
            if (Risiken(this.Ergebnis, v).Count == 0)
                Berechnen();
            foreach (Tuple<VersorgungsstatusErgebnisDetail, VersorgungsstatusEingabenDetail> t in Risiken(this.Ergebnis, v))
            {
                // Only risks with no benefit entered and a positive gap before new contracts are
                // prefilled, so values entered by hand are kept. The result is not recalculated
                // afterwards, so Nachher reflects the new values only after the next Berechnen.
                // Because both care risks share one input, the first of them in the list,
                // stationary care, decides the shared value when it has a gap.
                if (t.Item2.LeistungRente == 0d && t.Item1.Vorher.Luecke > 0d)
                    t.Item2.LeistungRente = Math.Round(t.Item1.Vorher.Luecke, 2);
            }
        }

        /// <summary>
        /// Die Übersicht als Excel-Mappe: je sichtbarem Risiko Bedarf, gesetzlich, privat, weitere Einnahmen, Lücke, neue
        /// Leistung und Lücke danach.
        /// </summary>
        public void ExportToExcel(string filename)
        {
            // The header is written as the first data row, and every amount goes in as a formatted
            // euro string rather than a number.
            FipoDataTable t = new FipoDataTable { TableName = "Versorgungsstatus" };
            t.Rows.Add("Risiko", "Bedarf netto", "gesetzlich", "privat", "weitere Einnahmen", "Lücke", "neue Verträge", "Lücke nach neuen Verträgen");
            // The export reads the last stored result without recalculating. Before any Berechnen
            // it contains only the header row.
            foreach (Tuple<VersorgungsstatusErgebnisDetail, VersorgungsstatusEingabenDetail> r in Risiken(this.Ergebnis, this.Person.VersorgungsstatusEingaben))
            {
                VersorgungsstatusErgebnisDetail d = r.Item1;
                // Both gaps are clamped at zero here as well, so the sheet matches the chart.
                t.Rows.Add(d.Beschriftung, d.Vorher.Netto.toEuroString(), d.Vorher.Gesetzlich.toEuroString(), d.Vorher.Privat.toEuroString(),
                    d.Vorher.WeitereEinnahmen.toEuroString(), Math.Max(0d, d.Vorher.Luecke).toEuroString(), d.Nachher.PrivatNeu.toEuroString(),
                    Math.Max(0d, d.Nachher.Luecke).toEuroString());
            }
            // WriteAllBytes replaces an existing file at the given path.
            File.WriteAllBytes(filename, ExcelHelper.ExportDataTableToWorksheet(t));
        }
    }
}
