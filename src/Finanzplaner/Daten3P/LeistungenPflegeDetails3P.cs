/*
 * Holds up to five monthly benefit amounts, one for each care grade from 1 to 5, as nullable
 * doubles. Each property is a plain get/set pair over its own private field. The class does no
 * calculation and no checking. Each property carries a Fall3PProp attribute that supplies its GUI
 * label, description text, GUI path, data type text, and a minimum of "0" and maximum of "5000" as
 * strings. All five properties share the same GUI path and differ only in their label and text.
 */
namespace Finanzplaner.Daten3P
{
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Monatliche Leistungen bei Pflegegrad 1-5
    /// </summary>
    public sealed class LeistungenPflegeDetails3P
    {
        /// <summary>
        /// Each field starts as null and stays null until its property is set, so a getter returns
        /// null for any grade never assigned. Setters store any double or null unchanged, so a
        /// value such as -1 or 6000 is kept here despite the attribute's 0 to 5000 range.
        /// </summary>
        private double? betragPG1, betragPG2, betragPG3, betragPG4, betragPG5;

        /// <summary>
        /// Monatliche Leistungen bei Pflegegrad 1
        /// </summary>
        [Fall3PProp(NameGUI = "Pflegegrad 1 (Pflegestufe 0)",
            Kommentar = "Die monatlichen Leistungen bei Pflegegrad 1.",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            DatenTyp = "Double (nullbar)", MinValue = "0", MaxValue = "5000")]
        public double? BetragPG1 { get { return betragPG1; } set { betragPG1 = value; } }

        /// <summary>
        /// Monatliche Leistungen bei Pflegegrad 2
        /// </summary>
        [Fall3PProp(NameGUI = "Pflegegrad 2 (Pflegestufe 1)",
            Kommentar = "Die monatlichen Leistungen bei Pflegegrad 2.",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            DatenTyp = "Double (nullbar)", MinValue = "0", MaxValue = "5000")]
        public double? BetragPG2 { get { return betragPG2; } set { betragPG2 = value; } }

        /// <summary>
        /// Monatliche Leistungen bei Pflegegrad 3
        /// </summary>
        [Fall3PProp(NameGUI = "Pflegegrad 3 (PS 1 + EA, PS 2)",
            Kommentar = "Die monatlichen Leistungen bei Pflegegrad 3.",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            DatenTyp = "Double (nullbar)", MinValue = "0", MaxValue = "5000")]
        public double? BetragPG3 { get { return betragPG3; } set { betragPG3 = value; } }

        /// <summary>
        /// Monatliche Leistungen bei Pflegegrad 4
        /// </summary>
        [Fall3PProp(NameGUI = "Pflegegrad 4 (PS 2 + EA, PS 3)",
            Kommentar = "Die monatlichen Leistungen bei Pflegegrad 4.",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            DatenTyp = "Double (nullbar)", MinValue = "0", MaxValue = "5000")]
        public double? BetragPG4 { get { return betragPG4; } set { betragPG4 = value; } }

        /// <summary>
        /// Monatliche Leistungen bei Pflegegrad 5
        /// </summary>
        [Fall3PProp(NameGUI = "Pflegegrad 5 (PS3 + EA, PS3 HF)",
            Kommentar = "Die monatlichen Leistungen bei Pflegegrad 5.",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            DatenTyp = "Double (nullbar)", MinValue = "0", MaxValue = "5000")]
        public double? BetragPG5 { get { return betragPG5; } set { betragPG5 = value; } }
    }
}
