/*
 * Builds the printed provision status of a case as PDF pages. The constructor calculates the
 * status once for the shown person and prepares the document. Render then walks the ticked print
 * options and, when asked, calculates a second status for the other person of a couple. Every
 * section is a Print method that builds a table at the shared vertical cursor currY and returns
 * its height: with doPrint false it only measures, with true it also adds an outline entry and
 * draws. Abschnitt runs each section in both modes to decide on a page break, then moves currY
 * below it.
 */
using Finanzplaner;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using PdfSharp.Drawing;
using System;
using System.Collections.Generic;
using System.Drawing.Text;
using Extensions = Finanzplaner.PdfSharp.Extensions;
using Finanzplaner.Rechner.Data.Drucken.PrintStrings.BiometrischeRisiken;

namespace Reports {
    internal sealed class PensionStatusPrinter
    {
        private bool VersorgungTitel = true;
        private Finanzplaner.Kundenverwaltung.Fall fall;
        private Finanzplaner.Kundenverwaltung.Erwachsener erwachsener;
        private cPDFWrapper_NEU_Derived pdf;
        private Versorgungsstatus versorgungsstatus;
        /// <summary>
        /// Vertical cursor on the current page. Render resets it to the top border on each new
        /// page, every Print method places its table there, and Abschnitt moves it below each
        /// printed section plus the gap between tables.
        /// </summary>
        private double currY;
        /// <summary>
        /// Result the section methods read. It holds the shown person's result from the
        /// constructor; Render swaps in the other person's result for that person's sections and
        /// sets it back at the end.
        /// </summary>
        private VersorgungsstatusErgebnis ergebnis;
        private Finanzplaner.Data.Einstellungen einstellungen;
        private bool withDiagram;

        // Farben für den Ausdruck definieren
        private XColor fin_rot = new XColor { R = 187, G = 31, B = 55 };
        /// <summary>
        /// Both colours are replaced in the constructor, derived from the heading background in the
        /// print options.
        /// </summary>
        private XColor fin_rot_light = new XColor { R = 242, G = 219, B = 219 };
        private double hBar = 16;
        /// <summary>
        /// Outline root that Render creates before the first section. The Print methods add their
        /// headlines to it when printing, so they can only run after Render has set it.
        /// </summary>
        private DrawingWrapper.OutlineContainer outline;

        /// <summary>
        /// Calculates the status once for the shown person and prepares the document. No page
        /// exists until Render adds the first one.
        /// </summary>
        internal PensionStatusPrinter(Finanzplaner.Data.Daten daten, Finanzplaner.Data.Einstellungen einstellungen)
        {
            this.einstellungen = einstellungen;

            // Replaces the field's initial value with the heading background from the print
            // options.
            fin_rot = Finanzplaner.XColorConverter.ConvertColor(einstellungen.Optionen.DruckUeberschriftHintergrund);
            // Light color erstellen
            var XColorSrc = XColor.FromArgb(einstellungen.Optionen.DruckUeberschriftHintergrund);
            var Intensity = 0.2;
            var XColorTgt = XColor.FromArgb(255, 255, 255);
            // Blends 80 % white with 20 % of the heading colour and uses alpha 51, which is 0.2 ×
            // 255. For a heading colour of 187/31/55, red is 0.8 × 255 + 0.2 × 187 = 241.4, giving
            // 241; green gives 210 and blue gives 215.
            var newColor = XColor.FromArgb(51, (int)((1 - Intensity) * XColorTgt.R + Intensity * XColorSrc.R), (int)((1 - Intensity) * XColorTgt.G + Intensity * XColorSrc.G), (int)((1 - Intensity) * XColorTgt.B + Intensity * XColorSrc.B));
            fin_rot_light = newColor;


            this.fall = daten.Fall;
            // The calculation runs on the result of fall.DeepCopy(), while fall itself is kept for
            // names, case data and the insurance lists. Berechnen has to run before Ergebnis is
            // read.
            this.versorgungsstatus = new Versorgungsstatus(daten.Fall.DeepCopy());
            versorgungsstatus.Berechnen();
            ergebnis = versorgungsstatus.Ergebnis;
            pdf = new cPDFWrapper_NEU_Derived(this.einstellungen.Optionen, Finanzplaner.PDFGenerator.PrintHelpers.getResourcesAssembly());
            // PreparePDF only sets author and title; pages are added in Render.
            pdf.PreparePDF(
                "Muster Beratung AG", // Author         
                "Versorgungsstatus" // Title 
                );
        }

        // Prüfen, ob die Versicherung bzw. Vorsorge auch der jeweiligen Person zugeordnet ist
        private List<InsuranceEntry> GetVersicherungen(Assignment zuordnung)
        {
            // Collects the entries for one person's insurance list: other insurances first, then
            // provisions, each in list order. When nothing matches, the list is empty and
            // PrintVersicherungsliste prints its header row alone.
            List<InsuranceEntry> versicherungen = new List<InsuranceEntry>();
            foreach (Finanzplaner.Kundenverwaltung.SonstigeVersicherung versicherung in fall.SonstigeVersicherungen.Liste)
            {
                // Only active contracts whose action is keine are listed; any other action leaves
                // the contract out.
                if (!versicherung.Aktiv || versicherung.Aktion != eVersicherungAktion.keine)
                {
                    continue;
                }
                // An insurance belongs to the person when it is assigned to them or when they are
                // among its insured persons. A Kunde contract that also insures the partner
                // therefore appears in both persons' lists.
                if (versicherung.Zuordnung != zuordnung && !versicherung.Leistungen.VersichertePersonen.IsVersichert(zuordnung))
                {
                    continue;
                }
                InsuranceEntry eintrag = new InsuranceEntry
                {
                    Art = VersicherungsspartenConverter.Convert(versicherung.Versicherungssparte),
                    Gesellschaft = versicherung.Gesellschaft,
                    Beschreibung = versicherung.Beschreibung,
                    Betrag = versicherung.Einzahlung.Betrag,
                    Zahlungsweise = versicherung.Einzahlung.Zahlungsweise,
                    Dynamik = versicherung.Einzahlung.Dynamik,
                    Beginn = versicherung.Einzahlung.Ergebnis.BeginnZeitpunktErrechnet,
                    Ende = versicherung.Einzahlung.Ergebnis.EndZeitpunktErrechnet,
                    Leistungen = versicherung.Ergebnisse.Leistungsbeschreibung
                };
                versicherungen.Add(eintrag);
            }
            foreach (Finanzplaner.Vorsorge vorsorge in fall.Vorsorgen.Liste)
            {
                // Provisions are matched by Zuordnung alone, without the insured-persons check
                // used for the insurances above.
                if (vorsorge.Aktiv && vorsorge.Aktion == eVersicherungAktion.keine && vorsorge.Zuordnung == zuordnung)
                {
                    versicherungen.Add(new InsuranceEntry
                    {
                        Art = VorsorgeartConverter.Convert(vorsorge.Vorsorgeart),
                        Gesellschaft = vorsorge.Gesellschaft,
                        Beschreibung = vorsorge.Beschreibung,
                        Betrag = vorsorge.ZahlungsstromEinzahlungsphase.Betrag,
                        Zahlungsweise = vorsorge.ZahlungsstromEinzahlungsphase.Zahlungsweise,
                        Dynamik = vorsorge.ZahlungsstromEinzahlungsphase.Dynamik,
                        Beginn = vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.BeginnZeitpunktErrechnet,
                        Ende = vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.EndZeitpunktErrechnet,
                        Leistungen = vorsorge.Ergebnisse.LeistungsText
                    });
                }
            }
            return versicherungen;
        }

        /// <summary>
        /// Signature block at the end of a person's part. It confirms that the consultation record
        /// was handed over, with a place-and-date line and a signature line for the person.
        /// </summary>
        private double PrintUnterschriften(bool doPrint, Assignment zuordnung)
        {
            // Two half-width columns with a gap column of 4 between them keep the two signature
            // lines apart. The widths add up to table_width, since (table_width/2 − 2) + 4 +
            // (table_width/2 − 2) = table_width.
            TableNeu_NEU c = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double>
           {
              PdfConstants.table_width/2-2,
              4,
              PdfConstants.table_width/2-2
           }, new XPoint(PdfConstants.distance_border_left, currY), pdf.GetGFXLast(), PdfConstants.page_width, "", false);
            c.add_row();
            // Widens the first cell to 17.1, the same width the overview and list tables add up
            // to, so the sentence runs across the row.
            Extensions.Width(Extensions.Font(c.get_cell(1), PdfConstants.default_font_10), 17.1).text = "Beratungsprotokoll übergeben und entgegengenommen";
            c.add_row();
            // The two empty rows leave room to sign. The bordered cells of the following row form
            // the two signature lines, and the row after that holds their captions.
            c.add_row();
            c.add_row();
            Cell kundeUnterschrift = c.get_cell(1).borders();
            Cell partnerUnterschrift = c.get_cell(3).borders();
            c.add_row();
            c.get_cell(1).text = "Ort, Datum";

            string name = "";
            // Any assignment other than Kunde prints the partner's name, so the partner data
            // must be present for those calls.
            if (zuordnung == Assignment.Kunde)
            {
                name = fall.Kunde.Vorname + " " + fall.Kunde.Nachname;
            }
            else {
                name = fall.Partner.Vorname + " " + fall.Partner.Nachname;
            }
            c.get_cell(3).text = "Unterschrift " + name;

            c._draw_border = false;
            if (doPrint)
            {
                c.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);
            }
            // The height is returned in both passes, so Abschnitt can measure the block before
            // drawing it.
            return c.GetHeight(-1);
        }

        private double PrintBeamte(bool doPrint = true)
        {
            // A single column of 16.5 holds bold headings alternating with the calculation's hint
            // texts. The empty row added before each heading serves as a spacer.
            TableNeu_NEU c = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double>
            {
              16.5
            }, new XPoint(PdfConstants.distance_border_left, currY), pdf.GetGFXLast(), PdfConstants.table_width, "Beamte", false);
            // The outline entry is added only in the printing pass. This keeps measuring from
            // creating duplicate entries, and the entry gets the page the table is actually drawn
            // on.
            if (doPrint)
            {
                outline.Add(c.headline, pdf.CurrPageNumber);
            }
            c.add_row();
            c.get_cell(1).text = ergebnis.HinweisBeamter;
            c.add_row();
            c.add_row();
            Extensions.Font(c.get_cell(1), PdfConstants.bold_font).text = "Hinweis zur Berechnung des Ruhegehalts bei Dienstunfähigkeit";
            c.add_row();
            c.get_cell(1).text = ergebnis.HinweisBeamter2;
            c.add_row();
            c.add_row();
            Extensions.Font(c.get_cell(1), PdfConstants.bold_font).text = "Hinweis zur Berechnung des Ruhegehalts bei Dienstunfall";
            c.add_row();
            c.get_cell(1).text = ergebnis.HinweisBeamter3;
            c.add_row();
            c.add_row();
            Extensions.Font(c.get_cell(1), PdfConstants.bold_font).text = "Hinweis für Beamte auf Widerruf (Anwärter) und Beamte auf Probe";
            c.add_row();
            c.get_cell(1).text = ergebnis.HinweisBeamter4;
            if (doPrint)
            {
                c.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);
            }
            return c.GetHeight(-1);
        }

        private double PrintKrankengeld(bool doPrint = true)
        {
            // Render prints this only when the sick-pay risk is visible; both texts come from
            // ergebnis.KTG.
            TableNeu_NEU c = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double>
            {
              16.5
            }, new XPoint(PdfConstants.distance_border_left, currY), pdf.GetGFXLast(), PdfConstants.table_width, "Krankengeld", false);
            if (doPrint)
            {
                outline.Add(c.headline, pdf.CurrPageNumber);
            }
            c.add_row();
            Extensions.Font(c.get_cell(1), PdfConstants.bold_font).text = "Entgeltfortzahlung im Krankheitsfall";
            c.add_row();
            c.get_cell(1).text = ergebnis.KTG.Hinweis;
            c.add_row();
            c.add_row();
            Extensions.Font(c.get_cell(1), PdfConstants.bold_font).text = "Berechnung der Versorgungslücke für gesetzlich versicherte Arbeitnehmer";
            c.add_row();
            c.get_cell(1).text = ergebnis.KTG.Hinweis2;
            if (doPrint)
            {
                c.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);
            }
            return c.GetHeight(-1);
        }

        private double PrintPflegeversicherung(bool doPrint = true) {
            // For prognosis dates before 2017, the six hints of ergebnis.PflegeStationaer are
            // printed under one heading, with a bold title per grade. Later dates print a grade
            // list in two columns, built from a newly created PflegegeldrechnerErgebnis.
            if (fall.Prognosedatum.Year < 2017)
            {

                // Same single-column layout as the other hint sections, with an empty spacer row
                // before each grade title.
                TableNeu_NEU pflegeTabelle = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double>
                {
                  16.5
                }, new XPoint(PdfConstants.distance_border_left, currY), pdf.GetGFXLast(), PdfConstants.table_width, "Pflegeversicherung", false);
                if (doPrint)
                {
                    outline.Add(pflegeTabelle.headline, pdf.CurrPageNumber);
                }
                pflegeTabelle.add_row();
                var poch3 = Extensions.Font(Extensions.Text(pflegeTabelle.get_cell(1), "Pflegegrade"), PdfConstants.headline_2_font);
                pflegeTabelle.add_row();
                pflegeTabelle.get_cell(1).text = ergebnis.PflegeStationaer.Hinweis;

                pflegeTabelle.add_row();
                pflegeTabelle.add_row();
                var pocpg1 = Extensions.Font(Extensions.Text(pflegeTabelle.get_cell(1), "Pflegegrad 1"), PdfConstants.bold_font);
                pflegeTabelle.add_row();
                pflegeTabelle.get_cell(1).text = ergebnis.PflegeStationaer.Hinweis2;
                pflegeTabelle.add_row();
                pflegeTabelle.add_row();
                var pocpg2 = Extensions.Font(Extensions.Text(pflegeTabelle.get_cell(1), "Pflegegrad 2"), PdfConstants.bold_font);
                pflegeTabelle.add_row();
                pflegeTabelle.get_cell(1).text = ergebnis.PflegeStationaer.Hinweis3;
                pflegeTabelle.add_row();
                pflegeTabelle.add_row();
                var pocpg3 = Extensions.Font(Extensions.Text(pflegeTabelle.get_cell(1), "Pflegegrad 3"), PdfConstants.bold_font);
                pflegeTabelle.add_row();
                pflegeTabelle.get_cell(1).text = ergebnis.PflegeStationaer.Hinweis4;
                pflegeTabelle.add_row();
                pflegeTabelle.add_row();
                var pocpg4 = Extensions.Font(Extensions.Text(pflegeTabelle.get_cell(1), "Pflegegrad 4"), PdfConstants.bold_font);
                pflegeTabelle.add_row();
                pflegeTabelle.get_cell(1).text = ergebnis.PflegeStationaer.Hinweis5;
                pflegeTabelle.add_row();
                pflegeTabelle.add_row();
                var pocpg5 = Extensions.Font(Extensions.Text(pflegeTabelle.get_cell(1), "Pflegegrad 5"), PdfConstants.bold_font);
                pflegeTabelle.add_row();
                pflegeTabelle.get_cell(1).text = ergebnis.PflegeStationaer.Hinweis6;
                if (doPrint)
                {
                    pflegeTabelle.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);
                }
                return pflegeTabelle.GetHeight(-1);
            }
            else
            {
                // The texts in this branch come from this new object, not from ergebnis.
                var vsPflgerechenr = new PflegegeldrechnerErgebnis();


                // A narrow column for the dash and a wide one for the text. Together they make 1.5
                // + 15 = 16.5, the width of the single-column sections.
                TableNeu_NEU pflegeTabelle = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double>
                {
                  1.5,15
                }, new XPoint(PdfConstants.distance_border_left, currY), pdf.GetGFXLast(), PdfConstants.table_width, "Pflegeversicherung", false);
                if (doPrint)
                {
                    outline.Add(pflegeTabelle.headline, pdf.CurrPageNumber);
                }
                pflegeTabelle.add_row();
                // The first cell is widened to 17.1 so that the introduction spans the whole row.
                var poch3 = Extensions.Width(pflegeTabelle.get_cell(1),17.1).text = vsPflgerechenr.HinweisPfelgegrade;
                
                pflegeTabelle.add_row();
                // The extra empty row separates the introduction from the five grade rows, each of
                // which is a dash followed by the grade's text.
                pflegeTabelle.add_row();
                pflegeTabelle.get_cell(1).text = "-";
                var pocpg1 = pflegeTabelle.get_cell(2).text = vsPflgerechenr.HinweisPfelgegrad1;
                pflegeTabelle.add_row();
                pflegeTabelle.get_cell(1).text = "-";
                var pocpg2 =pflegeTabelle.get_cell(2).text =vsPflgerechenr.HinweisPfelgegrad2;
                pflegeTabelle.add_row();
                pflegeTabelle.get_cell(1).text = "-";
                var pocpg3 =pflegeTabelle.get_cell(2).text =vsPflgerechenr.HinweisPfelgegrad3;
                pflegeTabelle.add_row();
                pflegeTabelle.get_cell(1).text = "-";
                var pocpg4 =pflegeTabelle.get_cell(2).text =vsPflgerechenr.HinweisPfelgegrad4;
                pflegeTabelle.add_row();
                pflegeTabelle.get_cell(1).text = "-";
                var pocpg5 =pflegeTabelle.get_cell(2).text=vsPflgerechenr.HinweisPfelgegrad5;
               
                if (doPrint)
                {
                    pflegeTabelle.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);
                }
                return pflegeTabelle.GetHeight(-1);


            }
        }

        private double PrintAltersrente(bool doPrint = true)
        {
            // Render prints this only when the pension risk is visible; both texts come from
            // ergebnis.Rente.
            TableNeu_NEU c = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double>
            {
              16.5
            }, new XPoint(PdfConstants.distance_border_left, currY), pdf.GetGFXLast(), PdfConstants.table_width, "Alters-Rente", false);
            if (doPrint)
            {
                outline.Add(c.headline, pdf.CurrPageNumber);
            }
            c.add_row();
            Extensions.Font(Extensions.Text(c.get_cell(1), "Berechnungsgrundlagen"), PdfConstants.bold_font);
            c.add_row();
            c.get_cell(1).text = ergebnis.Rente.Hinweis;
            c.add_row();
            c.add_row();
            Cell rentenErklaerung = Extensions.Font(Extensions.Text(c.get_cell(1), "Rentensteigerung"), PdfConstants.bold_font);
            c.add_row();
            c.get_cell(1).text = ergebnis.Rente.Hinweis2;
            if (doPrint)
            {
                c.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);
            }
            return c.GetHeight(-1);
        }

        private double PrintErwerbsminderungsrente(bool doPrint = true)
        {
            // Render prints this when either full or partial reduced earning capacity is visible;
            // all three texts come from ergebnis.EWR_Voll.
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double>
            {
              16.5
            }, new XPoint(PdfConstants.distance_border_left, currY), pdf.GetGFXLast(), PdfConstants.table_width, "Erwerbsminderungsrente", false);
            if (doPrint)
            {
                outline.Add(t.headline, pdf.CurrPageNumber);
            }
            t.add_row();
            Extensions.Font(Extensions.Text(t.get_cell(1), "Anspruchsvoraussetzungen für die Erwerbsminderungsrente"), PdfConstants.bold_font);
            t.add_row();
            t.get_cell(1).text = ergebnis.EWR_Voll.Hinweis;
            t.add_row();
            Extensions.Font(Extensions.Text(t.get_cell(1), "Rentenart und Rentenleistung für nach dem 01.01.1961 Geborene"), PdfConstants.bold_font);
            t.add_row();
            t.get_cell(1).text = ergebnis.EWR_Voll.Hinweis2;
            t.add_row();
            t.add_row();
            Cell partieller_EWR = Extensions.Font(Extensions.Text(t.get_cell(1), "Rente wegen teilweiser Erwerbsminderung bei Berufsunfähigkeit für vor dem 02.01.1961 Geborene"), PdfConstants.bold_font);
            t.add_row();
            t.get_cell(1).text = ergebnis.EWR_Voll.Hinweis3;
            if (doPrint)
            {
                t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);
            }
            return t.GetHeight(-1);
        }

        private double PrintHinterbliebenenrente(bool doPrint = true)
        {
            // Prints the eight texts of ergebnis.WitwenR. The fourth text is set in bold as a
            // heading; the others are body rows, with empty spacer rows between the groups.
            TableNeu_NEU c = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double>
            {
              16.5
            }, new XPoint(PdfConstants.distance_border_left, currY), pdf.GetGFXLast(), PdfConstants.table_width, "Hinterbliebenenrente", false);
            if (doPrint)
            {
                outline.Add(c.headline, pdf.CurrPageNumber);
            }
            c.add_row();
            Extensions.Font(Extensions.Text(c.get_cell(1), "Witwen- und Witwerversorgung"), PdfConstants.bold_font);
            c.add_row();
            c.get_cell(1).text = ergebnis.WitwenR.Hinweis;
            c.add_row();
            c.add_row();
            c.get_cell(1).text = ergebnis.WitwenR.Hinweis2;
            c.add_row();
            c.get_cell(1).text = ergebnis.WitwenR.Hinweis3;
            c.add_row();
            c.add_row();
            // The heading text for this group comes from the result instead of a fixed string.
            Cell altesRecht = Extensions.Font(Extensions.Text(c.get_cell(1), ergebnis.WitwenR.Hinweis4), PdfConstants.bold_font);
            c.add_row();
            c.get_cell(1).text = ergebnis.WitwenR.Hinweis5;
            c.add_row();
            c.add_row();
            Cell anrechnung = Extensions.Font(Extensions.Text(c.get_cell(1), "Einkommensanrechnung:"), PdfConstants.bold_font);
            c.add_row();
            c.get_cell(1).text = ergebnis.WitwenR.Hinweis6;
            c.add_row();
            c.get_cell(1).text = ergebnis.WitwenR.Hinweis7;
            c.add_row();
            c.add_row();
            c.get_cell(1).text = ergebnis.WitwenR.Hinweis8;
            if (doPrint)
            {
                c.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);
            }
            return c.GetHeight(-1);
        }

        private double PrintUnfallversicherung(bool doPrint = true)
        {
            // Render prints this when either the occupational or the leisure accident risk is
            // visible; the text comes from ergebnis.BerufsUnfall.
            TableNeu_NEU c = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double>
            {
              16.5
            }, new XPoint(PdfConstants.distance_border_left, currY), pdf.GetGFXLast(), PdfConstants.table_width, "Unfallversicherung", false);
            if (doPrint)
            {
                outline.Add(c.headline, pdf.CurrPageNumber);
            }
            c.add_row();
            Extensions.Font(Extensions.Text(c.get_cell(1), "Berechnung der gesetzlichen Unfallversicherung gem. SGB VII §§ 56 ff."), PdfConstants.bold_font);
            c.add_row();
            c.get_cell(1).text = ergebnis.BerufsUnfall.Hinweis;
            if (doPrint)
            {
                c.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);
            }
            return c.GetHeight(-1);
        }




        /// <summary>
        /// The provision status print of the person the calculator shows: the ticked sections in
        /// the order of the print object, each on a new page where it does not fit, then header,
        /// footer, cover page and contents.
        /// </summary>
        internal DrawingWrapper.DWrapper Render(versorgungsstatus_print_object po)
        {
            // The person the calculator shows, and with "Kunde und Partner drucken" the other one
            // of a couple, whose status is calculated the same way.
            List<Assignment> personen = new List<Assignment> { versorgungsstatus.Zuordnung };
            // The second person is added only when the option is set and the marital status counts
            // two persons. A single person is therefore printed once, even with the option ticked.
            if (po.is_option_set(VersorgungsstatusPrintStrings._print_partner_str) && FamilienstandConverter.is2Personen(fall.Familienstand))
            {
                // The shown person stays first in the list, so in the first loop pass ergebnis
                // still holds the result from the constructor.
                personen.Add(versorgungsstatus.Zuordnung == Assignment.Partner ? Assignment.Kunde : Assignment.Partner);
            }
            // The first page and the cursor must be set before any section runs, since Abschnitt
            // compares currY against the page's bottom border.
            pdf.AddPage(PdfSharp.PageOrientation.Portrait);
            currY = PdfConstants.distance_border_top;
            // The outline must exist before any section, because each section adds its headline to
            // it when printing.
            outline = pdf.add_outline("Versorgungsstatus");
            // Master data are printed once for both persons, before the per-person sections. The
            // lambda passes Abschnitt's flag as addOutline and always passes true as doPrint;
            // PrintStammdaten explains the effect.
            if (po.is_option_set(VersorgungsstatusPrintStrings._print_stammdaten_str))
                Abschnitt(d => PrintStammdaten(true, d));
            foreach (Assignment zuordnung in personen)
            {
                if (zuordnung != versorgungsstatus.Zuordnung)
                {
                    // The other person gets a status of their own, calculated on a fresh copy of
                    // the case. Its result replaces ergebnis for the rest of this pass.
                    Versorgungsstatus status = new Versorgungsstatus(fall.DeepCopy()) { Zuordnung = zuordnung };
                    status.Berechnen();
                    ergebnis = status.Ergebnis;
                }
                Finanzplaner.Kundenverwaltung.Erwachsener person = zuordnung == Assignment.Partner ? fall.Partner : fall.Kunde;
                // With two persons, a space and the person's first and last name are appended to
                // the overview headlines; with one person nothing is appended.
                string fuer = personen.Count > 1 ? " " + person.Vorname + " " + person.Nachname : "";
                // Either list option prints the same combined list of insurances and provisions.
                if (po.is_option_set(VersorgungsstatusPrintStrings.Versicherungslisten._print_personenversicherung_str)
                    || po.is_option_set(VersorgungsstatusPrintStrings.Versicherungslisten._print_altersvorsorgen_str))
                    Abschnitt(d => PrintVersicherungsliste(d, zuordnung));
                if (po.is_option_set(VersorgungsstatusPrintStrings._print_chart_str))
                    Abschnitt(d => PrintUebersicht(d, false, fuer));
                // Either proposal option prints the proposal table once.
                if (po.is_option_set(VersorgungsstatusPrintStrings._print_Vorschlaege_str) || po.is_option_set(VersorgungsstatusPrintStrings._print_chart_voeschlaege_str))
                    Abschnitt(d => PrintUebersicht(d, true, fuer));
                // Within the calculation notes, each section appears only when its risk is visible
                // in this person's result. The Beamte notes are shown by eVisibility instead of a
                // Sichtbar flag.
                if (po.is_option_set(VersorgungsstatusPrintStrings._print_Berechnungsvorgaben_str))
                {
                    if (ergebnis.KTG.Sichtbar)
                        Abschnitt(PrintKrankengeld);
                    if (ergebnis.EWR_Voll.Sichtbar || ergebnis.EWR_Halb.Sichtbar)
                        Abschnitt(PrintErwerbsminderungsrente);
                    if (ergebnis.BerufsUnfall.Sichtbar || ergebnis.FreizeitUnfall.Sichtbar)
                        Abschnitt(PrintUnfallversicherung);
                    if (ergebnis.PflegeStationaer.Sichtbar || ergebnis.PflegeAmbulant.Sichtbar)
                        Abschnitt(PrintPflegeversicherung);
                    if (ergebnis.Rente.Sichtbar)
                        Abschnitt(PrintAltersrente);
                    if (ergebnis.WitwenR.Sichtbar)
                        Abschnitt(PrintHinterbliebenenrente);
                    if (ergebnis.ZeigeHinweiseBeamter == eVisibility.Visible)
                        Abschnitt(PrintBeamte);
                }
                // The signature block is printed once per person and carries that person's name.
                if (po.is_option_set(VersorgungsstatusPrintStrings._print_beratungsprotokoll_str))
                    Abschnitt(d => PrintUnterschriften(d, zuordnung));
            }
            // Sets the shown person's result back after the loop, so ergebnis again refers to it.
            ergebnis = versorgungsstatus.Ergebnis;
            DrawingWrapper.HeaderFooterCoverInfo info = new DrawingWrapper.HeaderFooterCoverInfo(po.is_option_set(print_object._print_deckblatt_str),
                po.is_option_set(print_object._print_inhaltsverzeichnis_str), "Versorgungsstatus");
            // Header, footer, cover page and contents are created after all sections, once every
            // page exists. With two persons they are made for Beide.
            pdf.CreateHeaderFooterCoverpage(einstellungen, fall, info, personen.Count > 1 ? Assignment.Beide : versorgungsstatus.Zuordnung);
            return pdf.getDrawingWrapper();
        }

        /// <summary>
        /// Measures a section (false), starts a new page where it does not fit, then prints it
        /// and moves currY below it.
        /// </summary>
        private void Abschnitt(Func<bool, double> abschnitt)
        {
            // The first call only measures, and the table is built again for printing. Suppose
            // currY is 700, the section measures 120 and the bottom limit were 780: 820 exceeds
            // the limit, so a new page starts and the section is drawn at the top border. The
            // check runs only once, so a section taller than a page is still drawn on the new
            // page.
            if (currY + abschnitt(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
            {
                pdf.AddPage(PdfSharp.PageOrientation.Portrait);
                currY = PdfConstants.distance_border_top;
            }
            // The cursor moves by the height returned from the printing pass plus the gap between
            // tables.
            currY += abschnitt(true) + PdfConstants.distance_between_tables;
        }

        /// <summary>
        /// The visible risks of the calculation in the order of the screen's overview.
        /// </summary>
        private List<VersorgungsstatusErgebnisDetail> SichtbareRisiken()
        {
            // The order of this list is the row order of both overview tables.
            List<VersorgungsstatusErgebnisDetail> risiken = new List<VersorgungsstatusErgebnisDetail>
            {
                ergebnis.KTG, ergebnis.EWR_Voll, ergebnis.EWR_Halb, ergebnis.BU, ergebnis.BUohneAnspruch, ergebnis.BerufsUnfall,
                ergebnis.FreizeitUnfall, ergebnis.PflegeStationaer, ergebnis.PflegeAmbulant, ergebnis.Rente, ergebnis.WitwenR
            };
            // Hidden risks are dropped. If none is visible, the list is empty and the overview
            // shows only its header row.
            risiken.RemoveAll(d => !d.Sichtbar);
            return risiken;
        }

        /// <summary>
        /// Per visible risk, as the screen's overview and the Excel export show it: the wanted net
        /// provision, the statutory, private and further benefits and the gap; with neu the gap,
        /// the new contracts and the gap left after them. fuer (the person's name where both are
        /// printed, else empty) follows the headline.
        /// </summary>
        private double PrintUebersicht(bool doPrint, bool neu, string fuer)
        {
            // Both width sets add up to 17.1: 7.5 + 3 × 3.2 for the proposals, and 4.6 + 5 × 2.5
            // for the overview.
            List<double> breiten = neu ? new List<double> { 7.5, 3.2, 3.2, 3.2 } : new List<double> { 4.6, 2.5, 2.5, 2.5, 2.5, 2.5 };
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), breiten,
                new XPoint(PdfConstants.distance_border_left, currY), pdf.GetGFXLast(), PdfConstants.table_width,
                (neu ? "Vorschläge Versorgungsstatus" : "Übersicht Versorgungsstatus") + fuer, false);
            if (doPrint)
            {
                outline.Add(t.headline, pdf.CurrPageNumber);
            }
            t.add_row();
            t.get_cell(1).text = "Risiko";
            if (neu)
            {
                t.get_cell(2).text = "Lücke";
                t.get_cell(3).text = "neue Verträge";
                t.get_cell(4).text = "Lücke nach neuen Verträgen";
            }
            else
            {
                t.get_cell(2).text = "Bedarf netto";
                t.get_cell(3).text = "gesetzlich";
                t.get_cell(4).text = "privat";
                t.get_cell(5).text = "weitere Einnahmen";
                t.get_cell(6).text = "Lücke";
            }
            // t.row is the row added last, so the bold font reaches the header row only because it
            // is set before the next add_row.
            t.row.Font(PdfConstants.bold_font);
            foreach (VersorgungsstatusErgebnisDetail d in SichtbareRisiken())
            {
                t.add_row();
                t.get_cell(1).text = d.Beschriftung;
                if (neu)
                {
                    // Gaps are clipped at zero, so a surplus with Luecke −250 prints as a zero
                    // amount instead of a negative one.
                    t.get_cell(2).text = Math.Max(0d, d.Vorher.Luecke).toEuroString();
                    // The new-contracts column shows the added private benefit from the result
                    // after the proposals.
                    t.get_cell(3).text = d.Nachher.PrivatNeu.toEuroString();
                    t.get_cell(4).text = Math.Max(0d, d.Nachher.Luecke).toEuroString();
                }
                else
                {
                    t.get_cell(2).text = d.Vorher.Netto.toEuroString();
                    t.get_cell(3).text = d.Vorher.Gesetzlich.toEuroString();
                    t.get_cell(4).text = d.Vorher.Privat.toEuroString();
                    t.get_cell(5).text = d.Vorher.WeitereEinnahmen.toEuroString();
                    t.get_cell(6).text = Math.Max(0d, d.Vorher.Luecke).toEuroString();
                }
            }
            // Every column except the risk name holds an amount and is right-aligned. The bound
            // follows the chosen width set, so it covers 4 or 6 columns.
            for (int spalte = 2; spalte <= breiten.Count; spalte++)
            {
                t.get_column(spalte).HAlign(HAlignment.Right);
            }
            if (doPrint)
            {
                t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);
            }
            return t.GetHeight(-1);
        }

        /// <summary>
        /// The person's kept insurances and provisions (GetVersicherungen): kind, company,
        /// contribution and benefits.
        /// </summary>
        private double PrintVersicherungsliste(bool doPrint, Assignment zuordnung)
        {
            // The widths 4.0 + 3.6 + 3.0 + 6.5 add up to 17.1, the same overall width as the
            // overview.
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double> { 4.0, 3.6, 3.0, 6.5 },
                new XPoint(PdfConstants.distance_border_left, currY), pdf.GetGFXLast(), PdfConstants.table_width, "Versicherungsliste", false);
            if (doPrint)
            {
                outline.Add(t.headline, pdf.CurrPageNumber);
            }
            t.add_row();
            t.get_cell(1).text = "Art";
            t.get_cell(2).text = "Gesellschaft";
            t.get_cell(3).text = "Beitrag";
            t.get_cell(4).text = "Leistungen";
            t.row.Font(PdfConstants.bold_font);
            foreach (InsuranceEntry eintrag in GetVersicherungen(zuordnung))
            {
                t.add_row();
                t.get_cell(1).text = eintrag.Art;
                t.get_cell(2).text = eintrag.Gesellschaft;
                // The contribution is the payment amount followed by the converted payment mode.
                // Start, end and increase are collected by GetVersicherungen but are not printed
                // here.
                t.get_cell(3).text = eintrag.Betrag.toEuroString() + " " + ZahlungsweiseConverter.Convert(eintrag.Zahlungsweise);
                t.get_cell(4).text = eintrag.Leistungen;
                t.row.VAlign();
            }
            if (doPrint)
            {
                t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);
            }
            return t.GetHeight(-1);
        }

        #region DOCS_GENERATION NEU

        /// <summary>
        /// Personalien Kunde und ggf. Partner als Tabelle
        /// </summary>
        private double PrintStammdaten(bool doPrint, bool addOutline) {
            // The helper builds the master-data table at the current cursor. Render calls this
            // with doPrint true and Abschnitt's flag as addOutline. As a result, the parameter
            // rows are built in both passes and the table is drawn only in the printing pass.
            PersonendatenPrinterHelper header = new PersonendatenPrinterHelper(einstellungen, fall, pdf, currY);
            header.InitTable("Stammdaten", addOutline);

            header.PrintAnalyseAngabenUndHaushaltsverantwortliche();
            header.PrintAngabenBerufFinanzenHeadline();
            header.PrintAngabenBerufFinanzenBundeslandArbeitsstaette();
            header.PrintAngabenBerufFinanzenKrankenversicherung();
            header.PrintAngabenBerufFinanzenMonatlichesBrutto();
            header.PrintAngabenBerufFinanzenNettoeinkommenOhneSonderzahlungen();
            TableNeu_NEU t = header.tabelle;
            // The Kunde's deviating net income goes into cells 2 and 3, the partner's into cells 4
            // and 5. A value of zero means nothing is printed for that person.
            if (fall.Kunde.Gehaltsangaben.AbweichendesNettogehalt != 0 || (FamilienstandConverter.is2Personen(fall.Familienstand) && fall.Partner.Gehaltsangaben.AbweichendesNettogehalt != 0)
                ) {
                if (fall.Kunde.Gehaltsangaben.AbweichendesNettogehalt != 0)
                {
                    t.add_row();
                    t.get_cell(2).text = "-";
                    t.get_cell(3).text = "abweichendes monatliches Nettoeinkommen: "+fall.Kunde.Gehaltsangaben.AbweichendesNettogehalt.toEuroString();
                }
                if (FamilienstandConverter.is2Personen(fall.Familienstand))
                {
                    if (fall.Partner.Gehaltsangaben.AbweichendesNettogehalt != 0)
                    {
                        t.get_cell(4).text = "-";
                        t.get_cell(5).text = "abweichendes monatliches Nettoeinkommen: " + fall.Partner.Gehaltsangaben.AbweichendesNettogehalt.toEuroString();
                    }
                }
                t.row.VAlign();
            }
            if (doPrint) {
                List<VersorgungsstatusBerechnungsparameter> berechnungsparameter = new List<VersorgungsstatusBerechnungsparameter>();
                // Three parameter rows follow when the pension risk is active for the Kunde or, in
                // a couple, for the partner. Each person's value is filled in only where their own
                // pension risk is active, so the other side's cells stay empty.
                if(fall.Kunde.VersorgungsstatusEingaben.RenteAktiv || (FamilienstandConverter.is2Personen(fall.Familienstand) && fall.Partner.VersorgungsstatusEingaben.RenteAktiv)) {                    

                    VersorgungsstatusBerechnungsparameter bpar;
                    bpar = new VersorgungsstatusBerechnungsparameter();
                    if (fall.Kunde.VersorgungsstatusEingaben.RenteAktiv)
                    {
                        bpar.KundeWert = "Krankenversicherung im Ruhestand: " + KrankenversicherungConverter.Convert(fall.Kunde.KrankenversicherungImRuhestand.Versicherungstyp);
                    }
                    if (FamilienstandConverter.is2Personen(fall.Familienstand))
                    {
                        if(fall.Partner.VersorgungsstatusEingaben.RenteAktiv)
                        bpar.PartnerWert = "Krankenversicherung im Ruhestand: "+KrankenversicherungConverter.Convert(fall.Partner.KrankenversicherungImRuhestand.Versicherungstyp);
                    }
                    berechnungsparameter.Add(bpar);

                    bpar = new VersorgungsstatusBerechnungsparameter();
                    if (fall.Kunde.VersorgungsstatusEingaben.RenteAktiv)
                    {
                        bpar.KundeWert = "geschätzte Rentensteigerung(+) / Rentenkürzung(-) p. a.: " + fall.Kunde.Rentenangaben.AngenommeneRentensteigerung.toProzentString(true);
                    }
                    if (FamilienstandConverter.is2Personen(fall.Familienstand))
                    {
                        if (fall.Partner.VersorgungsstatusEingaben.RenteAktiv)
                            bpar.PartnerWert = "geschätzte Rentensteigerung(+) / Rentenkürzung(-) p. a.: " + fall.Partner.Rentenangaben.AngenommeneRentensteigerung.toProzentString(true);
                    }
                    berechnungsparameter.Add(bpar);

                    bpar = new VersorgungsstatusBerechnungsparameter();
                    if (fall.Kunde.VersorgungsstatusEingaben.RenteAktiv)
                    {
                        bpar.KundeWert = "geschätzte Teuerungsrate bis Rentenbeginn p. a.: " + fall.Kunde.Rentenangaben.Inflationsrate.toProzentString(true);
                    }
                    if (FamilienstandConverter.is2Personen(fall.Familienstand))
                    {
                        if (fall.Partner.VersorgungsstatusEingaben.RenteAktiv)
                            bpar.PartnerWert = "geschätzte Teuerungsrate bis Rentenbeginn p. a.: " + fall.Partner.Rentenangaben.Inflationsrate.toProzentString(true);
                    }
                    berechnungsparameter.Add(bpar);




                }


                // Adds one more row for the assumed care grades, ambulant first and stationary
                // second, with the same per-person rule as the pension rows.
                if (fall.Kunde.VersorgungsstatusEingaben.PflegeAktiv || fall.Kunde.VersorgungsstatusEingaben.PflegeAmbulantAktiv || 
                    (FamilienstandConverter.is2Personen(fall.Familienstand) && (fall.Partner.VersorgungsstatusEingaben.PflegeAktiv || fall.Partner.VersorgungsstatusEingaben.PflegeAmbulantAktiv)  ))
                {
                    VersorgungsstatusBerechnungsparameter bpar;
                    bpar = new VersorgungsstatusBerechnungsparameter();
                    if (fall.Kunde.VersorgungsstatusEingaben.PflegeAktiv || fall.Kunde.VersorgungsstatusEingaben.PflegeAmbulantAktiv)
                    {
                        bpar.KundeWert = "angenommener Pflegegrad (ambulant / stationär): " +PflegegradConverter.Convert( fall.Kunde.VersorgungsstatusEingaben.AngenommenerPflegegradAmbulant) +" / "+ PflegegradConverter.Convert(fall.Kunde.VersorgungsstatusEingaben.AngenommenerPflegegrad);
                    }
                    if (FamilienstandConverter.is2Personen(fall.Familienstand))
                    {
                        if (fall.Partner.VersorgungsstatusEingaben.PflegeAktiv || fall.Partner.VersorgungsstatusEingaben.PflegeAmbulantAktiv)
                            bpar.PartnerWert = "angenommener Pflegegrad (ambulant / stationär): " + PflegegradConverter.Convert(fall.Partner.VersorgungsstatusEingaben.AngenommenerPflegegradAmbulant) + " / " + PflegegradConverter.Convert(fall.Partner.VersorgungsstatusEingaben.AngenommenerPflegegrad);
                    }
                    berechnungsparameter.Add(bpar);
                }
                // With no active pension or care risk, the parameter section is left out.
                // Otherwise it has one, three or four rows.
                if (berechnungsparameter.Count > 0) {
                    t.add_row();
                    t.get_cell(1).Font(PdfConstants.bold_font).text = "Berechnungsparameter";

                    t.row.VAlign().borders(8);
                    // The first parameter shares the heading's row, so the label sits beside its
                    // value; each further parameter gets a row of its own.
                    for (int i = 0; i < berechnungsparameter.Count; i++) {
                        if (i > 0)
                        {
                            t.add_row();
                        }
                        // An empty value leaves both its dash cell and its text cell blank.
                        if (!string.IsNullOrEmpty(berechnungsparameter[i].KundeWert))
                        {
                            t.get_cell(2).text = "-";
                            t.get_cell(3).text = berechnungsparameter[i].KundeWert;
                        }
                        if (!string.IsNullOrEmpty(berechnungsparameter[i].PartnerWert))
                        {
                            t.get_cell(4).text = "-";
                            t.get_cell(5).text = berechnungsparameter[i].PartnerWert;
                        }
                        t.row.VAlign();
                    }
                    
                }
            }
            // The table is drawn, with its outline entry, only in the printing pass, when
            // Abschnitt passes true; the measuring pass returns only the height.
            if (addOutline)
            {
                DrawingWrapper.OutlineContainer oc = pdf.add_outline(t.headline);
                t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);
            }
            // The height is returned in both passes, which is what Abschnitt needs to decide on a
            // page break.
            return t.GetHeight(-1);
        }

        #endregion
    }
}
