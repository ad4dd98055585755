using System.Collections.Generic;
using Finanzplaner.Daten3P.VI;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;

namespace Finanzplaner.PDFGenerator
{
    public sealed partial class FinanzAnalyse_Norm_Printer_Erfassungsstrecke
    {
        /// <summary>
        /// Hängt die monatlichen Nettoeinkünfte einer Person an (je Einkunftsart eine Zeile, in der
        /// Reihenfolge und mit den Bezeichnungen der Einnahmenübersicht); Arten ohne Betrag
        /// entfallen.
        /// </summary>
        private static void AddIncomeRows(List<(string, string)> rows, FinanzAnalyseNorm_Eingaben_Person eingaben)
        {
            var arten = new List<(string, double)>
            {
                ("Nettoerwerbseinkommen", eingaben.Nettoerwerbseinkommen),
                ("Nettorenteneinkommen", eingaben.Nettorenteneinkommen),
                ("Nettovermögenseinkommen", eingaben.Nettovermoegenseinkommen),
                ("Nettoeinkommen aus Vermietung und Verpachtung", eingaben.NettoeinkommenVermietungVerpachtung),
                ("Nettoeinkommen aus Betriebsvermögen", eingaben.NettovermoegenseinkommenBetrieb),
                ("Sonstiges Nettovermögenseinkommen", eingaben.NettovermoegenseinkommenSonstige),
                ("Sonstige Nettoeinkommen", eingaben.SonstigeNettoeinkommen)
            };
            foreach ((string bezeichnung, double betrag) in arten)
            {
                if (betrag != 0.0)
                {
                    rows.Add((bezeichnung, betrag.toEuroStringOhneCents() + " mtl."));
                }
            }
        }

        /// <summary>
        /// Die Zeilen zur Krankenversicherung einer Person: die Art der Versicherung, dazu die
        /// Beiträge der privaten Versicherung (Basis-, Komfortleistungen, Pflege), soweit erfasst.
        /// </summary>
        private static List<(string, string)> HealthInsuranceRows(KV kv)
        {
            var rows = new List<(string, string)>
            {
                ("Krankenversicherung", KrankenversicherungConverter.Convert(kv.Versicherungstyp) ?? "")
            };
            var beitraege = new List<(string, double)>
            {
                ("Beitrag Basisleistungen", kv.PKV_BeitragBasisleistungen),
                ("Beitrag Komfortleistungen", kv.PKV_BeitragKomfortleistungen),
                ("Beitrag Pflegeversicherung", kv.PKV_BeitragPflege)
            };
            foreach ((string bezeichnung, double betrag) in beitraege)
            {
                if (betrag != 0.0)
                {
                    rows.Add((bezeichnung, betrag.toEuroString(eStringFormatZero.value, false) + " mtl."));
                }
            }
            return rows;
        }

        /// <summary>
        /// Die Zeilen zu einer Immobilie der Erfassungsstrecke: Eigentümer bzw. Mieter, Anschrift,
        /// Baujahr und die monatlichen Mieteinnahmen, soweit erfasst.
        /// </summary>
        private List<(string, string)> ErstelleImmobilienDetails(Immobilie3P_VI immobilie)
        {
            var rows = new List<(string, string)>();
            if (immobilie.EigentuemerMieter != null && immobilie.EigentuemerMieter.Count > 0)
            {
                rows.Add(("Eigentümer", PersonNamesOf(immobilie.EigentuemerMieter)));
            }
            if (immobilie.Anschrift != null && !string.IsNullOrWhiteSpace(immobilie.Anschrift.Ort))
            {
                rows.Add(("Anschrift", ((immobilie.Anschrift.Strasse + " " + immobilie.Anschrift.Hausnummer).Trim() + ", " + (immobilie.Anschrift.PLZ + " " + immobilie.Anschrift.Ort).Trim()).Trim(' ', ',')));
            }
            if (immobilie.Baujahr.HasValue)
            {
                rows.Add(("Baujahr", immobilie.Baujahr.Value.ToString()));
            }
            if (immobilie.Mieteinnahmen.HasValue && immobilie.Mieteinnahmen.Value != 0.0)
            {
                rows.Add(("Mieteinnahmen", immobilie.Mieteinnahmen.Value.toEuroStringOhneCents() + " mtl."));
            }
            return rows;
        }

        /// <summary>
        /// Der Versorgungswunsch aus der Ruhestandsplanung des Falls: der monatliche Bedarf in
        /// heutiger Kaufkraft, bei zwei Personen der Anteil, der dem Partner allein bleiben soll,
        /// der gewünschte Rentenbeginn je Person und die angesetzte Teuerung.
        /// </summary>
        private List<(string, string)> BuildSupplyWishRows()
        {
            var vorgaben = currentCase.EingabenRuhestandsplanung;
            var rows = new List<(string, string)>();
            rows.Add(("Monatlicher Bedarf im Ruhestand (heutige Kaufkraft)", vorgaben.Gewuenschte_Kaufkraft_im_Ruhestand.toEuroStringOhneCents()));
            if (hasPartner)
            {
                rows.Add(("Erforderliche Kaufkraft für den Partner allein", vorgaben.AnteilgewunschteKaufkraftPartner.toProzentString(true)));
            }
            rows.Add(("Gewünschter Rentenbeginn " + currentCase.Kunde.Ergebnisse.VollerName, currentCase.Kunde.Rentenangaben.GewuenschterRentenbeginn.ToShortString(false)));
            if (hasPartner)
            {
                rows.Add(("Gewünschter Rentenbeginn " + currentCase.Partner.Ergebnisse.VollerName, currentCase.Partner.Rentenangaben.GewuenschterRentenbeginn.ToShortString(false)));
            }
            rows.Add(("Teuerungsrate", currentCase.Inflationsrate.toProzentString(true)));
            return rows;
        }

        /// <summary>
        /// Der Anlagewunsch aus der Ruhestandsplanung des Falls: die gewünschte monatliche
        /// Sparrate mit ihrer Dynamik und Rendite, dazu die Einmalanlage, wenn sie gewählt ist.
        /// </summary>
        private List<(string, string)> BuildInvestmentWishRows()
        {
            var vorgaben = currentCase.EingabenRuhestandsplanung;
            var rows = new List<(string, string)>();
            rows.Add(("Gewünschte Sparrate", vorgaben.Wunschsparrate.toEuroStringOhneCents() + " mtl."));
            if (vorgaben.WunschsparrateDynamik != 0.0)
            {
                rows.Add(("Dynamik der Sparrate", vorgaben.WunschsparrateDynamik.toProzentString(true)));
            }
            rows.Add(("Rendite der Sparrate", vorgaben.RenditeSparrate.toProzentString(true)));
            if (vorgaben.EinmalanlageAktiv)
            {
                rows.Add(("Einmalanlage", vorgaben.Einmalanlage.toEuroStringOhneCents()));
                rows.Add(("Rendite der Einmalanlage", vorgaben.RenditeEinmalanlage.toProzentString(true)));
            }
            return rows;
        }
    }
}
