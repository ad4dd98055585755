using System;
using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using PdfSharp;
using PdfSharp.Drawing;
using StammdatenStrings = Finanzplaner.Rechner.Data.Drucken.PrintStrings.Kundenverwaltung.StammdatenPrintStrings;

namespace Reports
{
    /// <summary>
    /// The master-data pages that reports put before their own sections: one table per part of
    /// the case chosen in stammdaten_bools (persons, contact, children, income, health insurance,
    /// retirement settings, contracts, the retirement provisions' overview, loans with their
    /// overview and repayment plans, real estate, assets, income and expenses, additional details,
    /// the annex, notes, net income, the insurance overviews). Persons are laid out as in
    /// PersonendatenPrinterHelper: label, then the client and, for two persons, the partner. A part
    /// that does not fit on the page starts a new one. The annex (taxable income, income
    /// development, Günstigerprüfung, goals, Privatbilanz) starts on a new page and takes the
    /// pieces of the reports of its own: the Günstigerprüfung's calculation steps
    /// (GuenstigerpruefungReport), the income development's charts and table
    /// (IncomeDevelopmentReport), the balance table (PrivatbilanzSections); the loans those of the
    /// Finanzierungsrechner report, the provisions VorsorgeTableWriter.
    /// </summary>
    internal sealed class MasterDataPrinter
    {
        private const double LabelBreite = 3.6;
        private const double StrichBreite = 0.3;

        private Fall fall;
        private Einstellungen einstellungen;
        private cPDFWrapper_NEU_Derived pdf;
        private OutlineContainer outline;
        private double currentY;
        private Daten daten;
        private GuenstigerpruefungErgebnisse gp;

        /// <summary>
        /// Set after a part that ends its page (the Privatbilanz in landscape) or before the annex:
        /// the next part starts a new page.
        /// </summary>
        private bool neueSeite;

        /// <summary>
        /// A point in time with the age it belongs to, e.g. "03.2041 (67 J 0 M)".
        /// </summary>
        internal static string FormatDateAndAge(DateTime zeitpunkt, Alter alter)
        {
            return $"{zeitpunkt:MM.yyyy} ({alter.ToShortString(false)})";
        }

        /// <summary>
        /// Draws the chosen parts of the master data from y on and returns the y below the last
        /// one (the page's bottom when the last part ended its page). With an outline the parts'
        /// headlines go into it, else into the document's outline. daten gives the Privatbilanz its
        /// inputs; without, the balance takes the default inputs.
        /// </summary>
        internal double fill_page(Fall fall, Einstellungen einstellungen, cPDFWrapper_NEU_Derived pdf, double y, stammdaten_bools optionen, OutlineContainer outline, Daten daten = null)
        {
            this.fall = fall;
            this.einstellungen = einstellungen;
            this.pdf = pdf;
            this.outline = outline;
            this.daten = daten;
            currentY = y;

            if (optionen.print_persoenliche_daten || optionen.print_familienstand)
                ZeichnePersonen("Persönliche Daten", t =>
                {
                    if (optionen.print_persoenliche_daten)
                    {
                        ZeilePersonen(t, "Name", p => p.Ergebnisse.VollerNameMitRolle);
                        ZeilePersonen(t, "Geburtsdatum", p => $"{p.Geburtsdatum:d} ({p.Ergebnisse.Alter.ToShortString(false)})");
                    }
                    if (optionen.print_familienstand)
                    {
                        t.add_row();
                        t.get_cell(1).text = "Familienstand";
                        t.get_cell(2).text = "-";
                        t.get_cell(3).text = FamilienstandConverter.Convert(fall.Familienstand);
                    }
                });
            if (optionen.print_kontaktdaten)
                ZeichnePersonen("Kontaktdaten", t =>
                {
                    ZeilePersonen(t, "Anschrift", p => $"{p.Kontaktdaten.Anschrift.GET_Strasse_Hausnummer()}, {p.Kontaktdaten.Anschrift.PLZ} {p.Kontaktdaten.Anschrift.Ort}");
                    ZeilePersonen(t, "Telefon", p => p.Kontaktdaten.TelefonPrivat);
                    ZeilePersonen(t, "Mobil", p => p.Kontaktdaten.Mobil);
                    ZeilePersonen(t, "E-Mail", p => p.Kontaktdaten.EMail);
                });
            if (optionen.print_kinder)
                ZeichneListe("Kinder", fall.Kinder.Liste.Where(k => k.Aktiv).Select(k => new[]
                {
                    $"{k.Vorname} {k.Nachname}",
                    $"{k.Geburtsdatum:d} ({k.Ergebnisse.Alter.ToShortString(false)})",
                    ZuordnungsConverter.Convert(k.Zuordnung)
                }));
            if (optionen.print_einkommensdaten || optionen.print_bruttoeinkuenfte)
                ZeichnePersonen("Einkommensdaten aus Hauptbeschäftigung", t =>
                {
                    StammdatenPrinterHelpNeu helfer = new StammdatenPrinterHelpNeu(fall, t);
                    if (optionen.print_einkommensdaten)
                    {
                        helfer.PrintBerufAusgeuebterBeruf(true);
                        helfer.PrintBundeslandArbeitsstaette();
                    }
                    if (optionen.print_bruttoeinkuenfte)
                        helfer.PrintJaehrlicheBruttoeinkeunfte();
                    if (optionen.print_einkommensdaten)
                        helfer.PrintMonalichesNettoOhneSonderzahlungen();
                });
            if (optionen.print_krankenversicherung)
                ZeichnePersonen("Krankenversicherung", t => new StammdatenPrinterHelpNeu(fall, t).PrintKrankenversicherungHeute());
            if (optionen.print_ruhestandsvorgaben)
                ZeichnePersonen("Ruhestandsvorgaben", t =>
                {
                    ZeilePersonen(t, "Rentenbeginn", p => FormatDateAndAge(p.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt, new Alter(Rentenangaben.RentenbeginnFuerBerechnung(p.Rentenangaben))));
                    ZeilePersonen(t, "Berechnung bis", StammdatenPrinterHelpNeu.GetBerechnungBisText);
                });
            if (optionen.print_krankenversicherung_ruhestand)
                ZeichnePersonen("Krankenversicherung im Ruhestand", t => new StammdatenPrinterHelpNeu(fall, t).PrintKrankenversicherungImRuhestand());

            if (optionen.print_versicherugsliste)
            {
                if (optionen.print_sachversicherung || optionen.print_personenversicherung)
                    ZeichneListe("Versicherungen", fall.SonstigeVersicherungen.Liste.Select(v => new[]
                    {
                        v.Beschreibung, v.Gesellschaft, ZuordnungsConverter.Convert(v.Zuordnung)
                    }));
                if (optionen.print_altersvorsorgen)
                    ZeichneListe("Altersvorsorgen", fall.Vorsorgen.Liste.Where(v => v.Aktiv && v.IsAltersvorsorge()).Select(VorsorgeZeile));
                if (optionen.print_geldanlagen)
                    ZeichneListe("Geldanlagen", fall.Vorsorgen.Liste.Where(v => v.Aktiv && v.IsGeldanlage()).Select(VorsorgeZeile));
                if (optionen.print_beteiligungen)
                    ZeichneListe("Beteiligungen", fall.Beteiligungen.Liste.Select(b => new[] { b.Beschreibung, b.Gesellschaft, "" }));
            }
            if (optionen.print_vors_gesamt)
            {
                VorsorgeTableWriter vorsorgen = new VorsorgeTableWriter { pdf = pdf, e = einstellungen, fall = fall, HeadlineBgColor = XColors.LightGray };
                List<Vorsorge> altersvorsorgen = vorsorgen.GetAltersvorsorgen(false);
                if (altersvorsorgen.Count > 0)
                {
                    NeueSeiteWennVerlangt();
                    if (outline == null)
                        pdf.add_outline(StammdatenStrings.StammdatenNode._print_vors_gesamt);
                    currentY = vorsorgen.Print(currentY, outline, StammdatenStrings.StammdatenNode._print_vors_gesamt, altersvorsorgen, false) + PdfConstants.distance_between_tables;
                }
            }
            if (optionen.print_darlehenliste)
                ZeichneListe("Darlehen", fall.Darlehen.Liste.Select(d => new[] { d.Eingaben.Beschreibung, "", "" }));
            if (optionen.print_darlehens_uebersicht || optionen.print_tilgungsplan)
                ZeichneDarlehen(optionen);
            if (optionen.print_immobilien_uebersicht)
                ZeichneListe("Immobilien", fall.Immobilien.Liste.Select(i => new[] { i.Beschreibung, "Verkehrswert", i.Verkehrswert.toEuroString() }));
            if (optionen.print_vermoegen)
                ZeichneListe("sonstige Vermögenswerte", fall.Vermoegenswerte.Liste.Select(v => new[] { v.BeschreibungsText, "", ZuordnungsConverter.Convert(v.Zuordnung) }));
            if (optionen.print_einnahmen_ausgaben)
            {
                int jahr = fall.Prognosedatum.Year;
                ZeichneListe($"Einnahmen {jahr}", fall.Einnahmen.Liste.Where(e => e.Aktiv).Select(e => new[] { e.Beschreibung, "jährlich", e.Zahlungsstrom.Ergebnis.Betraege.GetJahresWert(jahr).toEuroString() }));
                ZeichneListe($"Ausgaben {jahr}", fall.Ausgaben.Liste.Where(a => a.Aktiv).Select(a => new[] { a.Beschreibung, "jährlich", a.Zahlungsstrom.Ergebnis.Betraege.GetJahresWert(jahr).toEuroString() }));
            }
            if (optionen.print_zusatzangaben)
                ZeichnePersonen(StammdatenStrings.StammdatenNode._print_zusatzangaben_str, t =>
                {
                    ZeilePersonen(t, "Geburtsname", p => p.Zusatzangaben.Geburtsname);
                    ZeilePersonen(t, "Geburtsort", p => p.Zusatzangaben.Geburtsort);
                    ZeilePersonen(t, "Staatsangehörigkeit", p => p.Zusatzangaben.Staatsangehoerigkeit);
                    ZeilePersonen(t, "Arbeitgeber", p => p.Zusatzangaben.Arbeitgeberangaben.Firmenname);
                    ZeilePersonen(t, "Steuer-Identifikationsnummer", p => p.Zusatzangaben.PersoenlicheIdentifikationsNr);
                    ZeilePersonen(t, "Rentenversicherungsnummer", p => p.Zusatzangaben.RentenversNr);
                });
            if (optionen.print_anhang)
                ZeichneAnhang(optionen);
            if (optionen.print_notizen && !string.IsNullOrWhiteSpace(fall.Notizen))
                ZeichneAbschnitt("Notizen", new List<double> { PdfConstants.table_width }, t =>
                {
                    t.add_row();
                    t.get_cell(1).text = fall.Notizen;
                });
            if (optionen.print_erm_netto)
                ZeichneBetraege($"{StammdatenStrings._print_erm_netto_str} {Gp.Jahr}", new[] { "", "ø-Monatswert", "Jahreswert" },
                    new[] { "Bruttoeinkünfte", Gp.SummeBruttoeinnahmenMonat.toEuroString(), Gp.SummeBruttoeinnahmenJahr.toEuroString() },
                    new[] { "./. Steuern", Gp.SummeSteuernMonat.toEuroString(), Gp.SummeSteuernJahr.toEuroString() },
                    new[] { "./. Sozialversicherungsbeiträge (RV, ALV, KV, PKV, ...)", Gp.MonatsSVBelastung.toEuroString(), Gp.Sozialversicherungsabgaben.toEuroString() },
                    new[] { "Nettoeinkünfte nach Steuern und SV", Gp.SummeNettoeinnahmenMonat.toEuroString(), Gp.SummeNettoeinnahmenJahr.toEuroString() });
            if (optionen.print_huks || optionen.print_huks_vergleich || optionen.print_huks_gesamt)
                ZeichneVersicherungen(optionen);
            // When the last part ended its page (the balance in landscape), the page counts as
            // full, so a caller that goes on starts a new page by its own page check.
            if (neueSeite)
                currentY = PdfConstants.page_height - PdfConstants.distance_border_bottom;
            return currentY;
        }

        /// <summary>
        /// The Günstigerprüfung of the forecast year on a copy of the case (FallErgebnisse), worked
        /// out once for the parts that show it.
        /// </summary>
        private GuenstigerpruefungErgebnisse Gp => gp ?? (gp = fall.Ergebnisse.GpErgebnisse);

        /// <summary>
        /// The overview of the active loans and each loan's repayment plan by years, as the
        /// Finanzierungsrechner report prints them, each loan computed as its view does.
        /// </summary>
        private void ZeichneDarlehen(stammdaten_bools optionen)
        {
            List<Finanzplaner.Finanzierungsrechner.Finanzierungsrechner> darlehen = fall.Darlehen.Liste.Where(d => d.Eingaben.Aktiv).ToList();
            foreach (Finanzplaner.Finanzierungsrechner.Finanzierungsrechner d in darlehen)
                d.Berechnen();
            if (optionen.print_darlehens_uebersicht)
                ZeichneSpalten(StammdatenStrings.DarlehenlisteNode._print_darlehens_uebersicht_str, FinanzierungsrechnerReport.UebersichtBreiten, FinanzierungsrechnerReport.UebersichtKopf,
                    darlehen.Select(FinanzierungsrechnerReport.Uebersicht).ToList());
            if (optionen.print_tilgungsplan)
                foreach (Finanzplaner.Finanzierungsrechner.Finanzierungsrechner d in darlehen)
                    ZeichneSpalten("Tilgungsplan " + (string.IsNullOrEmpty(d.Eingaben.Beschreibung) ? "Darlehen" : d.Eingaben.Beschreibung), FinanzierungsrechnerReport.PlanBreiten,
                        FinanzierungsrechnerReport.PlanKopf, FinanzierungsrechnerReport.Jahre(new[] { d.Ergebnis.Zahlungen }));
        }

        /// <summary>
        /// The annex from a new page: the taxable income and the Günstigerprüfung of the forecast
        /// year (for two persons each person's), the income development, the goals and the
        /// Privatbilanz on a landscape page.
        /// </summary>
        private void ZeichneAnhang(stammdaten_bools optionen)
        {
            int seite = pdf.CurrPageNumber;
            double y = currentY;
            neueSeite = true;
            if (optionen.print_erm_zve)
            {
                GuenstigerpruefungErgebnisJahr j = Gp.ErgebnisJahr;
                ZeichneBetraege($"{StammdatenStrings.AnhangNode._print_erm_zve_str} {Gp.Jahr}", null,
                    new[] { "Summe der Einkünfte aus den Einkunftsarten", j.Summe_aus_allen_Einkunftsarten.toEuroString() },
                    new[] { "Gesamtbetrag der Einkünfte", j.Gesamtbetrag_der_Einkuenfte.toEuroString() },
                    new[] { "abziehbare Vorsorgeaufwendungen", j.Abziehbarer_Hoechstbetrag.toEuroString() },
                    new[] { "Sonderausgaben-Pauschbetrag", j.Sonderausgaben_Pauschbetrag.toEuroString() },
                    new[] { "Einkommen (§2 Abs. 4 EStG)", j.Einkommen.toEuroString() },
                    new[] { "Kinderfreibetrag", j.KinderFreibetragInEuro.toEuroString() },
                    new[] { "zu versteuerndes Einkommen (§2 Abs. 5 EStG)", j.zu_versteuerndes_Einkommen.toEuroString() },
                    new[] { "Einkommensteuer inkl. Solidaritätszuschlag und Kirchensteuer", j.Einkommensteuer_Inkl_Soli_und_Kist.toEuroString() });
            }
            if (optionen.print_einkommensentwicklung)
            {
                pdf.AddPage();
                neueSeite = false;
                currentY = new IncomeDevelopmentReport(daten ?? new Daten { Fall = fall }, einstellungen).Zeichne(pdf, true, true);
            }
            if (optionen.print_gp)
                foreach (Assignment person in ZweiPersonen ? new[] { Assignment.Kunde, Assignment.Partner } : new[] { Assignment.Kunde })
                {
                    string name = ZweiPersonen ? " " + fall.GetPersonFromZuordnung(person).Ergebnisse.VollerName : "";
                    foreach (KeyValuePair<string, List<string[]>> t in GuenstigerpruefungReport.Berechnung(GuenstigerpruefungReport.Details(Gp, person)))
                        ZeichneBetraege($"{StammdatenStrings.AnhangNode._print_gp_str} {Gp.Jahr}{name}: {t.Key}", null, t.Value.ToArray());
                }
            if (optionen.print_ziele_wuensche)
                ZeichneListe("Ziele & Wünsche", fall.Ziele.Liste.Where(z => z.Aktiv).Select(z => new[] { z.Beschreibung, z.Ergebnisse.ZuordnungText, "" }));
            if (optionen.print_privatbilanz)
            {
                Daten bilanzDaten = daten ?? new Daten { Fall = fall };
                PrivatbilanzSections bilanz = new PrivatbilanzSections(bilanzDaten, einstellungen);
                pdf.AddPage(PageOrientation.Landscape);
                Gliederung(StammdatenStrings.AnhangNode._print_privatbilanz);
                bilanz.SetzeWrapper(pdf);
                bilanz.SetzeY(PdfConstants.distance_border_top);
                bilanz.ZeichneBilanz(false, bilanzDaten.PrivatBilanz.Zuordnung);
                neueSeite = true;
            }
            // An annex without any part keeps the page.
            if (neueSeite && pdf.CurrPageNumber == seite && currentY == y)
                neueSeite = false;
        }

        /// <summary>
        /// The case's active property, liability, accident and other insurances: the contracts with
        /// their contributions, the comparison with the offers of those to be replaced, adjusted or
        /// newly taken out, and the yearly sums of the forecast year.
        /// </summary>
        private void ZeichneVersicherungen(stammdaten_bools optionen)
        {
            int jahr = fall.Prognosedatum.Year;
            List<SonstigeVersicherung> liste = fall.SonstigeVersicherungen.Liste.Where(v => v.Aktiv).ToList();
            Func<Zahlungsstrom, double> imJahr = z => z.Ergebnis.Betraege.GetJahresWert(jahr);
            if (optionen.print_huks)
                ZeichneSpalten(StammdatenStrings._print_huks_str, new[] { 3.6, 6.3, 2.6, 4.0 }, new[] { "Sparte", "Gesellschaft / Beschreibung", "Person", "Beitrag" },
                    liste.Select(v => new[]
                    {
                        VersicherungsspartenConverter.Convert(v.Versicherungssparte), (v.Gesellschaft + " " + v.Beschreibung).Trim(), ZuordnungsConverter.Convert(v.Zuordnung),
                        v.Einzahlung.Betrag.toEuroString() + " " + ZahlungsweiseConverter.Convert(v.Einzahlung.Zahlungsweise)
                    }).ToList());
            List<SonstigeVersicherung> angebote = liste.Where(v => v.Aktion != eVersicherungAktion.keine).ToList();
            if (optionen.print_huks_vergleich)
                ZeichneSpalten($"{StammdatenStrings._print_huks_vergleich_str} {jahr}", new[] { 3.0, 3.4, 3.4, 2.2, 2.2, 2.3 }, new[] { "Sparte", "Gesellschaft", "Angebot", "Beitrag", "Angebot", "Differenz" },
                    angebote.Select(v => new[]
                    {
                        VersicherungsspartenConverter.Convert(v.Versicherungssparte), v.Gesellschaft, v.GesellschaftAlternative,
                        imJahr(v.Einzahlung).toEuroString(), imJahr(v.EinzahlungAlternative).toEuroString(), (imJahr(v.EinzahlungAlternative) - imJahr(v.Einzahlung)).toEuroString()
                    }).ToList());
            if (optionen.print_huks_gesamt && liste.Count > 0)
            {
                double bestand = liste.Sum(v => imJahr(v.Einzahlung));
                double angebot = liste.Sum(v => v.Aktion == eVersicherungAktion.keine ? imJahr(v.Einzahlung) : imJahr(v.EinzahlungAlternative));
                ZeichneBetraege($"{StammdatenStrings._print_huks_gesamt_str} {jahr}", null,
                    new[] { "Beiträge der bestehenden Verträge", bestand.toEuroString() },
                    new[] { "Beiträge nach den Angeboten", angebot.toEuroString() },
                    new[] { "Differenz", (angebot - bestand).toEuroString() });
            }
        }

        private static string[] VorsorgeZeile(Vorsorge v)
        {
            return new[] { v.Beschreibung, VorsorgeartConverter.Convert(v.Vorsorgeart), v.Gesellschaft };
        }

        private bool ZweiPersonen => FamilienstandConverter.is2Personen(fall.Familienstand);

        /// <summary>A table with the persons' full names as column heads, filled by fuellen.</summary>
        private void ZeichnePersonen(string titel, Action<TableNeu_NEU> fuellen)
        {
            double personBreite = (PdfConstants.table_width - LabelBreite - 2 * StrichBreite) / 2;
            ZeichneAbschnitt(titel, new List<double> { LabelBreite, StrichBreite, personBreite, StrichBreite, personBreite }, t =>
            {
                t.add_row();
                t.get_cell(3).text = fall.Kunde.Ergebnisse.VollerNameMitRolle;
                if (ZweiPersonen)
                    t.get_cell(5).text = fall.Partner.Ergebnisse.VollerNameMitRolle;
                t.row.Font(PdfConstants.bold_font);
                fuellen(t);
            });
        }

        /// <summary>One row: the label, then the client's value and, for two persons, the partner's.</summary>
        private void ZeilePersonen(TableNeu_NEU t, string label, Func<Erwachsener, string> wert)
        {
            t.add_row();
            t.get_cell(1).text = label;
            t.get_cell(2).text = "-";
            t.get_cell(3).text = wert(fall.Kunde);
            if (ZweiPersonen)
            {
                t.get_cell(4).text = "-";
                t.get_cell(5).text = wert(fall.Partner);
            }
        }

        /// <summary>A three-column list; an empty list prints nothing.</summary>
        private void ZeichneListe(string titel, IEnumerable<string[]> zeilen)
        {
            List<string[]> liste = zeilen.ToList();
            if (liste.Count == 0)
                return;
            ZeichneAbschnitt(titel, new List<double> { 8, 4.5, PdfConstants.table_width - 12.5 }, t =>
            {
                foreach (string[] zeile in liste)
                {
                    t.add_row();
                    for (int i = 0; i < zeile.Length; i++)
                        t.get_cell(i + 1).text = zeile[i] ?? "";
                }
            });
        }

        /// <summary>
        /// Rows of a label and amounts, the amounts right-aligned; with kopf a bold head row first.
        /// </summary>
        private void ZeichneBetraege(string titel, string[] kopf, params string[][] zeilen)
        {
            int spalten = zeilen.Length > 0 ? zeilen[0].Length : 2;
            double betrag = spalten == 2 ? 4.5 : 3.3;
            List<double> breiten = new List<double> { PdfConstants.table_width - (spalten - 1) * betrag };
            for (int i = 1; i < spalten; i++)
                breiten.Add(betrag);
            ZeichneAbschnitt(titel, breiten, t =>
            {
                if (kopf != null)
                {
                    t.add_row();
                    for (int i = 0; i < kopf.Length; i++)
                        t.get_cell(i + 1).text = kopf[i];
                    t.row.Font(PdfConstants.bold_font);
                }
                foreach (string[] zeile in zeilen)
                {
                    t.add_row();
                    for (int i = 0; i < zeile.Length; i++)
                        t.get_cell(i + 1).text = zeile[i] ?? "";
                }
                for (int i = 2; i <= spalten; i++)
                    t.get_column(i).HAlign(HAlignment.right);
            });
        }

        /// <summary>
        /// A table with a bold head row that continues on the next pages when it is longer than
        /// the page (as RechnerTabellenReport.Jahrestabelle); an empty list prints nothing.
        /// </summary>
        private void ZeichneSpalten(string titel, IList<double> breiten, string[] kopf, List<string[]> zeilen)
        {
            if (zeilen.Count == 0)
                return;
            NeueSeiteWennVerlangt();
            DWrapperOptions optionen = cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen);
            TableNeu_NEU t = new TableNeu_NEU(optionen, breiten.ToList(), new XPoint(PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), PdfConstants.table_width, titel);
            Gliederung(t.headline);
            Action<string[], bool> zeile = (werte, kopfzeile) =>
            {
                t.add_row();
                for (int i = 0; i < werte.Length; i++)
                    t.get_cell(i + 1).text = werte[i] ?? "";
                if (kopfzeile)
                    t.row.Font(PdfConstants.bold_font);
            };
            currentY = t.draw_with_pagebreak(() => zeile(kopf, true), i => zeile(zeilen[i], false), () => { }, () => { }, zeilen.Count, pdf, currentY, optionen)
                + PdfConstants.distance_between_tables;
        }

        private void NeueSeiteWennVerlangt()
        {
            if (!neueSeite)
                return;
            pdf.AddPage();
            currentY = PdfConstants.distance_border_top;
            neueSeite = false;
        }

        private void Gliederung(string headline)
        {
            if (outline != null)
                outline.Add(headline, pdf.CurrPageNumber);
            else
                pdf.add_outline(headline);
        }

        /// <summary>
        /// Builds the table at currentY to measure it; when it does not fit below, a new page is
        /// started and the table is built again at its top. Then it is drawn, its headline goes
        /// into the outline, and currentY moves below it.
        /// </summary>
        private void ZeichneAbschnitt(string titel, List<double> spalten, Action<TableNeu_NEU> fuellen)
        {
            NeueSeiteWennVerlangt();
            TableNeu_NEU t = ErstelleTabelle(titel, spalten, fuellen);
            double hoehe = t.GetHeight();
            if (currentY > PdfConstants.distance_border_top && currentY + hoehe > PdfConstants.page_height - PdfConstants.distance_border_bottom)
            {
                pdf.AddPage();
                currentY = PdfConstants.distance_border_top;
                t = ErstelleTabelle(titel, spalten, fuellen);
                hoehe = t.GetHeight();
            }
            Gliederung(t.headline);
            t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen));
            currentY += hoehe + PdfConstants.distance_between_tables;
        }

        private TableNeu_NEU ErstelleTabelle(string titel, List<double> spalten, Action<TableNeu_NEU> fuellen)
        {
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), spalten,
                new XPoint(PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), PdfConstants.table_width, titel);
            fuellen(t);
            return t;
        }
    }
}
