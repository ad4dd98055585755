/*
 * Fills a case with one of three fixed sample households. Each public method first resets the case
 * through Leeren, then writes the people with SetzePerson, the client's address with
 * SetzeAnschrift and any children with SetzeKind. The order matters because Leeren replaces the
 * person objects that the later helpers write into.
 */
using System;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;

namespace Finanzplaner.Data
{
    /// <summary>
    /// Die Musterfälle der Kundenverwaltung: ein Ehepaar (mit Kindern, wenn komplex), eine ledige
    /// Person und der Beratungsfall Bernd Beratung. Jeder Musterfall ersetzt Personen, Kinder und
    /// Listen des Falls; Prognosedatum und Berechnungsparameter bleiben.
    /// </summary>
    public static class FallBeispiele
    {
        /// <summary>
        /// Ehepaar Max und Erika Mustermann (Steuerklassen III/V); komplex fügt zwei Kinder hinzu.
        /// </summary>
        public static void SetzeBeispiel_Verheiratet(Fall fall, bool komplex)
        {
            // Must come first: Leeren creates new client and partner objects, so any value set
            // before it would be lost.
            Leeren(fall);
            fall.Familienstand = eFamilienstand.verheiratet;
            // Only the married samples set a wedding date.
            fall.Hochzeitsdatum = new DateTime(2010, 6, 18);
            SetzePerson(fall.Kunde, eAnrede.Herr, "Max", "Mustermann", new DateTime(1980, 5, 14), eBerufsgruppe.Angestellter, 4500, 3);
            SetzePerson(fall.Partner, eAnrede.Frau, "Erika", "Mustermann", new DateTime(1982, 9, 3), eBerufsgruppe.Angestellter, 2200, 5);
            SetzeAnschrift(fall.Kunde, "Musterstr.", "1", "12345", "Musterstadt");
            // Phone and e-mail are set for the client only, and only in this sample.
            fall.Kunde.Kontaktdaten.TelefonPrivat = "01234 567890";
            fall.Kunde.Kontaktdaten.EMail = "privat@beispiel.example";
            // Without komplex the household has no children, because Leeren left an empty Kinder
            // list.
            if (komplex)
            {
                SetzeKind(fall, "Mara", "Mustermann", new DateTime(2013, 9, 24), eGeschlecht.Weiblich);
                SetzeKind(fall, "Markus", "Mustermann", new DateTime(2016, 10, 28), eGeschlecht.Maennlich);
            }
        }

        /// <summary>
        /// Ledige Angestellte Sabine Beispiel (Steuerklasse I) ohne Kinder.
        /// </summary>
        public static void SetzeBeispiel_Single(Fall fall)
        {
            Leeren(fall);
            // The partner stays the empty person that Leeren created.
            fall.Familienstand = eFamilienstand.ledig;
            SetzePerson(fall.Kunde, eAnrede.Frau, "Sabine", "Beispiel", new DateTime(1990, 3, 12), eBerufsgruppe.Angestellter, 3800, 1);
            SetzeAnschrift(fall.Kunde, "Beispielweg", "7", "12345", "Musterstadt");
        }

        /// <summary>
        /// Beratungsfall Bernd und Birgit Beratung (Steuerklassen IV/IV) mit einem Kind.
        /// </summary>
        public static void SetzeBeispiel_Bernd_Beratung(Fall fall)
        {
            Leeren(fall);
            fall.Familienstand = eFamilienstand.verheiratet;
            fall.Hochzeitsdatum = new DateTime(2005, 8, 20);
            SetzePerson(fall.Kunde, eAnrede.Herr, "Bernd", "Beratung", new DateTime(1975, 2, 8), eBerufsgruppe.Angestellter, 5200, 4);
            SetzePerson(fall.Partner, eAnrede.Frau, "Birgit", "Beratung", new DateTime(1977, 11, 30), eBerufsgruppe.Angestellter, 3100, 4);
            SetzeAnschrift(fall.Kunde, "Beraterallee", "12", "12345", "Musterstadt");
            SetzeKind(fall, "Ben", "Beratung", new DateTime(2008, 4, 2), eGeschlecht.Maennlich);
        }

        /// <summary>
        /// Neue Personen, Kinder und leere Listen für den Fall, wie bei einem neuen Fall.
        /// </summary>
        internal static void Leeren(Fall fall)
        {
            // Every part is rebuilt with the case as its owner; Ziele is the one part created
            // without it.
            fall.Kunde = new Erwachsener(fall, ePersonTyp.Kunde);
            fall.Partner = new Erwachsener(fall, ePersonTyp.Partner);
            fall.Kinder = new Kinder(fall);
            fall.Einnahmen = new Einnahmen(fall);
            fall.Ausgaben = new Ausgaben(fall);
            fall.Vorsorgen = new Vorsorgen(fall);
            fall.SonstigeVersicherungen = new SonstigeVersicherungen(fall);
            fall.Vermoegenswerte = new VermoegensWerte(fall);
            fall.Immobilien = new Immobilien(fall);
            fall.Darlehen = new Darlehen(fall);
            fall.Beteiligungen = new Beteiligungen(fall);
            fall.Ziele = new Ziele();
        }

        /// <summary>
        /// Stammdaten, Gehalt (monatlich brutto) und gesetzliche Pflichtversicherung einer Person.
        /// </summary>
        internal static void SetzePerson(Erwachsener person, eAnrede anrede, string vorname, string nachname, DateTime geburtsdatum, eBerufsgruppe berufsgruppe, double bruttogehalt, int steuerklasse)
        {
            person.Anrede = anrede;
            person.Vorname = vorname;
            person.Nachname = nachname;
            person.Geburtsdatum = geburtsdatum;
            person.Berufsgruppe = berufsgruppe;
            // Apart from the given data, every sample person lives in NordrheinWestfalen, pays
            // church tax and has statutory (Pflicht) health insurance, both now and in retirement.
            person.Bundesland = eBundesland.NordrheinWestfalen;
            person.Kirchensteuerpflichtig = true;
            person.Gehaltsangaben.Bruttogehalt = bruttogehalt;
            // Steuerklasse is a plain number; the samples use 3 with 5, 1, and 4 with 4.
            person.Gehaltsangaben.Steuerklasse = steuerklasse;
            // The type is set on the person and on its Krankenversicherung object, so both places
            // hold the same value.
            person.Krankenversicherungstyp = eKrankenversicherung.Pflicht;
            person.Krankenversicherung.Versicherungstyp = eKrankenversicherung.Pflicht;
            person.KrankenversicherungImRuhestand.Versicherungstyp = eKrankenversicherung.Pflicht;
        }

        internal static void SetzeAnschrift(Erwachsener person, string strasse, string hausnummer, string plz, string ort)
        {
            // Only the address fields are written, and the postal code stays text, so leading
            // zeros are kept.
            person.Kontaktdaten.Anschrift.Strasse = strasse;
            person.Kontaktdaten.Anschrift.Hausnummer = hausnummer;
            person.Kontaktdaten.Anschrift.PLZ = plz;
            person.Kontaktdaten.Anschrift.Ort = ort;
        }

        internal static Kind SetzeKind(Fall fall, string vorname, string nachname, DateTime geburtsdatum, eGeschlecht geschlecht)
        {
            // Each call appends one child, so calling twice with the same data gives two children.
            Kind kind = new Kind(fall);
            kind.Vorname = vorname;
            kind.Nachname = nachname;
            kind.Geburtsdatum = geburtsdatum;
            kind.Geschlecht = geschlecht;
            // Returns whatever fall.Kinder.AddItem returns for the new child.
            return fall.Kinder.AddItem(kind);
        }
    }
}
