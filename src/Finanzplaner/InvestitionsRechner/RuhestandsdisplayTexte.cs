/*
 * Supplies fixed German help texts for the inputs and results of a retirement-planning
 * calculation, each as one HTML paragraph. The class derives from ViewModelBaseResults and adds no
 * fields or state. Every property is a getter that returns the same literal string on each call,
 * independent of any other member or input. Nothing here computes values. The texts only describe
 * how purchasing power, net income, inflation, returns and savings targets are treated, so edits
 * here change wording only.
 */
using Finanzplaner.ViewModel;

namespace Finanzplaner.InvestitionsRechner
{
    public sealed class RuhestandsdisplayTexte : ViewModelBaseResults
    {
        #region Konstruktoren

        /// <summary>
        /// The constructor is parameterless and empty, so an instance needs no setup before any
        /// text is read.
        /// </summary>
        public RuhestandsdisplayTexte()
        {
        }

        #endregion Konstruktoren

        #region Eigenschaften

        /// <summary>
        /// Explains that when desired purchasing power exceeds net income, the gap is drawn from
        /// the capital account, which then shrinks. Like every property here it is read-only, and
        /// its literal is wrapped in a p element, so the opening and closing tags must stay paired
        /// when the wording is edited.
        /// </summary>
        public string HinweisEntnahmeKapitalKonto
        {
            get
            {
                string erg =
                "<p>Da die gewünschte Kaufkraft die Netto-Einnahmen übersteigen wird die verbleibende Lücke aus dem vorhandenen " +
                "Kapitalkonto (Liquidem Vermögen) bedient. Dies hat zur Folge dass sich das Kapitalkonto verringert.</p>";
                return erg;
            }
        }

        /// <summary>
        /// Describes the monthly requirement in the chosen year. It is raised by the saving-phase
        /// inflation rate up to retirement start, then grows further in later years by the
        /// retirement-phase rate.
        /// </summary>
        public string HinweisErforderlicheKaufkraft
        {
            get
            {
                string erg =
                "<p>Dieser Betrag ist im ausgewählten Jahr " +
                " der Ruhestandsplanung  pro Monat als Bedarf erforderlich und zwar nach Berücksichtigung der Teuerungsrate bis zum Ruhestandsbeginn; bei Folgejahren steigt der Bedarf weiter, unter " +
                "Berücksichtigung der Teuerungsrate im Ruhestand.</p>";
                return erg;
            }
        }

        /// <summary>
        /// The longest text. Net income is what remains after automatic tax and social-insurance
        /// deductions from activated pension entries. Income and expense entries flow in untaxed,
        /// exactly as entered. Both feed the internal capital account, and the result shows the
        /// averaged monthly gap or surplus.
        /// </summary>
        public string HinweisNettoinnahmen
        {
            get
            {
                string erg =
                "<p>Dieser Betrag wird nach automatischem Abzug von Steuern und SV-Abgaben ermittelt (siehe Ikon), " +
                "sofern unter den Vorsorgen entsprechende Bruttorenten oder Einmalauszahlungen für Kunde/Ehepartner " +
                "erfasst und mittels grünem Häkchen aktiviert wurden. Positive Einnahmen oder negative Ausgaben, die " +
                "unter Einnahmen/Ausgaben erfasst wurden fließen immer, wie eingegeben, als Steuer- und SV-Frei in die Planung ein, z:B. " +
                "die abzulösende Restschuld eines Darlehens vor Ruhestandsbeginn oder die Einnahme eines steuerfreien " +
                "Immobilienverkaufserlöses. Netto- Einnahmen aus Vorsorgen sowie Einnahmen aus den Einnahmen/Ausgaben fließen auf das interne Kapitalkonto. " +
                "Im Ergebnis sehen Sie die gemittelte monatliche Nettolücke oder den Nettoüberschuss im betreffenden Jahr." +
                "</p>";
                return erg;
            }
        }

        /// <summary>
        /// Describes the uninterrupted monthly savings rate until retirement, using the adjacent
        /// return and the dynamic below, that closes the first retiree's remaining capital need.
        /// </summary>
        public string HinweisZielsparrate
        {
            get
            {
                string erg =
                "<p>Die bis zum Ruhestandsalter ohne Unterbrechung zu leistende Sparrate, die mit der nebenstehenden " +
                "Rendite und untenstehender Dynamik, den zum Ruhestand des Kunden (des 1. Ruheständlers) verbleibenden Kapitalbedarf ausgleicht." +
                "</p>";
                return erg;
            }
        }

        /// <summary>
        /// Names the lump sum that would have to be invested today at the adjacent return to cover
        /// the remaining capital need in full.
        /// </summary>
        public string HinweisZieleinmalanlage
        {
            get
            {
                string erg =
                "<p>Dieser Betrag ist eine Planzahl und müsste heute aufgewendet werden, um bei Anlage mit der " +
                "nebenstehenden Rendite den verbleibenden Kapitalbedarf zum Ruhestand des Kunden (des 1. Ruheständlers) vollständig auszugleichen.</p>";
                return erg;
            }
        }

        /// <summary>
        /// Prompts for the amount the client or couple would need to live on if retirement began
        /// today.
        /// </summary>
        public string HinweisGewuenschteKaufkraft
        {
            get
            {
                string erg =
                "<p>Erfassen Sie hier, welchen Betrag Ihr Kunde/Ehepaar heute zum Leben bräuchte, wenn bereits " +
                "heute der Ruhestand beginnen würde (Wunschrente).</p>";
                return erg;
            }
        }

        /// <summary>
        /// Asks for the percentage of desired purchasing power that continues for the partner with
        /// the higher life expectancy.
        /// </summary>
        public string HinweisGewuenschteKaufkraftPartner
        {
            get
            {
                string erg =
                "<p>Tragen Sie hier den prozentualen Anteil der gewünschten monatlichen Kaufkraft ein, der für den Partner mit der höheren Lebenserwartung bis zum Ende der Auszahlungsphase gelten soll.</p>";
                return erg;
            }
        }

        /// <summary>
        /// Asks for the inflation rate that applies from today until retirement start.
        /// </summary>
        public string HinweisTeuerungsrateAnsparphase
        {
            get
            {
                string erg =
                "<p>Geben Sie einen Wert ein, mit dem der Bedarf Ihres Kunden von heute an bis zum Ruhestandsbeginn " +
                "inflationsbedingt steigen wird. Zeigen sie über den Inflationsrechner, wie sich  die Kaufkraft des " +
                "Geldes in den  vergangenen Jahrzehnten reduziert hat." +
                "</p>";
                return erg;
            }
        }

        /// <summary>
        /// Describes the return on the fictitious capital account. Inflows are booked into it, the
        /// requirement is deducted monthly, and any surplus earns interest, which is subject to
        /// flat-rate tax if that tax is configured in the parameters window.
        /// </summary>
        public string HinweisRenditeAuszahlungsphase
        {
            get
            {
                string erg =
                "<p>Geben Sie hier eine realistische moderate Bruttorendite ein, mit der das fiktive Kapitalkonto verzinst wird. Auf dem fiktiven Kapitalkonto werden intern alle Mittelzuflüsse wie Renten, Mieten und sonstige einmalige oder dauerhafte Einnahmen, die unter den Vorsorgen erfasst wurden, eingebucht. Der Bedarf (erforderliche Kaufkraft ab Ruhestandsbeginn) wird Monat für Monat in Abzug gebracht. Verbleibender Überschuss wird dementsprechend verzinst. Die Zinserträge unterliegen automatisch der Abgeltungssteuer, sofern diese, wie auch der Sparerpauschbetrag im Fenster 'Parameter' (oben rechts) " +
                "unter Optionen/Aktuelle Berechnungsparameter/Ruhestandsdisplay/Steuerparameter eingestellt wurden." +
                "</p>";
                return erg;
            }
        }

        /// <summary>
        /// Yearly growth of purchasing power in retirement; an entry of zero means the requirement
        /// stays constant.
        /// </summary>
        public string HinweisTeuerungsrateAuszahlungsphase
        {
            get
            {
                string erg =
                "<p>Die Teuerungsrate im Ruhestand gibt vor, um wie viel Prozent die gewünschte Kaufkraft im Ruhestand pro Jahr steigen soll, um Preissteigerungen im Ruhestand (Rentnerinflation) ausgleichen zu können. Eingabe Null bedeutet, dass Sie annehmen, dass der Bedarf im Alter konstant bleibt.</p>";
                return erg;
            }
        }

        /// <summary>
        /// Describes the amount available today, invested until the first retiree's retirement age.
        /// It drives the remaining capital need, the target lump sum and the target savings rate.
        /// </summary>
        public string HinweisEinmalanlge
        {
            get
            {
                string erg =
                "<p>Dieser Betrag steht heute für eine sofortige Anlage zur Verfügung, wird mit nebenstehender " +
                "Rendite bis zum Ruhestandsalter des 1. Ruheständlers angelegt und bestimmt den noch verbleibenden Kapitalbedarf als auch die Planzahl " +
                "Zieleinmalanlage und die errechnete monatliche Zielsparrate.</p>";
                return erg;
            }
        }

        /// <summary>
        /// Asks for the return until the first recipient retires, and advises entering the same
        /// return in all three fields.
        /// </summary>
        public string HinweisRenditeAnsparphase
        {
            get
            {
                string erg =
                "<p>Geben Sie hier eine realistisch erzielbare Rendite bis zum Ruhestandsbeginn des ersten " +
                "Rentenempfängers ein. Aus Gründen einer verständlichen Kommunikation sollte in den drei Feldern die gleiche " +
                "Rendite eingegeben werden.</p>";
                return erg;
            }
        }

        /// <summary>
        /// Asks for the net capital that should remain at the end of the plan.
        /// </summary>
        public string HinweisRestkapital
        {
            get
            {
                string erg =
                "<p>Hier können Sie ein Restkapital festlegen, welches am Ende der Planung netto zur Verfügung stehen soll.</p>";
                return erg;
            }
        }

        #endregion Eigenschaften
    }
}
