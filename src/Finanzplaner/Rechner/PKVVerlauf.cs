/*
 * Builds a per-year premium table and a bar chart from a Fall. Berechnen picks the person for a
 * zuordnung and advances the three monthly premiums year by year. It converts them to annual
 * amounts, adds them to the totals, and feeds the same values into three bar series plus an axis.
 * The results object is built fresh and assigned only at the end, so each call fully replaces the
 * previous result. The Fall is read anew on every call.
 */
using System;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Kundenverwaltung;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Verlauf der privaten Kranken- und Pflegeversicherungsbeiträge einer Person vom
    /// Prognosejahr bis zum Jahr ihrer Lebenserwartung. Die Monatsbeiträge der Krankenversicherung
    /// steigen jedes Jahr um Fall.PKV_Steigerung, ab dem Jahr des Rentenbeginns um
    /// Fall.PKV_SteigerungImRuhestand; ab dem 60. Lebensjahr entfällt der gesetzliche Zuschlag von
    /// 10 % auf Basis- und Komfortleistungen (§ 149 VAG), wenn die Person zum Prognosedatum jünger
    /// als 60 ist. Ohne PKV oder Beihilfe bleibt der Verlauf leer.
    /// </summary>
    public sealed class PKVVerlauf
    {
        private readonly Fall _fall;

        public PKVVerlauf(Fall fall)
        {
            _fall = fall;
            Ergebnisse = new PKVVerlaufErgebnisse();
        }

        public PKVVerlaufErgebnisse Ergebnisse { get; private set; }

        public void Berechnen(eZuordnung zuordnung)
        {
            var ergebnisse = new PKVVerlaufErgebnisse();
            Erwachsener person = _fall.GetPersonFromZuordnung(zuordnung);
            if (person != null && KrankenversicherungConverter.ISPKVOrBeihilfe(person.Krankenversicherung.Versicherungstyp))
            {
                int startjahr = _fall.Prognosedatum.Year;
                // A desired start of zero months counts as no wish, so the standard retirement
                // date is used.
                DateTime rentenbeginn = person.Rentenangaben.GewuenschterRentenbeginn.MonateGesamt == 0
                    ? person.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt
                    : person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt;
                // The range always contains at least the forecast year, even when the
                // life-expectancy date lies earlier.
                int endjahr = Math.Max(startjahr, person.Rentenangaben.Ergebnisse.LebenserwartungGUIZeitpunkt.Year);
                int jahr60 = person.Geburtsdatum.Year + 60;
                // The birthday is compared by exact date, while the drop happens in the calendar
                // year of the 60th birthday. Born in June 1970 with a forecast in January 2025
                // gives mitZuschlag true and jahr60 2030.
                bool mitZuschlag = person.Geburtsdatum.AddYears(60) > _fall.Prognosedatum;

                double basis = person.Krankenversicherung.PKV_BeitragBasisleistungen;
                double komfort = person.Krankenversicherung.PKV_BeitragKomfortleistungen;
                double pflege = person.Krankenversicherung.PKV_BeitragPflege;
                var basisSequenz = new BarSequence("Basisleistungen", BarSequence.eBarSequenceOnlineColor.blue);
                var komfortSequenz = new BarSequence("Komfortleistungen", BarSequence.eBarSequenceOnlineColor.lightblue);
                var pflegeSequenz = new BarSequence("Pflege", BarSequence.eBarSequenceOnlineColor.green);
                var achse = new XAxisTextSequence();

                for (int jahr = startjahr; jahr <= endjahr; jahr++)
                {
                    // The first year keeps the entered premiums. From then on each is raised and
                    // rounded to cents, using the retirement rate from the calendar year of
                    // retirement onward. For example, 400 at 3 % becomes 412.
                    if (jahr > startjahr)
                    {
                        double steigerung = 1 + (jahr >= rentenbeginn.Year ? _fall.PKV_SteigerungImRuhestand : _fall.PKV_Steigerung) * 0.01;
                        basis = Math.Round(basis * steigerung, 2);
                        komfort = Math.Round(komfort * steigerung, 2);
                        pflege = Math.Round(pflege * steigerung, 2);
                    }
                    if (mitZuschlag && jahr == jahr60)
                    {
                        // Dividing by 1.1 removes a contained 10 % share, so 550 becomes 500. This
                        // happens once, after that year's increase, and later years build on the
                        // lowered value. Pflege is left unchanged.
                        basis = Math.Round(basis / 1.1, 2);
                        komfort = Math.Round(komfort / 1.1, 2);
                    }
                    var beitragJahr = new PKVBeitragJahr
                    {
                        Jahr = jahr,
                        PKV_BeitragBasisleistungen = Math.Round(basis * 12, 2),
                        PKV_BeitragKomfortleistungen = Math.Round(komfort * 12, 2),
                        PKV_BeitragPflege = Math.Round(pflege * 12, 2),
                        Farbe = jahr == rentenbeginn.Year ? fpColors.RuhestandsbeginnJahr : jahr < rentenbeginn.Year ? fpColors.Ansparphase1 : fpColors.Verrentungsphase1
                    };
                    ergebnisse.PKVBeitraege.Add(beitragJahr);
                    ergebnisse.PKVBeitraegeSumme.PKV_BeitragBasisleistungen += beitragJahr.PKV_BeitragBasisleistungen;
                    ergebnisse.PKVBeitraegeSumme.PKV_BeitragKomfortleistungen += beitragJahr.PKV_BeitragKomfortleistungen;
                    ergebnisse.PKVBeitraegeSumme.PKV_BeitragPflege += beitragJahr.PKV_BeitragPflege;
                    achse.Add(jahr.ToString());
                    basisSequenz.Add(beitragJahr.PKV_BeitragBasisleistungen);
                    komfortSequenz.Add(beitragJahr.PKV_BeitragKomfortleistungen);
                    pflegeSequenz.Add(beitragJahr.PKV_BeitragPflege);
                }

                // The chart is assembled only after the loop, when every series holds one value
                // per axis label.
                ergebnisse.Chart.Add(achse);
                ergebnisse.Chart.Add(basisSequenz);
                ergebnisse.Chart.Add(komfortSequenz);
                ergebnisse.Chart.Add(pflegeSequenz);
                ergebnisse.Chart.RemoveEmptyStuff();
                ergebnisse.Chart.CalculateVerticalValuesList();
                ergebnisse.Chart.Headline = new ChartHeadline("Verlauf der PKV-Beiträge pro Jahr");
            }
            // Without a person, PKV or Beihilfe, the empty results object still replaces the
            // previous one.
            Ergebnisse = ergebnisse;
        }
    }
}
