/*
 * Holds the benefit data of a residential building policy: the base value for the sum insured and
 * two nullable flags for sliding new value and waiver of underinsurance. Each property only wraps
 * a backing field that starts as null, and no rule links the sum to either flag.
 */
using System;

namespace Finanzplaner.Daten3P
{
    /// <summary>
    /// stellt eine Liste von Leistungen eingebettet in Wohngebäude3P-Versicherung dar
    /// </summary>
    public sealed class LeistungenWohngebaeude3P
    {
        /// <summary>
        /// Per its GUI label this holds the basis for the sum insured rather than the final sum;
        /// the setter stores any double, although the text bounds are 0 and 10.000.000.
        /// </summary>
        private double? _Versicherungssumme = null;
        /// <summary>
        /// Berechnungsgrundlage der VS der Wohngebäudeversicherung
        /// </summary>
        [Fall3PProp(
            NameGUI = "Wert 1914",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Berechnungsgrundlage der Versicherungssumme der Wohngebäudeversicherung.",
            DatenTyp = "Double (nullbar)",
            MinValue = "0",
            MaxValue = "10.000.000")]
        public double? Versicherungssumme
        {
            get { return _Versicherungssumme; }
            set { _Versicherungssumme = value; }
        }

        /// <summary>
        /// A null here is distinct from false, so readers must treat an unset flag separately from
        /// a no.
        /// </summary>
        private bool? _GleitenderNeuwert = null;
        /// <summary>
        /// die Angabe, ob gleitender Neuwert besteht
        /// </summary>
        [Fall3PProp(
            NameGUI = "Versicherungswert nach gleitendem Neuwert",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Angabe, ob gleitender Neuwert besteht.",
            DatenTyp = "Boolean (nullbar)")]
        public bool? GleitenderNeuwert
        {
            get { return _GleitenderNeuwert; }
            set { _GleitenderNeuwert = value; }
        }

        /// <summary>
        /// Independent of GleitenderNeuwert; setting one flag leaves the other as it was.
        /// </summary>
        private bool? _Unterversicherungsverzicht = null;
        /// <summary>
        /// die Angabe, ob Unterversicherungsverzicht besteht
        /// </summary>
        [Fall3PProp(
            NameGUI = "Unterversicherungsverzicht",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Angabe, ob Unterversicherungsverzicht besteht.",
            DatenTyp = "Boolean (nullbar)")]
        public bool? Unterversicherungsverzicht
        {
            get { return _Unterversicherungsverzicht; }
            set { _Unterversicherungsverzicht = value; }
        }
    }
}
