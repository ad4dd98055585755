using Finanzplaner;
using Finanzplaner.Allgemein;
using Finanzplaner.Rechner.TabellenRechner;

namespace A
{
    /// <summary>
    /// Hands the tax inputs of one table-calculator variant to the solver parameters KapitalberechnungEingaben and
    /// describes taxes and costs in the variant's results, like TabellenRechnerHilfe does for
    /// Berechnungsdaten.
    /// </summary>
    internal static class TabellenRechnerSteuernKosten
    {
        /// <summary>
        /// Writes kind of taxation, rate, taxable share, allowance, Basiszins and Teilfreistellung
        /// of the variant into the parameters and the matching text into SteuernText.
        /// </summary>
        public static void A(KapitalberechnungEingaben berechnung, TabellenRechnerEingabenDetails eingabe, TabellenRechnerErgebnisseDetails ergebnis)
        {
            SteuerEingaben steuern = eingabe.Steuern;
            berechnung.ahp = steuern.Steuern;
            berechnung.N = steuern.Sparerfreibetrag;
            berechnung.ahh = steuern.VorabpauschaleVerrechnen;
            switch (steuern.Steuern)
            {
                case eSteuerart.Abgeltungssteuer:
                case eSteuerart.FondspoliceAb2018AgSt:
                    berechnung.L = Rechengroessen.AbgeltungSteuerSatz(steuern.Bundesland, steuern.Kirchensteuerpflichtig, true) * 100.0;
                    berechnung.M = steuern.Steueranteil;
                    ergebnis.SteuernText = (steuern.Steuern == eSteuerart.FondspoliceAb2018AgSt ? "Fondspolice ab 2018, 15% Teilfreistellung. " : "") + "Berücksichtigt die ab dem 01.01.2009 geltende Abgeltungssteuer mit " + berechnung.L.toProzentString() + " (inkl. Soli" + (steuern.Kirchensteuerpflichtig ? ", KiSt." : "") + ") auf einen steuerpflichtigen Anteil am Ertrag von " + berechnung.M.toProzentString() + " aus Dividenden und/oder Zinsen.";
                    if (berechnung.M != 100.0)
                    {
                        ergebnis.SteuernText += " Weiterhin resultieren " + (100.0 - berechnung.M).toProzentString() + " des Ertrages aus steuerpflichtigem Wertzuwachs, der bei Verkauf bzw. Realisierung ebenfalls mit Abgeltungssteuer besteuert wird.";
                    }
                    break;
                case eSteuerart.Halbeinkuenfteverfahren:
                case eSteuerart.HalbeinkuenfteverfahrenAgST:
                    berechnung.L = steuern.Steuerbelastung;
                    berechnung.M = 50.0;
                    ergebnis.SteuernText = "Halbeinkünfteverfahren, " + steuern.Steuerbelastung.toProzentString() + " Steuerbelastung";
                    break;
                case eSteuerart.FondspoliceAb2018HEK:
                    berechnung.L = steuern.Steuerbelastung;
                    ergebnis.SteuernText = "Fondspolice ab 2018, 15% Teilfreistellung, " + steuern.Steuerbelastung.toProzentString() + " Steuerbelastung";
                    break;
                case eSteuerart.Normal:
                    berechnung.L = steuern.Steuerbelastung;
                    berechnung.M = steuern.Steueranteil;
                    ergebnis.SteuernText = "steuerpfl. Anteil am Ertrag " + berechnung.M.toProzentString() + ", Steuerbelastung " + berechnung.L.toProzentString();
                    break;
                case eSteuerart.Vollsteuerpflichtig:
                case eSteuerart.VollsteuerpflichtigbAV:
                    berechnung.L = steuern.Steuerbelastung;
                    ergebnis.SteuernText = "volle Steuerpflicht, " + steuern.Steuerbelastung.toProzentString() + " Steuerbelastung";
                    break;
                case eSteuerart.Ertragsanteil:
                    berechnung.L = steuern.Steuerbelastung;
                    berechnung.M = steuern.Ergebnisse.Ertragsanteil;
                    ergebnis.SteuernText = "Ertragsanteil " + steuern.Ergebnisse.Ertragsanteil + "%, Steuerstatz " + steuern.Steuerbelastung.toProzentString();
                    break;
                case eSteuerart.FondsbesteuerungAb2018Thesaurierend:
                    berechnung.L = Rechengroessen.AbgeltungSteuerSatz(steuern.Bundesland, steuern.Kirchensteuerpflichtig, true) * 100.0;
                    berechnung.M = 100.0;
                    berechnung.F = steuern.Basiszins;
                    berechnung.G = steuern.Ergebnisse.Teilfreistellung;
                    ergebnis.SteuernText = "Berücksichtigt die Fondsbesteuerung ab 2018 mit " + berechnung.G.toProzentString() + " Teilfreistellung, " + berechnung.F.toProzentString() + " Basiszinssatz, " + berechnung.L.ToString("0.00#") + "% AgSt.";
                    break;
                case eSteuerart.FondsbesteuerungAb2018Ausschuettend:
                    berechnung.L = Rechengroessen.AbgeltungSteuerSatz(steuern.Bundesland, steuern.Kirchensteuerpflichtig, true) * 100.0;
                    berechnung.M = steuern.Steueranteil;
                    berechnung.G = steuern.Ergebnisse.Teilfreistellung;
                    ergebnis.SteuernText = "Berücksichtigt die Fondsbesteuerung ab 2018 mit " + berechnung.G.toProzentString() + " Teilfreistellung,  " + berechnung.L.ToString("0.00#") + "% AgSt.";
                    break;
                default:
                    berechnung.L = 0.0;
                    berechnung.M = 0.0;
                    ergebnis.SteuernText = "keine Steuern";
                    break;
            }
            if (berechnung.ahp != eSteuerart.Keine && berechnung.N != 0.0)
            {
                ergebnis.SteuernText += ", Freibetrag " + berechnung.N.toEuroString(eStringFormatZero.value);
            }
        }

        /// <summary>
        /// Marks whether the cost fields now in the parameters charge anything. Closing costs count
        /// only together with their duration.
        /// </summary>
        public static void A(KapitalberechnungEingaben berechnung, TabellenRechnerErgebnisseDetails ergebnis)
        {
            if ((berechnung.Q != 0.0 && berechnung.ahq != 0) || (berechnung.O != 0.0 && berechnung.P != 0.0) || berechnung.S != 0.0 || berechnung.R != 0.0 || berechnung.T != 0.0 || berechnung.U != 0.0 || berechnung.W != 0.0 || berechnung.X != 0.0 || berechnung.Y != 0.0 || berechnung.Z != 0.0)
            {
                ergebnis.KostenBeruecksichtigt = "Kosten berücksichtigt";
            }
            else
            {
                ergebnis.KostenBeruecksichtigt = "keine Kosten";
            }
        }
    }
}
