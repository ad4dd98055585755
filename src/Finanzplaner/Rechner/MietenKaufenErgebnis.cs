/*
 * Carries the outputs of one rent-versus-buy calculation: per-year, per-month, repayment-plan and
 * investment rows, their total rows, scalar results, chart descriptions and display texts. Nearly
 * all members are plain settable properties with no checks, so whoever fills the result sets their
 * values. The class itself derives only the two visibility flags and returns fixed hint texts. The
 * four lists start empty and the total rows start as new objects, so none of them is null on a new
 * instance.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    public sealed class MietenKaufenErgebnis
    {
        public List<MietenKaufenJahr> Jahre = new List<MietenKaufenJahr>();
        public List<MietenKaufenMonat> Monate = new List<MietenKaufenMonat>();
        public List<MietenKaufenTPEintrag> Tilgungsplan = new List<MietenKaufenTPEintrag>();
        public List<MietenKaufenAnlageEintrag> Anlage = new List<MietenKaufenAnlageEintrag>();
        /// <summary>
        /// Gets an initializer here and is assigned a new object again in the constructor, so after
        /// construction it holds the constructor's instance.
        /// </summary>
        public MietenKaufenAnlageEintrag SummeAnlage = new MietenKaufenAnlageEintrag();

        /// <summary>
        /// Creates the three total rows, so callers can add into them, for example with
        /// MietenKaufenMonat.Add, without a null check.
        /// </summary>
        public MietenKaufenErgebnis()
        {
            SummeMonate = new MietenKaufenMonat();
            SummeTilgungsplan = new MietenKaufenTPEintrag();
            SummeAnlage = new MietenKaufenAnlageEintrag();
        }

        public BarChartDescription Diagramm { get; set; }
        public BarChartDescription DiagrammKostenVergleich { get; set; }
        public double MieteNachSteigerung { get; set; }
        public double SummeMietzahlungen { get; set; }
        public double Kapitaldienst { get; set; }
        public double ZinsUndTilgungsleistung { get; set; }

        public double MoeglichesFremdkapital { get; set; }
        public double Objektkaufpreis { get; set; }

        public double Gesamtinvestition { get; set; }
        public double Erwerbsnebenkosten { get; set; }
        public double MaximalerObjektpreis { get; set; }

        public AlterErgebnis Gesamtdauer { get; set; }
        public AlterErgebnis Rückzahlungsdauer { get; set; }
        public string RueckzahlungsdauerText { get; set; }
        public string WarnungRueckzahlungsdauer { get; set; }
        public double Eigenkapital { get; set; }
        /// <summary>
        /// Collapsed only when Eigenkapital is exactly 0; any other amount, including a negative
        /// one, gives Visible.
        /// </summary>
        public eVisibility ZeigeEigenkapital
        {
            get
            {
                if (Eigenkapital == 0)
                    return eVisibility.Collapsed;

                return eVisibility.Visible;
            }
        }
        /// <summary>
        /// Hides the warning only when the text equals string.Empty. Any other value, including
        /// null, gives Visible, so an empty string has to be assigned when there is no warning.
        /// </summary>
        public eVisibility ZeigeWarnungRueckzahlungsdauer
        {
            get
            {
                if (WarnungRueckzahlungsdauer == string.Empty)
                    return eVisibility.Collapsed;

                return eVisibility.Visible;
            }
        }
        public double TilgungFremdkapital { get; set; }
        public double MietzahlungenTilgungszeitraum { get; set; }
        public double Instandhaltungskosten { get; set; }
        public double Fremdkapitalsumme { get; set; }
        public double Kostenvorteil { get; set; }
        public double ObjektwertNachWertsteigerung { get; set; }
        public double WiederanlageZinsen { get; set; }

        public MietenKaufenMonat SummeMonate { get; set; }
        public MietenKaufenTPEintrag SummeTilgungsplan { get; set; }

        public string Fazit { get; set; }
        public string HinweisZinsen { get; set; }


        /// <summary>
        /// The hint texts below are fixed and break lines with CRLF pairs. HinweisMietsteigerung is
        /// the exception: it uses HTML paragraph and bold tags, so whatever displays it must render
        /// that markup.
        /// </summary>
        public string HinweisKaufpreis
        {
            get
            {
                return "Tragen Sie den Objektpreis ein. Sofern es sich um ein Bauvorhanden handelt, müssen Sie die\r\n" +
                    "Summe aus Grundstücks- und Baukosten erfassen.";
            }
        }

        public string HinweisSonstigeKosten
        {
            get
            {
                return "Tragen Sie hier sonstige Kosten ein, die im Zusammenhang mit dem Immobilienerwerb stehen.\r\n" +
                    "Dies können z. B. Kosten für Umbau, Renovierung oder Modernisierung sein.";
            }
        }

        public string HinweisAnlagezins
        {
            get
            {
                return "Es werden die monatlichen Belastungen beim Kauf aus Zins und Tilgung, sowie\r\n" +
                    "Instandhaltungskosten mit der Miete verglichen. Hierbei wird angenommen, dass das\r\n" +
                    "verfügbare Eigenkapital, der zusätzliche Investitionsbetrag und die Instandhaltungs-\r\n" +
                    "kosten im Fall der Mietoptionen zu einem vorgegeben Netto-Zinssatz angelegt werden\r\n" +
                    "können.";
            }
        }
        /// <summary>
        /// The text says a rent period shorter than full repayment is replaced by the longer one.
        /// This class only returns that text and computes none of it.
        /// </summary>
        public string HinweisBetrachtungszeitraum
        {
            get
            {
                return "Tragen Sie ein, für welchen Zeitraum Sie voraussichtlich Miete zahlen werden. Ist der\r\n" +
                    "Zeitraum kürzer als die Dauer, die zur Volltilgung des Darlehens benötigt wird, wird\r\n" +
                    "der längere Zeitraum unterstellt.";
            }
        }

        public string HinweisMietsteigerung
        {
            get
            {
                return "<p>Tragen Sie hier ein, mit welcher Mietsteigerung pro Jahr, Sie im durchschnitt der kommenden Jahre rechnen.</p>" +
                    "<p>Die durchschnittliche Mietsteigerung der letzten 10 Jahre lag in Deutschland bei <b>1,1%</b>, wobei es starke regionale Abweichungen gab. Quelle: Statisches Bundesamt.</p>";

            }
        }


        public string HinweisErwerbsnebenkosten
        {
            get
            {
                return "Tragen Sie hier die Höhe der Erwerbsnebenkosten in Prozent des Kaufpreises ein.\r\n" +
                    "Diese beinhalten z. B.\r\n\r\n" +
                    "- Maklerprovision (3,57% - 7,14%)\r\n" +
                    "- Grunderwerbsteuer (3,5% - 6,5%, je nach Bundesland)\r\n" +
                    "- Kosten für die Bank: Bereitstellungszinsen und Gebühren\r\n" +
                    "- Notargebühren\r\n" +
                    "- Grundbucheintrag";
            }
        }

        /// <summary>
        /// Worked example from the text: 12 * 80 = 960 months. 1500 * 1.5 = 2250, divided by 960
        /// gives 2.34375 per m² and month, and times 100 m² gives 234.375, shown rounded to 234.38.
        /// </summary>
        public string HinweisInstandhaltungskosten
        {
            get
            {
                return "Tragen Sie die geschätzten Instandhaltungskosten pro Monat ein. Diese können\r\n" +
                    "z .B. nach der petersschen Formel abgeschätzt werden:\r\n\r\n" +
                    "(Herstellungskosten pro m²) * 1,5 / (12 * 80) Monate\r\n\r\n" +
                    "Beispiel: 100 qm, Herstellungskosten 1.500,00 € / m²\r\n" +
                    "1.500,00 € / m² * 1,5 / 960 Monate * 100 m² = 234,38 €";
            }
        }

        public string TabelleBeschriftungKaltmiete { get; set; }
        public string TabelleBrschriftungAnlage { get; set; }

        public string TabelleBeschriftungDarlehen { get; set; }
        public string TabelleBrschriftungInvestionskosten { get; set; }

        public string ErlaeuterungMiete { get; set; }
        public string ErlaeuterungKaufen { get; set; }

        public string Erlaeuterung { get; set; }

        public double SummeKaufen { get; set; }
        public double SummeMieten { get; set; }
        public double AnfaenglicheTilgungInProzent { get; set; }

        /// <summary>
        /// The visibility switches and the annuity error text are plain settable values, unlike the
        /// two derived flags above.
        /// </summary>
        public eVisibility ZeigeObjektpreisBerechnung { get; set; }
        public eVisibility ZeigeLaufzeitBerechnung { get; set; }
        public string FehlerAnnuitaet { get; set; }
    }
}
