using System;
using System.Collections.Generic;
using System.Globalization;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner.Sidebar;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Results of a company holding, taken from its contribution and distribution streams and its
    /// depreciation lines: the amount texts, the totals, the contribution period and the persons
    /// the holding can be assigned to.
    /// </summary>
    public sealed class BeteiligungErgebnisse
    {
        public BeteiligungErgebnisse()
        {
            FehlerListe = new List<SidebarItemFehler>();
            PersonenListe = new List<FallErgebnissePersonenListeEintrag>();
        }

        public List<SidebarItemFehler> FehlerListe { get; set; }

        /// <summary>
        /// Client, and partner in a two-person household; empty without a case.
        /// </summary>
        public List<FallErgebnissePersonenListeEintrag> PersonenListe { get; set; }

        /// <summary>
        /// One contribution with its payment frequency, e.g. "200,00 € mtl.".
        /// </summary>
        public string DepositSingle { get; set; } = string.Empty;

        /// <summary>
        /// Sum of all contributions, e.g. "24.000,00 €".
        /// </summary>
        public string DepositTotal { get; set; } = string.Empty;

        public string DividendSingle { get; set; } = string.Empty;

        public string DividendTotal { get; set; } = string.Empty;

        /// <summary>
        /// Contribution period as "MM.yyyy - MM.yyyy"; empty without a begin.
        /// </summary>
        public string EinzahlungVonBis { get; set; } = string.Empty;

        /// <summary>
        /// The distributions as a sentence, e.g. "1.000,00 € jährl. von 01.2020 bis 12.2029".
        /// </summary>
        public string LeistungsText { get; set; } = string.Empty;

        public string BeschriftungAbschreibungen { get; set; } = string.Empty;

        /// <summary>
        /// Contributions of the current calendar year.
        /// </summary>
        public double BeitragHeute { get; set; }

        public double SummeEinzahlungen { get; set; }

        public double SummeAusschuettungen { get; set; }

        /// <summary>
        /// Length of the contribution period, e.g. "10 Jahre".
        /// </summary>
        public string Laufzeit { get; set; } = string.Empty;

        /// <summary>
        /// Books both streams anew and takes the results of the holding b as it stands now.
        /// </summary>
        public static BeteiligungErgebnisse Erstelle(Beteiligung b)
        {
            CultureInfo de = CultureInfo.GetCultureInfo("de-DE");
            BeteiligungErgebnisse e = new BeteiligungErgebnisse();
            Zahlungsstrom beitraege = b.Beitraege ?? new Zahlungsstrom();
            Zahlungsstrom ausschuettungen = b.Ausschuettungen ?? new Zahlungsstrom();
            beitraege.Berechne();
            ausschuettungen.Berechne();
            ZahlungstromErgebnis ein = beitraege.Ergebnis;
            ZahlungstromErgebnis aus = ausschuettungen.Ergebnis;

            e.SummeEinzahlungen = ein.GesamtBetrag;
            e.SummeAusschuettungen = aus.GesamtBetrag;
            ein.SetzeAktuelleWerte(DateTime.Today.Year);
            e.BeitragHeute = ein.aktuellerWert;

            e.DepositSingle = (ein.BetragText + " " + ein.ZahlweiseKurz).Trim();
            e.DepositTotal = e.SummeEinzahlungen.ToString("N2", de) + " €";
            e.DividendSingle = (aus.BetragText + " " + aus.ZahlweiseKurz).Trim();
            e.DividendTotal = e.SummeAusschuettungen.ToString("N2", de) + " €";
            e.LeistungsText = aus.ZahlungsverlaufText;
            if (ein.BeginnZeitpunktErrechnet != DateTime.MinValue)
            {
                e.EinzahlungVonBis = ein.BeginnZeitpunktErrechnet.ToString("MM.yyyy") + " - " + ein.EndZeitpunktErrechnet.ToString("MM.yyyy");
                e.Laufzeit = ein.Dauer == null ? string.Empty : ein.Dauer.ToString();
            }

            if (b.Abschreibungen != null)
            {
                b.Abschreibungen.BerechneSumme();
                e.BeschriftungAbschreibungen = "Abschreibungen gesamt: " + b.Abschreibungen.Ergebnisse.Summe.ToString("N2", de) + " €";
            }

            if (b.Fall != null)
            {
                e.PersonenListe.Add(new FallErgebnissePersonenListeEintrag(eZuordnung.Kunde, b.Fall));
                if (FamilienstandConverter.is2Personen(b.Fall.Familienstand))
                    e.PersonenListe.Add(new FallErgebnissePersonenListeEintrag(eZuordnung.Partner, b.Fall));
            }
            return e;
        }
    }
}
