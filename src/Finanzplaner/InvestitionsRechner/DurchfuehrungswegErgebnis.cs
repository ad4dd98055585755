/*
 * Holds the result of one Durchführungsweg in the Schichtenvergleich as plain settable properties
 * with no logic of their own. The calculation fills them and the views read them. Every list and
 * every sum or average row is created at construction. Readers can therefore iterate or read them
 * before any calculation has run, with no null checks.
 */
using System.Collections.Generic;
using Finanzplaner.Rechner;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Ergebnis der Berechnung eines Durchführungswegs (Basisrente, Direktversicherung,
    /// Unterstützungskasse, Riester, Leibrente, Auszahlplan) im Schichtenvergleich: die Zeilen der
    /// Anspar- und Auszahlungsphase mit Summe und Durchschnitt, die übernommenen Konditionen und
    /// die Kennzahlen (Rente, Verrentungskapital, Förderquote, Effektivzins, Deckungslücke).
    /// </summary>
    public sealed class DurchfuehrungswegErgebnis
    {
        public eVorsorgeart Vorsorgeart { get; set; }
        /// <summary>
        /// The odd spelling is the property name as used elsewhere; renaming it changes the public
        /// contract.
        /// </summary>
        public eZuordnung Zudordnung { get; set; }
        public eVisibility Sichtbar { get; set; }

        // Zeilen, Summen und Durchschnitte
        public List<DurchfuehrungswegErgebnisJahr> Jahre { get; set; } = new List<DurchfuehrungswegErgebnisJahr>();
        /// <summary>
        /// Summe and Durchschnitt reuse the row type of Jahre, so they can be shown as extra rows
        /// below the yearly list with the same columns.
        /// </summary>
        public DurchfuehrungswegErgebnisJahr Summe { get; set; } = new DurchfuehrungswegErgebnisJahr();
        public DurchfuehrungswegErgebnisJahr Durchschnitt { get; set; } = new DurchfuehrungswegErgebnisJahr();
        /// <summary>
        /// The savings phase has its own row type and its own sum and average rows, separate from
        /// the rows in Jahre.
        /// </summary>
        public List<DurchfuehrungswegErgebnisAnsparJahr> JahreAnsparung { get; set; } = new List<DurchfuehrungswegErgebnisAnsparJahr>();
        public DurchfuehrungswegErgebnisAnsparJahr SummeAnsparung { get; set; } = new DurchfuehrungswegErgebnisAnsparJahr();
        public DurchfuehrungswegErgebnisAnsparJahr DurchschnittAnsparung { get; set; } = new DurchfuehrungswegErgebnisAnsparJahr();
        public List<BasisErgebnis> BasisErgebnisse { get; set; } = new List<BasisErgebnis>();

        /// <summary>
        /// Zahlungen (Nettobeiträge positiv, Nettorenten negativ) für den Effektivzins.
        /// </summary>
        public Kapitalkonto kkEffektivzins { get; set; } = new Kapitalkonto();

        // Konditionen
        public double RenditeAnsparphase { get; set; }
        public double RenditeEntnahmephase { get; set; }
        public double DynamikInDerVerrentungsphase { get; set; }
        public double Abschlusskosten { get; set; }
        public int AbschlusskostenDauer { get; set; }
        public double Ausgabeaufschlag { get; set; }
        public double LaufendeKosten { get; set; }
        public double StueckKosten { get; set; }
        public double LaufendeKostenAuszahlung { get; set; }
        public double StueckKostenAuszahlung { get; set; }

        // Kennzahlen
        public double BruttoBeitrag { get; set; }
        /// <summary>
        /// Min and max bound BruttoBeitrag. BeitragGekapptHinweis holds the accompanying text and
        /// starts as an empty string, not null.
        /// </summary>
        public double MinBruttoBeitrag { get; set; }
        public double MaxBruttoBeitrag { get; set; }
        public string BeitragGekapptHinweis { get; set; } = string.Empty;
        public double Nettoaufwand { get; set; }
        public double BruttoRente { get; set; }
        public double NettoRente { get; set; }
        public double Verrentungskapital { get; set; }
        public double SummeFoerderungen { get; set; }
        public double SummeAGZuschuss { get; set; }
        public double FoerderquoteAnsparphase { get; set; }
        public double Effektivzins { get; set; }
        public double NettoVerhaeltnis { get; set; }
        public double Verhaeltnis_Beitrag_zu_Durchschnitt { get; set; }
        public double Deckungsluecke { get; set; }
        public double KleinsterWertKapitalKonto { get; set; }
        public int LetztesJahrPositivesKK { get; set; }
        /// <summary>
        /// Two zero flags: one over all years, and one that leaves out the first year.
        /// </summary>
        public bool IsZero { get; set; }
        public bool IsZeroWithOutFirstYear { get; set; }
        public double KuerzungAltersrente { get; set; }
        public string KuerzungAltersrenteHinweis { get; set; } = string.Empty;
    }
}
