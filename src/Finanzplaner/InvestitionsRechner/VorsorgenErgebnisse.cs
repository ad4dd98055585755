/*
 * Holds a three-state active flag that notifies listeners when it changes, along with fixed German
 * help texts exposed as read-only string properties. The flag is the only state this class
 * declares, and each help text is built anew by concatenation on every read. DeepCopy creates a
 * member-by-member clone and removes event handlers from the clone before returning it.
 */
namespace Finanzplaner.InvestitionsRechner
{
    #region Using Directives
    using Finanzplaner.ViewModel;
    #endregion Using Directives

    #region Classes

    /// <summary>
    /// Klasse für die Ergebnisse bzw. Ausgabeparameter bzw. Zugriffsmethoden für
    /// die Klasse Vorsorgenvergleich
    /// </summary>
    public sealed class VorsorgenErgebnisse : ViewModelBase, IDeepCopy<VorsorgenErgebnisse>
    {
        #region Private Properties

        /// <summary>
        /// Nullable, so the flag can be true, false or null, and a new instance starts as false
        /// rather than null.
        /// </summary>
        private bool? aktivStatus = false;

        #endregion Private Properties

        #region Public Constructors

        public VorsorgenErgebnisse()
        {
        }

        #endregion Public Constructors

        #region Public Properties

        public bool? AktivStatus
        {
            get
            {
                return aktivStatus;
            }

            set
            {
                // This uses the lifted comparison on bool?, where null equals null but null
                // differs from false. Switching between false and null therefore still raises a
                // notification, while assigning the current value again raises nothing.
                if (aktivStatus != value)
                {
                    aktivStatus = value;
                    // The notification is raised after the field is updated, so a handler that
                    // reads AktivStatus already sees the new value.
                    OnPropertyChanged(nameof(AktivStatus));
                }
            }
        }

        public string HinweisSummeEinzahlung
        {
            // The lines are joined with explicit \r\n, so the text keeps fixed line breaks
            // wherever it is shown. It says an entered sum of contributions is used only for the
            // tax calculation of the maturity payment.
            get => "Sofern die tatsächliche Summe der eingezahlten Beiträge von der zuvor über die Software\r\n" +
                "ermittelte Summe der Einzahlungen abweicht, tragen Sie bitte hier die exakte Summe der\r\n" +
                "Einzahlungen ein. Diese wird dann ausschließlich für die Steuerberechnung der Ablaufleistung\r\n" +
                "berücksichtigt. Der aktuelle Monatsbeitrag sollte trotzdem erfasst werden, da sich hieraus\r\n" +
                "möglicherweise steuerliche Effekte bei der Berücksichtigung von Vorsorgeaufwendungen ergeben.";
        }

        public string EinzahlungBeginnTTT
        {
            // This text uses the same fixed line-break layout, and the double \r\n puts a blank
            // line before the hint about clicking the year.
            get =>
                "Füllen Sie dieses Feld nur aus, wenn der Einzahlungszeitpunkt nicht dem Prognosezeitpunkt\r\n" +
                "entspricht. Durch das Eintragen eines Wertes wird dieser als fest angenommen und ändert\r\n" +
                "sich nicht bei einer nachträglichen Änderung des Prognosedatums.\r\n\r\n" +
                "Durch Klicken auf die blaue Jahreszahl können Sie alternativ das gewünschte Alter vorgeben.";
        }

        public string EinzahlungsEndeTTT
        {
            get =>
                "Füllen Sie dieses Feld nur aus, wenn der Zeitpunkt nicht dem Rentenbeginnzeitpunkt\r\n" +
                "entspricht. Durch das Eintragen eines Wertes wird dieser als fest angenommen und ändert\r\n" +
                "sich nicht bei einer nachträglichen Änderung des gewünschten Rentenbeginns.\r\n\r\n" +
                "Durch Klicken auf die blaue Jahreszahl können Sie alternativ das gewünschte Alter vorgeben.";
        }

        public string AuszahlungsBeginnTTT
        {
            // Unlike the other help texts, this one asks for the field always to be filled. It
            // explains that an empty field falls back to the age at the desired retirement start.
            get =>
                "Hilfetext für Auszahlungsbeginn der Vorsorgen:\r\n\r\n" +
                "Füllen Sie dieses Feld IMMER mit einem konkreten Datum aus (direkt im Feld oder mit Mausklick auf das Alter). Bleibt dieses Feld leer,\r\n" +
                "so wird als Auszahlungsbeginn automatisch das Alter zum gewünschten Ruhestandsbeginn verwendet. Bei späterer Änderung des\r\n" +
                "Ruhestandsbeginns ändern sich dann analog das Einzahlungsende und der Auszahlungsbeginn der Vorsorgen. In diesem Fall müssen\r\n" +
                "die Auszahlungsbeträge neu berechnet werden.\r\n\r\n" +
                "Tipp: Erfassen Sie deshalb immer je Vorsorgevertrag ein konkretes Datum für das Ende der Einzahlung und den Beginn der\r\n" +
                "Auszahlung, um ein automatisches Anpassen an den gewünschten Ruhestandsbeginn und eine damit erforderliche Neuberechnung\r\n" +
                "der Beträge zu vermeiden.";
        }

        public string AuszahlungsEndeTTT
        {
            get =>
                "Füllen Sie dieses Feld nur aus, wenn der Zeitpunkt nicht dem erwarteten Lebensendezeitpunkt\r\n" +
                "entspricht. Durch das Eintragen eines Wertes wird dieser als fest angenommen und ändert\r\n" +
                "sich nicht bei einer nachträglichen Änderung  der vorgegebenen Kapitalverrentungs-\r\n" +
                "zeitpunktes (fiktive Lebenserwartung).\r\n\r\n" +
                "Durch Klicken auf die blaue Jahreszahl können Sie alternativ das gewünschte Alter vorgeben.";
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Because AktivStatus is the only field this class declares, a shallow clone is enough for
        /// it.
        /// </summary>
        public VorsorgenErgebnisse DeepCopy()
        {
            // MemberwiseClone copies every field as it is, including any fields from
            // ViewModelBase, so the copy starts with the same AktivStatus.
            VorsorgenErgebnisse kopie = (VorsorgenErgebnisse)MemberwiseClone();
            // Both handler-clearing calls run only on the copy, before it is returned, so the
            // original instance is left untouched.
            kopie.ClearEventHandlers();
            kopie.RemoveEventHandlers();
            return kopie;
        }

        #endregion Public Methods
    }

    #endregion Classes
}
