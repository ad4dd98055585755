using System;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Holds fixed German texts on health and care insurance for pensioners. Apart from HinweisPKV
    /// and HinweisZuschussHoehe, every property returns a constant string. HinweisA1 to HinweisA3
    /// continue the sentence begun in Hinweis, and HinweisZuschuss1a, 1b and 2 continue
    /// HinweisZuschuss1. These parts read correctly only in that order.
    /// </summary>
    public sealed class KVdRHinweis
    {
        /// <summary>
        /// Holds no state, so instances are interchangeable.
        /// </summary>
        public KVdRHinweis()
        {
            
        }

        public string Ueberschrift => "Welche Einnahmen unterliegen der Beitragspflicht zur gesetzlichen Krankenversicherung der Rentner (KVdR-/PVdR)";

        /// <summary>
        /// §5 Abs.1 Nr 11 SGB V : Ein Rentner wird in der KVdR-/PVdR pflichtversichert, wenn er
        /// </summary>
        public string Hinweis => "§5 Abs.1 Nr 11 SGB V: Ein Rentner wird in der KVdR-/PVdR pflichtversichert, wenn er";

        /// <summary>
        /// die Voraussetzungen für den Anspruch auf eine Rente aus der GRV erfüllt,
        /// </summary>
        public string HinweisA1 => "die Voraussetzungen für den Anspruch auf eine Rente aus der GRV erfüllt,";

        /// <summary>
        /// diese Rente beantragt hat und
        /// </summary>
        public string HinweisA2 => "diese Rente beantragt hat und";

        /// <summary>
        /// wenn er seit der erstmaligen Aufnahme der Erwerbstätigkeit bis zur Stellung des Rentenantrags mindestens 9/10 der zweiten Hälfte des Zeitraums als freiwilliges oder pflichtversichertes Mitglied oder Familienmitglied in der GKV  (Vorversicherungszeit)  versichert war.
        /// </summary>
        public string HinweisA3 => "wenn er seit der erstmaligen Aufnahme der Erwerbstätigkeit bis zur Stellung des Rentenantrags mindestens 9/10 der zweiten Hälfte des Zeitraums als freiwilliges oder pflichtversichertes Mitglied oder Familienmitglied in der GKV  (Vorversicherungszeit)  versichert war. Ab dem 1. August 2017 werden auch Erziehungszeiten von drei Jahren für jedes Kind auf die Mitgliedszeiten in der gesetzlichen Krankenversicherung angerechnet.";

        public string HinweisVorversicherungszeit => "Vorversicherungszeit: Es gelten alle Versicherungszeiten in der GKV, somit Zeiten der Pflichtmitgliedschaft, der freiwilligen Mitgliedschaft und der Familienversicherung für die Zeit ab dem 1.1.1989.";
        
        public string Hinweis2 => "Folge dieser Regelung ist, dass der weit überwiegende Teil der Rentner in der KV-/PVdR pflichtversichert ist, verbunden mit der Folge, dass i.d.R. 'nur' der Zahlbetrag der ges. Renten,  der Zahlbetrag der Versorgungsbezüge z .B. aus bAV-Versicherungen und Arbeitseinkommen zur Beitragsbemessung herangezogen werden.";

        public string Hinweis2A => "(*) Freiw. Versicherter Rentner (§ 106 SGB VI)\r\nRentenbezieher, die freiwillig in der gesetzlichen Krankenversicherung oder bei einem Krankenversicherungsunternehmen, das der deutschen Aufsicht unterliegt, versichert sind, erhalten auf Antrag zu ihrer Rente einen Zuschuss zu den Aufwendungen für die Krankenversicherung.";

        /// <summary>
        /// This text is rebuilt on every read, and Rechengroessen.KV_Satz is called twice with the
        /// current year. Both percentages use "0.00", which follows the current culture's decimal
        /// separator. In a German culture that is a comma, matching the surrounding German text.
        /// </summary>
        public string HinweisPKV => $"Bei freiwillig und privat versicherten Rentnern wird der Zuschuss in Höhe des halben Betrags geleistet, der sich nach der Anwendung des um 0,9 Beitragspunkte geminderten allgemeine Beitragssatzes in Höhe von " + $"{(Rechengroessen.KV_Satz(DateTime.Today.Year, true) * 100 + 0.9).ToString("0.00")}% auf den Zahlbetrag der Rente ergibt. Der Zuschuss beträgt demnach {(Rechengroessen.KV_Satz(DateTime.Today.Year, true) * 0.5 * 100).ToString("0.00")}% der Rente.{Environment.NewLine}Für private versicherte Rentner gelten die Beitrags/ Prämienregelungen des jeweiligen privaten Krankenversicherungsunternehmens. Die Beiträge zahlt der Rentner in voller Höhe selbst.";

        public string HinweisZuschussUB => "Freiw. Versicherter Rentner (§ 106 SGB VI), private krankenversicherte Rentner";

        /// <summary>
        /// §106 Absatz 1 Satz 1 SGB VI: Rentner erhalten einen Zuschuss zur Krankenversicherung vom Rentenversicherungsträger, wenn sie entweder
        /// </summary>
        public string HinweisZuschuss1 => "Rentner erhalten einen Zuschuss zur Krankenversicherung vom Rentenversicherungsträger, wenn sie entweder";

        /// <summary>
        /// als freiwilliges Mitglied der gesetzlichen Krankenversicherung oder
        /// </summary>
        public string HinweisZuschuss1a => "als freiwilliges Mitglied der gesetzlichen Krankenversicherung oder";

        /// <summary>
        /// privat bei einem Krankenversicherungsunternehmen, das der deutschen Aufsicht oder der Aufsicht eines anderen Mitgliedstaates der Europäischen Union, des Europäischen Wirtschaftsraumes oder der Schweiz unterliegt,
        /// </summary>
        public string HinweisZuschuss1b => "privat bei einem Krankenversicherungsunternehmen, das der deutschen Aufsicht oder der Aufsicht eines anderen Mitgliedstaates der Europäischen Union, des Europäischen Wirtschaftsraumes oder der Schweiz unterliegt,";

        public string HinweisZuschuss2 => "versichert sind.";

        /// <summary>
        /// Unlike the constant texts, this body calls Rechengroessen.KV_Zusatzbeitrag for the current year, so its
        /// output depends on the clock and on that call.
        /// </summary>
        public string HinweisZuschussHoehe
        {
            get
            {
                // The year is read from the system clock on every access, so the text changes at
                // the turn of the year without the object being recreated.
                var jahr = DateTime.Today.Year;
                var BeitragssatzAllgemein = Rechengroessen.KV_Zusatzbeitrag(jahr, 0d);
                // The shown rate is half of 14.6 plus the value for the year, formatted with at
                // most two decimals. For example, a value of 1.7 gives (14.6 + 1.7) * 0.5 = 8.15,
                // shown as "8.15" or "8,15" depending on the current culture.
                var s1 = ((14.6 + BeitragssatzAllgemein) * 0.5).ToString("0.0#");

                // The paragraph breaks are hard-coded "\r\n" pairs, while HinweisPKV uses
                // Environment.NewLine. A view that splits or compares these texts has to handle
                // both.
                var text =
                    "Die Höhe des Zuschusses zur Krankenversicherung ist vom Gesetzgeber vorgegeben.\r\n\r\nVom 1.1.2019 an wird der Zuschuss bei freiwillig versicherten Rentnern in Höhe des halben Betrags geleistet, der sich nach Anwendung des allgemeinen Beitragssatzes in Höhe von 14,6 % zuzüglich des von der zuständigen Krankenkasse festgesetzten Zusatzbeitragssatzes auf den Zahlbetrag der Rente ergibt." +
                    $"Ändert die Krankenkasse den Zusatzbeitragssatz, wird dies bei der Berechnung des Zuschusses erst nach 2 Monaten berücksichtigt. " +
                    $"Bei privat versicherten Rentnern tritt an die Stelle des Zusatzbeitragssatzes der zuständigen Krankenkasse der durchschnittliche Zusatzbeitragssatz ({jahr.ToString()} = {BeitragssatzAllgemein.ToString("0.0#")} %). Das Gleiche gilt bei freiwillig versicherten Rentnern der landwirtschaftlichen Krankenkasse. " +
                    $"Damit beträgt der Zuschuss hier rechnerisch {s1} % " +
                    $"der Rente." +
                    $"\r\n\r\nDer Zuschuss an privat versicherte Rentner wird gegebenenfalls auf die Hälfte der tatsächlichen Aufwendungen zur privaten Krankenversicherung begrenzt.";
                return text;
            }
        }

    }
}
