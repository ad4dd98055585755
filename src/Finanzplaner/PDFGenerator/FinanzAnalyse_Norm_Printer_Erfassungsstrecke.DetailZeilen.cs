/*
 * Builds the detail rows and table rows for a financial analysis PDF. One group of methods turns a
 * case item (savings goal, money investment, pension, asset, insurance, participation or loan)
 * into a list of label/value pairs. Each pair holds a German label and an already formatted
 * string, and empty or zero values are mostly left out. Several of these lists change with
 * printMode: the RdLight layout drops payment mode and contributions and shows payout data
 * instead. The static table helpers each add a few rows to a TableNeu_NEU and style them. They set
 * height, text and fonts right after each add_row, so each setting applies to the row just added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using PdfSharp.Drawing;
using Finanzplaner;
using Finanzplaner.Daten3P.VI;
using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Finanzierungsrechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using Rechner = Finanzplaner.Rechner;
using DrawingWrapper.FromPDFGenerator.FinanzSelbstCheck;

namespace Finanzplaner.PDFGenerator
{
    public sealed partial class FinanzAnalyse_Norm_Printer_Erfassungsstrecke
    {
        /// <summary>
        /// Adds the child at the given position of Case3P.Kinder (0 for the first) as Kind1,
        /// Kind2 ... to the list, once; past Kind15 there is no value and nothing is added.
        /// </summary>
        private static void AddChildPerson(int index, List<ePerson3P_VI> list)
        {
            // The child's value is computed by enum arithmetic, so this relies on the child
            // members running in order from Kind1 up to Kind15. For example, index 2 gives Kind3,
            // and index 15 gives a value above Kind15, which the check below rejects.
            ePerson3P_VI kind = ePerson3P_VI.Kind1 + index;
            // A negative index is rejected as well, and the Contains check keeps each child from
            // being listed twice.
            if (index >= 0 && kind <= ePerson3P_VI.Kind15 && !list.Contains(kind))
            {
                list.Add(kind);
            }
        }

        /// <summary>
        /// Lists every person who owns at least one asset of the given type, in the fixed order
        /// customer, partner, then children. An empty list means no asset of that type is assigned
        /// to anyone.
        /// </summary>
        private List<ePerson3P_VI> PersonsForAssetType(eArtVermoegenswert kind)
        {
            List<ePerson3P_VI> list = new List<ePerson3P_VI>();
            if (currentCase.Vermoegenswerte.Liste.Any((VermoegensWert x) => x.ArtVermoegenswert == kind && x.Zuordnung == Assignment.Kunde))
            {
                list.Add(ePerson3P_VI.Kunde);
            }
            // The partner is only considered when the case has a partner, even if assets carry the
            // Partner assignment.
            if (hasPartner && currentCase.Vermoegenswerte.Liste.Any((VermoegensWert x) => x.ArtVermoegenswert == kind && x.Zuordnung == Assignment.Partner))
            {
                list.Add(ePerson3P_VI.Partner);
            }
            if (Case3P.Kinder != null)
            {
                int i = 0;
                while (i < Case3P.Kinder.Count)
                {
                    // The i-th child's assignment value is 3 + i, so the first child (i = 0)
                    // matches assignment value 3 and is added as Kind1.
                    if (currentCase.Vermoegenswerte.Liste.Any((VermoegensWert x) => x.ArtVermoegenswert == kind && x.Zuordnung == (Assignment)(3 + i)))
                    {
                        AddChildPerson(i, list);
                    }
                    i++;
                }
            }
            return list;
        }

        /// <summary>
        /// Each optional field adds its row only when set, so a goal with nothing filled in gives
        /// an empty list. The target capital appears under the label "Investitionsbetrag".
        /// </summary>
        internal static List<(string, string)> SavingsGoalRows(Sparziel3P_VI goal)
        {
            List<(string, string)> list = new List<(string, string)>();
            if (goal.Zielkapital.HasValue)
            {
                list.Add(("Investitionsbetrag", goal.Zielkapital.Value.toEuroStringOhneCents()));
            }
            if (goal.ZielZeitpunkt.HasValue)
            {
                list.Add(("Zielzeitpunkt", goal.ZielZeitpunkt.Value.toShortGermanDateString()));
            }
            if (goal.Ersatzinvestition.HasValue)
            {
                // The nullable flag becomes "Ja" or "Nein"; when it is null, no row is added at
                // all.
                string item = (goal.Ersatzinvestition.Value ? "Ja" : "Nein");
                list.Add(("Ersatzinvestition", item));
            }
            return list;
        }

        /// <summary>
        /// The rows come out in a fixed order: holders, value, institute, deposit, then either the
        /// payment mode (normal layouts) or the payout start and amount (RdLight).
        /// </summary>
        private List<(string, string)> MoneyInvestmentRows(Geldanlage3P_VI investment)
        {
            List<(string, string)> list = new List<(string, string)>();
            // Monthly is passed as the default value for converting the stored payment mode.
            eZahlungsweise zahlweise = Zahlweise3pConverter.ToZahlweise(investment.Zahlweise, eZahlungsweise.Monat);
            if (investment.Kontoinhaber != null && investment.Kontoinhaber.Count > 0)
            {
                list.Add(("Kontoinhaber", PersonNamesOf(investment.Kontoinhaber)));
            }
            // A value of exactly zero is treated as not entered and gets no row; the same holds
            // for the deposit below.
            if (investment.AktuellerWert.Value != 0)
            {
                list.Add(("Wert", investment.AktuellerWert.Value.toEuroStringOhneCents()));
            }
            if (!string.IsNullOrWhiteSpace(investment.Institut))
            {
                list.Add(("Institut", investment.Institut));
            }
            if (investment.Einzahlung.Value != 0)
            {
                list.Add(("Einzahlungsbetrag", investment.Einzahlung.Value.toEuroStringOhneCents()));
            }
            // The RdLight (pension gap) layout shows the payout side (start and amount) instead of the
            // payment mode.
            if (printMode != ePrintMode.RdLight)
            {
                list.Add(("Zahlweise", ZahlungsweiseConverter.Convert(zahlweise)));
            }
            // A date in year 1 is DateTime's default value, so it counts as unset and is not
            // printed.
            if (investment.Auszahlungsbeginn.HasValue && investment.Auszahlungsbeginn.Value.Year != 1 && printMode == ePrintMode.RdLight)
            {
                list.Add(("Auszahlungsbeginn", investment.Auszahlungsbeginn.Value.toShortGermanDateString()));
            }
            if (investment.Auszahlung.HasValue && investment.Auszahlung != 0.0 && printMode == ePrintMode.RdLight)
            {
                // The payout is formatted with toEuroString and eStringFormatZero.Zero rather than
                // the without-cents formatter used for the other amounts.
                list.Add(("Auszahlung", investment.Auszahlung.Value.toEuroString(eStringFormatZero.Zero, false)));
            }
            return list;
        }

        /// <summary>
        /// A shorter variant of MoneyInvestmentRows without the value row or any payout data. Here
        /// the payment mode comes before the deposit amount.
        /// </summary>
        private List<(string, string)> MoneyInvestmentSummaryRows(Geldanlage3P_VI investment)
        {
            List<(string, string)> list = new List<(string, string)>();
            if (investment.Kontoinhaber != null && investment.Kontoinhaber.Count > 0)
            {
                list.Add(("Kontoinhaber", PersonNamesOf(investment.Kontoinhaber)));
            }
            _ = investment.AktuellerWert.Value;
            if (!string.IsNullOrWhiteSpace(investment.Institut))
            {
                list.Add(("Institut", investment.Institut));
            }
            if (printMode != ePrintMode.RdLight)
            {
                eZahlungsweise zahlweise = Zahlweise3pConverter.ToZahlweise(investment.Zahlweise, eZahlungsweise.Monat);
                list.Add(("Zahlweise", ZahlungsweiseConverter.Convert(zahlweise)));
            }
            double num = investment.Einzahlung.Value;
            if (num != 0.0)
            {
                list.Add(("Einzahlungsbetrag", num.toEuroStringOhneCents()));
            }
            return list;
        }

        /// <summary>
        /// In RdLight the contribution and payment mode are left out, and the payout start and
        /// pension amount are added instead. Policy start and end dates appear in every layout.
        /// </summary>
        private List<(string, string)> PensionRows(Altersvorsorge3P_VI pension)
        {
            List<(string, string)> list = new List<(string, string)>();
            if (pension.Versicherungsnehmer.HasValue)
            {
                // Only the policyholder, a single nullable person, goes through PersonNameOf; the
                // insured persons list goes through PersonNamesOf.
                list.Add(("Versicherungsnehmer", PersonNameOf(pension.Versicherungsnehmer)));
            }
            if (pension.VersichertePersonen != null && pension.VersichertePersonen.Count > 0)
            {
                list.Add(("Versicherte Personen", PersonNamesOf(pension.VersichertePersonen)));
            }
            double num = pension.Beitrag.Value;
            if (num != 0.0 && printMode != ePrintMode.RdLight)
            {
                list.Add(("Beitrag", num.toEuroStringOhneCents()));
            }
            _ = pension.AktuellerWert.Value;
            if (!string.IsNullOrWhiteSpace(pension.Gesellschaft))
            {
                list.Add(("Gesellschaft", pension.Gesellschaft));
            }
            if (printMode != ePrintMode.RdLight)
            {
                eZahlungsweise zahlweise = Zahlweise3pConverter.ToZahlweise(pension.Zahlweise, eZahlungsweise.Monat);
                list.Add(("Zahlweise", ZahlungsweiseConverter.Convert(zahlweise)));
            }
            if (pension.AuszahlungAb.HasValue && pension.AuszahlungAb.Value.Year != 1 && printMode == ePrintMode.RdLight)
            {
                list.Add(("Auszahlungsbeginn", pension.AuszahlungAb.Value.toShortGermanDateString()));
            }
            System.DateTime? value;
            // As in the other builders, a date whose year is 1 is the unset default and is
            // skipped.
            if (pension.Versicherungsbeginn.HasValue)
            {
                value = pension.Versicherungsbeginn;
                if (value.Value.Year != 1)
                {
                    list.Add(("Versicherungsbeginn", pension.Versicherungsbeginn.Value.toShortGermanDateString()));
                }
            }
            value = pension.Versicherungsablauf;
            if (value.HasValue)
            {
                value = pension.Versicherungsablauf;
                if (value.Value.Year != 1)
                {
                    list.Add(("Versicherungsende", pension.Versicherungsablauf.Value.toShortGermanDateString()));
                }
            }
            // The pension amount is shown only in RdLight and only when it is set and not zero.
            if (printMode == ePrintMode.RdLight && pension.Rente.HasValue)
            {
                double num2 = pension.Rente.Value;
                if (num2 != 0.0)
                {
                    list.Add(("Rente", num2.toEuroStringOhneCents()));
                }
            }
            return list;
        }

        /// <summary>
        /// The owner row is always added, even when the assignment yields no person; the
        /// description row depends on a non-empty text.
        /// </summary>
        private List<(string, string)> AssetRows(VermoegensWert asset)
        {
            List<(string, string)> list = new List<(string, string)>();
            if (!string.IsNullOrEmpty(asset.Beschreibung))
            {
                list.Add(("Beschreibung", asset.Beschreibung));
            }
            list.Add(("Eigentümer", PersonNamesOf(Person3pConverter.ListFromZuordnung(asset.Zuordnung))));
            return list;
        }

        /// <summary>
        /// Returns a single owner row labelled "Halter" instead of "Eigentümer"; the description is
        /// not included.
        /// </summary>
        private List<(string, string)> AssetHolderRows(VermoegensWert asset)
        {
            return new List<(string, string)>
			{
				("Halter", PersonNamesOf(Person3pConverter.ListFromZuordnung(asset.Zuordnung)))
			};
        }

        /// <summary>
        /// Holder, surrender value and company are always added, so a zero value or an empty
        /// company still gives a row. Payment mode and contribution come from the payment flow of
        /// the contribution phase.
        /// </summary>
        private List<(string, string)> InsuranceRows(Vorsorge provision)
        {
            List<(string, string)> list = new List<(string, string)>
			{
				("Kontoinhaber", PersonNamesOf(Person3pConverter.ListFromZuordnung(provision.Zuordnung)))
			};
            double num = provision.Rueckkaufswert;
            list.Add(("Wert", num.toEuroStringOhneCents()));
            list.Add(("Institut", provision.Gesellschaft));
            if (printMode != ePrintMode.RdLight)
            {
                list.Add(("Zahlweise", ZahlungsweiseConverter.Convert(provision.ZahlungsstromEinzahlungsphase.Zahlungsweise)));
            }
            num = provision.ZahlungsstromEinzahlungsphase.Betrag;
            // The contribution is dropped when it is zero and also in RdLight, matching how
            // PensionRows handles Beitrag.
            if (num != 0.0 && printMode != ePrintMode.RdLight)
            {
                list.Add(("Einzahlungsbetrag", num.toEuroStringOhneCents()));
            }
            return list;
        }

        /// <summary>
        /// Every row is added unconditionally, even for zero amounts, except the payment mode,
        /// which RdLight leaves out.
        /// </summary>
        private List<(string, string)> ParticipationRows(Rechner.Beteiligung participation)
        {
            List<(string, string)> list = new List<(string, string)>();
            list.Add(("Kontoinhaber", PersonNamesOf(Person3pConverter.ListFromZuordnung(participation.Zuordnung))));
            double num = participation.Wert;
            list.Add(("aktueller Wert", num.toEuroStringOhneCents()));
            if (printMode != ePrintMode.RdLight)
            {
                list.Add(("Zahlweise", ZahlungsweiseConverter.Convert(participation.Beitraege.Zahlungsweise)));
            }
            num = participation.Beitraege.Betrag;
            list.Add(("Einzahlungsbetrag", num.toEuroStringOhneCents()));
            return list;
        }

        /// <summary>
        /// The annuity row joins the amount with its payment mode in parentheses. When the annuity
        /// is zero, only the payment mode is shown, under its own label.
        /// </summary>
        private List<(string, string)> LoanRows(Finanzplaner.Finanzierungsrechner.Finanzierungsrechner calculator, eDarlehenTyp loanType)
        {
            List<(string, string)> list = new List<(string, string)>();
            double num = calculator.Ergebnis.GetRestschuld(new Allgemein.Date(System.DateTime.Now));
            string item = ZahlungsweiseConverter.Convert(calculator.Eingaben.Zahlungsweise_Annuitaet);
            num = calculator.Eingaben.Annuitaet;
            if (num != 0.0)
            {
                list.Add(("Annuität", num.toEuroStringOhneCents() + " (" + item + ")"));
            }
            else
            {
                list.Add(("Zahlweise", item));
            }
            // Property loans get an extra row naming the property linked by ImmobilienFP24ID;
            // when no property matches that id, the row is left out.
            if (loanType == eDarlehenTyp.ImmobilienDarlehen)
            {
                // The property is found by comparing its FP24ID with the id stored in the
                // calculator inputs. The first match is used, and its type description serves as
                // the row label.
                Immobilie immobilie = currentCase.Immobilien.Liste.FirstOrDefault((Immobilie x) => x.FP24ID == calculator.Eingaben.ImmobilienFP24ID);
                if (immobilie != null)
                {
                    list.Add((DescribePropertyType(immobilie), DescribeProperty(immobilie)));
                }
            }
            return list;
        }

        /// <summary>
        /// Adds three rows: a 0.3-high spacer, the title row in cell 1 with the 14 pt font aligned
        /// to the bottom, and a 0.4-high spacer below it.
        /// </summary>
        internal static void AddHeadingRow(TableNeu_NEU table, string title)
        {
            table.add_row();
            table.row_height = 0.3;
            table.add_row();
            table.get_cell(1).Text(title);
            table.row.VAlign(VAlignment.Bottom);
            table.row.Font(PdfConstants.FontRoboto14Regular);
            table.add_row();
            table.row_height = 0.4;
        }

        /// <summary>
        /// A content row sits between two padding rows of style.Padding2 height. A null label
        /// leaves the left pair (cells 2 and 3) empty, and a null rightLabel leaves the right pair
        /// (cells 6 and 7) empty.
        /// </summary>
        private static void AddAmountRow(TableNeu_NEU table, string label, double amount, string icon, [Optional, DefaultParameterValue(null)] string rightLabel, [Optional, DefaultParameterValue(0.0)] double rightAmount, ref BalanceSheetStyle style)
        {
            table.add_row();
            table.row_height = style.Padding2;
            table.add_row();
            if (label != null)
            {
                // An icon goes into cell 1 as a font-image glyph, and the label in cell 2 is
                // shifted right by 0.65 to make room for it.
                if (!string.IsNullOrWhiteSpace(icon))
                {
                    table.get_cell(1).IsFipoFontImage = true;
                    table.get_cell(1).Text(icon);
                    table.get_cell(1).Font(PdfConstants.FontDranevel20);
                    table.get_cell(1).Y_TextOffset(-0.05);
                    table.get_cell(1).XOffset(-0.1);
                    table.get_cell(1).FgColor(style.NeutralColor);
                    table.get_cell(2).XOffset(0.65);
                }
                table.get_cell(2).Text(label);
                table.get_cell(2).Width(100.0);
                table.get_cell(3).Text(amount.toEuroStringOhneCents());
                // Negative amounts are drawn in red. The dark colour set a few lines later also
                // targets cell 3, so the order of these colour calls decides which colour wins.
                if (amount < 0.0)
                {
                    table.get_cell(3).FgColor(XColors.Red);
                }
                table.get_cell(2).Font(PdfConstants.FontRoboto11Regular);
                table.get_cell(2).FgColor(style.MidDarkColor);
                table.get_cell(3).Font(PdfConstants.FontRoboto13Bold);
                table.get_cell(3).FgColor(style.DarkestColor);
            }
            if (rightLabel != null)
            {
                table.get_cell(6).Text(rightLabel);
                table.get_cell(7).Text(rightAmount.toEuroStringOhneCents());
                // The right-hand amount is coloured the same way; it is set in bold 11 pt, against
                // bold 13 pt on the left.
                if (rightAmount < 0.0)
                {
                    table.get_cell(7).FgColor(XColors.Red);
                }
                table.get_cell(6).Font(PdfConstants.FontRoboto11Regular);
                table.get_cell(6).FgColor(style.MidDarkColor);
                table.get_cell(7).Font(PdfConstants.FontRoboto11Bold);
                table.get_cell(7).FgColor(style.DarkestColor);
            }
            table.row.VAlign(VAlignment.Bottom);
            table.add_row();
            table.row_height = style.Padding2;
        }

        /// <summary>
        /// Cell 1 of the content row gets the light background. The top padding row gets it too
        /// unless isFirst is set, and the bottom padding row unless isLast is set. Consecutive
        /// subtotals then form one continuous bar that starts and stops at the group's edges.
        /// </summary>
        private static void AddSubtotalRow(TableNeu_NEU table, string label, double amount, bool isFirst, bool isLast, ref BalanceSheetStyle style)
        {
            XColor d = style.LightColor;
            table.add_row();
            if (!isFirst)
            {
                table.get_cell(1).BgColor(d);
            }
            table.row_height = style.Padding2;
            table.add_row();
            table.get_cell(1).BgColor(d);
            // The label is indented by 0.35 and its width shrinks by the same amount, so its right
            // edge stays at style.ColumnWidthRatio. For example, a ratio of 3.0 gives a width of
            // 2.65.
            double num = 0.35;
            table.get_cell(2).XOffset(num);
            table.get_cell(2).Width(style.ColumnWidthRatio - num);
            table.get_cell(2).Text(label);
            table.get_cell(3).Text(amount.toEuroStringOhneCents());
            table.row.VAlign(VAlignment.Bottom);
            table.get_cell(2).Font(PdfConstants.FontRoboto11Regular);
            table.get_cell(3).Font(PdfConstants.FontRoboto11Regular);
            table.row.FgColor(style.MidColor);
            table.add_row();
            if (!isLast)
            {
                table.get_cell(1).BgColor(d);
            }
            table.row_height = style.Padding2;
        }

        /// <summary>
        /// Adds two rows of height 0.2. Only the first gets borders(2), on cells 1 to 3 for the
        /// left column and on cells 5 to 7 for the right, each when its flag is set.
        /// </summary>
        internal static void AddSpacerRow(TableNeu_NEU table, bool leftBorder = true, bool rightBorder = false)
        {
            double num = 0.2;
            table.add_row();
            table.row_height = num;
            if (leftBorder)
            {
                table.get_cell(1).borders(2);
                table.get_cell(2).borders(2);
                table.get_cell(3).borders(2);
            }
            if (rightBorder)
            {
                table.get_cell(5).borders(2);
                table.get_cell(6).borders(2);
                table.get_cell(7).borders(2);
            }
            table.add_row();
            table.row_height = num;
        }

        private void AddIncomeSection(Assignment person, ref IncomeSectionContext context)
        {
            Assignment assignment = person;
            // Kunde selects the customer's full name; any other assignment uses the partner's
            // name.
            string item = ((assignment == Assignment.Kunde) ? currentCase.Kunde.Ergebnisse.VollerName : currentCase.Partner.Ergebnisse.VollerName);
            context.Table.add_row();
            // The caption cell spans the sum of all column widths, so it runs across the whole
            // table.
            context.Table.get_cell(1).Width(context.ColumnWidths.Sum()).Text(context.Caption + " " + item);
            context.Table.row.Font(PdfConstants.FontRoboto13Regular);
            context.Table.add_row();
            // This query is deferred and is enumerated twice: once for the detail rows and again
            // for the total.
            System.Collections.Generic.IEnumerable<Rechner.FinanzAnalyseNormEinAusgabe> enumerable = context.Entries.Where((Rechner.FinanzAnalyseNormEinAusgabe x) => x.Zuordnung == assignment);
            foreach (Rechner.FinanzAnalyseNormEinAusgabe item2 in enumerable)
            {
                // Heading entries get no row of their own, but the Sum below does not filter them,
                // so their Wert still counts in the total.
                if (!item2.Ueberschrift)
                {
                    context.Table.add_row();
                    context.Table.get_cell(4).Text(item2.Beschreibung);
                    context.Table.row.Font(PdfConstants.FontRoboto9Regular);
                    context.Table.get_cell(5).Text(item2.Wert.toEuroStringOhneCents());
                    context.Table.row_height = 1.0;
                    context.Table.get_cell(2).BgColor(XColors.LightGray);
                }
            }
            // With no matching entries the sum is 0, and the total row still appears with a zero
            // amount.
            double num = enumerable.Sum((Rechner.FinanzAnalyseNormEinAusgabe x) => x.Wert);
            context.Table.add_row();
            context.Table.get_cell(4).Text("Gesamteinkommen / Einnahmen " + item);
            context.Table.row.Font(PdfConstants.FontRoboto9Bold);
            context.Table.get_cell(5).Text(num.toEuroStringOhneCents());
            context.Table.get_cell(2).BgColor(XColors.LightGray);
            // Cells 4 and 5 of the total row get borders(2), which sets the total apart from the
            // detail rows above it.
            context.Table.get_cell(4).borders(2);
            context.Table.get_cell(5).borders(2);
        }
    }
}
