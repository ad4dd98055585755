/*
 * Builds three sections of a salary report as PDF tables: the pension projection, the personal
 * data, and additional information for low incomes. Each method creates a `TableNeu_NEU` at the
 * left border and the writer's current vertical position, fills rows from the shared `person`,
 * `caseFile` and `calculationResult` state, then draws it and returns its height. The projection
 * and additional-info sections can skip drawing, so they can be used to measure a section's height
 * before placing it. Headlines are registered either in the PDF outline or in `coverOutline`
 * together with the current page number.
 */
namespace Reports
{
  using System;
  using System.Collections.Generic;
  using DrawingWrapper;
  using Finanzplaner;
  using Finanzplaner.FromInterop.Pdf.Common;
  using Finanzplaner.PDFGenerator;
  using Finanzplaner.PdfSharp;
  using Finanzplaner.Rechner;
  using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Foerderrechner;
  using PdfSharp.Drawing;

  internal sealed partial class SalaryReportWriter
  {
    /// <summary>
    /// Renders the projection table with a label column and one value column per contract. Column 3
    /// is used only when `hasTwoNewBav` is set. Returns the table height whether or not it was
    /// drawn.
    /// </summary>
    private double RenderProjectionSection(bool draw = true, bool addOutline = true)
    {
      // Column widths 8.3, 4.2 and 4.0 hold the label, the first contract's values and the second
      // contract's values. The headline joins the section prefix and the pension print string with
      // a space.
      TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), new List<double> { 8.3, 4.2, 4.0 }, new XPoint(PdfConstants.distance_border_left, this.currentY), this.pdfWrapper.GetGFXLast(), PdfConstants.table_width, this.GetSectionPrefix() + " " + GehaltsrechnerPrintStrings._print_rente_str, false);
      // The headline goes into the PDF outline only when the table is actually drawn and the
      // caller asked for it. A measuring call with `draw` false therefore leaves the outline
      // untouched.
      if (draw && addOutline)
      {
        this.pdfWrapper.add_outline(table.headline);
      }
      // The first row is a bold subheading with no values.
      table.add_row();
      table.get_cell(1).text = "Hochrechnung";
      table.row.Font(PdfConstants.bold_font);
      // The desired-start row appears only when a desired start with a non-zero year part has been
      // entered. Otherwise only the regular start is listed.
      if (this.person.Rentenangaben.GewuenschterRentenbeginn.Jahre != 0)
      {
        // Month and year are appended as plain numbers, so a month of 3 and a year of 2040 print
        // as "  (in 3.2040)" after the short duration text.
        string desiredStartDate = string.Concat(new string[]
        {
          "  (in ",
          this.person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Month.ToString(),
          ".",
          this.person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year.ToString(),
          ")"
        });
        table.add_row();
        table.get_cell(1).text = "Gewünschter Rentenbeginn";
        // Single-value rows go into the rightmost used column, column 3 with two contracts and
        // column 2 otherwise. This keeps them aligned under the contract values.
        table.get_cell(this.hasTwoNewBav ? 3 : 2).text = this.person.Rentenangaben.GewuenschterRentenbeginn.ToShortString(false) + desiredStartDate;
      }
      string regularStartDate = string.Concat(new string[]
      {
        "  (in ",
        this.person.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt.Month.ToString(),
        ".",
        this.person.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt.Year.ToString(),
        ")"
      });
      table.add_row();
      table.get_cell(1).text = "Regelrentenbeginn";
      table.get_cell(this.hasTwoNewBav ? 3 : 2).text = this.person.Rentenangaben.Ergebnisse.Regelaltersrentenbeginn.ToShortString(false) + regularStartDate;
      table.add_row();
      table.get_cell(1).text = "Dauer bis Rentenbeginn";
      table.get_cell(this.hasTwoNewBav ? 3 : 2).text = this.person.Rentenangaben.Ergebnisse.DauerBisRentenbeginn.ToShortString(false);
      // The first added row stays empty as a spacer before the next bold heading row.
      table.add_row();
      table.add_row();
      table.get_cell(1).text = "Ablaufleistung";
      // With two contracts, the heading row also names each contract's funding route above its
      // value column.
      if (this.hasTwoNewBav)
      {
        table.get_cell(2).text = DurchführungswegConverter.Convert(this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg);
        table.get_cell(3).text = DurchführungswegConverter.Convert(this.person.bAVAngaben.neuebAV2.Durchfuehrungsweg);
      }
      // Top alignment keeps the label level with the converted funding-route names when those wrap
      // onto several lines.
      table.row.Font(PdfConstants.bold_font).VAlign(VAlignment.Top);
      table.add_row();
      table.get_cell(1).text = "Netto-Rendite in der Ansparphase";
      table.get_cell(2).text = this.person.bAVAngaben.RenditeAnsparphase.toProzentString(true);
      if (this.hasTwoNewBav)
      {
        table.get_cell(3).text = this.person.bAVAngaben.RenditeAnsparphase2.toProzentString(true);
      }
      table.add_row();
      table.get_cell(1).text = "Summe der Bruttobeiträge";
      table.get_cell(2).text = this.calculationResult.Hochrechnung.SummeBeitraege.toEuroString(eStringFormatZero.KeineNachkommaStellen, false);
      if (this.hasTwoNewBav)
      {
        table.get_cell(3).text = this.calculationResult.Hochrechnung2.SummeBeitraege.toEuroString(eStringFormatZero.KeineNachkommaStellen, false);
      }
      table.add_row();
      table.get_cell(1).text = "mögliche Summe Nettoaufwand nach Steuer- und SV-Ersparnis";
      table.get_cell(2).text = this.calculationResult.Hochrechnung.SummeNettoBeitraege.toEuroString(eStringFormatZero.KeineNachkommaStellen, false);
      if (this.hasTwoNewBav)
      {
        table.get_cell(3).text = this.calculationResult.Hochrechnung2.SummeNettoBeitraege.toEuroString(eStringFormatZero.KeineNachkommaStellen, false);
      }
      table.add_row();
      // The label for the estimated maturity value comes from the calculation result, not from a
      // fixed string, so it can vary with the calculation.
      table.get_cell(1).text = this.calculationResult.BeschriftungAblaufleistung;
      table.get_cell(2).text = this.calculationResult.Hochrechnung.GeschaetzteAblaufleistung.toEuroString(eStringFormatZero.KeineNachkommaStellen, false);
      if (this.hasTwoNewBav)
      {
        table.get_cell(3).text = this.calculationResult.Hochrechnung2.GeschaetzteAblaufleistung.toEuroString(eStringFormatZero.KeineNachkommaStellen, false);
      }
      // Row left empty as a spacer before the payout heading.
      table.add_row();
      // A payout share of exactly 0.0 counts as no lump sum. Either contract having a share
      // switches the heading to lump sum plus pension and adds the two lump-sum rows.
      bool hasLumpSum = this.person.bAVAngaben.AnteilAuszahlungEinmalig != 0.0;
      bool hasLumpSum2 = this.person.bAVAngaben.AnteilAuszahlungEinmalig2 != 0.0;
      bool anyLumpSum = hasLumpSum || hasLumpSum2;
      table.add_row();
      table.get_cell(1).text = (anyLumpSum ? "Einmalauszahlung + Rente" : "Rente");
      table.row.Font(PdfConstants.bold_font);
      if (anyLumpSum)
      {
        table.add_row();
        table.get_cell(1).text = "Anteil Einmalauszahlung";
        // Each contract's cell is filled only when its own share is non-zero. With one share of
        // 0.3 and the other 0, only that contract's column shows the percentage and amount.
        if (hasLumpSum)
        {
          table.get_cell(2).text = this.person.bAVAngaben.AnteilAuszahlungEinmalig.toProzentString(true);
        }
        // The second contract's lump-sum values need both a second contract and a non-zero second
        // share.
        if (this.hasTwoNewBav && hasLumpSum2)
        {
          table.get_cell(3).text = this.person.bAVAngaben.AnteilAuszahlungEinmalig2.toProzentString(true);
        }
        table.add_row();
        table.get_cell(1).text = "Betrag Auszahlung zum Rentenbeginn";
        if (hasLumpSum)
        {
          table.get_cell(2).text = this.calculationResult.Hochrechnung.AnteilEinmalauszahlung.toEuroString(eStringFormatZero.KeineNachkommaStellen, false);
        }
        if (this.hasTwoNewBav && hasLumpSum2)
        {
          table.get_cell(3).text = this.calculationResult.Hochrechnung2.AnteilEinmalauszahlung.toEuroString(eStringFormatZero.KeineNachkommaStellen, false);
        }
        // Only the payout-amount row is bold; the share row above keeps the normal font.
        table.row.Font(PdfConstants.bold_font);
      }
      table.add_row();
      table.get_cell(1).text = "Rendite in der Auszahlungsphase";
      table.get_cell(2).text = this.person.bAVAngaben.RenditeAuszahlungsphase.toProzentString(true);
      if (this.hasTwoNewBav)
      {
        table.get_cell(3).text = this.person.bAVAngaben.RenditeAuszahlungsphase2.toProzentString(true);
      }
      table.add_row();
      // The pension label is also taken from the calculation result. The value is the unisex
      // estimated pension.
      table.get_cell(1).text = this.calculationResult.BeschriftungRente;
      table.get_cell(2).text = this.calculationResult.Hochrechnung.GeschaetzteRenteUnisex.toEuroString(eStringFormatZero.KeineNachkommaStellen, false);
      if (this.hasTwoNewBav)
      {
        table.get_cell(3).text = this.calculationResult.Hochrechnung2.GeschaetzteRenteUnisex.toEuroString(eStringFormatZero.KeineNachkommaStellen, false);
      }
      table.row.Font(PdfConstants.bold_font);
      // A spacer row and then the bold heading for the guaranteed figures.
      table.add_row();
      table.add_row();
      table.get_cell(1).text = "garantierte Ablaufleistung + Rente";
      table.row.Font(PdfConstants.bold_font);
      table.add_row();
      table.get_cell(1).text = "angenommener Garantiezinssatz";
      table.get_cell(2).text = this.person.bAVAngaben.GarantieRendite.toProzentString(true);
      if (this.hasTwoNewBav)
      {
        table.get_cell(3).text = this.person.bAVAngaben.GarantieRendite2.toProzentString(true);
      }
      table.add_row();
      table.get_cell(1).text = "garantierte Kapitalabfindung";
      table.get_cell(2).text = this.calculationResult.Hochrechnung.GeschaetzteGarantieAblaufleistung.toEuroString(eStringFormatZero.KeineNachkommaStellen, false);
      if (this.hasTwoNewBav)
      {
        table.get_cell(3).text = this.calculationResult.Hochrechnung2.GeschaetzteGarantieAblaufleistung.toEuroString(eStringFormatZero.KeineNachkommaStellen, false);
      }
      table.add_row();
      table.get_cell(1).text = "Geschätzte mtl. Brutto-Garantierente";
      table.get_cell(2).text = this.calculationResult.Hochrechnung.GeschaetzteGarantieRente.toEuroString(eStringFormatZero.KeineNachkommaStellen, false);
      if (this.hasTwoNewBav)
      {
        table.get_cell(3).text = this.calculationResult.Hochrechnung2.GeschaetzteGarantieRente.toEuroString(eStringFormatZero.KeineNachkommaStellen, false);
      }
      // The disclaimer rows are added only when `RealDatenVorgeben` is false. It is preceded by an
      // empty row.
      if (!this.person.bAVAngaben.RealDatenVorgeben)
      {
        table.add_row();
        table.add_row();
        // The cell is given a width of 17.1 instead of the label column's 8.3, so the note runs
        // across the row.
        table.get_cell(1).Width(17.1).Font(PdfConstants.bold_font).text = "Wichtiger Hinweis:";
        table.add_row();
        table.get_cell(1).Width(17.1).text = "Die hier ausgerechneten Renten sind finanzmathematisch auf Basis der getroffenen Rendite-Annahmen berechnet. Es wurden keine Kosten berücksichtigt. Es handelt sich hier um kein konkretes Angebot.";
      }
      // Alignment is set after all rows exist, so it covers every row: labels left, amounts and
      // percentages right.
      table.get_column(1).HAlign(HAlignment.Left);
      table.get_column(2).HAlign(HAlignment.Right);
      table.get_column(3).HAlign(HAlignment.Right);
      // With a single contract, column 2 is widened from 4.2 to 8.5, because column 3 stays empty.
      if (!this.hasTwoNewBav)
      {
        table.get_column(2).Width(8.5);
      }
      // The whole table is passed to `RedIfNeg` only after the last row is added, so every value
      // built above is included.
      this.pdfWrapper.RedIfNeg(table.all);
      if (draw)
      {
        table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), true);
      }
      // The height is returned even when `draw` is false. A measuring call therefore yields the
      // space the section would need.
      return table.GetHeight(-1);
    }

    /// <summary>
    /// Adds a label/value row only for a non-empty value. A null value is treated like an empty
    /// string, so both null and "" add nothing.
    /// </summary>
    private void AddOptionalRow(string label, string value, TableNeu_NEU table)
    {
      if (value == null)
      {
        value = "";
      }
      if (value.Length != 0)
      {
        table.add_row();
        table.get_cell(1).text = label;
        table.get_cell(2).text = value;
      }
    }

    /// <summary>
    /// Renders the personal data section in three columns: a bold group label, a dash marker and
    /// the text. The table is always drawn and its height returned. Optional rows appear only for
    /// non-zero or set inputs.
    /// </summary>
    private double RenderPersonalDataSection()
    {
      List<double> columnWidths = new List<double> { 4.0, 0.4, 12.7 };
      TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), columnWidths, new XPoint(PdfConstants.distance_border_left, this.currentY), this.pdfWrapper.GetGFXLast(), PdfConstants.table_width, this.GetSectionPrefix() + " Persönliche Daten", false);
      // Unlike the other sections, this headline always goes into `coverOutline` with the current
      // page number, because this section is never measured without drawing.
      this.coverOutline.Add(table.headline, this.pdfWrapper.CurrPageNumber);
      table.add_row();
      // Each group label sits in the first row of its group. The rows that follow leave column 1
      // empty.
      table.get_cell(1).Font(PdfConstants.bold_font).text = "Stammdaten";
      // The name fills the current row and a new row is opened only when a name exists. Without a
      // name, the marital status takes over the "Stammdaten" row instead of leaving it empty.
      if (!string.IsNullOrEmpty(this.person.Ergebnisse.VollerNameMitAnrede))
      {
        table.get_cell(2).text = "-";
        table.get_cell(3).text = this.person.Ergebnisse.VollerNameMitAnrede;
        table.add_row();
      }
      table.get_cell(2).text = "-";
      table.get_cell(3).text = "Familienstand: " + FamilienstandConverter.Convert(this.caseFile.Familienstand);
      table.add_row();
      table.get_cell(2).text = "-";
      table.get_cell(3).text = string.Concat(new string[]
      {
        "Geburtsdatum: ",
        this.person.Geburtsdatum.ToShortDateString(),
        " (",
        this.person.Ergebnisse.Alter.ToShortString(false),
        ")"
      });
      // Border setting 2 on a group's last row separates it from the next group. It is used again
      // before the job, income and ZVK groups.
      table.row.borders(2);
      table.add_row();
      table.get_cell(1).Font(PdfConstants.bold_font).text = "Angaben zum Beruf";
      table.get_cell(2).text = "-";
      table.get_cell(3).text = this.person.GetPrintBerufText();
      table.add_row();
      table.get_cell(2).text = "-";
      table.get_cell(3).text = "Bundesland: " + BundeslandConverter.Convert(this.person.Bundesland);
      table.row.borders(2);
      table.add_row();
      table.get_cell(1).Font(PdfConstants.bold_font).text = "Einkommensdaten";
      table.get_cell(2).text = "-";
      table.get_cell(3).text = "Monatliches Bruttogehalt: " + this.person.Gehaltsangaben.Ergebnisse.Bruttogehalt_ohne_Sonderzahlungen.toEuroString(eStringFormatZero.KeineNachkommaStellen, false);
      table.add_row();
      table.get_cell(2).text = "-";
      table.get_cell(3).text = "Krankenversicherung: " + this.person.Krankenversicherung.GetPrintKVText();
      // Top alignment for this row, whose health-insurance text may span several lines.
      table.row.VAlign(VAlignment.Top);
      // The VWL row appears when either the employer or the employee share is non-zero, and shows
      // both amounts separated by a slash.
      if (this.person.Gehaltsangaben.VWL_AG != 0.0 || this.person.Gehaltsangaben.VWL_AN != 0.0)
      {
        table.add_row();
        table.get_cell(2).text = "-";
        table.get_cell(3).text = string.Concat(new string[]
        {
          "Arbeitgeber- / Arbeitnehmeranteil VWL: ",
          this.person.Gehaltsangaben.VWL_AG.toEuroString(eStringFormatZero.KeineNachkommaStellen, false),
          " / ",
          this.person.Gehaltsangaben.VWL_AN.toEuroString(eStringFormatZero.KeineNachkommaStellen, false)
        });
      }
      // The row opened here is always filled, because each branch below writes both cells.
      table.add_row();
      // A second job prints tax class 6 regardless of `Steuerklasse`. Class 4 adds the factor with
      // three decimals. The child allowance always gets one decimal, so 1 prints as "1.0".
      if (this.person.Gehaltsangaben.ZweitJob)
      {
        table.get_cell(2).text = "-";
        table.get_cell(3).text = string.Concat(new string[]
        {
          "Steuerklasse / Kinderfreibetrag: 6 / ",
          this.person.Gehaltsangaben.Ergebnisse.Kinderfreibetrag.ToString("0.0"),
          ""
        });
      }
      else if (this.person.Gehaltsangaben.Steuerklasse == 4)
      {
        table.get_cell(2).text = "-";
        table.get_cell(3).text = string.Concat(new string[]
        {
          "Steuerklasse (Faktor) / Kinderfreibetrag: ",
          this.person.Gehaltsangaben.Steuerklasse.ToString(),
          " (",
          this.person.Gehaltsangaben.Steuerklasse_IV_Faktor.ToString("0.000"),
          ") / ",
          this.person.Gehaltsangaben.Ergebnisse.Kinderfreibetrag.ToString("0.0"),
          ""
        });
      }
      else
      {
        table.get_cell(2).text = "-";
        table.get_cell(3).text = string.Concat(new string[]
        {
          "Steuerklasse / Kinderfreibetrag: ",
          this.person.Gehaltsangaben.Steuerklasse.ToString(),
          " / ",
          this.person.Gehaltsangaben.Ergebnisse.Kinderfreibetrag.ToString("0.0"),
          ""
        });
      }
      table.add_row();
      table.get_cell(2).text = "-";
      table.get_cell(3).text = "Kirchensteuerpflichtig: " + (this.person.Kirchensteuerpflichtig ? "Ja" : "Nein");
      // The row for the state of the workplace appears only when church tax applies, the
      // deviating-state flag is set and the two states really differ. A flag that names the same
      // state shows nothing extra.
      if (this.person.Kirchensteuerpflichtig && this.person.AbweichendesBundesland && this.person.BundeslandFuerKirchensteuer != this.person.Bundesland)
      {
        table.add_row();
        table.get_cell(2).text = "-";
        table.get_cell(3).text = "Bundesland (Betriebsstätte): " + BundeslandConverter.Convert(this.person.BundeslandFuerKirchensteuer);
      }
      if (this.person.Gehaltsangaben.GeltwerterVorteil != 0.0)
      {
        table.add_row();
        table.get_cell(2).text = "-";
        table.get_cell(3).text = "Monatlicher Geldwerter Vorteil: " + this.person.Gehaltsangaben.GeltwerterVorteil.toEuroString(eStringFormatZero.KeineNachkommaStellen, false);
      }
      if (this.person.Gehaltsangaben.Sonderzahlung1.Betrag != 0.0)
      {
        table.add_row();
        table.get_cell(2).text = "-";
        table.get_cell(3).text = this.person.Gehaltsangaben.Sonderzahlung1.PrintText;
      }
      if (this.person.Gehaltsangaben.Sonderzahlung2.Betrag != 0.0)
      {
        table.add_row();
        table.get_cell(2).text = "-";
        table.get_cell(3).text = this.person.Gehaltsangaben.Sonderzahlung2.PrintText;
      }
      if (this.person.Gehaltsangaben.Sonderzahlung3.Betrag != 0.0)
      {
        table.add_row();
        table.get_cell(2).text = "-";
        table.get_cell(3).text = this.person.Gehaltsangaben.Sonderzahlung3.PrintText;
      }
      if (this.person.Gehaltsangaben.FreiHinzurechnungBetrag != 0.0)
      {
        table.add_row();
        table.get_cell(2).text = "-";
        table.get_cell(3).text = "Frei- (+) Hinzurechnungs- (-) Betrag p. a.: " + this.person.Gehaltsangaben.FreiHinzurechnungBetrag.toEuroString(eStringFormatZero.KeineNachkommaStellen, false);
        // This amount may be positive or negative, as its label says, so `RedIfNeg` is applied to
        // this row as soon as it is written.
        this.pdfWrapper.RedIfNeg(table.row);
      }
      // Income is listed only when the result's visibility flag is `Visible`. Any other value
      // hides the row.
      if (this.person.Ergebnisse.ZeigeEinkeunfte == eVisibility.Visible)
      {
        table.add_row();
        table.get_cell(2).text = "-";
        table.get_cell(3).text = "Einkünfte p. a. (vor Steuern und SV): " + this.person.Gehaltsangaben.Einkuenfte.toEuroString(eStringFormatZero.KeineNachkommaStellen, false);
      }
      // The ZVK block is added only for a setting other than `keine`. The border on the current
      // last row separates it from the income group.
      if (this.person.Gehaltsangaben.Zusatzversorgung != eZusatzversorgung.keine)
      {
        table.row.borders(2);
        table.add_row();
        table.get_cell(1).Font(PdfConstants.bold_font).text = "Zusatzversorgung (ZVK)";
        table.get_cell(2).text = "-";
        table.get_cell(3).text = ZusatzversorgungConverter.Convert(this.person.Gehaltsangaben.Zusatzversorgung);
        // The levy row appears when either share is non-zero and shows both parts with their sum,
        // e.g. 1.5 and 2.0 percent give a total of 3.5 percent before formatting.
        if (this.person.Gehaltsangaben.ZVKArbeitgeberumlage != 0.0 || this.person.Gehaltsangaben.ZVKArbeitnehmerumlage != 0.0)
        {
          table.add_row();
          table.get_cell(2).text = "-";
          table.get_cell(3).text = string.Concat(new string[]
          {
            "Umlage (Arbeitgeber- /Arbeitnehmer-Anteil): ",
            this.person.Gehaltsangaben.ZVKArbeitgeberumlage.toProzentString(true),
            " + ",
            this.person.Gehaltsangaben.ZVKArbeitnehmerumlage.toProzentString(true),
            " = ",
            (this.person.Gehaltsangaben.ZVKArbeitgeberumlage + this.person.Gehaltsangaben.ZVKArbeitnehmerumlage).toProzentString(true)
          });
        }
        // The capital-funding contributions follow the same pattern: the row appears if either
        // share is non-zero and shows both shares plus their sum.
        if (this.person.Gehaltsangaben.ZVKAGBeitragKapitaldeckung != 0.0 || this.person.Gehaltsangaben.ZVKANBeitragKapitaldeckung != 0.0)
        {
          table.add_row();
          table.get_cell(2).text = "-";
          table.get_cell(3).text = string.Concat(new string[]
          {
            "Beitrag zum Kapitaldeckungsverfahren (AG- /AN-Anteil): ",
            this.person.Gehaltsangaben.ZVKAGBeitragKapitaldeckung.toProzentString(true),
            " + ",
            this.person.Gehaltsangaben.ZVKANBeitragKapitaldeckung.toProzentString(true),
            " = ",
            (this.person.Gehaltsangaben.ZVKAGBeitragKapitaldeckung + this.person.Gehaltsangaben.ZVKANBeitragKapitaldeckung).toProzentString(true)
          });
        }
        // The flat-tax and limit rows are always part of the ZVK block, whatever the entered
        // values.
        table.add_row();
        table.get_cell(2).text = "-";
        table.get_cell(3).text = "AG trägt die volle Pauschalsteuer (146 €): " + JaNeinConverter.Convert(this.person.Gehaltsangaben.ZVKAGVollePauschalsteuer);
        table.add_row();
        table.get_cell(2).text = "-";
        table.get_cell(3).text = "Grenze für pauschale Versteuerung der Umlagen (§ 40 b EStG): " + this.person.Gehaltsangaben.ZVKMaxPauschalversteuert.toEuroString(eStringFormatZero.KeineNachkommaStellen, false);
        // The ZVK-liable gross salary is listed only when it is non-zero.
        if (this.person.Gehaltsangaben.ZVKPflichtigesBrutto != 0.0)
        {
          table.add_row();
          table.get_cell(2).text = "-";
          table.get_cell(3).text = "ZVK-pflichtiges Bruttogehalt: " + this.person.Gehaltsangaben.ZVKPflichtigesBrutto.toEuroString(eStringFormatZero.KeineNachkommaStellen, false);
        }
      }
      // `RedIfNeg` is applied once more to the whole table, after all optional rows exist.
      this.pdfWrapper.RedIfNeg(table.all);
      table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), true);
      return table.GetHeight(-1);
    }

    /// <summary>
    /// Renders the low-income additional details as a two-column table of label and answer. It can
    /// skip drawing to measure its height only.
    /// </summary>
    private double RenderAdditionalInfoSection(bool draw = true)
    {
      // The headline contains the Midijob limit for the case's forecast date, formatted without
      // decimals.
      TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), new List<double> { 8.0, 8.5 }, new XPoint(PdfConstants.distance_border_left, this.currentY), this.pdfWrapper.GetGFXLast(), PdfConstants.table_width, string.Concat(new string[]
      {
        this.GetSectionPrefix(),
        " Zusatzangaben (nur relevant für Einkommen unter ",
        Rechengroessen.MidijobGrenze(this.caseFile.Prognosedatum).toEuroString(eStringFormatZero.KeineNachkommaStellen, false),
        " mtl.)"
      }), false);
      // The cover-outline entry is written only for a call that draws, so measuring does not
      // register the headline.
      if (draw)
      {
        this.coverOutline.Add(table.headline, this.pdfWrapper.CurrPageNumber);
      }
      // The row for the low-income rule appears only when `BerufsgruppeConverter.isAN` accepts the
      // person's group.
      if (BerufsgruppeConverter.isAN(this.person.Berufsgruppe))
      {
        table.add_row();
        // The threshold shown is the Minijob limit for the forecast date plus 0.01, formatted
        // without decimals. The label has a manual line break.
        table.get_cell(1).text = "Regelung für Einkommen unter der Gleitzonen-\r\nregelung von derzeit " + (Rechengroessen.MinijobGrenze(this.caseFile.Prognosedatum) + 0.01).toEuroString(eStringFormatZero.KeineNachkommaStellen, false) + " anwenden";
        table.get_cell(2).text = RegelungUnter400Converter.Convert(this.person.Gehaltsangaben.RegelungUnter400Euro);
      }
      table.add_row();
      table.get_cell(1).text = "Beschäftigung in einem Privathaushalt (Minijob)";
      table.get_cell(2).text = JaNeinConverter.Convert(this.person.Gehaltsangaben.Minijob_Beschaeftigung_Privathaushalt);
      table.add_row();
      table.get_cell(1).text = "Rentenversicherungspflichtig (Minijob)";
      table.get_cell(2).text = JaNeinConverter.Convert(this.person.Gehaltsangaben.Minijob_Beitragsaufstockung_GRV);
      table.add_row();
      table.get_cell(1).text = "Gleitzonenregelung für RV / KV / PV / AV";
      // The four insurance branches are joined into one yes/no string separated by slashes.
      table.get_cell(2).text = JaNeinConverter.Convert(this.person.Gehaltsangaben.GleitzonenregelungRV) + " / " + JaNeinConverter.Convert(this.person.Gehaltsangaben.GleitzonenregelungKV) + " / " + JaNeinConverter.Convert(this.person.Gehaltsangaben.GleitzonenregelungRV) + " / " + JaNeinConverter.Convert(this.person.Gehaltsangaben.GleitzonenregelungAV);
      // Labels are left-aligned and answers right-aligned, set after all rows exist.
      table.get_column(1).HAlign(HAlignment.Left);
      table.get_column(2).HAlign(HAlignment.Right);
      if (draw)
      {
        table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), true);
      }
      // Returns the height even without drawing, which lets a caller learn the section's size in
      // advance.
      return table.GetHeight(-1);
    }
  }
}
