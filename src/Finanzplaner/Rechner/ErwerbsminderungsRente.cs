/*
 * Works out what one person of the case would receive, and lack, per month on losing earning
 * capacity at the prognosis date, in four cases, and fills one result object with it. Berechnen
 * takes the statutory full pension either as entered or from a RentenanspruchRechner run scaled by
 * Zugangsfaktor, derives the half and BU amounts, and hands each case to BerechneFall. With netto
 * enabled, BerechneFall runs a yearly Günstigerprüfung on a salary-free copy of the case and sorts
 * its details into statutory, existing, proposed and other income. Verlauf and the chart builders
 * then read those per-case figures, so they must run after BerechneFall; Ergebnis is replaced only
 * at the very end.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner.Sidebar;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Erwerbsminderungsrechner: die gesetzliche Erwerbsminderungsrente einer Person bei Eintritt
    /// zum Prognosedatum (Entgeltpunkte mit Zurechnungszeit aus dem RentenanspruchRechner,
    /// Zugangsfaktor mit 0,3 % je Monat vor 65, höchstens 10,8 %) in vier Fällen: volle und halbe
    /// Erwerbsminderung, Berufsunfähigkeit und Berufsunfähigkeit ohne gesetzlichen Anspruch. Je
    /// Fall kommen die Leistungen der privaten und betrieblichen Verträge hinzu, und eine
    /// Günstigerprüfung des Jahres ergibt Steuern, Nettowerte und die Lücke zum Nettoeinkommen.
    /// </summary>
    public sealed class ErwerbsminderungsRente
    {
        /// <summary>Referenzalter für den Abschlag der Erwerbsminderungsrente (ab 2024).</summary>
        private const int ReferenzalterJahre = 65;

        /// <summary>
        /// Read for persons, dates and contracts but never changed here; BerechneFall works on deep
        /// copies.
        /// </summary>
        private readonly Fall _fall;

        /// <summary>
        /// Null until SetzeLaufzeitBU is called; only the end date shown for a new private BU
        /// depends on it.
        /// </summary>
        private Alter _laufzeitBU;

        public ErwerbsminderungsRente(Fall fall)
        {
            this._fall = fall;
            // Calculates for the customer unless Zuordnung is changed before Berechnen.
            this.Zuordnung = eZuordnung.Kunde;
            // An empty result, so Ergebnis is never null before the first run.
            this.Ergebnis = new ErwerbsminderungsRenteErgebnisse();
        }

        public eZuordnung Zuordnung { get; set; }

        public ErwerbsminderungsRenteErgebnisse Ergebnis { get; set; }

        /// <summary>
        /// Resolved on every access, so a changed Zuordnung takes effect at the next Berechnen.
        /// </summary>
        private Erwachsener Person => this._fall.GetPersonFromZuordnung(this.Zuordnung);

        /// <summary>
        /// Setzt das Endalter einer neuen privaten BU (Vorschlag); es erscheint im Ergebnis als
        /// Zeitpunkt.
        /// </summary>
        public void SetzeLaufzeitBU(Alter laufzeit)
        {
            // Only stored here; the end date is formatted during the next Berechnen.
            this._laufzeitBU = laufzeit;
        }

        /// <summary>
        /// Zugangsfaktor der Erwerbsminderungsrente bei Eintritt zum Zeitpunkt: 0,3 % Abschlag je
        /// Monat vor dem Referenzalter, höchstens 10,8 % (§ 77 Abs. 2 Nr. 3 SGB VI).
        /// </summary>
        internal static double Zugangsfaktor(DateTime geburtsdatum, DateTime eintritt)
        {
            DateTime referenz = geburtsdatum.AddYears(ReferenzalterJahre);
            // Counts whole calendar months between the entry month and the month of the 65th
            // birthday, ignoring days, and an entry at or after that month gives 0. Example: 20
            // months give 20 × 0.003 = 0.06 and a factor of 0.94; 40 months give 0.12, which is
            // capped at 0.108, for a factor of 0.892.
            int monate = Math.Max(0, (referenz.Year * 12 + referenz.Month) - (eintritt.Year * 12 + eintritt.Month));
            return 1d - Math.Min(monate * 0.003d, 0.108d);
        }

        /// <summary>
        /// Rechnet die vier Fälle. berechneNetto führt je Fall die Günstigerprüfung mit den
        /// Verträgen; berechneVerlauf summiert die Fälle bis zum Rentenbeginn; berechneDiagramme
        /// baut die Diagramme. Im Ist-Stand zählen vorgeschlagene Verträge nicht.
        /// </summary>
        public void Berechnen(bool berechneNetto, bool berechneVerlauf, bool berechneDiagramme, eBerechnungsmodus modus = eBerechnungsmodus.NachAenderung)
        {
            // Filled locally and assigned to Ergebnis only at the end, so an exception midway
            // leaves the previous result in place.
            ErwerbsminderungsRenteErgebnisse e = new ErwerbsminderungsRenteErgebnisse();
            Erwachsener person = this.Person;
            DateTime prognosedatum = this._fall.Prognosedatum;

            // For civil servants the warning is shown and the calculation hidden, and the
            // statutory pension is then forced to zero further down.
            e.ZeigeBerufswarnung = BerufsgruppeConverter.isBeamter(person.Berufsgruppe) ? eVisibility.Visible : eVisibility.Collapsed;
            e.Berufswarnung = e.ZeigeBerufswarnung == eVisibility.Visible ? "Beamte erhalten bei Dienstunfähigkeit ein Ruhegehalt; bitte nutzen Sie den Pensions-Rechner." : string.Empty;
            e.ZeigeBerechnung = e.ZeigeBerufswarnung == eVisibility.Visible ? eVisibility.Collapsed : eVisibility.Visible;

            // Gesetzliche volle Erwerbsminderungsrente: Entgeltpunkte mit Zurechnungszeit.
            double volleRente;
            // Any mode other than Naeherungsverfahren takes the entered pension as it is, with no
            // Zugangsfaktor and no claim calculation, so Rente_Zurechnungszeit and
            // AltersRente_per_Heute keep their initial values.
            if (person.Rentenangaben.VorgabeErwerbsminderungsrente != eVorgabeRente.Naeherungsverfahren)
            {
                volleRente = person.Rentenangaben.VorhandeneErwerbsminderungsrente;
            }
            else
            {
                RentenanspruchRechner anspruch = new RentenanspruchRechner();
                // The claim calculator takes its inputs from the case for the same person, so it
                // sees the case's current salary and pension data.
                anspruch.Eingaben.UebernehmeAusFall(this._fall, this.Zuordnung);
                anspruch.Berechnen(1d, false);
                // Example: a RenteZurechnung of 1,200 with a factor of 0.94 gives 1,128.00;
                // rounding to cents happens here, before the amount is halved for the other cases.
                volleRente = Math.Round(anspruch.Ergebnis.RenteZurechnung * Zugangsfaktor(person.Geburtsdatum, prognosedatum), 2);
                e.Rente_Zurechnungszeit = anspruch.Ergebnis.RenteZurechnung;
                e.AltersRente_per_Heute = anspruch.Ergebnis.Regelaltersrente;
            }
            if (e.ZeigeBerechnung == eVisibility.Collapsed)
            {
                // This overrides even an entered pension, so every case of a civil servant starts
                // from zero statutory income.
                volleRente = 0d;
            }
            e.VorhandeneErwerbsminderungsrente = volleRente;
            // Berufsunfähigkeit zahlt die gesetzliche Rente nur Versicherten, die vor dem 02.01.1961
            // geboren sind (§ 240 SGB VI), in Höhe der halben Erwerbsminderungsrente.
            double buRente = person.Geburtsdatum < new DateTime(1961, 1, 2) ? volleRente * 0.5d : 0d;

            // Any non-zero deviating net salary wins, including a negative one; each case's gap is
            // measured against this need.
            e.Bedarf = person.Gehaltsangaben.AbweichendesNettogehalt != 0d ? person.Gehaltsangaben.AbweichendesNettogehalt : person.Gehaltsangaben.NettoGehalt;
            BerechneFall(e.volleEW, volleRente, 100d, false, e.Bedarf, berechneNetto, modus);
            // Half reduction: half the full pension, rounded to cents, with a 50 percent grade for
            // the contracts; for example, 1,128.00 gives 564.00.
            BerechneFall(e.halbeEW, Math.Round(volleRente * 0.5d, 2), 50d, false, e.Bedarf, berechneNetto, modus);
            // The BU amount is half the unrounded full pension and is rounded only here; later
            // birthdays get zero.
            BerechneFall(e.BU, Math.Round(buRente, 2), 100d, false, e.Bedarf, berechneNetto, modus);
            // No statutory amount; keinAnspruch is the only argument that tells SetzeVertraege
            // this case apart from plain BU.
            BerechneFall(e.BUohneAnspruch, 0d, 100d, true, e.Bedarf, berechneNetto, modus);

            DateTime rentenbeginn = person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt;
            // MinValue marks a missing desired start, so the standard retirement start is used
            // instead.
            if (rentenbeginn == DateTime.MinValue)
            {
                rentenbeginn = person.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt;
            }
            // Calendar months from prognosis to retirement, never negative; for example, 30 years
            // ahead gives 360, so a need of 2,500 makes LebensarbeitseinkommenNetto 900,000.
            int monate = Math.Max(0, (rentenbeginn.Year * 12 + rentenbeginn.Month) - (prognosedatum.Year * 12 + prognosedatum.Month));
            e.Lebensarbeitseinkommen = person.Gehaltsangaben.Bruttogehalt * monate;
            e.LebensarbeitseinkommenNetto = e.Bedarf * monate;
            // An end age of 804 months counts from the first of the birth month, so a person born
            // in March gets March 67 years later, shown as MM.yyyy; without an end age, the
            // retirement start is shown.
            e.NeuePrivateBUBisZeitpunkt = this._laufzeitBU != null && this._laufzeitBU.MonateGesamt > 0
                ? new DateTime(person.Geburtsdatum.Year, person.Geburtsdatum.Month, 1).AddMonths(this._laufzeitBU.MonateGesamt).ToString("MM.yyyy")
                : rentenbeginn.ToString("MM.yyyy");
            // Visibility looks at the full-reduction and BU cases for contracts, and at full
            // reduction alone for other income; these sums stay zero unless netto was calculated.
            e.ZeigeEinnahmenPrivateVertraege = e.volleEW.VorhandenePrivateBU != 0d || e.BU.VorhandenePrivateBU != 0d ? eVisibility.Visible : eVisibility.Collapsed;
            e.ZeigeWeitereNettoEinnahmen = e.volleEW.WeitereEinnahmen != 0d ? eVisibility.Visible : eVisibility.Collapsed;
            // A zero full pension is reported as missing salary or points only when the
            // calculation is visible, so civil servants get no such error.
            if (volleRente == 0d && e.ZeigeBerechnung == eVisibility.Visible)
            {
                e.FehlerListe.Add(new SidebarItemFehler { Text = "Für die gesetzliche Erwerbsminderungsrente fehlen Gehalt oder Entgeltpunkte." });
            }

            if (berechneVerlauf)
            {
                e.VerlaufVolleEM = Verlauf(e.volleEW, monate, "volle Erwerbsminderung");
                e.VerlaufHalbeEM = Verlauf(e.halbeEW, monate, "halbe Erwerbsminderung");
                e.VerlaufBU = Verlauf(e.BU, monate, "Berufsunfähigkeit");
                e.VerlaufBUOhneAnspruch = Verlauf(e.BUohneAnspruch, monate, "Berufsunfähigkeit ohne Anspruch");
                // The full-reduction course is shown first, and the list's order and titles match
                // the four Verlauf calls.
                e.Verlauf = e.VerlaufVolleEM;
                e.EnumAuswahlVerlauf = new List<string> { "volle Erwerbsminderung", "halbe Erwerbsminderung", "Berufsunfähigkeit", "Berufsunfähigkeit ohne Anspruch" };
            }
            // The charts read the per-case figures from above; without netto they see only the
            // gross fields, with gaps and contract sums at their initial values.
            if (berechneDiagramme)
            {
                e.DiagrammDaten = ErstelleDiagramm(e);
                e.DiagrammSchemaLAE_NEW = ErstelleSchema(e, prognosedatum, rentenbeginn);
                e.DiagrammSummeLAE = ErstelleSummeLAE(e, monate);
            }
            this.Ergebnis = e;
        }

        /// <summary>
        /// Ein Fall: die gesetzliche Rente brutto; mit berechneNetto die Günstigerprüfung des
        /// Prognosejahres auf einer Kopie des Falls ohne Gehalt der Person, mit der gesetzlichen
        /// Rente und den Leistungen der Verträge bei diesem Grad der Berufsunfähigkeit.
        /// </summary>
        private void BerechneFall(RentenErgebnisseDetails d, double gesetzlich, double gradBU, bool keinAnspruch, double bedarf, bool berechneNetto, eBerechnungsmodus modus)
        {
            // Gross values are set first, so with berechneNetto false the net fields simply mirror
            // the statutory amount.
            d.Bedarf = bedarf;
            d.Rente = gesetzlich;
            d.BruttoRente = gesetzlich;
            d.RenteNachSteuern = gesetzlich;
            d.GesetzlicheAnsprueche = gesetzlich;
            if (!berechneNetto)
            {
                return;
            }
            // Each case gets its own copy, so the removed salary and the added pension never reach
            // the real case or the other cases.
            Fall kopie = this._fall.DeepCopy();
            Erwachsener person = kopie.GetPersonFromZuordnung(this.Zuordnung);
            // Zero salary models the lost earnings, while the other incomes of the copy stay.
            person.Gehaltsangaben.Bruttogehalt = 0d;
            // The pension is paid monthly from January to December of the prognosis year, the year
            // the Günstigerprüfung later evaluates.
            DateTime jahresbeginn = new DateTime(kopie.Prognosedatum.Year, 1, 1);
            // Nothing is added for a zero amount, as in the case without a statutory claim.
            if (gesetzlich != 0d)
            {
                Einnahme rente = new Einnahme(kopie, "gesetzliche Erwerbsminderungsrente", this.Zuordnung, gesetzlich, eZahlungsweise.Monat, 0d, jahresbeginn,
                    jahresbeginn.AddYears(1).AddMonths(-1), eEinnahmeart.GesetzlicheErwerbsminderungsrente);
                kopie.Einnahmen.Liste.Add(rente);
            }
            Guenstigerpruefung vertraege = new Guenstigerpruefung(kopie);
            vertraege.Einnahmen = kopie.Einnahmen;
            int anzahl = 0;
            // Adds the contract benefits for this grade to the copy's income list; the loop below
            // relies on them being there.
            ErwerbsminderungsrentenRechnerHelper.SetzeVertraege(kopie, this.Zuordnung, vertraege, gradBU, keinAnspruch, ref anzahl, modus);
            List<string> vorschlaege = new List<string>();
            // Payment streams are computed before the yearly check reads them, and proposals are
            // remembered by description, so any detail with the same description counts as a
            // proposal below.
            foreach (Einnahme einnahme in kopie.Einnahmen.Liste)
            {
                einnahme.Zahlungsstrom.Berechne();
                if (einnahme.IsVorschlag)
                {
                    vorschlaege.Add(einnahme.Beschreibung);
                }
            }
            // The yearly check runs on the copy for the prognosis year, and its details are sorted
            // below.
            d.gpErgebnisse2 = BeamtenPension.GuenstigerpruefungJahr(kopie, kopie.Prognosedatum.Year);

            double steuern = 0d;
            double vorschlaegeNetto = 0d;
            // Restarted here because the gross value set above must not be added to.
            d.RenteNachSteuern = 0d;
            // Details of other persons are skipped. Order matters: a proposed BU income is caught
            // before the existing-contract branch, and proposals add no tax. The yearly SteuerSV
            // is divided by 12 to match the monthly amounts.
            foreach (GuenstigerpruefungZDetail z in d.gpErgebnisse2.ZDetails)
            {
                if (!z.BeruecksichtigenByZuordnung(this.Zuordnung))
                {
                    continue;
                }
                if (z.Einnahmeart == eEinnahmeart.GesetzlicheErwerbsminderungsrente && !z.Auszahlungsphase)
                {
                    d.GesetzlicheAnspruecheListe.Add(z);
                    d.RenteNachSteuern += z.MonatswertNetto;
                    steuern += z.SteuerSV / 12d;
                }
                else if (!z.Auszahlungsphase && vorschlaege.Contains(z.Beschreibung) && IstBURente(z.Einnahmeart))
                {
                    z.IsVorschlag = true;
                    d.VorschlaegeListe.Add(z);
                    d.BruttoPrivatVertraegeVorschlag += z.Monatswert;
                    vorschlaegeNetto += z.MonatswertNetto;
                }
                else if (!z.Auszahlungsphase && IstBURente(z.Einnahmeart))
                {
                    d.VorhandenePrivateVerträgeListe.Add(z);
                    d.BruttoPrivatVertraege += z.Monatswert;
                    d.VorhandenePrivateBU += z.MonatswertNetto;
                    steuern += z.SteuerSV / 12d;
                }
                else
                {
                    d.WeitereEinnahmenListe.Add(z);
                    d.BruttoWeitereEinnahmen += z.Monatswert;
                    d.WeitereEinnahmen += z.MonatswertNetto;
                    steuern += z.SteuerSV / 12d;
                }
            }
            d.VorhandenePrivateBUnachSteuern = d.VorhandenePrivateBU;
            d.VorhandenePrivateBUVorschlaegenach = d.BruttoPrivatVertraegeVorschlag;
            d.VorhandenePrivateBUVorschlaegenachSteuern = vorschlaegeNetto;
            d.GesetzlicheAnsprueche = d.RenteNachSteuern;
            d.SteuernGesamt = steuern;
            // Example: a need of 2,500, statutory net of 900, existing contracts of 800, other
            // income of 0 and proposals of 300 give 2,000 and a gap of 500, shown as −500; an
            // income of 2,600 gives a gap of 0.
            double einnahmen = d.RenteNachSteuern + d.VorhandenePrivateBU + d.WeitereEinnahmen + vorschlaegeNetto;
            d.Versorgungsluecke = Math.Max(0d, bedarf - einnahmen);
            d.VersorgungslueckeGUI = -d.Versorgungsluecke;
        }

        /// <summary>
        /// These income types are sorted as disability benefits; any other type lands under other
        /// income.
        /// </summary>
        private static bool IstBURente(eEinnahmeart art)
        {
            return art == eEinnahmeart.BerufsunfaehigkeitsrenteSchicht1 || art == eEinnahmeart.BerufsunfaehigkeitsrenteSchicht2 ||
                art == eEinnahmeart.BerufsunfaehigkeitsrenteSchicht3 || art == eEinnahmeart.Erwerbsunfaehigkeitsrente || art == eEinnahmeart.Dienstunfaehigkeitsrente;
        }

        /// <summary>
        /// Die Summen eines Falls über die Monate bis zum Rentenbeginn; das maximale Risiko ist die
        /// Lücke über diese Zeit (negativ).
        /// </summary>
        private static ErwerbsminderungsRenteErgebnisseVerlauf Verlauf(RentenErgebnisseDetails d, int monate, string titel)
        {
            // Each monthly net figure is multiplied by the months to retirement; for example, a
            // gap of 500 over 240 months gives a MaximalesRisiko of −120,000.
            ErwerbsminderungsRenteErgebnisseVerlauf v = new ErwerbsminderungsRenteErgebnisseVerlauf
            {
                SummeGesetzlich = d.RenteNachSteuern * monate,
                SummePrivat = d.VorhandenePrivateBU * monate,
                SummeWeitereEinnahmen = d.WeitereEinnahmen * monate,
                SummeVorschlaege = d.VorhandenePrivateBUVorschlaegenachSteuern * monate,
                MaximalesRisiko = -d.Versorgungsluecke * monate
            };
            BarChartDescription chart = new BarChartDescription();
            XAxisTextSequence achse = new XAxisTextSequence();
            BarSequence werte = new BarSequence(titel, BarSequence.eBarSequenceOnlineColor.blue);
            string[] namen = { "gesetzlich", "privat", "weitere Einnahmen", "Vorschläge", "Lücke" };
            double[] betraege = { v.SummeGesetzlich, v.SummePrivat, v.SummeWeitereEinnahmen, v.SummeVorschlaege, v.MaximalesRisikoPos };
            for (int i = 0; i < namen.Length; i++)
            {
                achse.Add(namen[i]);
                // Each bar's label text carries the name and the euro amount.
                werte.Add(betraege[i], "", namen[i] + ": " + betraege[i].toEuroString(eStringFormatZero.value, false), true);
            }
            chart.Add(achse);
            chart.Add(werte);
            chart.CalculateVerticalValuesList();
            chart.Headline = new ChartHeadline("Summen bis zum Rentenbeginn: " + titel);
            v.Diagramm = chart;
            return v;
        }

        /// <summary>
        /// One group per case with four series; the gap series holds the positive monthly gap.
        /// </summary>
        private static BarChartDescription ErstelleDiagramm(ErwerbsminderungsRenteErgebnisse e)
        {
            BarChartDescription chart = new BarChartDescription();
            XAxisTextSequence achse = new XAxisTextSequence();
            BarSequence gesetzlich = new BarSequence("gesetzliche Rente netto", BarSequence.eBarSequenceOnlineColor.blue);
            BarSequence privat = new BarSequence("private Verträge netto", BarSequence.eBarSequenceOnlineColor.green);
            BarSequence weitere = new BarSequence("weitere Einnahmen netto", BarSequence.eBarSequenceOnlineColor.green);
            BarSequence luecke = new BarSequence("Versorgungslücke", BarSequence.eBarSequenceOnlineColor.red);
            string[] namen = { "volle EM", "halbe EM", "BU", "BU ohne Anspruch" };
            RentenErgebnisseDetails[] faelle = { e.volleEW, e.halbeEW, e.BU, e.BUohneAnspruch };
            for (int i = 0; i < faelle.Length; i++)
            {
                achse.Add(namen[i]);
                gesetzlich.Add(faelle[i].RenteNachSteuern, "", namen[i] + ": " + faelle[i].RenteNachSteuern.toEuroString(eStringFormatZero.value, false), true);
                privat.Add(faelle[i].VorhandenePrivateBU, "", namen[i] + ": " + faelle[i].VorhandenePrivateBU.toEuroString(eStringFormatZero.value, false), true);
                weitere.Add(faelle[i].WeitereEinnahmen, "", namen[i] + ": " + faelle[i].WeitereEinnahmen.toEuroString(eStringFormatZero.value, false), true);
                luecke.Add(faelle[i].Versorgungsluecke, "", namen[i] + ": " + faelle[i].Versorgungsluecke.toEuroString(eStringFormatZero.value, false), true);
            }
            chart.Add(achse);
            chart.Add(gesetzlich);
            chart.Add(privat);
            chart.Add(weitere);
            chart.Add(luecke);
            chart.RemoveEmptyStuff();
            chart.CalculateVerticalValuesList();
            chart.Headline = new ChartHeadline("Monatliche Einnahmen bei Erwerbsminderung");
            return chart;
        }

        /// <summary>
        /// BU-Schema: das Nettoeinkommen (Bezugsbalken), gedeckt bei voller und halber
        /// Erwerbsminderung und bei Berufsunfähigkeit (grün), die Lücke jeweils rot.
        /// </summary>
        private static BarChartDescription ErstelleSchema(ErwerbsminderungsRenteErgebnisse e, DateTime prognosedatum, DateTime rentenbeginn)
        {
            BarChartDescription chart = new BarChartDescription();
            XAxisTextSequence achse = new XAxisTextSequence();
            BarSequence gedeckt = new BarSequence("gedeckt", BarSequence.eBarSequenceOnlineColor.green);
            BarSequence luecke = new BarSequence("Lücke", BarSequence.eBarSequenceOnlineColor.red);
            string[] namen = { "Nettoeinkommen", "volle EM", "halbe EM", "BU" };
            // The covered part is need minus gap, which equals the case income when that is below
            // the need and the need itself otherwise, so the green and red parts always stack to
            // the need.
            double[] werte = { e.Bedarf, e.Bedarf - e.volleEW.Versorgungsluecke, e.Bedarf - e.halbeEW.Versorgungsluecke, e.Bedarf - e.BU.Versorgungsluecke };
            double[] luecken = { 0d, e.volleEW.Versorgungsluecke, e.halbeEW.Versorgungsluecke, e.BU.Versorgungsluecke };
            for (int i = 0; i < namen.Length; i++)
            {
                achse.Add(namen[i]);
                gedeckt.Add(werte[i], "", namen[i] + ": " + werte[i].toEuroString(eStringFormatZero.value, false), true);
                // The top label shows the covered amount and the bottom label the category name.
                gedeckt.EntriesList[i].BarTopText = werte[i].toEuroString(eStringFormatZero.value, false);
                gedeckt.EntriesList[i].BarBottomText = namen[i];
                luecke.Add(luecken[i], "", namen[i] + ": " + luecken[i].toEuroString(eStringFormatZero.value, false), true);
            }
            chart.Add(achse);
            chart.Add(gedeckt);
            chart.Add(luecke);
            // Extra data for the BU schema: the start and retirement years and the gross lifetime
            // earnings.
            chart.BUSpecial = new BarChartDescriptionBUSpecial
            {
                StartJahr = prognosedatum.Year,
                RentenbeginnJahr = rentenbeginn.Year,
                Lebensarbeitseinkommen = e.Lebensarbeitseinkommen
            };
            return chart;
        }

        private static BarChartDescription ErstelleSummeLAE(ErwerbsminderungsRenteErgebnisse e, int monate)
        {
            BarChartDescription chart = new BarChartDescription();
            XAxisTextSequence achse = new XAxisTextSequence();
            BarSequence werte = new BarSequence("Summe bis zum Rentenbeginn", BarSequence.eBarSequenceOnlineColor.blue);
            // Proposals are left out, so this bar compares only existing income with the lifetime
            // net earnings of Bedarf times months.
            double summeEM = (e.volleEW.RenteNachSteuern + e.volleEW.VorhandenePrivateBU + e.volleEW.WeitereEinnahmen) * monate;
            achse.Add("Lebensarbeitseinkommen netto");
            werte.Add(e.LebensarbeitseinkommenNetto, "", e.LebensarbeitseinkommenNetto.toEuroString(eStringFormatZero.value, false), true);
            achse.Add("Einnahmen bei voller Erwerbsminderung");
            werte.Add(summeEM, "", summeEM.toEuroString(eStringFormatZero.value, false), true);
            chart.Add(achse);
            chart.Add(werte);
            chart.CalculateVerticalValuesList();
            chart.Headline = new ChartHeadline("Lebensarbeitseinkommen");
            return chart;
        }
    }
}
