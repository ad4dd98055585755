using System;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;

namespace Finanzplaner.Data
{
    /// <summary>
    /// Die Musterfälle der Finanzanalyse nach DIN-Norm: Hans Hatalles (Ehepaar mit Kindern und
    /// hohem Einkommen), Siglinde Spar (ledige Sparerin) und Michael Minimal (nur die
    /// Pflichtangaben). Wie FallBeispiele ersetzen sie Personen, Kinder und Listen des Falls.
    /// </summary>
    public static class FinanzAnalyseNormBeispiele
    {
        public static void SetzeBeispiel_Hans_Hatalles(Fall fall)
        {
            FallBeispiele.Leeren(fall);
            fall.Familienstand = eFamilienstand.verheiratet;
            fall.Hochzeitsdatum = new DateTime(2003, 5, 10);
            FallBeispiele.SetzePerson(fall.Kunde, eAnrede.Herr, "Hans", "Hatalles", new DateTime(1972, 7, 1), eBerufsgruppe.Angestellter, 7800, 3);
            FallBeispiele.SetzePerson(fall.Partner, eAnrede.Frau, "Hanna", "Hatalles", new DateTime(1974, 1, 15), eBerufsgruppe.Angestellter, 2800, 5);
            FallBeispiele.SetzeAnschrift(fall.Kunde, "Wohlstandsweg", "3", "12345", "Musterstadt");
            FallBeispiele.SetzeKind(fall, "Hannes", "Hatalles", new DateTime(2006, 3, 21), eGeschlecht.Maennlich);
            FallBeispiele.SetzeKind(fall, "Helena", "Hatalles", new DateTime(2010, 12, 5), eGeschlecht.Weiblich);
        }

        public static void SetzeBeispiel_Siglinde_Spar(Fall fall)
        {
            FallBeispiele.Leeren(fall);
            fall.Familienstand = eFamilienstand.ledig;
            FallBeispiele.SetzePerson(fall.Kunde, eAnrede.Frau, "Siglinde", "Spar", new DateTime(1985, 10, 9), eBerufsgruppe.Angestellter, 3200, 1);
            FallBeispiele.SetzeAnschrift(fall.Kunde, "Sparkassenstr.", "5", "12345", "Musterstadt");
        }

        /// <summary>
        /// Nur Anrede, Name und Geburtsdatum; alles andere bleibt wie bei einem neuen Fall.
        /// </summary>
        public static void SetzeBeispiel_Michael_Minimal(Fall fall)
        {
            FallBeispiele.Leeren(fall);
            fall.Familienstand = eFamilienstand.ledig;
            fall.Kunde.Anrede = eAnrede.Herr;
            fall.Kunde.Vorname = "Michael";
            fall.Kunde.Nachname = "Minimal";
            fall.Kunde.Geburtsdatum = new DateTime(1995, 4, 4);
        }
    }
}
