/*
 * Estimates, for a household case, the child benefit still to come and the cost of a degree for
 * each child, and returns both as display boxes. Berechnen checks the children and finds the
 * latest 25th birthday among them. It counts the children whose benefit goes to the client or
 * partner. It then steps month by month from the reference date to that birthday, summing the
 * monthly amounts from Rechengroessen. Missing input gives a single box saying no projection is
 * possible.
 */
using Finanzplaner.Daten3P.VI;
using Finanzplaner.Daten3P.VI.Enums;
using System;
using System.Linq;

namespace Finanzplaner.RechnerOnline
{
    public class OnlineRechnerKinderStudium
    {
        public OnlineRechnerKinderStudium()
        {
        }

        /// <summary>
        /// Falls back to today's date when the child has no birth date; Berechnen rejects such
        /// children first, so the fallback is not reached there.
        /// </summary>
        internal static DateTime HoleGeburtsdatum(Kind3P_VI k)
        {
            if (!k.Geburtsdatum.HasValue)
                return DateTime.Today;
            return k.Geburtsdatum.Value;
        }

        /// <summary>
        /// The reference date for all projections is the case's Prognosedatum if it is set,
        /// otherwise today's date with no time part.
        /// </summary>
        private DateTime HoleDatumUndZeit(Fall3P_VI fall)
        {
            if (fall.Prognosedatum.HasValue)
                return fall.Prognosedatum.Value;
            return DateTime.Today;
        }

        /// <summary>
        /// Adds only the Kindergeld box with a no-projection message; no study-cost box is added
        /// and SummeKindergeld stays 0.
        /// </summary>
        private static void HoleNullergebnis(ref OnlineRechnerKinderStudium.ErgebnisHalter halter)
        {
            var kindergeldBox = new OnlineRechnerBoxErgebnis();
            kindergeldBox.Header = "Kindergeld (geschätzt)";
            kindergeldBox.Header2 = "";
            kindergeldBox.Content = "Aufgrund Ihrer Angaben ist aktuell keine Hochrechnung möglich.";
            kindergeldBox.Sichtbar = true;
            halter.Ergebnisse.Liste.Add(kindergeldBox);
        }

        public OnlineRechnerKinderStudiumErgebnisse Berechnen(Fall3P_VI fall)
        {
            var halter = new OnlineRechnerKinderStudium.ErgebnisHalter();
            halter.Ergebnisse = new OnlineRechnerKinderStudiumErgebnisse();
            // A missing case or child list, or any child without a birth date, ends the
            // calculation with the no-projection box.
            if (fall == null || fall.Kinder == null)
            {
                HoleNullergebnis(ref halter);
                return halter.Ergebnisse;
            }

            foreach (var kind in fall.Kinder)
            {
                if (!kind.Geburtsdatum.HasValue)
                {
                    HoleNullergebnis(ref halter);
                    return halter.Ergebnisse;
                }
            }

            // An empty child list gives a result with no boxes at all, not even the no-projection
            // box.
            if (fall.Kinder.Count == 0)
                return halter.Ergebnisse;

            var geburtsdatum = HoleGeburtsdatum(fall.Kinder[0]);

            // spaetestesEnde becomes the latest 25th birthday over all children, whoever receives
            // their benefit; it bounds the month loop below.
            var spaetestesEnde = geburtsdatum.AddYears(25);
            if (fall.Kinder.Count > 1)
            {
                Int32 i = 1;
                while (i < fall.Kinder.Count)
                {
                    geburtsdatum = OnlineRechnerKinderStudium.HoleGeburtsdatum(fall.Kinder[i]);
                    var datum = geburtsdatum.AddYears(25);
                    if (datum > spaetestesEnde)
                    {
                        geburtsdatum = OnlineRechnerKinderStudium.HoleGeburtsdatum(fall.Kinder[i]);
                        spaetestesEnde = geburtsdatum.AddYears(25);
                    }

                    i++;
                }

            }

            int zaehler = 0;
            foreach (var item in fall.Kinder)
            {
                Boolean KindIstBerechtigt = false;
                // Counts, for the footer, the children whose benefit goes to the client or partner
                // and whose 25th birthday is on or after the reference date, so a child turning 25
                // exactly on that day still counts.
                if ((KindIstBerechtigt=(item.Kindergeldempfaenger == ePerson3P_VI.Kunde))
                    || (KindIstBerechtigt = item.Kindergeldempfaenger == ePerson3P_VI.Partner))
                {
                    var stichtag = HoleDatumUndZeit(fall);
                    geburtsdatum = OnlineRechnerKinderStudium.HoleGeburtsdatum(item);
                    if (stichtag <= geburtsdatum.AddYears(25))
                        zaehler++;
                }
            }

            var monat = HoleDatumUndZeit(fall);
            double summeKindergeld = 0.0;
            // Each step adds one calendar month. For example, a reference date on the 15th and a
            // latest 25th birthday on the 1st of the fifteenth month after it give 15 steps. If
            // the reference date is already past every 25th birthday, the loop does not run and
            // the sum stays 0.
            while (monat < spaetestesEnde)
            {
                var anzahlBerechtigte = 0.0;
                foreach (Kind3P_VI objKind in fall.Kinder)
                {
                    Boolean KindIstBerechtigt = false;
                    if ((KindIstBerechtigt = (objKind.Kindergeldempfaenger == ePerson3P_VI.Kunde))
                        || (KindIstBerechtigt = objKind.Kindergeldempfaenger == ePerson3P_VI.Partner))
                    {
                        geburtsdatum = OnlineRechnerKinderStudium.HoleGeburtsdatum(objKind);
                        // Unlike the counter above, a child counts here only while the month is
                        // strictly before the 25th birthday; a month with no such child still
                        // calls the lookup with 0.
                        if (monat < geburtsdatum.AddYears(25))
                            anzahlBerechtigte += 1.0;
                    }
                }

                summeKindergeld += Rechengroessen.HoleKindergeldImMonat(monat.Year, monat.Month, anzahlBerechtigte);
                monat = monat.AddMonths(1);
            }

            halter.Ergebnisse.SummeKindergeld = summeKindergeld;
            // Study costs use all children, whether or not they get benefit: 3 children give 3 ×
            // 40,000 = 120,000.
            double anzahlKinder = fall.Kinder.Count;
            var kostenProKind = 40000.0;
            var gesamtbedarf = anzahlKinder * kostenProKind;
            var kindergeldBox = new OnlineRechnerBoxErgebnis();
            kindergeldBox.Header = "Kindergeld (geschätzt)";
            kindergeldBox.Header2 = summeKindergeld.toEuroStringOhneCents();
            kindergeldBox.Content = "Sie erhalten nach jetzigem Stand voraussichtlich noch ca. " + summeKindergeld.toEuroStringOhneCents() + " Kindergeld.";
            kindergeldBox.Sichtbar = true;
            var studienkostenBox = new OnlineRechnerBoxErgebnis();
            studienkostenBox.Header = "Studienkosten (geschätzt)";
            studienkostenBox.Header2 = gesamtbedarf.toEuroStringOhneCents();
            studienkostenBox.Content = "Die Kosten für das Studium eines Kindes belaufen sich im Schnitt auf etwa " + kostenProKind.toEuroStringOhneCents() + ". Soll ein Studium finanziert werden, so müssen diese Kosten eingeplant werden. ";
            studienkostenBox.Sichtbar = true;
            if (fall.Kinder.Count > 1)
            {
                studienkostenBox.Content += "Bei " + anzahlKinder.ToString("0") + " Kindern ergibt sich ein Gesamtbedarf von " + gesamtbedarf.toEuroStringOhneCents() + ".";
            }

            // The singular text is used for exactly one child; zero takes the plural form, "0
            // kindergeldberechtigte Kinder".
            if (zaehler == 1)
            {
                kindergeldBox.Footer = "1 kindergeldberechtigtes Kind";
            }
            else
            {
                kindergeldBox.Footer = zaehler.ToString("0") + " kindergeldberechtigte Kinder";
            }

            if (fall.Kinder.Count > 1)
            {
                studienkostenBox.Footer = fall.Kinder.Count.ToString() + " Kinder";
            }
            else
            {
                studienkostenBox.Footer = "1 Kind";
            }

            halter.Ergebnisse.Liste.Add(kindergeldBox);
            halter.Ergebnisse.Liste.Add(studienkostenBox);


            return halter.Ergebnisse;
        }

        /// <summary>
        /// Holds one reference to the results object; HoleNullergebnis adds its box to the list
        /// behind that reference.
        /// </summary>
        private struct ErgebnisHalter
        {
            public OnlineRechnerKinderStudiumErgebnisse Ergebnisse;
        }
    }
}
