/*
 * Static helpers for the table calculators: SteuernUebernehmen copies one variant's tax choice
 * into Berechnungsdaten and writes a German description of it, KostenPruefen marks whether the
 * cost fields in Berechnungsdaten charge anything, and ExcelDatenErzeugen turns inputs and year
 * rows into workbook bytes. ErforderlicheEinmalanlage calls the first two for each variant right
 * after its costs are applied, and the third when exporting. No member keeps state between calls
 * and the constructor does nothing.
 */
using Finanzplaner.Allgemein;
using System.Collections.Generic;

namespace Finanzplaner.Rechner.TabellenRechner
{
    internal sealed class TabellenRechnerHilfe
    {
        public TabellenRechnerHilfe()
        {

        }

        /// <summary>
        /// Sets Steuerart first and then only the fields its tax kind uses, so fields a branch
        /// skips keep whatever daten already held; for example FondspoliceAb2018HEK sets no taxable
        /// share, and only the thesaurierend kind sets Basiszins. Any other kind changes nothing
        /// else and writes "keine Steuern".
        /// </summary>
        public static void SteuernUebernehmen(Berechnungsdaten daten, TabellenRechnerEingabenDetails eingabe, TabellenRechnerErgebnisseDetails ergebnis)
        {
            daten.Steuerart = eingabe.Steuern.Steuern;

            if (daten.Steuerart == eSteuerart.Abgeltungssteuer)
            {
                // The rate from Rechengroessen.AbgeltungSteuerSatz is multiplied by 100 so
                // Steuersatz is held in percent units, the same units the fund texts below print
                // with a % sign.
                daten.Steuersatz = Rechengroessen.AbgeltungSteuerSatz(eingabe.Steuern.Bundesland, eingabe.Steuern.Kirchensteuerpflichtig, true) * 100.0;
                daten.SteuerpflichtigerAnteil = eingabe.Steuern.Steueranteil;
                daten.Freibetrag = eingabe.Steuern.Sparerfreibetrag;

                ergebnis.SteuernText = "Berücksichtigt die ab dem 01.01.2009 geltende Abgeltungssteuer mit " + daten.Steuersatz.toProzentString() + " (inkl. Soli" + (eingabe.Steuern.Kirchensteuerpflichtig ? ", KiSt." : "") + ") auf einen steuerpflichtigen Anteil am Ertrag von " + daten.SteuerpflichtigerAnteil.toProzentString() + " aus Dividenden und/oder Zinsen.";
                // Percent arithmetic: with a taxable share of 60 the text adds that the remaining
                // 40 come from taxable gains; at exactly 100 this sentence is left out.
                if (daten.SteuerpflichtigerAnteil != 100.0)
                    ergebnis.SteuernText += " Weiterhin resultieren " + (1e2 - daten.SteuerpflichtigerAnteil).toProzentString() + " des Ertrages aus steuerpflichtigem Wertzuwachs, der bei Verkauf bzw. Realisierung ebenfalls mit Abgeltungssteuer besteuert wird.";
                // The allowance is mentioned only when nonzero, but it is copied into daten either
                // way.
                if (daten.Freibetrag != 0)
                    ergebnis.SteuernText += " Es wird ein jährlicher Freibetrag von " + daten.Freibetrag.toEuroString(eStringFormatZero.value) + " berücksichtigt.";
            }
            else if (daten.Steuerart == eSteuerart.Halbeinkuenfteverfahren)
            {
                // This kind ignores the input share and taxes half the yield, using the user's own
                // tax burden as the rate.
                daten.SteuerpflichtigerAnteil = 50.0;
                daten.Steuersatz = eingabe.Steuern.Steuerbelastung;
                daten.Freibetrag = eingabe.Steuern.Sparerfreibetrag;

                ergebnis.SteuernText = "Halbeinkünfteverfahren, " + eingabe.Steuern.Steuerbelastung.toProzentString() + " Steuerbelastung";

                if (daten.Freibetrag != 0)
                    ergebnis.SteuernText += ", Freibetrag " + daten.Freibetrag.toEuroString(eStringFormatZero.value);
            }
            else if (daten.Steuerart == eSteuerart.FondspoliceAb2018HEK)
            {
                daten.Steuersatz = eingabe.Steuern.Steuerbelastung;
                daten.Freibetrag = eingabe.Steuern.Sparerfreibetrag;

                ergebnis.SteuernText = "Fondspolice ab 2018, 15% Teilfreistellung, " + eingabe.Steuern.Steuerbelastung.toProzentString() + " Steuerbelastung";
            }
            else if (daten.Steuerart == eSteuerart.Normal)
            {
                daten.SteuerpflichtigerAnteil = eingabe.Steuern.Steueranteil;
                daten.Steuersatz = eingabe.Steuern.Steuerbelastung;
                daten.Freibetrag = eingabe.Steuern.Sparerfreibetrag;

                ergebnis.SteuernText = "steuerpfl. Anteil am Ertrag " + daten.SteuerpflichtigerAnteil.toProzentString() + ", Steuerbelastung " + daten.Steuersatz.toProzentString();

                if (daten.Freibetrag != 0)
                    ergebnis.SteuernText += ", Freibetrag " + daten.Freibetrag.toEuroString(eStringFormatZero.value);
            }
            else if (daten.Steuerart == eSteuerart.FondspoliceAb2018AgSt)
            {
                daten.Steuersatz = Rechengroessen.AbgeltungSteuerSatz(eingabe.Steuern.Bundesland, eingabe.Steuern.Kirchensteuerpflichtig, true) * 100.0;
                daten.SteuerpflichtigerAnteil = eingabe.Steuern.Steueranteil;
                daten.Freibetrag = eingabe.Steuern.Sparerfreibetrag;

                // Same fields and text as the Abgeltungssteuer branch; only the Steuerart stored
                // in daten differs.
                ergebnis.SteuernText = "Berücksichtigt die ab dem 01.01.2009 geltende Abgeltungssteuer mit " + daten.Steuersatz.toProzentString() + " (inkl. Soli" + (eingabe.Steuern.Kirchensteuerpflichtig ? ", KiSt." : "") + ") auf einen steuerpflichtigen Anteil am Ertrag von " + daten.SteuerpflichtigerAnteil.toProzentString() + " aus Dividenden und/oder Zinsen.";
                if (daten.SteuerpflichtigerAnteil != 100.0)
                    ergebnis.SteuernText += " Weiterhin resultieren " + (1e2 - daten.SteuerpflichtigerAnteil).toProzentString() + " des Ertrages aus steuerpflichtigem Wertzuwachs, der bei Verkauf bzw. Realisierung ebenfalls mit Abgeltungssteuer besteuert wird.";
                if (daten.Freibetrag != 0)
                    ergebnis.SteuernText += " Es wird ein jährlicher Freibetrag von " + daten.Freibetrag.toEuroString(eStringFormatZero.value) + " berücksichtigt.";

            }
            else if (daten.Steuerart == eSteuerart.FondsbesteuerungAb2018Thesaurierend)
            {
                // The whole yield is taxable here and the base rate is carried over, while the
                // part-exemption comes from the precomputed tax results of the input.
                daten.SteuerpflichtigerAnteil = 100.0;
                daten.Steuersatz = Rechengroessen.AbgeltungSteuerSatz(eingabe.Steuern.Bundesland, eingabe.Steuern.Kirchensteuerpflichtig, true) * 100.0;
                daten.Freibetrag = eingabe.Steuern.Sparerfreibetrag;
                daten.Basiszins = eingabe.Steuern.Basiszins;
                daten.Teilfreistellung = eingabe.Steuern.Ergebnisse.Teilfreistellung;

                // Steuersatz is printed with two or three decimals and a literal % sign instead of
                // toProzentString.
                ergebnis.SteuernText = "Berücksichtigt die Fondsbesteuerung ab 2018 mit " + daten.Teilfreistellung.toProzentString() + " Teilfreistellung, " + daten.Basiszins.toProzentString() + " Basiszinssatz, " + daten.Steuersatz.ToString("0.00#") + "% AgSt.";
            }
            else if(daten.Steuerart == eSteuerart.FondsbesteuerungAb2018Ausschuettend)
            {
                // Takes the taxable share from the input and sets no base rate.
                daten.SteuerpflichtigerAnteil = eingabe.Steuern.Steueranteil;
                daten.Steuersatz = Rechengroessen.AbgeltungSteuerSatz(eingabe.Steuern.Bundesland, eingabe.Steuern.Kirchensteuerpflichtig, true) * 100.0;
                daten.Freibetrag = eingabe.Steuern.Sparerfreibetrag;
                daten.Teilfreistellung = eingabe.Steuern.Ergebnisse.Teilfreistellung;

                ergebnis.SteuernText = "Berücksichtigt die Fondsbesteuerung ab 2018 mit " + daten.Teilfreistellung.toProzentString() + " Teilfreistellung,  " + daten.Steuersatz.ToString("0.00#") + "% AgSt.";
            }
            else if (daten.Steuerart == eSteuerart.Ertragsanteil)
            {
                // The taxable share is the precomputed Ertragsanteil from the input's tax results,
                // not the user's Steueranteil.
                daten.SteuerpflichtigerAnteil = eingabe.Steuern.Ergebnisse.Ertragsanteil;
                daten.Steuersatz = eingabe.Steuern.Steuerbelastung;
                daten.Freibetrag = eingabe.Steuern.Sparerfreibetrag;

                ergebnis.SteuernText = "Ertragsanteil " + eingabe.Steuern.Ergebnisse.Ertragsanteil + "%, Steuerstatz " + eingabe.Steuern.Steuerbelastung.toProzentString();
            }
            else
            {
                ergebnis.SteuernText = "keine Steuern";
            }
        }

        /// <summary>
        /// Writes the taxes of the variant into the parameters of the required-savings-rate table
        /// and describes them in ergebnis.
        /// </summary>
        public static void SteuernBerechnen(Eingabeparameter parameter, TabellenRechnerEingabenDetails eingabe, TabellenRechnerErgebnisseDetails ergebnis)
        {
            A.TabellenRechnerSteuernKosten.UebernehmeSteuern(parameter.Berechnung, eingabe, ergebnis);
        }

        /// <summary>
        /// Marks in ergebnis whether the costs now in the parameters charge anything.
        /// </summary>
        public static void ErgebnisBerechnen(Eingabeparameter parameter, TabellenRechnerErgebnisseDetails ergebnis)
        {
            A.TabellenRechnerSteuernKosten.VermerkeKosten(parameter.Berechnung, ergebnis);
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so closing costs count only together with a nonzero
        /// month count and one-off costs only with a nonzero base, while every other field counts
        /// alone. Example: AbschlussKosten 500 with AbschlussKostenMonate 0 and all else 0 gives
        /// "keine Kosten".
        /// </summary>
        public static void KostenPruefen(Berechnungsdaten daten, TabellenRechnerErgebnisseDetails ergebnis)
        {
            if (daten.AbschlussKosten != 0 && daten.AbschlussKostenMonate != 0 || daten.EinmalKosten != 0 && daten.EinmalKostenBasis != 0 || daten.LaufendeKostenProzent != 0 || daten.LaufendeKostenFix != 0 || daten.RatenKostenProzent != 0 || daten.RatenKostenFix != 0 || daten.VerwaltungsKosten != 0 || daten.DepotKosten != 0 || daten.FondsKosten != 0 || daten.SonstigeKosten != 0)
                ergebnis.KostenBeruecksichtigt = "Kosten berücksichtigt";
            else
                ergebnis.KostenBeruecksichtigt = "keine Kosten";
        }

        /// <summary>
        /// Builds a single sheet named tabellenName: a header row with "nach Jahr" and the five
        /// input labels, then one row per entry in Jahre with the year number and the five values
        /// as euro strings; returns the bytes ExcelHelper produces for that one-table list.
        /// </summary>
        public static byte[] ExcelDatenErzeugen(TabellenRechnerEingaben eingaben, TabellenRechnerErgebnisse ergebnisse, string tabellenName)
        {
            FipoDataTable dt = new FipoDataTable() { TableName = tabellenName };
            // The header uses the raw input labels, so an unnamed variant gets an empty header
            // cell instead of the default label Berechnen assigns.
            dt.Rows.Add(new string[] { "nach Jahr", eingaben.Details1.Bezeichnung, eingaben.Details2.Bezeichnung, eingaben.Details3.Bezeichnung, eingaben.Details4.Bezeichnung, eingaben.Details5.Bezeichnung });
            foreach (TabellenRechnerErgebnisseJahr tabellenRechnerErgebnisseJahr in ergebnisse.Jahre)
            {
                dt.Rows.Add(new string[6]
        {
          tabellenRechnerErgebnisseJahr.Jahr.ToString(),
          tabellenRechnerErgebnisseJahr.Ergebnis1.toEuroString(eStringFormatZero.value),
          tabellenRechnerErgebnisseJahr.Ergebnis2.toEuroString(eStringFormatZero.value),
          tabellenRechnerErgebnisseJahr.Ergebnis3.toEuroString(eStringFormatZero.value),
          tabellenRechnerErgebnisseJahr.Ergebnis4.toEuroString(eStringFormatZero.value),
          tabellenRechnerErgebnisseJahr.Ergebnis5.toEuroString(eStringFormatZero.value)
        });
            }
            return ExcelHelper.ExportDataTableToWorksheet(new List<FipoDataTable>()
      {
        dt
      });
        }
    }
}
