/*
 * Turns an entry case into the "income" result boxes. Berechnen first checks for a customer with a
 * birth date. It then copies the forecast date, marital status and both adults into an
 * EingabenHaushalt and runs AbschlussPersoenlicheDaten.ErtselleAbschluss. FuegeKastenHinzu makes a
 * box for each returned person with a positive lifetime income. Nullergebnis is the fallback when
 * the list would otherwise stay empty.
 */
using Finanzplaner.Daten3P.VI;
using Finanzplaner.Daten3P.VI.Enums;
using System;
using System.Collections.Generic;

namespace Finanzplaner.RechnerOnline
{
    /// <summary>
    /// Das Zwischenergebnis "Einkommen" der Erfassungsstrecke: je Person das Nettoerwerbseinkommen
    /// bis zum Regelrentenbeginn, aus dem Abschluss "Persönliche Daten".
    /// </summary>
    public class OnlineRechnerPersoenlicheDaten
    {
        public OnlineRechnerPersoenlicheDaten()
        {
        }

        /// <summary>
        /// Ein Kasten je Person mit Erwerbseinkommen vor dem Regelrentenbeginn, der Kunde vor dem
        /// Partner. Ohne Kunden, ohne sein Geburtsdatum oder ohne einen solchen Kasten steht dort
        /// der eine Kasten, dass keine Hochrechnung möglich ist.
        /// </summary>
        public OnlineRechnerPersoenlicheDatenErgebnisse Berechnen(Fall3P_VI fall)
        {
            var ergebnisse = new OnlineRechnerPersoenlicheDatenErgebnisse();
            if (fall == null || fall.Kunde == null || !fall.Kunde.Geburtsdatum.HasValue)
            {
                ergebnisse.Liste.Add(Nullergebnis());
                return ergebnisse;
            }

            var haushalt = new EingabenHaushalt();
            // PrognoseDatum is only overwritten when the case has one; otherwise the household
            // keeps whatever value it was created with.
            if (fall.Prognosedatum.HasValue)
                haushalt.PrognoseDatum = fall.Prognosedatum.Value;
            // A missing marital status counts as ledig, which ErtselleAbschluss treats as no
            // couple household, so a recorded partner then gets no box.
            haushalt.Familienstand = fall.Familienstand ?? eFamilienstand3P_VI.ledig;
            haushalt.Kunde = HolePerson(fall.Kunde);
            // A partner without a birth date is left out, as the customer would be.
            if (fall.Partner != null && fall.Partner.Geburtsdatum.HasValue)
                haushalt.Partner = HolePerson(fall.Partner);

            var abschluss = new AbschlussPersoenlicheDaten().ErtselleAbschluss(haushalt);
            FuegeKastenHinzu(ergebnisse.Liste, abschluss.Kunde, "Lebensarbeitseinkommen (geschätzt)", "Sie erzielen");
            FuegeKastenHinzu(ergebnisse.Liste, abschluss.Partner, "Lebensarbeitseinkommen Partner (geschätzt)", "Ihr Partner erzielt");

            // The list is empty when every person was skipped: e.g. a customer already past the
            // standard retirement age has 0 months left, so 0 lifetime income and no box.
            if (ergebnisse.Liste.Count == 0)
                ergebnisse.Liste.Add(Nullergebnis());
            return ergebnisse;
        }

        private static EingabePerson HolePerson(Erwachsener3P_VI person)
        {
            // Without these DIN figures both incomes count as 0, so the person later gets no box.
            var din = person.NettoeinnahmenVerbindlichkeitenDIN;
            return new EingabePerson
            {
                Geburtsdatum = person.Geburtsdatum.Value,
                Nettoerwerbseinkommen = din?.Nettoerwerbseinkommen ?? 0,
                Renteneinkommen = din?.Nettorenteneinkommen ?? 0
            };
        }

        private static void FuegeKastenHinzu(List<OnlineRechnerBoxErgebnis> liste, ErgebnissePerson person, string header, string satzanfang)
        {
            // Example: 2000 net per month with 120 months until retirement gives 240000, shown
            // without cents in both Header2 and Content.
            if (person == null || person.Lebensarbeitseinkommen <= 0)
                return;

            liste.Add(new OnlineRechnerBoxErgebnis
            {
                Header = header,
                Header2 = person.Lebensarbeitseinkommen.toEuroStringOhneCents(),
                Content = satzanfang + " bis zum Regelrentenbeginn am " + person.RegelRentenbeginnZeitpunkt.ToString("dd.MM.yyyy")
                    + " nach jetzigem Stand noch ca. " + person.Lebensarbeitseinkommen.toEuroStringOhneCents() + " Nettoerwerbseinkommen.",
                Footer = "Regelrentenbeginn mit " + person.RegelRentenbeginn.ToShortString(),
                Sichtbar = true
            });
        }

        private static OnlineRechnerBoxErgebnis Nullergebnis()
        {
            return new OnlineRechnerBoxErgebnis
            {
                Header = "Lebensarbeitseinkommen (geschätzt)",
                Header2 = "",
                Content = "Aufgrund Ihrer Angaben ist aktuell keine Hochrechnung möglich.",
                Sichtbar = true
            };
        }
    }
}
