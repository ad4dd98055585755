/*
 * Appends rows to a TableNeu_NEU table model for the financial analysis PDF, and builds the
 * label/value lists that describe pension contracts and other insurances. Every row helper works
 * by calling add_row and then styling that row through get_cell, row and row_height, so the order
 * of calls decides which row receives each setting. Cells 1–3 form a left block and cells 5–7 a
 * right block, with cell 4 between them. The value rows are framed by two thin padding rows, and
 * the spacer rows are banded. The Build… methods read a Vorsorge or SonstigeVersicherung and
 * return (Typ, Info) pairs in a fixed order, leaving out zero amounts and blank texts.
 */
#nullable disable
using DrawingWrapper.FromPDFGenerator;
using DrawingWrapper.FromPDFGenerator.FinanzSelbstCheck;
using Finanzplaner;
using Finanzplaner.Daten3P.VI;
using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using Finanzplaner.Ressourcen;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows;

#nullable disable
namespace Finanzplaner.PDFGenerator;

public sealed partial class FinanzAnalyse_Norm_Printer_Erfassungsstrecke
{
  /// <summary>
  /// Writes a heading/detail block followed by a total row. Each heading entry overwrites the
  /// remembered heading, so the total is labelled with the last heading seen, or "Summe --" if
  /// there was none. For entries [heading "Einnahmen", "Gehalt" 3000, "Miete" 500], the output is
  /// the heading row, an empty row, the two detail rows and then "Summe Einnahmen".
  /// </summary>
  private void AddAnalysisRows(
    List<FinanzAnalyseNormEinAusgabe> entries,
    ref FinanzAnalyse_Norm_Printer_Erfassungsstrecke.IncomeSectionContext context)
  {
    string heading = "--";
    foreach (FinanzAnalyseNormEinAusgabe analyseNormEinAusgabe in entries)
    {
      if (analyseNormEinAusgabe.Ueberschrift)
      {
        heading = analyseNormEinAusgabe.Beschreibung;
        context.Table.add_row();
        // The heading cell spans the summed widths of all columns in context.ColumnWidths, so the title is
        // not clipped to the narrow first column.
        context.Table.get_cell(1).Width(context.ColumnWidths.Sum());
        // The null fallback applies only to headings; detail rows pass Beschreibung to Text
        // unchanged.
        context.Table.get_cell(1).Text(analyseNormEinAusgabe.Beschreibung ?? "");
        context.Table.row.Font(PdfConstants.FontRoboto13Regular);
        // This extra empty row leaves a gap between the heading and the first detail row.
        context.Table.add_row();
      }
      else
      {
        context.Table.add_row();
        context.Table.get_cell(4).Text(analyseNormEinAusgabe.Beschreibung);
        context.Table.row.Font(PdfConstants.FontRoboto9Regular);
        context.Table.get_cell(5).Text(analyseNormEinAusgabe.Wert.toEuroStringOhneCents());
        // The height is set after this row's cells, and it applies to the detail row just added.
        context.Table.row_height = 1.0;
        context.Table.get_cell(2).BgColor(XColors.LightGray);
      }
    }
    // The total is taken over every entry through the cached GetNonHeadingAmount delegate, not
    // only over the entries after the last heading, so multiple headings still share one sum.
    double num = entries.Sum<FinanzAnalyseNormEinAusgabe>(new Func<FinanzAnalyseNormEinAusgabe, double>(FinanzAnalyse_Norm_Printer_Erfassungsstrecke.DelegateCache.Instance.GetNonHeadingAmount));
    context.Table.add_row();
    context.Table.get_cell(4).Text("Summe " + heading);
    context.Table.row.Font(PdfConstants.FontRoboto9Bold);
    context.Table.get_cell(5).Text(num.toEuroStringOhneCents());
    context.Table.get_cell(2).BgColor(XColors.LightGray);
    // Only the label and amount cells of the total row get borders(2), which sets it apart from
    // the detail rows above.
    context.Table.get_cell(4).borders(2);
    context.Table.get_cell(5).borders(2);
  }

  /// <summary>
  /// Emits three rows: a padding row of style.Padding2, the content row, and a closing padding row
  /// of the same height. A null label leaves the left block empty, and a null rightLabel leaves
  /// cells 6 and 7 empty. Both can be null, which produces empty spacing only.
  /// </summary>
  private static void AddValueRow(
    TableNeu_NEU table,
    string label,
    double value,
    string icon,
    [Optional, DefaultParameterValue(null)] string rightLabel,
    [Optional, DefaultParameterValue(0.0)] double rightValue,
    ref FinanzAnalyse_Norm_Printer_Erfassungsstrecke.RowStyle style)
  {
    table.add_row();
    table.row_height = style.Padding2;
    table.add_row();
    if (label != null)
    {
      if (!string.IsNullOrWhiteSpace(icon))
      {
        // This flag marks the text in cell 1 as an icon-font glyph rather than ordinary text, and
        // the Dranevel font is applied to it.
        table.get_cell(1).IsFipoFontImage = true;
        table.get_cell(1).Text(icon).Font(PdfConstants.FontDranevel20).Y_TextOffset(-0.05).XOffset(-0.1).FgColor(style.NeutralColor);
        // Shifts the label right by 0.65 to make room for the glyph drawn in cell 1; without an
        // icon the label stays at its normal position.
        table.get_cell(2).XOffset(0.65);
      }
      table.get_cell(2).Text(label);
      table.get_cell(3).Text(value.toEuroStringOhneCents());
      if (value < 0.0)
        table.get_cell(3).FgColor(XColors.Red);
      table.get_cell(2).Font(PdfConstants.FontRoboto11Regular).FgColor(style.MidDarkColor);
      table.get_cell(3).Font(PdfConstants.FontRoboto13Bold).FgColor(style.DarkestColor);
    }
    if (rightLabel != null)
    {
      table.get_cell(6).Text(rightLabel);
      table.get_cell(7).Text(rightValue.toEuroStringOhneCents());
      if (rightValue < 0.0)
        table.get_cell(7).FgColor(XColors.Red);
      table.get_cell(6).Font(PdfConstants.FontRoboto11Regular).FgColor(style.MidDarkColor);
      table.get_cell(7).Font(PdfConstants.FontRoboto11Bold).FgColor(style.DarkestColor);
    }
    // Vertical centring is applied once to the whole content row, after both blocks are filled.
    table.row.VAlign(VAlignment.Center);
    table.add_row();
    table.row_height = style.Padding2;
  }

  /// <summary>
  /// Draws a labelled row inside a vertical band of style.LightColor in cell 1. The band covers the
  /// content row and, unless isFirst or isLast, also the padding rows above and below. Consecutive
  /// calls therefore join into one continuous band that starts at the first content row and ends at
  /// the last one.
  /// </summary>
  private static void AddSpacerRow(
    TableNeu_NEU table,
    string label,
    double value,
    bool isFirst,
    bool isLast,
    ref FinanzAnalyse_Norm_Printer_Erfassungsstrecke.RowStyle style)
  {
    XColor xcolor = style.LightColor;
    table.add_row();
    if (!isFirst)
      table.get_cell(1).BgColor(xcolor);
    table.row_height = style.Padding2;
    table.add_row();
    table.get_cell(1).BgColor(xcolor);
    // The width is reduced by the same 0.35 used as offset. With a ColumnWidthRatio of 5.0, the
    // label starts 0.35 in and is 4.65 wide.
    table.get_cell(2).XOffset(0.35).Width(style.ColumnWidthRatio - 0.35);
    table.get_cell(2).Text(label);
    table.get_cell(3).Text(value.toEuroStringOhneCents());
    table.row.VAlign(VAlignment.Center);
    table.get_cell(2).Font(PdfConstants.FontRoboto11Regular);
    table.get_cell(3).Font(PdfConstants.FontRoboto11Regular);
    // The foreground colour is set on the row after the fonts, so both the label and the amount
    // use MidColor.
    table.row.FgColor(style.MidColor);
    table.add_row();
    if (!isLast)
      table.get_cell(1).BgColor(xcolor);
    table.row_height = style.Padding2;
  }

  /// <summary>
  /// Adds two rows of height 0.2. The first carries borders(2) on the left block, the right block
  /// or both. The second is plain spacing below the line. Cell 4 is never bordered, which leaves a
  /// gap between the two blocks. If both flags are false, only 0.4 of empty space is added.
  /// </summary>
  internal static void AddBorderRow(TableNeu_NEU table, bool leftColumns = true, bool rightColumns = false)
  {
    double num = 0.2;
    table.add_row();
    table.row_height = num;
    if (leftColumns)
    {
      table.get_cell(1).borders(2);
      table.get_cell(2).borders(2);
      table.get_cell(3).borders(2);
    }
    if (rightColumns)
    {
      table.get_cell(5).borders(2);
      table.get_cell(6).borders(2);
      table.get_cell(7).borders(2);
    }
    table.add_row();
    table.row_height = num;
  }

  /// <summary>
  /// Adds a 0.3 gap, the heading row in 14-point Roboto, and a 0.4 gap, so the next content starts
  /// below the heading.
  /// </summary>
  internal static void AddHeadingRow2(TableNeu_NEU table, string heading)
  {
    table.add_row();
    table.row_height = 0.3;
    table.add_row();
    table.get_cell(1).Text(heading);
    table.row.VAlign(VAlignment.Center).Font(PdfConstants.FontRoboto14Regular);
    table.add_row();
    table.row_height = 0.4;
  }

  /// <summary>
  /// Lays out rows exactly like AddValueRow, but takes a HeaderStyle. It reads the same
  /// NeutralColor, MidDarkColor, DarkestColor and Padding2 members from it.
  /// </summary>
  private static void AddCapitalValueRow(
    TableNeu_NEU table,
    string label,
    double value,
    string icon,
    [Optional, DefaultParameterValue(null)] string rightLabel,
    [Optional, DefaultParameterValue(0.0)] double rightValue,
    ref FinanzAnalyse_Norm_Printer_Erfassungsstrecke.HeaderStyle style)
  {
    table.add_row();
    table.row_height = style.Padding2;
    table.add_row();
    if (label != null)
    {
      if (!string.IsNullOrWhiteSpace(icon))
      {
        table.get_cell(1).IsFipoFontImage = true;
        table.get_cell(1).Text(icon).Font(PdfConstants.FontDranevel20).Y_TextOffset(-0.05).XOffset(-0.1).FgColor(style.NeutralColor);
        table.get_cell(2).XOffset(0.65);
      }
      table.get_cell(2).Text(label);
      table.get_cell(3).Text(value.toEuroStringOhneCents());
      if (value < 0.0)
        table.get_cell(3).FgColor(XColors.Red);
      table.get_cell(2).Font(PdfConstants.FontRoboto11Regular).FgColor(style.MidDarkColor);
      table.get_cell(3).Font(PdfConstants.FontRoboto13Bold).FgColor(style.DarkestColor);
    }
    if (rightLabel != null)
    {
      table.get_cell(6).Text(rightLabel);
      table.get_cell(7).Text(rightValue.toEuroStringOhneCents());
      if (rightValue < 0.0)
        table.get_cell(7).FgColor(XColors.Red);
      table.get_cell(6).Font(PdfConstants.FontRoboto11Regular).FgColor(style.MidDarkColor);
      table.get_cell(7).Font(PdfConstants.FontRoboto11Bold).FgColor(style.DarkestColor);
    }
    table.row.VAlign(VAlignment.Center);
    table.add_row();
    table.row_height = style.Padding2;
  }

  /// <summary>
  /// Adds the same two 0.2-high rows with borders(2) on cells 1–3 and/or 5–7 as AddBorderRow.
  /// </summary>
  internal static void AddBorderRow2(TableNeu_NEU table, bool leftColumns = true, bool rightColumns = false)
  {
    double num = 0.2;
    table.add_row();
    table.row_height = num;
    if (leftColumns)
    {
      table.get_cell(1).borders(2);
      table.get_cell(2).borders(2);
      table.get_cell(3).borders(2);
    }
    if (rightColumns)
    {
      table.get_cell(5).borders(2);
      table.get_cell(6).borders(2);
      table.get_cell(7).borders(2);
    }
    table.add_row();
    table.row_height = num;
  }

  /// <summary>
  /// Returns up to three pairs in the order Rente, EM-Rente, Gesellschaft, skipping zero amounts
  /// and a blank company. Both amounts are labelled "(monatlich)" whatever their Zahlungsweise is,
  /// and the list is empty if nothing is set.
  /// </summary>
  internal static List<(string Typ, string Info)> BuildVorsorgeDetails(Vorsorge vorsorge)
  {
    List<(string, string)> valueTupleList = new List<(string, string)>();
    double betrag = vorsorge.ZahlungsstromAuszahlungsphase.Betrag;
    if (betrag != 0.0)
      valueTupleList.Add(("Rente", betrag.toEuroStringOhneCents() + " (monatlich)"));
    double garanteRente = vorsorge.LeistungenEUBU.GarantieRente;
    if (garanteRente != 0.0)
      valueTupleList.Add(("EM-Rente", garanteRente.toEuroStringOhneCents() + " (monatlich)"));
    if (!string.IsNullOrWhiteSpace(vorsorge.Gesellschaft))
      valueTupleList.Add(("Gesellschaft", vorsorge.Gesellschaft));
    return valueTupleList;
  }

  /// <summary>
  /// Adds the payment frequency to each amount through ZahlungsweiseConverter. In Rentenphase print
  /// mode the Beitrag line is left out, and Auszahlungsbeginn is shown instead if the start date's
  /// year is not 1, the year of an unset DateTime.
  /// </summary>
  private List<(string Typ, string Info)> BuildVorsorgeDetailsWithPayments(Vorsorge vorsorge)
  {
    List<(string, string)> valueTupleList = new List<(string, string)>();
    double betrag1 = vorsorge.ZahlungsstromAuszahlungsphase.Betrag;
    if (betrag1 != 0.0)
      valueTupleList.Add(("Rente", betrag1.toEuroStringOhneCents() + " (" + ZahlungsweiseConverter.Convert(vorsorge.ZahlungsstromAuszahlungsphase.Zahlungsweise) + ")"));
    double betrag2 = vorsorge.ZahlungsstromEinzahlungsphase.Betrag;
    if (betrag2 != 0.0 && this.printMode != ePrintMode.Rentenphase)
      valueTupleList.Add(("Beitrag", betrag2.toEuroStringOhneCents() + " (" + ZahlungsweiseConverter.Convert(vorsorge.ZahlungsstromEinzahlungsphase.Zahlungsweise) + ")"));
    if (vorsorge.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt.Year != 1 && this.printMode == ePrintMode.Rentenphase)
      valueTupleList.Add(("Auszahlungsbeginn", vorsorge.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt.toShortGermanDateString()));
    double rueckkaufswert = vorsorge.Rueckkaufswert;
    if (rueckkaufswert != 0.0)
      valueTupleList.Add(("Rueckkaufswert", rueckkaufswert.toEuroStringOhneCents()));
    if (!string.IsNullOrWhiteSpace(vorsorge.Gesellschaft))
      valueTupleList.Add(("Gesellschaft", vorsorge.Gesellschaft));
    return valueTupleList;
  }

  /// <summary>
  /// Always starts with Versicherungsnehmer. It then adds one line per active insured risk that
  /// resolves to a property or an asset of the current case, and finally the pieces of
  /// Leistungsbeschreibung. Risks of other kinds, inactive risks and risks with no matching object
  /// add nothing.
  /// </summary>
  private List<(string Typ, string Info)> BuildOtherInsuranceDetails(SonstigeVersicherung versicherung)
  {
    List<(string, string)> valueTupleList = new List<(string, string)>();
    valueTupleList.Add(("Versicherungsnehmer", this.PersonNamesOf(Person3pConverter.ListFromZuordnung(versicherung.Zuordnung))));
    double betrag = versicherung.Einzahlung.Betrag;
    if (betrag != 0.0)
      valueTupleList.Add(("Beitrag", betrag.toEuroStringOhneCents() + " (" + ZahlungsweiseConverter.Convert(versicherung.Einzahlung.Zahlungsweise) + ")"));
    if (!string.IsNullOrWhiteSpace(versicherung.Gesellschaft))
      valueTupleList.Add(("Gesellschaft", versicherung.Gesellschaft));
    foreach (VersicherteRisikoEintrag objekt in versicherung.Leistungen.VersichertesRisiko.Objekte)
    {
      // A fresh filter is created for each risk because its Matches… methods are passed as
      // predicates. Each predicate must see the Risk of its own iteration.
      FinanzAnalyse_Norm_Printer_Erfassungsstrecke.InsuredRiskFilter riskFilter = new FinanzAnalyse_Norm_Printer_Erfassungsstrecke.InsuredRiskFilter();
      riskFilter.Risk = objekt;
      if (riskFilter.Risk.Aktiv)
      {
        eVersichertesRisiko versichertesRisiko = riskFilter.Risk.VersichertesRisiko;
        switch (versichertesRisiko)
        {
          case eVersichertesRisiko.HausUndGrund:
          case eVersichertesRisiko.Immobilie:
          case eVersichertesRisiko.Oeltank:
          case eVersichertesRisiko.BauSanierung:
          case eVersichertesRisiko.Photovoltaikanlage:
            Immobilie immobilie = this.currentCase.Immobilien.Liste.FirstOrDefault<Immobilie>(new Func<Immobilie, bool>(riskFilter.MatchesRiskObjectImmobilie));
            if (immobilie != null)
            {
              // An empty Typ marks a continuation line. The text combines the risk name with the
              // matched property's type.
              valueTupleList.Add(("", VersichertesRisikoConverter.Convert(riskFilter.Risk.VersichertesRisiko) + " (" + this.DescribePropertyType(immobilie) + ")"));
              continue;
            }
            continue;
          default:
            switch (versichertesRisiko)
            {
              case eVersichertesRisiko.KFZ:
              case eVersichertesRisiko.Luftfahrzeug:
              case eVersichertesRisiko.Wasserfahrzeug:
              case eVersichertesRisiko.SonstigesLandfahrzeug:
              case eVersichertesRisiko.Hund:
              case eVersichertesRisiko.BesondereTaetigkeit:
              case eVersichertesRisiko.Pferd:
                VermoegensWert vermoegensWert = this.currentCase.Vermoegenswerte.Liste.FirstOrDefault<VermoegensWert>(new Func<VermoegensWert, bool>(riskFilter.MatchesRiskObjectAsset));
                if (vermoegensWert != null)
                {
                  string str = vermoegensWert.BeschreibungsText;
                  if (vermoegensWert.Rufname != null)
                    str = str + " " + vermoegensWert.Rufname;
                  // Every risk kind in this group is labelled "Tier", including vehicles and
                  // activities. The text is the asset description, followed by its Rufname when
                  // that is not null.
                  valueTupleList.Add(("Tier", str));
                  continue;
                }
                continue;
              default:
                continue;
            }
        }
      }
    }
    string versichertePersonen = versicherung.Leistungen.VersichertePersonen.GetVersichertePersonen();
    if (!string.IsNullOrWhiteSpace(versicherung.Ergebnisse.Leistungsbeschreibung))
    {
      // One leading "(" and one trailing ")" are removed, and the rest is split on ", ". For "(A,
      // B)" this yields "A" and "B".
      string input = versicherung.Ergebnisse.Leistungsbeschreibung;
      if (input.StartsWith("("))
        input = input.Substring(1, input.Length - 1);
      if (input.EndsWith(")"))
        input = input.Substring(0, input.Length - 1);
      foreach (string str1 in Regex.Split(input, ", "))
      {
        string result = str1.Trim();
        // A piece is skipped when it equals the converted Versicherungssparte. The comparison uses
        // the untrimmed piece, while the added text is trimmed.
        if (str1 != VersicherungsspartenConverter.Convert(versicherung.Versicherungssparte))
          valueTupleList.Add(("", result));
      }
    }
    return valueTupleList;
  }

  /// <summary>
  /// Uses the same Versicherungsnehmer, Beitrag and Gesellschaft lines as the details view, hiding
  /// Beitrag in Rentenphase mode, and adds a Rente line when EUBU.Rente is not zero. Every piece of
  /// Leistungsbeschreibung is added, with no filtering against the Sparte.
  /// </summary>
  private List<(string Typ, string Info)> BuildOtherInsuranceSummary(SonstigeVersicherung versicherung)
  {
    List<(string, string)> valueTupleList = new List<(string, string)>();
    valueTupleList.Add(("Versicherungsnehmer", this.PersonNamesOf(Person3pConverter.ListFromZuordnung(versicherung.Zuordnung))));
    double betrag = versicherung.Einzahlung.Betrag;
    if (betrag != 0.0 && this.printMode != ePrintMode.Rentenphase)
      valueTupleList.Add(("Beitrag", betrag.toEuroStringOhneCents() + " (" + ZahlungsweiseConverter.Convert(versicherung.Einzahlung.Zahlungsweise) + ")"));
    double rente = versicherung.Leistungen.EUBU.Rente;
    if (rente != 0.0)
      valueTupleList.Add(("Rente", rente.toEuroStringOhneCents() + " (" + ZahlungsweiseConverter.Convert(versicherung.Einzahlung.Zahlungsweise) + ")"));
    if (!string.IsNullOrWhiteSpace(versicherung.Gesellschaft))
      valueTupleList.Add(("Gesellschaft", versicherung.Gesellschaft));
    bool noInsuredPersons = string.IsNullOrEmpty(versicherung.Leistungen.VersichertePersonen.GetVersichertePersonen());
    if (!string.IsNullOrWhiteSpace(versicherung.Ergebnisse.Leistungsbeschreibung))
    {
      string input = versicherung.Ergebnisse.Leistungsbeschreibung;
      if (input.StartsWith("("))
        input = input.Substring(1, input.Length - 1);
      if (input.EndsWith(")"))
        input = input.Substring(0, input.Length - 1);
      foreach (string str in Regex.Split(input, ", "))
        valueTupleList.Add(("", str.Trim()));
    }
    return valueTupleList;
  }

  /// <summary>
  /// A plain field holder for one analysis row. Prefix and Suffix start as empty strings, while the
  /// other text fields start as null.
  /// </summary>
  internal sealed class AnalysisRow
  {
    public string Prefix = "";
    public string Suffix = "";
    public string Title;
    public XColor Background;
    public string Foreground;
    public string Footer;
    public string Note;
    public double Width;
    public bool IsBold;
    public bool IsVisible;
  }
}
