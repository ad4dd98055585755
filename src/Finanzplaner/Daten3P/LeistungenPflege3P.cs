using Finanzplaner.Daten3P.Enums;
using System;

namespace Finanzplaner.Daten3P
{
    /// <summary>
    /// stellt eine Liste von Leistungen eingebettet in eine Pflege3P-Versicherung dar
    /// </summary>
    public sealed class LeistungenPflege3P
    {
        /// <summary>
        /// All fields start as null, meaning not entered, which stays distinct from zero. MinValue
        /// and MaxValue are metadata strings in German number format, so 1.000.000 means one
        /// million euros. The setter does not enforce this range and accepts any double.
        /// </summary>
        private double? _Einmalzahlung = null;
        /// <summary>
        /// die Einmalzahlung
        /// </summary>
        [Fall3PProp(
            NameGUI = "Einmalleistung",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Die Einmalleistung (in €).",
            DatenTyp = "Double (nullbar)",
            MinValue = "0",
            MaxValue = "1.000.000")]
        public double? Einmalzahlung
        {
            get { return _Einmalzahlung; }
            set { _Einmalzahlung = value; }
        }

        /// <summary>
        /// Null means no waiver is given; it does not mean that the lowest grade applies.
        /// </summary>
        private ePflegegrad3P? _BeitragsfreiheitImPflegefallPG = null;
        /// <summary>
        /// die Angabe, ab welchem Grad im Pflegefall die Versicherung beitragsfrei gestellt wird
        /// </summary>
        [Fall3PProp(
            NameGUI = "Beitragsfreiheit im Pflegefall / Pflegegrad ab",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Gibt an, ab welchem Pflegegrad die Versicherung beitragsfrei gestellt wird.",
            DatenTyp = "ePflegegrad3P (nullbar)")]
        public ePflegegrad3P? BeitragsfreiheitImPflegefallPG
        {
            get { return _BeitragsfreiheitImPflegefallPG; }
            set { _BeitragsfreiheitImPflegefallPG = value; }
        }

        /// <summary>
        /// This flag has three states: null for unanswered, true for covered, and false for
        /// explicitly not covered. Callers must not read null as false.
        /// </summary>
        private bool? _Laienpflege = null;
        /// <summary>
        /// die Angabe, ob die Versicherung Leistung bei Laienpflege beinhaltet
        /// </summary>
        [Fall3PProp(
            NameGUI = "Laienpflege",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Gibt an, ob die Versicherung Leistung bei Laienpflege beinhaltet.",
            DatenTyp = "Boolean (nullbar)")]
        public bool? Laienpflege
        {
            get { return _Laienpflege; }
            set { _Laienpflege = value; }
        }

        /// <summary>
        /// Both detail objects stay null until they are assigned, so readers must check for null
        /// before reaching their values.
        /// </summary>
        private LeistungenPflegeDetails3P _AmbulantPflegedienst = null;
        /// <summary>
        /// Leistungen, die die Versicherung bei Behandlung durch einen ambulanten Pflegedienst bietet
        /// </summary>
        [Fall3PProp(
            NameGUI = "Leistungen ambulant (monatlich)",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Die Leistungen bei ambulanter Pflege.",
            DatenTyp = "LeistungenPflegeDetails3P")]
        public LeistungenPflegeDetails3P AmbulantPflegedienst
        {
            get { return _AmbulantPflegedienst; }
            set { _AmbulantPflegedienst = value; }
        }

        private LeistungenPflegeDetails3P _Stationaer = null;
        /// <summary>
        /// Leistungen, die die Versicherung bei stationärer Pflege bietet
        /// </summary>
        [Fall3PProp(
            NameGUI = "Leistungen stationär (monatlich)",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Die Leistungen bei stationärer Pflege.",
            DatenTyp = "LeistungenPflegeDetails3P")]
        public LeistungenPflegeDetails3P Stationaer
        {
            get { return _Stationaer; }
            set { _Stationaer = value; }
        }

        /// <summary>
        /// This field has no screen label or path because it is internal. Null leaves open whether
        /// the detail values are amounts or percentages.
        /// </summary>
        private bool? _EingabeProzentWerte = null;
        /// <summary>
        /// die Angabe, ob hier Leistungswerte ODER Prozent-Angaben eingegeben werden (wegen Mapping)
        /// </summary>
        [Fall3PProp(
            Kommentar = "Ist internes Feld (erscheint nicht im GUI).",
            DatenTyp = "Boolean (nullbar)")]
        public bool? EingabeProzentWerte
        {
            get { return _EingabeProzentWerte; }
            set { _EingabeProzentWerte = value; }
        }
    }
}
