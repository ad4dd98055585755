/*
 * Compares, for one adult of a case, the monthly income after an accident with the net salary the
 * person has now, once for a work accident and once for a leisure accident. Berechnen drives
 * everything: it reads the assumed disability grade and the case data, derives the statutory
 * pension, and runs SzenarioBerechnen for each accident type. SzenarioBerechnen collects the
 * private contracts that cover that type, turns lump-sum disability payouts into a monthly annuity
 * up to retirement, and has NettoBerechnen run a tax check of the forecast year on a copy of the
 * case. The resulting gap is converted into the capital and disability sum that would close it,
 * and two bar charts are built. The retirement date and month count are stored in fields by
 * Berechnen and are read by the scenarios, the hint texts and both exports, so Berechnen must run
 * before these.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Rechenkern des Unfallrenten-Rechners einer Person. Für einen Berufs- und einen Freizeitunfall
    /// mit dem angenommenen Invaliditätsgrad werden die Leistungen gegenübergestellt: die gesetzliche
    /// Verletztenrente (SGB VII § 56, nur beim Berufsunfall), die Unfallrenten und die in eine
    /// Monatsrente bis zum Ruhestand umgerechneten Invaliditätsleistungen der privaten
    /// Unfallversicherungen und die weiteren Einnahmen, netto nach der Günstigerprüfung des
    /// Prognosejahres, und das bisherige Nettoeinkommen als Versorgungswunsch. Die Lücke wird in das
    /// Kapital und die Invaliditätsgrundsumme umgerechnet, die sie bis zum Ruhestand schließen.
    /// </summary>
    public sealed class Unfallversicherung
    {
        /// <summary>Mindest-MdE, ab der die gesetzliche Unfallversicherung eine Rente zahlt (§ 56 SGB VII).</summary>
        public const double MindestMdE = 20.0;

        /// <summary>
        /// The case is kept to reach the partner, the forecast date, contracts, incomes and
        /// children; Person is only one adult of it.
        /// </summary>
        private readonly Fall _fall;

        /// <summary>
        /// Person starts as the case's customer, so Berechnen falls back to the partner only if
        /// Person was set to null in between.
        /// </summary>
        public Unfallversicherung(Fall fall)
        {
            _fall = fall;
            Person = fall.Kunde;
            Ergebnisse = new UnfallversicherungErgebnisse();
        }

        /// <summary>Die berechnete Person (Kunde oder Partner des Falls).</summary>
        public Erwachsener Person { get; set; }

        /// <summary>
        /// One results object lives as long as this calculator and is emptied by Clear at the start
        /// of every Berechnen call.
        /// </summary>
        public UnfallversicherungErgebnisse Ergebnisse { get; private set; }

        /// <summary>
        /// Months from the forecast date to retirement; zero when retirement is not after the
        /// forecast date, which makes every Barwert and Rente below return 0.
        /// </summary>
        private int _monateBisRuhestand;
        private DateTime _rentenbeginn;

        #region Progression

        /// <summary>
        /// Leistung einer vorgegebenen Progression in Prozent der Grundsumme beim Invaliditätsgrad
        /// grad. Die Prozent-Tarife zahlen bis 25 % den Grad, für den 25 % übersteigenden Teil bis 50 %
        /// ein Vielfaches und darüber ein zweites, so dass bei 100 % der Tarif-Prozentsatz erreicht wird
        /// (225 %: 2- und 3-fach, 350 %: 3- und 5-fach, 500 %: 5- und 7-fach, wie in
        /// UnfallversicherungErgebnisse.HinweiseProgression beschrieben). Ohne Progression und bei
        /// selbst definiertem Tarif (dessen Verlauf UnfallTarifEingaben.Leistung liefert) ist die
        /// Leistung gleich dem Grad.
        /// </summary>
        public static double InvaliditaetNachProgrerssion(int grad, eUnfallProgression progression)
        {
            // The grade is clamped to 0..100 first, so for example 130 is treated as 100 and -5 as
            // 0.
            if (grad < 0)
                grad = 0;
            if (grad > 100)
                grad = 100;
            switch (progression)
            {
                case eUnfallProgression.Variante200: return Progression(grad, 1.5, 200);
                case eUnfallProgression.Variante225: return Progression(grad, 2, 225);
                case eUnfallProgression.Variante300: return Progression(grad, 2, 300);
                case eUnfallProgression.Variante350: return Progression(grad, 3, 350);
                case eUnfallProgression.Variante400:
                // Both 400 variants use the same curve here.
                case eUnfallProgression.Variante400Plus: return Progression(grad, 3, 400);
                case eUnfallProgression.Variante500: return Progression(grad, 5, 500);
                case eUnfallProgression.Variante540: return Progression(grad, 5, 540);
                case eUnfallProgression.Variante600Plus: return Progression(grad, 5, 600);
                case eUnfallProgression.Variante650: return Progression(grad, 5, 650);
                case eUnfallProgression.Variante1000: return Progression(grad, 5, 1000);
                case eUnfallProgression.DoppelteLeistungab70dreifacheab90:
                    // Only the grade itself is multiplied: 80 gives 160, 95 gives 285, and 60
                    // stays 60.
                    return grad >= 90 ? 3.0 * grad : grad >= 70 ? 2.0 * grad : grad;
                case eUnfallProgression.DoppelteLeistungab90:
                    return grad >= 90 ? 2.0 * grad : grad;
                // Covers keine and selbst_definiert, both of which return the grade unchanged.
                default:
                    return grad;
            }
        }

        /// <summary>
        /// Dreistufige Progression: bis 25 % einfach, bis 50 % faktorBis50-fach, darüber so steil,
        /// dass 100 % Invalidität endProzent ergeben.
        /// </summary>
        private static double Progression(int grad, double faktorBis50, double endProzent)
        {
            if (grad <= 25)
                return grad;
            // Worked example for 225 with factor 2: grade 40 gives 25 + 15 x 2 = 55.
            if (grad <= 50)
                return 25.0 + (grad - 25) * faktorBis50;
            // Value reached at grade 50, where the third segment starts; for factor 2 it is 75,
            // for factor 1.5 it is 62.5.
            double bei50 = 25.0 + 25.0 * faktorBis50;
            // Linear from the grade-50 value up to endProzent at grade 100: grade 60 with 225
            // gives 75 + 10 x 150 / 50 = 105, grade 100 gives exactly 225.
            return bei50 + (grad - 50) * (endProzent - bei50) / 50.0;
        }

        /// <summary>
        /// Leistung eines Tarifs in Prozent der Grundsumme: der eigene Verlauf bei selbst definiertem
        /// Tarif, sonst die vorgegebene Progression.
        /// </summary>
        public static double LeistungNachTarif(int grad, UnfallTarifEingaben tarif)
        {
            // Without a tariff the benefit equals the grade.
            if (tarif == null)
                return InvaliditaetNachProgrerssion(grad, eUnfallProgression.keine);
            // A self-defined tariff bypasses the fixed curves and uses its own Leistung values.
            if (tarif.ProgressionvorhandeneUnfallversicherung == eUnfallProgression.selbst_definiert)
                return tarif.Leistung(grad);
            return InvaliditaetNachProgrerssion(grad, tarif.ProgressionvorhandeneUnfallversicherung);
        }

        #endregion

        #region Gliedertaxe

        /// <summary>
        /// Die angenommenen Verluste der Gliedertaxe. Erster Wert: Minderung der Erwerbsfähigkeit nach
        /// den Erfahrungswerten der gesetzlichen Unfallversicherung; zweiter Wert: Invaliditätsgrad nach
        /// der Gliedertaxe der Allgemeinen Unfallversicherungs-Bedingungen (AUB 2014).
        /// </summary>
        private void VerletzungenErfassen(Gliedertaxe taxe)
        {
            // Entries are only appended; the list is emptied by Ergebnisse.Clear before this runs.
            if (taxe == null)
                return;
            // Both sides use the same table; the side name is appended to every label, so a loss
            // on both sides yields two entries.
            SeiteErfassen(taxe.Links, "links");
            SeiteErfassen(taxe.Rechts, "rechts");
            // Senses and voice are counted once, not per side.
            if (taxe.Geruchssinn)
                Ergebnisse.Verletzungen.Add(new Verletzung("Geruchssinn", 10, 10));
            if (taxe.Geschmackssinn)
                Ergebnisse.Verletzungen.Add(new Verletzung("Geschmackssinn", 10, 5));
            if (taxe.Stimme)
                Ergebnisse.Verletzungen.Add(new Verletzung("Stimme", 30, 30));
        }

        private void SeiteErfassen(GliedertaxeSeite s, string seite)
        {
            if (s == null)
                return;
            // Each call passes two values per body part: the statutory earning-capacity reduction
            // first, the AUB grade second.
            Dazu(s.Auge, "Auge", seite, 25, 50);
            Dazu(s.Gehoehr, "Gehör", seite, 15, 30);
            Dazu(s.Arm_im_Schultergelenk, "Arm im Schultergelenk", seite, 80, 70);
            Dazu(s.Arm_bis_oberhalb_des_Ellebogengelenks, "Arm bis oberhalb des Ellenbogengelenks", seite, 70, 65);
            Dazu(s.Arm_bis_unterhalb_des_Ellebogengelenks, "Arm bis unterhalb des Ellenbogengelenks", seite, 60, 60);
            Dazu(s.Hand_im_Handgelenk, "Hand im Handgelenk", seite, 60, 55);
            Dazu(s.Daumen, "Daumen", seite, 20, 20);
            Dazu(s.Zeigefinger, "Zeigefinger", seite, 10, 10);
            Dazu(s.Mittelfinger, "Mittelfinger", seite, 10, 5);
            Dazu(s.Ringfinger, "Ringfinger", seite, 10, 5);
            Dazu(s.Kleiner_Finger, "Kleiner Finger", seite, 10, 5);
            Dazu(s.Bein_ueber_der_Mitte_des_Oberschenkels, "Bein über der Mitte des Oberschenkels", seite, 80, 70);
            Dazu(s.Bein_bis_zur_Mitte_des_Oberschenkels, "Bein bis zur Mitte des Oberschenkels", seite, 70, 60);
            Dazu(s.Bein_bis_unterhalb_des_Knies, "Bein bis unterhalb des Knies", seite, 50, 50);
            Dazu(s.Bein_bis_zur_Mitte_des_Unterschenkels, "Bein bis zur Mitte des Unterschenkels", seite, 40, 45);
            Dazu(s.Fuss_im_Fußgelenk, "Fuß im Fußgelenk", seite, 30, 40);
            Dazu(s.Grosser_Zeh, "Große Zehe", seite, 10, 5);
            // The three middle toes share the label "Zehe", so several entries with the same label
            // can appear; they carry no statutory value.
            Dazu(s.Zeh1, "Zehe", seite, 0, 2);
            Dazu(s.Zeh2, "Zehe", seite, 0, 2);
            Dazu(s.Zeh3, "Zehe", seite, 0, 2);
            Dazu(s.Kleiner_Zeh, "Kleine Zehe", seite, 0, 2);
        }

        private void Dazu(bool verloren, string glied, string seite, double gesetzlich, double aub)
        {
            // Only parts marked as lost produce an entry.
            if (verloren)
                Ergebnisse.Verletzungen.Add(new Verletzung(glied + " " + seite, gesetzlich, aub));
        }

        #endregion

        /// <summary>
        /// Rechnet beide Unfallarten für die Person; zuordnung nennt ihre Rolle im Fall (alles außer
        /// Kunde ist der Partner).
        /// </summary>
        public void Berechnen(eZuordnung zuordnung)
        {
            // Any role other than Kunde, including Beide, is treated as Partner.
            eZuordnung wer = zuordnung == eZuordnung.Kunde ? eZuordnung.Kunde : eZuordnung.Partner;
            if (Person == null)
                Person = wer == eZuordnung.Kunde ? _fall.Kunde : _fall.Partner;
            // Results of a previous run are discarded before the injury list and both scenarios
            // are refilled.
            Ergebnisse.Clear();
            // The injury list depends only on the Gliedertaxe input; its sum is evaluated later at
            // the end of this method.
            VerletzungenErfassen(Person.UnfallrentenRechnerEingaben.Gliedertaxe);

            SVAngaben sv = Person.SVAngaben;
            // The assumed grade is clamped to 0..100 and kept with decimals for the statutory
            // pension and the labels.
            double grad = Math.Max(0.0, Math.Min(100.0, sv.AngenommenerInvaliditaetsgrad));
            // Math.Round rounds midpoints to even, so 42.5 becomes 42 and 43.5 becomes 44; this
            // whole grade feeds all tariff lookups.
            int ganzerGrad = (int)Math.Round(grad);
            Ergebnisse.Invaliditaetsgrad = grad;
            Ergebnisse.Invaliditaetsgrundsummen = sv.vorhandeneInvaliditaetsgrundsumme;
            // Same choice between self-defined tariff and fixed curve as in LeistungNachTarif, but
            // taken from the person's SVAngaben.
            Ergebnisse.InvaliditaetsgradNachProgression = sv.ProgressionvorhandeneUnfallversicherung == eUnfallProgression.selbst_definiert
                ? sv.UnfallTarif.Leistung(ganzerGrad)
                : InvaliditaetNachProgrerssion(ganzerGrad, sv.ProgressionvorhandeneUnfallversicherung);
            // Example: grundsumme 100000 under Variante225 at grade 60 gives 105 %, so 105000.
            Ergebnisse.Auszahlung = sv.vorhandeneInvaliditaetsgrundsumme * Ergebnisse.InvaliditaetsgradNachProgression / 100.0;
            Ergebnisse.AuszahlungBeschriftung = "Auszahlung bei " + grad.toProzentString() + " Invalidität";
            Ergebnisse.BeschriftungUnfall = "Invaliditätsgrad " + grad.toProzentString();
            // The existing-insurance inputs are shown only when a positive disability sum is
            // entered.
            Ergebnisse.ZeigeVorhandeneUnfallversicherungEingaben = sv.vorhandeneInvaliditaetsgrundsumme > 0 ? eVisibility.Visible : eVisibility.Collapsed;

            _rentenbeginn = Rentenangaben.RentenbeginnZeitpunktFuerBerechnung(Person.Rentenangaben);
            // Example: forecast date at the start of a year and retirement ten years and five
            // months later give 125 months.
            _monateBisRuhestand = _rentenbeginn > _fall.Prognosedatum ? Alter.Erstelle(_fall.Prognosedatum, _rentenbeginn).MonateGesamt : 0;

            double vollrente = VollrenteGesetzlich();
            // Below 20 % there is no statutory pension; at 40 % and a full pension of 2000 per
            // month the claim is 800. The unrounded grade is used here.
            Ergebnisse.Gesetzlicher_Anspruch = grad >= MindestMdE ? vollrente * grad / 100.0 : 0.0;
            Ergebnisse.HinweisGesetzlicherAnspruch = "Die gesetzliche Unfallversicherung zahlt bei einem Arbeits- oder Wegeunfall ab einer Minderung der Erwerbsfähigkeit von "
                + MindestMdE.ToString("0") + " % eine Verletztenrente: zwei Drittel des Jahresarbeitsverdienstes (Vollrente "
                + vollrente.toEuroString() + " mtl.) im Verhältnis der Minderung der Erwerbsfähigkeit. Bei Freizeitunfällen besteht kein gesetzlicher Anspruch.";

            UnfallrentenRechnerEingaben eingaben = Person.UnfallrentenRechnerEingaben;
            Ergebnisse.VorschlagBerufsunfallInvaliditaetsgradEnabled = eingaben.VorschlagBerufsunfallVerbesserteGliedertaxe;
            Ergebnisse.VorschlagFreizeitunfallInvaliditaetsgradEnabled = eingaben.VorschlagFreizeitunfallVerbesserteGliedertaxe;
            // A suggested grade replaces the assumed one only when its improved-Gliedertaxe flag
            // is set; it is rounded the same way as ganzerGrad.
            int gradBeruf = (int)Math.Round(eingaben.VorschlagBerufsunfallVerbesserteGliedertaxe ? eingaben.VorschlagBerufsunfallInvaliditaetsgrad : grad);
            int gradFreizeit = (int)Math.Round(eingaben.VorschlagFreizeitunfallVerbesserteGliedertaxe ? eingaben.VorschlagFreizeitunfallInvaliditaetsgrad : grad);
            // Suggested tariff benefits in percent of the sum; they later turn the required
            // capital into a required disability sum.
            Ergebnisse.VorschlagBerufsunfallLeistung = LeistungNachTarif(gradBeruf, eingaben.VorschlagBerufsunfallTarif);
            Ergebnisse.VorschlagFreizeitunfallLeistung = LeistungNachTarif(gradFreizeit, eingaben.VorschlagFreizeitunfallTarif);

            // Only the work accident receives the statutory amount; the leisure scenario passes 0.
            SzenarioBerechnen(Ergebnisse.Berufsunfall, wer, ganzerGrad, true, Ergebnisse.Gesetzlicher_Anspruch, Ergebnisse.VorschlagBerufsunfallLeistung);
            SzenarioBerechnen(Ergebnisse.Freizeitunfall, wer, ganzerGrad, false, 0.0, Ergebnisse.VorschlagFreizeitunfallLeistung);

            Ergebnisse.mswAusgabe = Ergebnisse.Invaliditaetsgrundsummen.toEuroString() + " x " + Ergebnisse.InvaliditaetsgradNachProgression.toProzentString() + " = " + Ergebnisse.Auszahlung.toEuroString();
            Ergebnisse.HinweisText = "Berechnung bis zum Ruhestandsbeginn am " + _rentenbeginn.ToShortDateString() + " (" + _monateBisRuhestand + " Monate), Rendite der Kapitalanlage "
                + eingaben.RenditeKapital.toProzentString() + ", Einmalkosten " + eingaben.Einmalkosten.toProzentString() + ".";
            // The user's own Gliedertaxe values of all lost parts are added up.
            double summeGliedertaxe = 0;
            foreach (Verletzung v in Ergebnisse.Verletzungen)
                summeGliedertaxe += v.IhreGliedertaxe;
            // The numeric sum is capped at 100 while the text shows "> 100.0 %" above that, so
            // both agree up to 100.
            Ergebnisse.SummeVerletzungen = Math.Min(100.0, summeGliedertaxe);
            Ergebnisse.SummeVerletzungenString = summeGliedertaxe > 100 ? "> 100.0 %" : summeGliedertaxe.toProzentString();
            // Runs last because the charts read both finished scenarios.
            DiagrammeErstellen(sv);
        }

        /// <summary>
        /// Monatliche Vollrente der gesetzlichen Unfallversicherung: zwei Drittel des
        /// Jahresarbeitsverdienstes (§ 56 Abs. 3 SGB VII), dieser mindestens 60 % der Bezugsgröße
        /// (§ 85 SGB VII).
        /// </summary>
        private double VollrenteGesetzlich()
        {
            // Only employees, as judged by isAN, get a statutory full pension; for all others it
            // and thus Gesetzlicher_Anspruch are 0.
            if (!Person.Berufsgruppe.isAN())
                return 0.0;
            // Annual earnings as twelve monthly gross salaries; bonuses are not included here.
            double jav = Person.Gehaltsangaben.Bruttogehalt * 12.0;
            // The minimum is 60 % of the reference value of the forecast year and the person's
            // federal state, scaled by 12.
            double mindest = 0.6 * Rechengroessen.Bezugsgroesse(_fall.Prognosedatum.Year, Person.Bundesland, 0.0) * 12.0;
            if (jav < mindest)
                jav = mindest;
            // Example: gross salary 3000 gives 36000 a year, two thirds are 24000, so 2000 per
            // month, provided 36000 is above the minimum.
            return jav * 2.0 / 3.0 / 12.0;
        }

        private void SzenarioBerechnen(UnfallversicherungErgebnisseSzenario s, eZuordnung wer, int grad, bool beruf, double gesetzlichBrutto, double vorschlagLeistung)
        {
            UnfallrentenRechnerEingaben eingaben = Person.UnfallrentenRechnerEingaben;
            Gehaltsangaben g = Person.Gehaltsangaben;
            // A nonzero deviating net salary overrides the computed net salary as the income to be
            // replaced.
            s.Versorgungswunsch = g.AbweichendesNettogehalt != 0 ? g.AbweichendesNettogehalt : g.NettoGehalt;

            // Private Verträge der Person, die die Unfallart decken.
            double auszahlungen = 0.0;
            double grundsummen = 0.0;
            List<Einnahme> renten = new List<Einnahme>();
            // All pensions built below run from 1 January of the forecast year for one year, so
            // they fall exactly into the year the tax check computes.
            DateTime beginn = new DateTime(_fall.Prognosedatum.Year, 1, 1);
            DateTime ende = beginn.AddYears(1);
            foreach (SonstigeVersicherung v in _fall.SonstigeVersicherungen.Liste)
            {
                // Only active contracts of this person that are accident insurances are used;
                // contracts of the other person or of Beide are skipped.
                if (!v.Aktiv || v.Zuordnung != wer || !v.IsUnfallversicherung())
                    continue;
                UnfallVersicherungVertrag u = v.GetLeistungen(eBerechnungsmodus.IstStand).Unfall;
                if (u == null)
                    continue;
                // 24-hour cover counts for both scenarios; otherwise the cover must match work or
                // leisure.
                bool deckt = u.Abdeckung == eUnfallAbdeckung.Deckung24Stunden
                    || (beruf ? u.Abdeckung == eUnfallAbdeckung.ArbeitsWegeunfall : u.Abdeckung == eUnfallAbdeckung.Freizeitunfall);
                if (!deckt)
                    continue;
                // A missing disability sum counts as 0, so such a contract adds nothing to sum or
                // payout but can still add a pension.
                double summe = u.Invaliditaetsgrundsumme ?? 0.0;
                grundsummen += summe;
                // Each contract applies its own tariff to the rounded grade and the results are
                // added up.
                auszahlungen += summe * LeistungNachTarif(grad, u.UnfallTarifEingaben) / 100.0;
                // The contract's accident pension is scaled by its staggering percentage at this
                // grade; a 0 % step means no pension.
                double rente = u.UnfallRente * u.UnfallRenteStaffel.GetWertNachStaffel(grad) / 100.0;
                if (rente > 0)
                {
                    s.Unfallrenten += rente;
                    // Each positive pension becomes a monthly income so the tax check can tax it;
                    // without a description the label "Unfallrente" is used.
                    renten.Add(new Einnahme(_fall, string.IsNullOrEmpty(v.Beschreibung) ? "Unfallrente" : v.Beschreibung, wer, rente, eZahlungsweise.Monat, 0.0, beginn, ende, eEinnahmeart.privateUnfallrente, eVerrentungBis.eigeneVorgabe));
                }
            }
            s.GrundSumme = grundsummen;
            s.GesetzlicherAnspruch = gesetzlichBrutto;
            // The gross statutory pension is passed to the tax check the same way, typed as
            // Verletztenrente so its result can be picked out again.
            if (gesetzlichBrutto > 0)
                renten.Add(new Einnahme(_fall, "Verletztenrente der gesetzlichen Unfallversicherung", wer, gesetzlichBrutto, eZahlungsweise.Monat, 0.0, beginn, ende, eEinnahmeart.Verletztenrente, eVerrentungBis.eigeneVorgabe));

            // One-off costs are clamped to 0..100 %.
            double kosten = Math.Max(0.0, Math.Min(100.0, eingaben.Einmalkosten));
            // The summed payouts, reduced by the one-off costs, are paid out as a monthly annuity
            // until retirement: 120000 at 0 % return over 120 months with no costs gives 1000.
            s.RentenAusAuszahlungen = Rente(auszahlungen * (1.0 - kosten / 100.0), eingaben.RenditeKapital, _monateBisRuhestand);

            // NettoBerechnen replaces GesetzlicherAnspruch with its net value and fills the net
            // private pensions, taxes and other incomes used in the next line.
            NettoBerechnen(s, wer, renten);

            // All net incomes minus the desired income; a negative value is the monthly shortfall,
            // a positive one a surplus.
            s.Versorgungsluecke = s.GesetzlicherAnspruch + s.UnfallrentenNetto + s.RentenAusAuszahlungen + s.WeitereEinnahmen - s.Versorgungswunsch;
            s.BarwertArbeitseinkommen = Barwert(s.Versorgungswunsch, eingaben.RenditeKapital, _monateBisRuhestand);
            // A surplus counts as no gap.
            double luecke = s.Versorgungsluecke < 0 ? -s.Versorgungsluecke : 0.0;
            // Capital needed for the gap, grossed up for one-off costs: gap 500 at 0 % over 120
            // months is 60000, with 2 % costs 60000 / 0.98, about 61224.49; at 100 % costs the
            // result is 0 to avoid dividing by zero.
            s.BenoetigteGesamtsumme = kosten < 100.0 ? Barwert(luecke, eingaben.RenditeKapital, _monateBisRuhestand) / (1.0 - kosten / 100.0) : 0.0;
            // Converts the capital into a disability sum for the suggested tariff: 61224.49 at 225
            // % needs about 27210.88.
            s.BenoetigteGesamtsummeTarif = vorschlagLeistung > 0 ? s.BenoetigteGesamtsumme * 100.0 / vorschlagLeistung : 0.0;
            s.HinweisBarwert = "Um die monatliche Lücke von " + luecke.toEuroString() + " bis zum Ruhestand (" + _monateBisRuhestand + " Monate) bei "
                + eingaben.RenditeKapital.toProzentString() + " Rendite zu schließen, wird ein Kapital von " + s.BenoetigteGesamtsumme.toEuroString()
                + " benötigt; beim vorgeschlagenen Tarif (" + vorschlagLeistung.toProzentString() + " Leistung) entspricht das einer Invaliditätsgrundsumme von "
                + s.BenoetigteGesamtsummeTarif.toEuroString() + ".";
        }

        /// <summary>
        /// Günstigerprüfung des Prognosejahres auf einer Kopie des Falls, in der die Person kein
        /// Gehalt mehr bezieht (wie Grundfaehigkeit.Berechnen) und die Unfallrenten erhält: liefert
        /// die Nettowerte der Renten, ihre Steuern und die weiteren Einnahmen der Person.
        /// </summary>
        private void NettoBerechnen(UnfallversicherungErgebnisseSzenario s, eZuordnung wer, List<Einnahme> renten)
        {
            // Every change below is made on the object returned by DeepCopy; only that object is
            // handed to the tax check.
            Fall kopie = _fall.DeepCopy();
            kopie.CanCalculate = false;
            kopie.Kunde.CanCalculate = false;
            kopie.Partner.CanCalculate = false;
            // Loans are removed from the copy before it is passed to the check.
            kopie.Darlehen.Liste.Clear();
            Erwachsener p = wer == eZuordnung.Kunde ? kopie.Kunde : kopie.Partner;
            Erwachsener original = wer == eZuordnung.Kunde ? _fall.Kunde : _fall.Partner;
            // The person is made a pensioner without any salary in the copy, matching an accident
            // that ends their work.
            p.Berufsgruppe = eBerufsgruppe.Rentner;
            p.Gehaltsangaben.Bruttobezuege.Clear();
            p.Gehaltsangaben.Nettobezuege.Clear();
            // Resetting the deviating taxable income makes the assessment follow the income lists
            // built below.
            kopie.AbweichendesZuVersteuerndesJahresEinkommen = 0.0;

            Guenstigerpruefung gp = new Guenstigerpruefung(kopie);
            gp.Eingaben.Familienstand = kopie.Familienstand;
            gp.Eingaben.AnzahlPersonen = kopie.AnzahlPersonen;
            gp.Eingaben.Jahr = _fall.Prognosedatum.Year;
            // The check is run in the mode used by the disability-pension calculator.
            gp.Eingaben.ErwerbsminderungsRentenRechner = true;
            gp.Kinder = _fall.Kinder;
            // Person data come from the original case, not from the altered copy; the life
            // expectancy of 120 years is set for both persons.
            gp.Eingaben.Kunde.SetzteDatenAusPerson(_fall.Kunde);
            gp.Eingaben.Kunde.Lebenserwartung = new Alter(120);
            gp.Eingaben.Partner.SetzteDatenAusPerson(_fall.Partner);
            gp.Eingaben.Partner.Lebenserwartung = new Alter(120);
            // In a two-person case the other person's salary is taken over from their salary
            // details, so their pay stays in the joint assessment.
            if (_fall.AnzahlPersonen == 2)
                gp.UebernehmeGehaltAusGehaltsangaben(wer == eZuordnung.Kunde ? eZuordnung.Partner : eZuordnung.Kunde, eZuordnung.Beide);

            int jahr = _fall.Prognosedatum.Year;
            foreach (Einnahme e in _fall.Einnahmen.Liste)
            {
                // Inactive incomes and those flagged as earned income are left out.
                if (!e.Aktiv || e.Erwerbseinkunft)
                    continue;
                // In a one-person case any income assigned to the partner is ignored.
                if (_fall.AnzahlPersonen == 1 && e.Zuordnung == eZuordnung.Partner)
                    continue;
                // Incomes starting after the forecast year are dropped; only the start year is
                // compared.
                if (jahr < e.Zahlungsstrom.Ergebnis.BeginnZeitpunktErrechnet.Year)
                    continue;
                // This person's wage and self-employment incomes are dropped, while the other
                // person's remain.
                if (e.Zuordnung == wer && IstErwerbseinkommen(e.Einnahmeart))
                    continue;
                // Each kept income is rebuilt against the copy with its computed start and end
                // dates and its amount, payment interval and growth.
                gp.Einnahmen.Liste.Add(new Einnahme(kopie, e.Beschreibung, e.Zuordnung, e.Zahlungsstrom.Betrag, e.Zahlungsstrom.Zahlungsweise, e.Zahlungsstrom.Dynamik, e.Zahlungsstrom.Ergebnis.BeginnZeitpunktErrechnet, e.Zahlungsstrom.Ergebnis.EndZeitpunktErrechnet, e.Einnahmeart, eVerrentungBis.eigeneVorgabe));
            }
            // Rental income of the case is added to the check's income and expense lists.
            global::Finanzplaner.Hilfsklassen.ImmobilienHilfsfunktionen.MieteinnahmenErfassen(_fall, gp.Einnahmen, gp.Ausgaben);
            // The accident pensions from SzenarioBerechnen are added last.
            foreach (Einnahme r in renten)
                gp.Einnahmen.Liste.Add(r);

            GuenstigerpruefungErgebnisse erg = gp.BerechneJahr(false, false);
            s.gpErgebnisse = erg;
            foreach (GuenstigerpruefungZDetail d in erg.ZDetails)
            {
                // Results of the other person are skipped, joint ones are kept.
                if (d.Zuordnung != wer && d.Zuordnung != eZuordnung.Beide)
                    continue;
                if (d.Einnahmeart == eEinnahmeart.Verletztenrente)
                {
                    s.GesetzlicheAnspruecheListe.Add(d.DeepCopy());
                    // Tax on each pension is its gross monthly value minus its net value.
                    s.Steuern += d.Monatswert - d.MonatswertNetto;
                    // The statutory value of the scenario is overwritten with the net amount, so
                    // the gap uses the value after tax.
                    s.GesetzlicherAnspruch = d.MonatswertNetto;
                }
                else if (d.Einnahmeart == eEinnahmeart.privateUnfallrente)
                {
                    s.VorhandenePrivateVertraegeListe.Add(d.DeepCopy());
                    s.Steuern += d.Monatswert - d.MonatswertNetto;
                    s.UnfallrentenNetto += d.MonatswertNetto;
                }
                else
                {
                    // Einnahmen beider Personen zählen zur Hälfte.
                    double faktor = d.Zuordnung == wer ? 1.0 : 0.5;
                    // Joint incomes count at half: a joint net rental income of 800 adds 400.
                    s.WeitereEinnahmen += d.MonatswertNetto * faktor;
                    s.WeitereEinnahmenListe.Add(d.DeepCopy());
                }
            }
        }

        /// <summary>
        /// Income types treated as the person's own work income, removed in NettoBerechnen once the
        /// person is assumed to no longer work.
        /// </summary>
        private static bool IstErwerbseinkommen(eEinnahmeart art)
        {
            return art == eEinnahmeart.JahresbruttogehaltAN || art == eEinnahmeart.JahrsbruttogehaltGGF || art == eEinnahmeart.JahrsbruttogehaltGGFmitbAV
                || art == eEinnahmeart.Minijobgehalt || art == eEinnahmeart.Minijobgehalt_RV_Pflichtig || art == eEinnahmeart.Ausbildungsgehalt
                || art == eEinnahmeart.Beamtenbezuege || art == eEinnahmeart.Einkuenfte_aus_selbststaendiger_Taetigkeit;
        }

        /// <summary>Monatszins zu einer jährlichen Rendite in Prozent.</summary>
        private static double Monatszins(double renditeProzent)
        {
            // Equivalent monthly rate, not a twelfth of the annual rate: 3 % a year gives about
            // 0.2466 % a month.
            return Math.Pow(1.0 + renditeProzent / 100.0, 1.0 / 12.0) - 1.0;
        }

        /// <summary>
        /// Barwert von monate nachschüssigen Monatszahlungen der Höhe betrag bei der Jahresrendite
        /// renditeProzent (ohne Zins: betrag x monate).
        /// </summary>
        public static double Barwert(double betrag, double renditeProzent, int monate)
        {
            // No months or a zero amount give 0, and so does any retirement not after the forecast
            // date.
            if (monate <= 0 || betrag == 0)
                return 0.0;
            double i = Monatszins(renditeProzent);
            // At a rate of zero the formula below divides by zero, so the plain sum is returned.
            if (Math.Abs(i) < 1e-12)
                return betrag * monate;
            // Present value of an ordinary annuity: 1000 a month over 12 months at 3 % a year is
            // slightly below 12000.
            return betrag * (1.0 - Math.Pow(1.0 + i, -monate)) / i;
        }

        /// <summary>
        /// Monatsrente, die das Kapital in monate Monaten bei der Jahresrendite renditeProzent
        /// aufbraucht (Umkehrung von Barwert).
        /// </summary>
        public static double Rente(double kapital, double renditeProzent, int monate)
        {
            // Present value of one unit per month; dividing the capital by it gives the payment
            // that uses the capital up.
            double einheit = Barwert(1.0, renditeProzent, monate);
            // Zero months make the unit value 0, and then no pension is returned.
            return einheit > 0 ? kapital / einheit : 0.0;
        }

        private void DiagrammeErstellen(SVAngaben sv)
        {
            BarChartDescription d = new BarChartDescription();
            BarSequence wunsch = new BarSequence("Versorgungswunsch", BarSequence.eBarSequenceOnlineColor.blue);
            BarSequence gesetzlich = new BarSequence("gesetzliche Leistungen", BarSequence.eBarSequenceOnlineColor.green);
            BarSequence privat = new BarSequence("private Unfallrenten netto", BarSequence.eBarSequenceOnlineColor.orange);
            BarSequence auszahlung = new BarSequence("Renten aus Invaliditätsleistungen", BarSequence.eBarSequenceOnlineColor.cyan);
            BarSequence weitere = new BarSequence("weitere Einnahmen", BarSequence.eBarSequenceOnlineColor.purple);
            XAxisTextSequence achse = new XAxisTextSequence();
            // Both scenarios in fixed order; each sequence gets one value per scenario, aligned
            // with the axis labels added in the same pass.
            foreach (KeyValuePair<string, UnfallversicherungErgebnisseSzenario> s in new[]
            {
                new KeyValuePair<string, UnfallversicherungErgebnisseSzenario>("Berufsunfall", Ergebnisse.Berufsunfall),
                new KeyValuePair<string, UnfallversicherungErgebnisseSzenario>("Freizeitunfall", Ergebnisse.Freizeitunfall)
            })
            {
                achse.Add(s.Key);
                wunsch.Add(s.Value.Versorgungswunsch, "", "Versorgungswunsch " + s.Value.Versorgungswunsch.toEuroString());
                gesetzlich.Add(s.Value.GesetzlicherAnspruch, "", "gesetzliche Leistungen " + s.Value.GesetzlicherAnspruch.toEuroString());
                // Private pensions and other incomes use the scenario's prepared tooltip texts
                // instead of a built label.
                privat.Add(s.Value.UnfallrentenNetto, "", s.Value.VorhandenePrivateVertraegeTTT);
                auszahlung.Add(s.Value.RentenAusAuszahlungen, "", "Renten aus Invaliditätsleistungen " + s.Value.RentenAusAuszahlungen.toEuroString());
                weitere.Add(s.Value.WeitereEinnahmen, "", s.Value.WeitereEinnahmenTTT);
            }
            d.Add(wunsch);
            d.Add(gesetzlich);
            d.Add(privat);
            d.Add(auszahlung);
            d.Add(weitere);
            d.Add(achse);
            // Called after all sequences and the axis are added.
            d.CalculateVerticalValuesList();
            Ergebnisse.DiagrammDaten = d;

            BarChartDescription p = new BarChartDescription();
            BarSequence leistung = new BarSequence("Leistung in % der Grundsumme", BarSequence.eBarSequenceOnlineColor.blue);
            XAxisTextSequence grade = new XAxisTextSequence();
            // Grades 1 to 100 are plotted; grade 0 is left out.
            for (int g = 1; g <= 100; g++)
            {
                // Same tariff choice as in Berechnen, evaluated per grade.
                double wert = sv.ProgressionvorhandeneUnfallversicherung == eUnfallProgression.selbst_definiert ? sv.UnfallTarif.Leistung(g) : InvaliditaetNachProgrerssion(g, sv.ProgressionvorhandeneUnfallversicherung);
                grade.Add(g.ToString());
                leistung.Add(wert, "", "Invaliditätsgrad " + g + " %: " + wert.toProzentString());
            }
            p.Add(leistung);
            p.Add(grade);
            p.ZeigeLegende = false;
            p.CalculateVerticalValuesList();
            Ergebnisse.DiagrammDatenProgression = p;
        }

        /// <summary>
        /// Der Barwert des Berufsunfalls für das Multitool: Kapitalbedarf für die monatliche Lücke bis
        /// zum Ruhestand bei der Rendite der Kapitalanlage.
        /// </summary>
        public Multitool ExportBarwerBerechnung()
        {
            Multitool m = new Multitool();
            m.BerechnungsTyp = eBerechnungsTypMultitool.Kapitalbedarf;
            m.AnzahlBerechnungen = eAnzahl.Anzahl1;
            m.SteuernBeruecksichtigen = false;
            m.KostenBeruecksichtigen = false;
            UnfallversicherungErgebnisseSzenario s = Ergebnisse.Berufsunfall;
            m.Berechnung1.Beschreibung = "Unfallrente: Kapitalbedarf Berufsunfall";
            // The work-accident shortfall is passed as a positive monthly amount; a surplus gives
            // 0.
            m.Berechnung1.Sparrate = s.Versorgungsluecke < 0 ? -s.Versorgungsluecke : 0.0;
            m.Berechnung1.Zahlungsweise = eZahlungsweise.Monat;
            // Uses the same return on capital as the scenarios.
            m.Berechnung1.Rendite = Person.UnfallrentenRechnerEingaben.RenditeKapital;
            // Months split into years and months: 125 gives 10 years and 5 months.
            m.Berechnung1.BerechnungsDauer = new Alter(_monateBisRuhestand / 12, _monateBisRuhestand % 12);
            // Computed here so the returned object already carries its results.
            m.Berechnen();
            return m;
        }

        /// <summary>
        /// Ein Blatt mit der Progression der vorhandenen Invaliditätsgrundsumme: Leistung und Auszahlung
        /// je Invaliditätsgrad.
        /// </summary>
        public void ExportToExcel(string filename)
        {
            SVAngaben sv = Person.SVAngaben;
            FipoDataTable dt = new FipoDataTable();
            dt.TableName = "Progression";
            dt.Columns.Add("Invaliditätsgrad", "Leistung in %", "Auszahlung");
            for (int g = 1; g <= 100; g++)
            {
                // Same per-grade tariff choice as in the progression chart.
                double wert = sv.ProgressionvorhandeneUnfallversicherung == eUnfallProgression.selbst_definiert ? sv.UnfallTarif.Leistung(g) : InvaliditaetNachProgrerssion(g, sv.ProgressionvorhandeneUnfallversicherung);
                // Payout per grade from the existing disability sum: 100000 at 105 % gives
                // 105000.00.
                dt.Rows.Add(g.ToString(), wert.ToString("0.00"), (sv.vorhandeneInvaliditaetsgrundsumme * wert / 100.0).ToString("0.00"));
            }
            // The table is written to the given file as a worksheet named Progression.
            ExcelHelper.ExportDataTableToWorksheet(dt, filename);
        }
    }
}
