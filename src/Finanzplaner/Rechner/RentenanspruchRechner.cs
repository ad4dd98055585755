/*
 * Estimates a person's pension earnings points (Entgeltpunkte) and the resulting pension amounts
 * from salary, age and official reference values. The caller fills Eingaben, for example through
 * UebernehmeAusFall, calls Berechnen and reads Ergebnis; both objects are created once in the
 * constructor and reused by every run. Berechnen looks up reference values for the forecast year,
 * fixes the salary that counts for contributions, guesses a career start age, estimates past
 * points, projects future points to three target ages and turns points into amounts with the
 * Rentenwert and optional growth. Because Berechnen returns early in some cases, Ergebnis fields
 * not written in a run keep earlier values.
 */
namespace Finanzplaner.Rechner
{
    using System;

    /// <summary>
    /// Schätzt Entgeltpunkte und Renten aus den Berechnungsgrößen
    /// </summary>
    sealed class RentenanspruchRechner
    {
        public RentenanspruchEingaben Eingaben;
        public RentenanspruchErgebnis Ergebnis;

        public RentenanspruchRechner()
        {
            Eingaben = new RentenanspruchEingaben();
            Ergebnis = new RentenanspruchErgebnis();
        }

        /// <summary>
        /// An unset birth date, as judged by Extensions.IsMinValue, is replaced by today. Only the
        /// age and birth month use this; the earliest retirement date later receives the raw
        /// Eingaben.Geburtsdatum.
        /// </summary>
        private DateTime DatumOderHeute(DateTime datum)
        {
            if (Extensions.IsMinValue(datum))
            {
                return DateTime.Today;
            }
            return datum;
        }

        /// <summary>
        /// Compound growth with the assumed yearly rate given in percent: 2 % over 10 years gives
        /// 1.02^10 ≈ 1.219. At 0 % or 0 years the factor is 1.
        /// </summary>
        private double Rentensteigerung(double jahre)
        {
            return Math.Pow(1d + Eingaben.AngenommeneRentensteigerung * 0.01, jahre);
        }

        /// <summary>
        /// Adds points for the years between retirement age and 60 at the average rate per year
        /// worked so far. Example: 40 points, retirement at 50 and start at 20 give 40 × (1 + 10 /
        /// 30) ≈ 53.33; at 60 or later the factor is 1.
        /// </summary>
        private static double MitZurechnungszeit(double entgeltpunkte, double rentenalter, double berufsstartalter)
        {
            return entgeltpunkte * (1d + Math.Max(60d - rentenalter, 0d) / (rentenalter - berufsstartalter));
        }

        /// <summary>
        /// Maps the ratio of contribution salary to average income onto a guessed career start age,
        /// a higher ratio giving a later start. Example: 1.2 lies below 1.3 and gives 21; no salary
        /// gives ratio 0 and 18; 1.7 and above give 24.
        /// </summary>
        private static double SchaetzeBerufsstartalter(double einkommensverhaeltnis)
        {
            if (einkommensverhaeltnis < 0.4) return 18d;
            if (einkommensverhaeltnis < 0.7) return 19d;
            if (einkommensverhaeltnis < 1.1) return 20d;
            if (einkommensverhaeltnis < 1.3) return 21d;
            if (einkommensverhaeltnis < 1.5) return 22d;
            if (einkommensverhaeltnis < 1.7) return 23d;
            return 24d;
        }

        /// <summary>
        /// A zugangsfaktor of -1 means Eingaben.Zugangsfaktor is used. mitRentensteigerung affects
        /// only Altersrente; the other amounts apply growth whenever AngenommeneRentensteigerung is
        /// not zero.
        /// </summary>
        public void Berechnen(double zugangsfaktor = -1d, Boolean mitRentensteigerung = true)
        {
            DateTime geburtsdatum = DatumOderHeute(Eingaben.Geburtsdatum);
            AlterErgebnis alterZurPrognose = AlterErgebnis.Erstelle(geburtsdatum, Eingaben.Prognosedatum, true);
            DateTime geburtsmonat = new DateTime(geburtsdatum.Year, geburtsdatum.Month, 1);

            DateTime rentenbeginn;
            AlterErgebnis zeitBisRentenbeginn;
            // An empty desired start falls back to the standard retirement date and age. Otherwise
            // the start is counted in months from the first of the birth month: 65 years and 3
            // months are 783 months after that day.
            if (Eingaben.GewuenschterRentenbeginn.IsEmpty())
            {
                rentenbeginn = Eingaben.RegelaltersrentenbeginnZeitpunkt;
                zeitBisRentenbeginn = AlterErgebnis.Differenz(Eingaben.Regelaltersrentenbeginn, alterZurPrognose);
            }
            else
            {
                rentenbeginn = geburtsmonat.AddMonths(Eingaben.GewuenschterRentenbeginn.MonateGesamt);
                zeitBisRentenbeginn = AlterErgebnis.Differenz(new AlterErgebnis(Eingaben.GewuenschterRentenbeginn), alterZurPrognose);
            }

            int prognosejahr = Eingaben.Prognosedatum.Year;
            double aktuellesAlter = alterZurPrognose.Jahre;
            // Ceiling and average income are taken for West; the person's Bundesland enters only
            // through the conversion factor, the Bezugsgroesse and the Rentenwert.
            double beitragsbemessungsgrenze = Rechengroessen.BBG_zur_SV(prognosejahr, eBundesland.West, 0d, 12);
            double durchschnittseinkommen = Rechengroessen.Durchschnittseinkommen(prognosejahr, eBundesland.West, 0d);
            double umrechnungsfaktor = Rechengroessen.ReturnOstWest(Eingaben.Bundesland, 1d, Rechengroessen.UmrechnungsfaktorRentenwert(prognosejahr, 1));
            double rvGehalt = Math.Min(Eingaben.RVPflichtigesJahresgehalt, beitragsbemessungsgrenze) * umrechnungsfaktor;

            // For self-employed people with compulsory insurance the salary is replaced by the
            // full or half Bezugsgroesse, and any other share setting keeps the capped salary.
            // Arbeitnehmer_Kammerberuf counts no salary, so no past points are estimated and only
            // entered points are used.
            if (BerufsgruppeConverter.isFreiberuflerSelbstaendigerRVPflichtig(Eingaben.Berufsgruppe))
            {
                if (Eingaben.RVAnteilSelbstaendiger == eRVAnteilSelbstaendiger.vollerRegelsatz)
                {
                    rvGehalt = Rechengroessen.Bezugsgroesse(prognosejahr, Eingaben.Bundesland, 0d);
                }
                else if (Eingaben.RVAnteilSelbstaendiger == eRVAnteilSelbstaendiger.halberRegelsatz)
                {
                    rvGehalt = Rechengroessen.Bezugsgroesse(prognosejahr, Eingaben.Bundesland, 0d) * 0.5;
                }
            }
            else if (Eingaben.Berufsgruppe == eBerufsgruppe.Arbeitnehmer_Kammerberuf)
            {
                rvGehalt = 0d;
            }

            // Only whole years of the desired start count here; zero years fall back to the
            // standard age, even where IsEmpty above reports a start as set.
            double rentenalter = Eingaben.GewuenschterRentenbeginn.Jahre == 0
                ? Eingaben.Regelaltersrentenbeginn.Jahre
                : Eingaben.GewuenschterRentenbeginn.Jahre;
            double beitragsalter = Math.Min(aktuellesAlter, rentenalter);

            Ergebnis.Rentenwert = Rechengroessen.Rentenwert(prognosejahr, Eingaben.Prognosedatum.Month, Eingaben.Bundesland, 0d);

            double berufsstartalter = SchaetzeBerufsstartalter(rvGehalt / durchschnittseinkommen);
            double gekappt = Math.Min(rvGehalt, beitragsbemessungsgrenze);

            double korrekturfaktor;
            // The correction raises the estimate only for salaries at or above 90 % of the
            // ceiling: by the excess over that mark, weighted by the share of working years within
            // the five years before the current age. Example: salary at the ceiling, age 45 and
            // start 24 give 1 + 0.111 × 5 / 21 ≈ 1.026. Equal contribution and start ages give
            // factor 1, which also avoids a division by zero.
            if (rvGehalt < beitragsbemessungsgrenze * 0.9 || beitragsalter == berufsstartalter)
            {
                korrekturfaktor = 1d;
            }
            else
            {
                korrekturfaktor = 1d + (gekappt - 0.9 * beitragsbemessungsgrenze) / (0.9 * beitragsbemessungsgrenze)
                    * Math.Max(beitragsalter - Math.Max(berufsstartalter, aktuellesAlter - 5d), 0d) / (beitragsalter - berufsstartalter);
            }

            double bisherigeEntgeltpunkte;
            // Past points are estimated only when none are entered and a contribution salary
            // exists; otherwise the entered points, possibly zero, are used and
            // GeschaetzteEntgeltpunkte is 0. Example: 20 years at average income give 20 × (0.0831
            // + 0.7748) ≈ 17.16 points.
            if (Eingaben.VorhandeneEntgeltpunkte == 0d && rvGehalt != 0d)
            {
                bisherigeEntgeltpunkte = Math.Max(beitragsalter - berufsstartalter, 0d)
                    * (0.0831 + 0.7748 * Math.Min(beitragsbemessungsgrenze * 0.9, rvGehalt) / durchschnittseinkommen) * korrekturfaktor;
                Ergebnis.GeschaetzteEntgeltpunkte = bisherigeEntgeltpunkte;
            }
            else
            {
                bisherigeEntgeltpunkte = Eingaben.VorhandeneEntgeltpunkte;
                Ergebnis.GeschaetzteEntgeltpunkte = 0d;
            }

            double kuenftigeEntgeltpunkte;
            // Careers shorter than five years before retirement get no points at the desired start
            // or the standard age. EntgeltpunkteZurechnung is set again after this block in every
            // case.
            if (rentenalter < berufsstartalter + 5d)
            {
                Ergebnis.EntgeltpunkteRentenbeginn = 0d;
                Ergebnis.EntgeltpunkteRegelaltersrente = 0d;
                Ergebnis.EntgeltpunkteZurechnung = 0d;
            }
            else
            {
                // Each remaining year until retirement adds the capped salary's ratio to average
                // income: 20 years at exactly average income add 20 points.
                kuenftigeEntgeltpunkte = Math.Max(rentenalter - aktuellesAlter, 0d) * gekappt / durchschnittseinkommen;
                Ergebnis.EntgeltpunkteRentenbeginn = MitZurechnungszeit(bisherigeEntgeltpunkte + kuenftigeEntgeltpunkte, rentenalter, berufsstartalter);

                double regelalter = Eingaben.Regelaltersrentenbeginn.Jahre;
                kuenftigeEntgeltpunkte = Math.Max(regelalter - aktuellesAlter, 0d) * gekappt / durchschnittseinkommen;
                Ergebnis.EntgeltpunkteRegelaltersrente = MitZurechnungszeit(bisherigeEntgeltpunkte + kuenftigeEntgeltpunkte, regelalter, berufsstartalter);
            }

            double zurechnungsalter = Rechengroessen.ZurechnungszeitAlter(prognosejahr).Jahre;
            // UebernehmeAusFall does not set BeitraegeBisZurechnungsalter, so it stays false
            // unless the caller sets it, and then only past points enter the Zurechnungszeit
            // value.
            if (Eingaben.BeitraegeBisZurechnungsalter)
            {
                kuenftigeEntgeltpunkte = Math.Max(zurechnungsalter - aktuellesAlter, 0d) * gekappt / durchschnittseinkommen;
            }
            else
            {
                kuenftigeEntgeltpunkte = 0d;
            }
            Ergebnis.EntgeltpunkteZurechnung = MitZurechnungszeit(bisherigeEntgeltpunkte + kuenftigeEntgeltpunkte, zurechnungsalter, berufsstartalter);

            // AnzurechnendeEntgeltpunkte is written only in this branch, and Steigerungsfaktor
            // only when a growth rate is also set, so otherwise both keep earlier values.
            if (Ergebnis.EntgeltpunkteZurechnung > 0d)
            {
                Ergebnis.RenteZurechnung = Ergebnis.EntgeltpunkteZurechnung * Ergebnis.Rentenwert;
                Ergebnis.AnzurechnendeEntgeltpunkte = Ergebnis.EntgeltpunkteZurechnung;
                if (Eingaben.AngenommeneRentensteigerung != 0d)
                {
                    Ergebnis.Steigerungsfaktor = Rentensteigerung(zeitBisRentenbeginn.Jahre);
                    Ergebnis.RenteZurechnung *= Ergebnis.Steigerungsfaktor;
                }
            }
            else
            {
                Ergebnis.RenteZurechnung = 0d;
            }

            // Any salary, income or entered points count as a claim. With none of them,
            // Regelaltersrente, RenteAusEntgeltpunkten and Altersrente are zero and the rest of
            // the calculation is skipped.
            bool hatRentenanspruch = Eingaben.Bruttogehalt > 0d
                || Eingaben.VorhandeneEntgeltpunkte > 0d
                || Eingaben.Einkuenfte != 0d
                || rvGehalt > 0d;
            if (!hatRentenanspruch)
            {
                Ergebnis.Regelaltersrente = 0d;
                Ergebnis.RenteAusEntgeltpunkten = 0d;
                Ergebnis.Altersrente = 0d;
                return;
            }

            DateTime fruehesterRentenbeginn = Rechengroessen.FruehesterRentenbeginn(Eingaben.Geburtsdatum, Eingaben.GradDerBehinderung);

            // Growth runs over the time to the chosen start, not to the standard age, and the
            // amount is rounded to cents.
            Ergebnis.Regelaltersrente = Ergebnis.EntgeltpunkteRegelaltersrente * Ergebnis.Rentenwert;
            if (Eingaben.AngenommeneRentensteigerung != 0d)
            {
                Ergebnis.Regelaltersrente *= Rentensteigerung(zeitBisRentenbeginn.Jahre);
            }
            Ergebnis.Regelaltersrente = Math.Round(Ergebnis.Regelaltersrente, 2);

            // A desired start before the earliest allowed date zeroes the pension from points and
            // Altersrente but keeps Regelaltersrente; UebernehmeAusFall always disallows an early
            // start.
            if (Eingaben.GewuenschterRentenbeginn.MonateGesamt != 0d
                && rentenbeginn < fruehesterRentenbeginn
                && !Eingaben.FruehenRentenbeginnZulassen)
            {
                Ergebnis.RenteAusEntgeltpunkten = 0d;
                Ergebnis.Altersrente = 0d;
                return;
            }

            Ergebnis.RenteAusEntgeltpunkten = bisherigeEntgeltpunkte * Ergebnis.Rentenwert;
            if (Eingaben.AngenommeneRentensteigerung != 0d)
            {
                Ergebnis.RenteAusEntgeltpunkten *= Rentensteigerung(zeitBisRentenbeginn.Jahre);
            }
            Ergebnis.RenteAusEntgeltpunkten = Math.Round(Ergebnis.RenteAusEntgeltpunkten, 2);

            // Unless the approximation method is chosen, Altersrente is the entered amount, with
            // no growth and no rounding.
            if (Eingaben.VorgabeAltersrente != eVorgabeRente.Naeherungsverfahren)
            {
                Ergebnis.Altersrente = Eingaben.VorhandeneAltersrente;
                return;
            }

            double faktor = (zugangsfaktor == -1d) ? Eingaben.Zugangsfaktor : zugangsfaktor;
            // Example: 40 points, Rentenwert 37 and factor 0.964 give 40 × 37 × 0.964 = 1.426,72
            // before growth. With 0 % growth the factor is 1, so mitRentensteigerung matters only
            // when a rate is set.
            Ergebnis.Altersrente = Ergebnis.EntgeltpunkteRentenbeginn * Ergebnis.Rentenwert * faktor;
            if (mitRentensteigerung)
            {
                Ergebnis.Altersrente *= Rentensteigerung(zeitBisRentenbeginn.Jahre);
            }
            Ergebnis.Altersrente = Math.Round(Ergebnis.Altersrente, 2);
        }
    }

    /// <summary>
    /// Hilfsklasse für die Berechnungsgrößen
    /// </summary>
    sealed class RentenanspruchEingaben
    {
        public DateTime Prognosedatum;
        public DateTime Geburtsdatum;
        public double GradDerBehinderung;
        public double Bruttogehalt;
        public double RVPflichtigesJahresgehalt;
        public double Einkuenfte;
        public Finanzplaner.eRVAnteilSelbstaendiger RVAnteilSelbstaendiger;
        public Finanzplaner.eBerufsgruppe Berufsgruppe;
        public Finanzplaner.eBundesland Bundesland;
        public Finanzplaner.AlterErgebnis Regelaltersrentenbeginn;
        public DateTime RegelaltersrentenbeginnZeitpunkt;
        public Finanzplaner.Alter GewuenschterRentenbeginn;
        public double VorhandeneEntgeltpunkte;
        public double AngenommeneRentensteigerung;
        public Boolean FruehenRentenbeginnZulassen;
        public Finanzplaner.eVorgabeRente VorgabeAltersrente;
        public double Zugangsfaktor;
        public double VorhandeneAltersrente;
        public Boolean BeitraegeBisZurechnungsalter;

        public RentenanspruchEingaben()
        {
        }

        /// <summary>
        /// Copies the inputs of the client, or of the partner when zuordnung is Partner; any other
        /// value selects the client. FruehenRentenbeginnZulassen is always false afterwards, and
        /// Zugangsfaktor is evaluated once, at copy time.
        /// </summary>
        public void UebernehmeAusFall(Finanzplaner.Kundenverwaltung.Fall fall, Finanzplaner.eZuordnung zuordnung)
        {
            Finanzplaner.Kundenverwaltung.Erwachsener einzelperson = fall.Kunde;
            if (zuordnung == Finanzplaner.eZuordnung.Partner)
            {
                einzelperson = fall.Partner;
            }

            Prognosedatum = fall.Prognosedatum;
            Geburtsdatum = einzelperson.Geburtsdatum;
            GradDerBehinderung = einzelperson.GradDerBehinderung;
            Bruttogehalt = einzelperson.Gehaltsangaben.Bruttogehalt;
            RVPflichtigesJahresgehalt = einzelperson.Gehaltsangaben.Ergebnisse.RV_pflichtigesJahresgehalt;
            Einkuenfte = einzelperson.Gehaltsangaben.Einkuenfte;
            RVAnteilSelbstaendiger = einzelperson.Gehaltsangaben.RVAnteilSelbstaendiger;
            Berufsgruppe = einzelperson.Berufsgruppe;
            Bundesland = einzelperson.Bundesland;
            Regelaltersrentenbeginn = einzelperson.Rentenangaben.Ergebnisse.Regelaltersrentenbeginn;
            RegelaltersrentenbeginnZeitpunkt = einzelperson.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt;
            GewuenschterRentenbeginn = einzelperson.Rentenangaben.GewuenschterRentenbeginn;
            VorhandeneEntgeltpunkte = einzelperson.Rentenangaben.VorhandeneEntgeltpunkte;
            AngenommeneRentensteigerung = einzelperson.Rentenangaben.AngenommeneRentensteigerung;
            FruehenRentenbeginnZulassen = false;
            VorgabeAltersrente = einzelperson.Rentenangaben.VorgabeAltersrente;
            Zugangsfaktor = einzelperson.Rentenangaben.Zugangsfaktor();
            VorhandeneAltersrente = einzelperson.Rentenangaben.VorhandeneAltersrente;
        }
    }

    /// <summary>
    /// Ergebnisstruktur
    /// </summary>
    sealed class RentenanspruchErgebnis
    {
        public double Rentenwert;
        public double GeschaetzteEntgeltpunkte;
        public double EntgeltpunkteRentenbeginn;
        public double EntgeltpunkteZurechnung;
        public double EntgeltpunkteRegelaltersrente;
        public double Regelaltersrente;
        public double RenteAusEntgeltpunkten;
        public double RenteZurechnung;
        public double AnzurechnendeEntgeltpunkte;
        public double Steigerungsfaktor;
        public double Altersrente;

        public RentenanspruchErgebnis()
        {
        }
    }
}
