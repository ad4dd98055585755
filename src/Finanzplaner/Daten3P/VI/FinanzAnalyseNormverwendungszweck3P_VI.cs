/*
 * Holds one usage purpose (a Finanzthema, a list of assigned persons and two string references)
 * and copies it to or from a FinanzAnalyseNormverwendungszweck model. ConvertToKern writes this
 * object's values into a model the caller supplies. ConvertFromKern reads a model into this same
 * instance and returns it. The enum and list values go through converter classes, and the two
 * reference strings go through Fall_3PHelper.SetGet, whose eDirection argument marks which way the
 * copy runs. Both methods do nothing for a null model, and ConvertFromKern then returns null.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Daten3P.VI.Konverter;

namespace Finanzplaner.Daten3P.VI
{
    /// <summary>
    /// Enthält die Daten eines Verwendungszwecks
    /// </summary>
    public class FinanzAnalyseNormverwendungszweck3P_VI : ISimpleConvertibleToKern<FinanzAnalyseNormverwendungszweck>, ISimpleConvertibleFromKern<FinanzAnalyseNormverwendungszweck, FinanzAnalyseNormverwendungszweck3P_VI>
    {
        #region Eigenschaften

        private eVerwendungszweckNorm3P_VI? m_Finanzthema;
        /// <summary>
        /// Das Finanzthema
        /// </summary>
        [Fall3PProp(NameGUI = "Finanzthema", Kommentar = "Finanzthema", DatenTyp = "eVerwendungszweckNorm3P_VI")]
        public eVerwendungszweckNorm3P_VI? Finanzthema
        {
            get { return m_Finanzthema; }
            set { m_Finanzthema = value; }
        }

        /// <summary>
        /// ConvertFromKern replaces this list as a whole rather than merging into it; the
        /// attribute's eValueType.List marks it as a list value.
        /// </summary>
        private List<ePerson3P_VI> m_Zuordnung;
        /// <summary>
        /// Die Zuordnung
        /// </summary>
        [Fall3PProp(NameGUI = "Zuordnung", Kommentar = "Die Zuordung", DatenTyp = "Liste von ePerson3P", DatenTypErfassungsstecke = Comparer.eValueType.List)]
        public List<ePerson3P_VI> Zuordnung
        {
            get { return m_Zuordnung; }
            set { m_Zuordnung = value; }
        }

        private String m_ImmobilienFP24ID;
        /// <summary>
        /// Die Zuordnung der Immobilie.
        /// </summary>
        [Fall3PProp(NameGUI = "Zuordnung Immobilie", Kommentar = "Zuordnung Immobilie", DatenTyp = "String")]
        public String ImmobilienFP24ID
        {
            get { return m_ImmobilienFP24ID; }
            set { m_ImmobilienFP24ID = value; }
        }

        private String m_SparzielFP24ID;
        /// <summary>
        /// Die Zuordnung des Sparziels
        /// </summary>
        [Fall3PProp(NameGUI = "Zuordnung Sparziel", Kommentar = "Zuordnung Sparziel", DatenTyp = "String")]
        public String SparzielFP24ID
        {
            get { return m_SparzielFP24ID; }
            set { m_SparzielFP24ID = value; }
        }
        #endregion

        #region Konvertierung

        /// <summary>
        /// Konvertiert die internen Daten als 3P-Daten in das externe Format (FinanzAnalyseNormverwendungszweck).
        /// </summary>
        public void ConvertToKern(FinanzAnalyseNormverwendungszweck verwendungszweck)
        {
            // With a null model nothing is written and no exception is raised.
            if (verwendungszweck == null)
            {
                return;
            }

            // The model's current Zuordnung and Finanzthema are passed to the converters as second
            // arguments alongside this object's values.
            verwendungszweck.Zuordnung = Person3pConverter.ToZuordnung(this.Zuordnung, verwendungszweck.Zuordnung);
            verwendungszweck.Finanzthema = VerwendungszweckNorm3pConverter.ToVerwendungszweckNorm(this.Finanzthema, verwendungszweck.Finanzthema);

            Fall_3PHelper.SetGet(this.ImmobilienFP24ID, verwendungszweck.ImmobilienFP24ID, (i) => this.ImmobilienFP24ID = i, (i) => verwendungszweck.ImmobilienFP24ID = i, eDirection.toKern);
            Fall_3PHelper.SetGet(this.SparzielFP24ID, verwendungszweck.SparzielFP24ID, (i) => this.SparzielFP24ID = i, (i) => verwendungszweck.SparzielFP24ID = i, eDirection.toKern);
        }

        /// <summary>
        /// Konvertiert das externe Format (siehe Kommentar - Methode ConvertToKern) zu 3P-Daten
        /// </summary>
        /// <returns>Das eigene Element (nur wenn Daten vorhanden sind), ansonsten null.</returns>
        public FinanzAnalyseNormverwendungszweck3P_VI ConvertFromKern(FinanzAnalyseNormverwendungszweck verwendungszweck)
        {
            if (verwendungszweck == null)
            {
                return null;
            }

            // Unlike the other direction, the converter gets only the model's value, so Zuordnung
            // and Finanzthema are overwritten on every call.
            this.Zuordnung = Person3pConverter.ListFromZuordnung(verwendungszweck.Zuordnung);
            this.Finanzthema = VerwendungszweckNorm3pConverter.FromVerwendungszweckNorm(verwendungszweck.Finanzthema);

            // These are the same SetGet calls as in ConvertToKern, with both setters supplied;
            // only the fromKern direction differs.
            Fall_3PHelper.SetGet(this.ImmobilienFP24ID, verwendungszweck.ImmobilienFP24ID, (i) => this.ImmobilienFP24ID = i, (i) => verwendungszweck.ImmobilienFP24ID = i, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.SparzielFP24ID, verwendungszweck.SparzielFP24ID, (i) => this.SparzielFP24ID = i, (i) => verwendungszweck.SparzielFP24ID = i, eDirection.fromKern);


            // The instance is returned whenever the model is non-null, even if every value read
            // from it was empty.
            return this;
        }
        #endregion
    }
}
