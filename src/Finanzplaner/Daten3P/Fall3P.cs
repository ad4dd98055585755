/*
 * Holds the complete input data of one financial planning case: family status, the analysis date,
 * the wedding date, the customer and partner, the children, and lists of insurances, investments,
 * pensions, holdings, loans, property, other assets, household spending and savings goals. Every
 * member is a public auto-property with no initializer, so each nested object and list stays null
 * until a caller assigns it. The class has no logic and no validation. Most properties carry a
 * Fall3PProp attribute whose arguments give a GUI name, a GUI path, a data type text and a German
 * comment for that field.
 */
using Finanzplaner.Daten3P.Enums;
using System;
using System.Collections.Generic;

namespace Finanzplaner.Daten3P
{
    /// <summary>
    /// Sealed, so the case model cannot be extended by inheritance; only the setters can change its
    /// contents.
    /// </summary>
    public sealed class Fall3P
    {
        /// <summary>
        /// The only property here that sets UseForComparison = false and gives no NameGUI or
        /// PfadGUI; its own Kommentar marks it as an internal field.
        /// </summary>
        [Fall3PProp(DatenTyp = "String", UseForComparison = false, Kommentar = "Ist internes Feld (erscheint nicht im GUI).")]
        public string ExternalID { get; set; }

        [Fall3PProp(NameGUI = "Familienstand", PfadGUI = "Stammdaten / Kinder | 1. Stammdaten", DatenTyp = "eFamilienstand3P (nullbar)", Kommentar = "Ledig, verheiratet, verpartnert (eingetragene Lebenspartnerschaft), verwitwet, geschieden, getrennt lebend oder (in) eheähnliche(r) Gemeinschaft (lebend).")]
        public eFamilienstand3P? Familienstand { get; set; }

        /// <summary>
        /// The GUI name is "Analysedatum" while the property is called Prognosedatum. The MinValue
        /// and MaxValue date bounds exist only as attribute strings; the setter accepts any
        /// DateTime or null.
        /// </summary>
        [Fall3PProp(NameGUI = "Analysedatum", PfadGUI = "Stammdaten / Kinder | 1. Stammdaten", MinValue = "01.01.1990", MaxValue = "01.01.2150", DatenTyp = "DateTime (nullbar)", Kommentar = "Aus dem Prognosedatum werden alle Rechengrößen wie z. B. die BBGs zur RV und KV abgeleitet. Ebeso wird hierdurch die Steuertabelle vorgegeben.")]
        public DateTime? Prognosedatum { get; set; }

        /// <summary>
        /// Stored independently of Familienstand: the show-only-when-married rule in the attribute
        /// text is not applied here, and setting another Familienstand does not clear this value.
        /// </summary>
        [Fall3PProp(NameGUI = "Hochzeitsdatum", PfadGUI = "Stammdaten / Kinder | 1. Stammdaten", DatenTyp = "Datum (nullbar)", Kommentar = "Wird nur beim Familienstand 'Verheiratet' und 'Eingetragene Lebenspartnerschaft' angezeigt.")]
        public DateTime? Hochzeitsdatum { get; set; }

        /// <summary>
        /// Kunde and Partner share the Erwachsener3P type and differ only by attribute text; either
        /// one stays null until it is set.
        /// </summary>
        [Fall3PProp(NameGUI = "... (Kunde)", PfadGUI = "Stammdaten / Kinder | 1. Stammdaten", DatenTyp = "Erwachsener3P", Kommentar = "Der Kunde/die Kundin.")]
        public Erwachsener3P Kunde { get; set; }

        [Fall3PProp(NameGUI = "... (Partner)", PfadGUI = "Stammdaten / Kinder | 1. Stammdaten", DatenTyp = "Erwachsener3P", Kommentar = "Der Partner/die Partnerin des Kunden/der Kundin.")]
        public Erwachsener3P Partner { get; set; }

        [Fall3PProp(NameGUI = "Kinder", PfadGUI = "Stammdaten / Kinder | 2. Kinder", DatenTyp = "Liste von Kind3P", Kommentar = "Die Liste der Kinder.")]
        public List<Kind3P> Kinder { get; set; }

        [Fall3PProp(NameGUI = "Finanzanalyse", PfadGUI = "Finanzanalyse", DatenTyp = "FinanzanalyseNormEingaben3P", Kommentar = "Vorgaben für die Finanzanalyse.")]
        public FinanzanalyseNormEingaben3P Finanzanalyse { get; set; }

        [Fall3PProp(NameGUI = "Sachversicherungen (PHV, KFZ, Haus\u00ADrat, Wohn\u00ADgebäude, Rechts\u00ADschutz, ...)", PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen", DatenTyp = "Liste von Sachversicherung3P", Kommentar = "Die Liste der Sachversicherungen.")]
        public List<Sachversicherung3P> Sachversicherungen { get; set; }

        [Fall3PProp(NameGUI = "Personenversicherungen (KV, Pflege, BU, Risiko\u00ADleben, Unfall ...)", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen", DatenTyp = "Liste von Personenversicherung3P", Kommentar = "Die Liste der Personenversicherungen.")]
        public List<Personenversicherung3P> Personenversicherungen { get; set; }

        [Fall3PProp(NameGUI = "Geldanlagen", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen", DatenTyp = "Liste von Geldanlage3P", Kommentar = "Die Liste der Geldanlagen.")]
        public List<Geldanlage3P> Geldanlagen { get; set; }

        /// <summary>
        /// This list and Altersvorsorgen below have identical NameGUI and PfadGUI values; only
        /// DatenTyp and Kommentar tell statutory pensions apart from occupational and private ones.
        /// </summary>
        [Fall3PProp(NameGUI = "Altersvorsorge, sonstige Lebens- und Renten\u00ADversicherun\u00ADgen (gesetz\u00ADliche, betrieb\u00ADliche, private)", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen", DatenTyp = "Liste von GesetzlicheAltersvorsorge3P", Kommentar = "Die Liste der gesetzlichen Altersvorsorgen.")]
        public List<GesetzlicheAltersvorsorge3P> GesetzlicheAltersvorsorgen { get; set; }

        [Fall3PProp(NameGUI = "Altersvorsorge, sonstige Lebens- und Renten\u00ADversicherun\u00ADgen (gesetz\u00ADliche, betrieb\u00ADliche, private)", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen", DatenTyp = "Liste von Altersvorsorge3P", Kommentar = "Die Liste der betrieblichen und privaten Altersvorsorgen.")]
        public List<Altersvorsorge3P> Altersvorsorgen { get; set; }

        [Fall3PProp(NameGUI = "Beteiligungen", PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen", DatenTyp = "Liste von Beteiligung3P", Kommentar = "Die Liste der Beteiligungen.")]
        public List<Beteiligung3P> Beteiligungen { get; set; }

        [Fall3PProp(NameGUI = "Darlehen", PfadGUI = "Darlehen", DatenTyp = "Liste von Darlehen3P", Kommentar = "Die Liste der Darlehen.")]
        public List<Darlehen3P> Darlehen { get; set; }

        [Fall3PProp(NameGUI = "Immobilien", PfadGUI = "Immobilien", DatenTyp = "Liste von Immobilie3P", Kommentar = "Die Liste der Immobilien.")]
        public List<Immobilie3P> Immobilien { get; set; }

        [Fall3PProp(NameGUI = "Sonstige Vermögenswerte", PfadGUI = "Vermögenswerte", DatenTyp = "Liste von Vermoegenswert3P", Kommentar = "Die Liste der Vermögenswerte.")]
        public List<Vermoegenswert3P> Vermoegenswerte { get; set; }


        /// <summary>
        /// Vermoegenswerte, Fahrzeuge and Tiere all carry the same NameGUI and PfadGUI, so those
        /// two attribute values alone cannot tell the three lists apart.
        /// </summary>
        [Fall3PProp(NameGUI = "Sonstige Vermögenswerte", PfadGUI = "Vermögenswerte", DatenTyp = "Liste von Fahrzeug3P", Kommentar = "Die Liste der Fahrzeuge.")]
        public List<Fahrzeug3P> Fahrzeuge { get; set; }

        [Fall3PProp(NameGUI = "Sonstige Vermögenswerte", PfadGUI = "Vermögenswerte", DatenTyp = "Liste von Tier3P", Kommentar = "Die Liste der Tiere.")]
        public List<Tier3P> Tiere { get; set; }

        [Fall3PProp(NameGUI = "Ausgaben heute (monatlich)", PfadGUI = "Einnahmen / Ausgaben | 1. regelmäßige Haushaltseinnahmen / -ausgaben", DatenTyp = "Haushaltsausgaben3P", Kommentar = "Die Haushaltsausgaben.")]
        public Haushaltsausgaben3P Haushaltsausgaben { get; set; }

        /// <summary>
        /// Sparziele and Ziele are the only public properties without a Fall3PProp attribute.
        /// </summary>
        public List<Sparziel3P> Sparziele { get; set; }

        public Ziele3P Ziele { get; set; }
    }
}
