using System.Collections.Generic;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;

namespace Reports
{
    /// <summary>
    /// Ausdruck "Zulagenberechtigter Personenkreis" des Riester-Rechners: je Person des Haushalts
    /// die Berufsgruppe und die Riesterangaben, nach denen der Riester-Rechner die Zulagen rechnet
    /// (unmittelbar zulagenberechtigt, eigener Riester-Vertrag, Vertragsbeginn).
    /// </summary>
    internal sealed class ZulagenberechtigterPersonenkreisReport : RechnerTabellenReport
    {
        internal ZulagenberechtigterPersonenkreisReport(Daten daten, Einstellungen einstellungen)
            : base(daten, einstellungen, "Zulagenberechtigter Personenkreis")
        {
        }

        internal DWrapper Render(childzpersonenkreis_print_object po)
        {
            List<Erwachsener> personen = new List<Erwachsener> { customerCase.Kunde };
            if (FamilienstandConverter.is2Personen(customerCase.Familienstand))
                personen.Add(customerCase.Partner);
            List<string[]> zeilen = new List<string[]>();
            foreach (Erwachsener p in personen)
            {
                zeilen.Add(new[] { p.Ergebnisse.VollerNameMitRolle, BerufsgruppeConverter.Convert(p.Berufsgruppe) });
                zeilen.Add(new[] { "unmittelbar zulagenberechtigt", JaNeinConverter.Convert(p.Riesterangaben.UnmittelbarZulagenberechtigt) });
                zeilen.Add(new[] { "eigener Riester-Vertrag", JaNeinConverter.Convert(p.Riesterangaben.EigenerRiestervertrag) });
                zeilen.Add(new[] { "Vertragsbeginn", p.Riesterangaben.Beginnjahr.ToString() });
            }
            AddBlock(true, draw => new HeadlineRenderer(pdfWrapper, settings).DrawHeadline("Riester-Rechner - Zulagenberechtigter Personenkreis", currentY, draw));
            Tabelle("Personen des Haushalts", new[] { 10.0, 7.1 }, zeilen);

            return Abschliessen(po.is_option_set(print_object._print_deckblatt_str), false, Assignment.Kunde);
        }
    }
}
