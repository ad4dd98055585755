/*
 * Compares the capital a savings contract reaches at a rate of 1.25 with the same contract at 0.9,
 * for either the client or the partner of a Fall. It also builds the texts and labels that are
 * shown next to the result. Inputs come from an LVRechner2017Eingaben object created in the
 * constructor. Berechnen reads those inputs together with the person's age and the Fall's forecast
 * date, and writes every result property. Nothing here reacts when Eingaben or Zuordnung change,
 * so the stored results only match the inputs after Berechnen runs again. VorteilsText, by
 * contrast, reads Eingaben and Zuordnung live on each access.
 */
using System;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.Allgemein;

namespace Finanzplaner.Rechner
{
    public sealed class LVRechner2017
    {
        #region Storage

        /// <summary>
        /// Supplies the client and partner objects and the forecast date. It is set in the
        /// constructor and never reassigned.
        /// </summary>
        private Fall _Fall;
        private LVRechner2017Eingaben eingaben;
        /// <summary>
        /// Result of the run at rate 1.25. Only Berechnen writes it.
        /// </summary>
        private double rechnungszinsAblaufleistungAlt;
        /// <summary>
        /// Result of the run at rate 0.9. Only Berechnen writes it.
        /// </summary>
        private double rechnungszinsAblaufleistungNeu;
        /// <summary>
        /// Holds Alt minus Neu. The field below holds that gap as a percentage of Neu; Berechnen
        /// guards the division against zero.
        /// </summary>
        private double rechnungszinsAblaufleistungDifferenz;
        private double rechnungszinsAblaufleistungDifferenzProzent;
        /// <summary>
        /// The person's age at payout, computed as current age plus the full term.
        /// </summary>
        private AlterErgebnis auszahlungMit;
        /// <summary>
        /// The same payout age, pushed back by the number of months until January of the year after
        /// the forecast date.
        /// </summary>
        private AlterErgebnis auszahlungMit2;
        private AlterErgebnis laufzeit;
        private AlterErgebnis laufzeit2012;
        private DateTime auszahlungZeitpunkt = new DateTime();
        private string beschriftungIn;
        private string beschriftungAlter;
        /// <summary>
        /// Chooses client or partner. Unlike PflegegeldRechnerAmbulant, this class keeps its own
        /// value and does not use the Fall's EinzelrechnerZuordnung.
        /// </summary>
        private eZuordnung zuordnung;

        private Steuern _Steuern = new Steuern();

        #endregion

        #region Constructor

        /// <summary>
        /// Each calculator gets its own fresh input object with default values, so two calculators
        /// never start out sharing inputs.
        /// </summary>
        public LVRechner2017(Fall fall)
        {
            Eingaben = new LVRechner2017Eingaben();
            _Fall = fall;
        }

        #endregion

        #region public Properties

        public LVRechner2017Eingaben Eingaben
        {
            get { return eingaben; }
            set { eingaben = value; }
        }

        public double RechnungszinsAblaufleistungAlt
        {
            get { return rechnungszinsAblaufleistungAlt; }
            set { rechnungszinsAblaufleistungAlt = value; }
        }
        public double RechnungszinsAblaufleistungNeu
        {
            get { return rechnungszinsAblaufleistungNeu; }
            set { rechnungszinsAblaufleistungNeu = value; }
        }
        public double RechnungszinsAblaufleistungDifferenz
        {            
            get { return rechnungszinsAblaufleistungDifferenz; }
            set { rechnungszinsAblaufleistungDifferenz = value; }
        }
        public double RechnungszinsAblaufleistungDifferenzProzent
        {
            get { return rechnungszinsAblaufleistungDifferenzProzent; }
            set { rechnungszinsAblaufleistungDifferenzProzent = value; }
        }

        public AlterErgebnis AuszahlungMit
        {
            get { return auszahlungMit; }
            set { auszahlungMit = value; }
        }
        public AlterErgebnis AuszahlungMit2
        {
            get { return auszahlungMit2; }
            set { auszahlungMit2 = value; }
        }
        public AlterErgebnis Laufzeit
        {
            get { return laufzeit; }
            set { laufzeit = value; }
        }

        public AlterErgebnis Laufzeit2012
        {
            get { return laufzeit2012; }
            set { laufzeit2012 = value; }
        }

        public DateTime AuszahlungZeitpunkt
        {
            get { return auszahlungZeitpunkt; }
            set { auszahlungZeitpunkt = value; }
        }

        public string BeschriftungIn
        {
            get { return beschriftungIn; }
            set { beschriftungIn = value; }
        }

        public string BeschriftungAlter
        {
            get { return beschriftungAlter; }
            set { beschriftungAlter = value; }
        }

        public eZuordnung Zuordnung
        {
            get { return zuordnung; }
            set
            {
                // Assigns only when the value changes. It raises no notification and triggers no
                // recalculation, so after switching person the caller must run Berechnen again.
                if (value != zuordnung)
                {
                    zuordnung = value;
                }
            }
        }

        #endregion

        #region UI Properties

        public string BerechnungsHinweis
        {
            get
            {
                return "Bei der beispielhaften Berechnung handelt es sich um eine reine finanzmathematische Betrachtung ohne die Berücksichtigung von Kosten, sowie Todesfall- und Invaliditätsleistungen. Die Berechnung erfolgt trotz größerer Sorgfalt ohne Gewähr.";
            }
        }

        /// <summary>
        /// Built anew on each read from the current Eingaben and Zuordnung, so it can disagree with
        /// the stored results until Berechnen is rerun. Any Zuordnung other than Kunde names the
        /// partner.
        /// </summary>
        public string VorteilsText
        {
            get
            {
                String text = "Die Berechnung wurde durchgefürt für ";
                if (Zuordnung == eZuordnung.Kunde)
                {
                    text += _Fall.Kunde.Ergebnisse.VollerNameMitAnrede + ". ";
                }
                else
                {
                    text += _Fall.Partner.Ergebnisse.VollerNameMitAnrede + ". ";
                }

                // With a positive Beitrag, the text leads with the monthly rate and adds Dynamik
                // and Einmalanlage only when each is positive. If Beitrag is zero or below, only
                // the one-off sum is named, even if it is zero. Example: Beitrag 100, Dynamik 2
                // and Einmalanlage 0 give the rate followed by the Dynamik in two decimals.
                if (Eingaben.Beitrag > 0)
                {
                    text += "Bei einer monatlichen Sparrate von " + Eingaben.Beitrag.toEuroString();
                    if (Eingaben.Dynamik > 0) text += " (Dynamik " + Eingaben.Dynamik.ToString("0.00") + "% p. a.)";
                    if (Eingaben.Einmalanlage > 0) text += " und einer Einmalanlage von " + Eingaben.Einmalanlage.toEuroString();
                }
                else
                {
                    text += "Bei einer Einmalanlage von " + Eingaben.Einmalanlage.toEuroString();
                }

                // The term is printed only once because Berechnen uses the same number of months
                // for both rates.
                text += " ergibt sich bei einem Abschluss in 2016 der folgende Vorteil. Dabei wird eine gleiche Anlagedauer von " + Eingaben.Laufzeit.ToString(AlterFormate.JahrenundMonaten) + " unterstellt.";

                return text;
            }
        }

        public string HinweisGarantiezins
        {
            get
            {
                return "Gemeint ist der Höchstrechnungszins, der hier als Garantiezins bezeichnet wird.\r\n" +
                       "Der Höchstrechnungszins orientiert sich an der durchschnittlichen Umlaufrendite zehnjähriger\r\n" +
                       "europäischer Staatsanleihen und darf höchstens 60 Prozent dieses Wertes betragen.";
            }
        }

        public string Hinweis1
        {
            get
            {
                return "Aufgrund der seit Jahren stetig sinkenden Umlaufrendite hat das Bundesfinanzministerium die Absenkung des garantierten Rechnungszinses in der Lebens- und Rentenversicherung von derzeit 1,25% auf 0,90% zum 01.01.2017 beschlossen.\r\n" +
                    "\r\n" +
                    "Sichern Sie sich jetzt die Vorteile des höheren Garantiezinses, denn für Neuverträge gibt es ab dem 1. Januar 2017 weniger garantierte Ablaufleistung bzw. weniger garantierte Rente für den gleichen Beitrag.";
            }
        }

        public string HinweisGarantiekapital
        {
            get
            {
                return "Die nebenstehende Grafik zeigt den Zusammenhang zwischen dem Abschluss in 2016 mit 1,25% Garantiezins (grün) und dem späteren Abschluss in 2017 bei nur noch 0,90% Garantieverzinsung (orange) und dessen Auswirkung auf die garantierte Kapitalauszahlung (vor Steuern).";
            }
        }

        public string WichtigerHinweis1
        {
            get
            {
                return "Für das Jahr 2017 ist eine maßgebliche Änderungen für Neuverträge im Bereich der Lebens- und Rentenversicherungen beschlossen. Die Änderungen betreffen sowohl die privat finanzierten Lebens- und Rentenversicherungen aus der Schicht 3, sowie die geförderten Rentenversicherungen aus den Schichten 1 und 2, wie z .B. Basisrente, Riesterrente und Lebens- und Rentenversicherungen der betrieblichen Altersvorsorge.\r\n" +
                    "\r\n" +
                    "Um die Änderungen in Ihrer Wirkung modellhaft zu zeigen, wurden ein Rechenmodell entwickelt. Bei diesem Rechenmodell handelt es sich um modellhafte Darstellung. Dieser modellhaften Darstellung liegen keine realen Versicherungstarifdaten zu Grunde. Die gezeigten Ablauf- und Rentenwerte sind lediglich als unverbindliche Beispiele anzusehen. Produkt- und anbieterbezogenene Kosten werden nicht berücksichtigt. Die Ablaufleistung einer Lebensversicherung bzw. die Rentenzahlung aus einer sofort beginnenden oder aufgeschobenen Rentenversicherung enthält neben der garantierten Leistung einen Überschussanteil, der jedoch nicht garantiert ist. Renditeangaben erfolgen nur zur Berechnung der modellhaften Annahmen. Für einen geplanten Neuabschluss einer Lebens- oder Rentenversicherung gelten die allgemeinen und besonderen Bedingungen des jeweiligen Produktanbieters sowie dessen genehmigte Beispielrechnungen zu Garantiewerten und Überschussbeteiligung. Es erfolgt keine steuerliche Beratung. Für steuerliche Beratungen wenden Sie sich bitte an Ihren Steuerberater.\r\n" +
                    "\r\n" +
                    "Folgende Änderungen gelten für Neuabschlüsse ab dem 01.01.2017:\r\n";
            }
        }

        public string WichtigerHinweis2
        {
            get
            {
                return "Die Senkung des Garantiezinses von bisher 1,25% auf künftig 0,90%. Gemeint ist der Höchstrechnungszins, der hier als Garantiezins bezeichnet wird. Der Höchstrechnungszins orientiert sich an der durchschnittlichen Umlaufrendite zehnjährig europäischer Staatsanleihen und darf höchstens 60 Prozent dieses Wertes betragen. Der Garantiezins verzinst den Anteil des Versicherungsbeitrages, der als Sparanteil, nach Abzug sämtlicher Kosten, z .B. Risiko-, Abschluss- und Verwaltungskosten in das Deckungskapital fließt, sowie die bereits gutgeschriebenen Zinsen. Der Sparbeitrag ist demnach geringer als der gezahlte Versicherungsbeitrag. Der Garantiezins ist konstant für die gesamte Laufzeit des Vertrages (Ansparphase und Verrentungsphase).";
            }
        }

        #endregion

        #region public Methods

        /// <summary>
        /// Fills every result property from the current inputs. It picks the person, clamps the
        /// forecast date, derives the payout ages, and runs the capital computation twice, once per
        /// rate. Only Einmalanlage, Beitrag, Dynamik and Laufzeit are read from Eingaben.
        /// </summary>
        public void Berechnen()
        {
            Erwachsener person;
            // Any Zuordnung other than Kunde selects the partner.
            if (Zuordnung == eZuordnung.Kunde)
            {
                person = _Fall.Kunde;
            }
            else
            {
                person = _Fall.Partner;
            }

            if (Zuordnung == eZuordnung.Kunde)
            {
                // The axis label is chosen by the same Zuordnung test as the person above, so
                // label and person always match.
                BeschriftungAlter = "Alter Kunde";
            }
            else
            {
                BeschriftungAlter = "Alter Ehepartner";
            }

            // Forecast dates on or after 1 January 2017 are clamped to December 2016, so the label
            // and the age shift always refer to a month no later than December 2016. Example: a
            // forecast date in May 2018 yields "in 12.2016".
            DateTime prognosedatum = _Fall.Prognosedatum;
            if (prognosedatum >= new DateTime(2017, 1, 1))
            {
                prognosedatum = new DateTime(2016, 12, 1);
            }
            BeschriftungIn = "in " + prognosedatum.ToString("MM.yyyy");

            int laufzeitMonateGesamt = Eingaben.Laufzeit.MonateGesamt;
            // Both runs use this same month count, so the comparison is made over an equal term.
            int laufzeitMonateGesamt2012 = laufzeitMonateGesamt;
            // Payout age is the person's current age plus the whole input term in months.
            AuszahlungMit = person.Ergebnisse.Alter.AddMonths(Eingaben.Laufzeit.MonateGesamt);

            AuszahlungMit2 = AuszahlungMit.DeepCopy();
            // After the clamp above, the year is always below 2017, so this shift always applies.
            // Thirteen minus the month counts the months up to January of the next year: December
            // gives 1 and March gives 10.
            if (prognosedatum.Year < 2017)
            {
                AuszahlungMit2 = AuszahlungMit2.AddMonths(13 - prognosedatum.Month);
            }

            Laufzeit = new AlterErgebnis(Eingaben.Laufzeit);

            // The same input object serves both runs: only Rendite and the two month fields are changed
            // before the second call, so the two results differ only in 1.25 versus 0.9. Moving
            // these assignments after the second call would give both runs the same rate.
            A.KapitalberechnungEingaben eingabenV = new A.KapitalberechnungEingaben();
            // The one-off sum is the starting capital. Because Zahlmonate equals Laufzeit, Beitrag
            // is paid over the whole term.
            eingabenV.Anfangskapital = Eingaben.Einmalanlage;
            eingabenV.Zahlmonate = laufzeitMonateGesamt;
            eingabenV.Laufzeit = laufzeitMonateGesamt;
            eingabenV.Rendite = 1.25;
            eingabenV.Beitrag = Eingaben.Beitrag;
            eingabenV.Dynamik = Eingaben.Dynamik;
            // Beitrag is treated as a monthly payment, with Dynamik at an interval of 1. These
            // settings carry into the second run unchanged.
            eingabenV.DynamikIntervall = 1;
            eingabenV.Zahlungsweise = eZahlungsweise.Monat;
            RechnungszinsAblaufleistungAlt = global::A.Kapitalberechnung.Endkapital(eingabenV, true);

            eingabenV.Rendite = 0.9;
            eingabenV.Laufzeit = laufzeitMonateGesamt2012;
            eingabenV.Zahlmonate = laufzeitMonateGesamt2012;

            RechnungszinsAblaufleistungNeu = global::A.Kapitalberechnung.Endkapital(eingabenV, true);

            // Positive when the 1.25 run yields more. Example: Alt 10,500 and Neu 10,000 give a
            // difference of 500 and 5 percent, because the percentage is measured against Neu, not
            // Alt.
            RechnungszinsAblaufleistungDifferenz = RechnungszinsAblaufleistungAlt - RechnungszinsAblaufleistungNeu;
            // A zero Neu result would make the double division return infinity or NaN, so the
            // percentage is set to 0 instead.
            if (RechnungszinsAblaufleistungNeu != 0)
            {
                RechnungszinsAblaufleistungDifferenzProzent = (RechnungszinsAblaufleistungDifferenz / RechnungszinsAblaufleistungNeu) * 100;
            }
            else
            {
                RechnungszinsAblaufleistungDifferenzProzent = 0;
            }
        }

        #endregion
    }
}
