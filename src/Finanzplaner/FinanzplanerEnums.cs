/*
 * Defines the enumerations used across the financial-planning code, covering risk profiles,
 * analysis topics, household data, property types, guarantee levels and similar choices. Most
 * types put a StringValue attribute with German display text on every member, so the shown label
 * is kept apart from the member name. eFpOnlineVertragTab, eHinweisType, eInflationswerteTyp and
 * eIstWertAngabe carry no labels. Unless a member has an explicit number, C# numbers members from
 * 0 in declaration order. Inserting or reordering members therefore shifts the value of every
 * later member.
 */
using Finanzplaner.Allgemein;
using System;

namespace Finanzplaner
{
    /// <summary>
    /// Risikotyp1 to Risikotyp5 take values 0 to 4, so the value is the type number minus one. The
    /// labels run from an all-safe to an all-risky portfolio, so a higher value means a smaller
    /// minimum share of safe assets.
    /// </summary>
    public enum eFinanzanalyseRisikotyp
    {
        [StringValue(value: "vorsichtiger Anleger (Sichere Anlagen = 100%)")]
        Risikotyp1,
        [StringValue(value: "substanzorientierter Anleger (Sichere Anlagen mindestens 75%)")]
        Risikotyp2,
        [StringValue(value: "ausgewogener Anleger (Sichere Anlagen mindestens 50%)")]
        Risikotyp3,
        [StringValue(value: "ertragsorientierter Anleger (Sichere Anlagen mindestens 25%)")]
        Risikotyp4,
        [StringValue(value: "spekulativer Anleger (Riskante Anlagen = 100%)")]
        Risikotyp5,
    }
    /// <summary>
    /// The first three members are levels with values 0 to 2. Alle (3) is a choice meaning every
    /// level at once, not a level of its own, so comparing levels by number would count it as a
    /// fourth level.
    /// </summary>
    public enum eFinanzanalyseStufe
    {
        [StringValue(value: "Finanzielle Grundbedürfnisse")]
        FinanzielleGrundbedürfnisse,
        [StringValue(value: "Erhaltung Lebensstandard")]
        ErhaltungLebensstandard,
        [StringValue(value: "Verbesserung Lebensstandard")]
        VerbesserungLebensstandard,
        [StringValue(value: "Alle Anzeigen")]
        Alle,
    }
    /// <summary>
    /// bitteAuswaehlen is 0 and so the default of an unset field; its label is a prompt meaning no
    /// system has been chosen yet.
    /// </summary>
    public enum eFinanzanalyseVersorgungssystem
    {
        [StringValue(value: "bitte Auswählen")]
        bitteAuswaehlen,
        [StringValue(value: "Deutsche Rentenversicherung")]
        DeutscheRentenversicherung,
        [StringValue(value: "Beamtenversorgung")]
        Beamtenversorgung,
        [StringValue(value: "Berufsständisches Versorgungssystem")]
        BerufsstaendischesVersorgungssystem,
        [StringValue(value: "keine gesetzliche Versorgung")]
        keineGesetzlicheVersorgung,
        [StringValue(value: "Sonstiges System")]
        SonstigesSystem,
    }
    /// <summary>
    /// RF01 to RF42 take values 0 to 41, so the value is the number in the name minus one;
    /// RF20_AltersvorsorgeGrundschutz, for example, is 19. Undefined follows as 42,
    /// ALTERSVERSORGUNG_BERAV as 43 and KINDER as 44, so a topic inserted before Undefined shifts
    /// these three.
    /// </summary>
    public enum eFinanzthemaNorm
    {
        /// <summary>
        /// Some topics appear twice, once marked "(Grundschutz)" and once without, such as RF03 and
        /// RF23; they are separate members with separate values.
        /// </summary>
        [StringValue(value: "Kostenrisiko Krankheit (Grundschutz)")]
        RF01_KostenrisikoKrankheitGrundschutz,
        [StringValue(value: "Allgemeines Haftungsrisiko")]
        RF02_AllgemeinesHaftungsrisiko,
        [StringValue(value: "Arbeitskraftverlust Erwerbsunfähigkeit (Grundschutz)")]
        RF03_ArbeitskraftverlustErwerbsunfaehigkeitGrundschutz,
        [StringValue(value: "Arbeitskraftverlust Berufs-/Dienstunfähigkeit (Grundschutz)")]
        RF04_ArbeitskraftverlustBerufsDienstunfaehigkeitGrundschutz,
        [StringValue(value: "Arbeitskraftverlust Arbeitsunfähigkeit (Grundschutz)")]
        RF05_ArbeitskraftverlustArbeitsunfaehigkeitGrundschutz,
        [StringValue(value: "Kostenrisiko Pflegebedürftigkeit (Grundschutz)")]
        RF06_KostenrisikoPflegebeduerftigkeitGrundschutz,
        [StringValue(value: "Todesfallbedingte finanzielle Einbußen (Grundschutz)")]
        RF07_TodesfallbedingteFinanzielleEinbussenGrundschutz,
        [StringValue(value: "Haftungsrisiko Kraftfahrzeuge")]
        RF08_HaftungsrisikoKraftfahrzeuge,
        [StringValue(value: "Haftungsrisiko private Tierhaltung")]
        RF09_HaftungsrisikoPrivateTierhaltung,
        [StringValue(value: "Haftungsrisiko Haus- und Grundbesitz")]
        RF10_HaftungsrisikoHausUndGrundbesitz,
        [StringValue(value: "Haftungsrisiko Bau und Sanierung")]
        RF11_HaftungsrisikoBauUndSanierung,
        [StringValue(value: "Haftungsrisiko Gewässerschäden (Heizöltank o.ä.)")]
        RF12_HaftungsrisikoGewaesserschaeden,
        [StringValue(value: "Haftungsrisiko Photovoltaikanlage")]
        RF13_HaftungsrisikoPhotovoltaikanlage,
        [StringValue(value: "Haftungsrisiko Jagd")]
        RF14_HaftungsrisikoJagd,
        [StringValue(value: "Haftungsrisiko Luftfahrzeuge (inkl. ferngesteuerte Flugmodelle und Drohnen)")]
        RF15_HaftungsrisikoLuftfahrzeuge,
        [StringValue(value: "Haftungsrisiko aus besonderer ausgeübter Tätigkeit und Ehrenamt")]
        RF16_HaftungsrisikoAusBesondereTaetigkeitUndEhrenamt,
        [StringValue(value: "Haftungsrisiko Wasserfahrzeuge")]
        RF17_HaftungsrisikoWasserfahrzeuge,
        [StringValue(value: "Verhinderung der kurzfristig drohenden Zahlungsunfähigkeit")]
        RF18_KurzfristigerLiquiditaetsengpass,
        [StringValue(value: "Schuldenrisiko aus Dispositions- und Konsumentenkrediten")]
        RF19_SchuldenrisikoAusDispositionsUndKonsumentenkrediten,
        [StringValue(value: "Altersvorsorge (Grundschutz)")]
        RF20_AltersvorsorgeGrundschutz,
        [StringValue(value: "Risiko des Verlustes/der Beschädigung einer Immobilie")]
        RF21_RisikenAusVerlustBeschaedigungEinerImmobilie,
        [StringValue(value: "Kostenrisiko Krankheit Ausland")]
        RF22_KostenrisikoKrankheitAusland,
        [StringValue(value: "Arbeitskraftverlust Erwerbsunfähigkeit")]
        RF23_ArbeitskraftverlustErwerbsunfaehigkeit,
        [StringValue(value: "Arbeitskraftverlust Berufs-/Dienstunfähigkeit")]
        RF24_ArbeitskraftverlustBerufsDienstunfaehigkeit,
        [StringValue(value: "Arbeitskraftverlust Arbeitsunfähigkeit")]
        RF25_ArbeitskraftverlustArbeitsunfaehigkeit,
        [StringValue(value: "Todesfallbedingte finanzielle Einbußen")]
        RF26_TodesfallbedingteFinanzielleEinbussen,
        [StringValue(value: "Aufbau Liquiditätsreserve")]
        RF27_AufbauLiquiditaetsreserve,
        [StringValue(value: "Invalidität/Erwerbsunfähigkeit/Berufsunfähigkeit von Kindern")]
        RF28_InvaliditaetKinder,
        [StringValue(value: "Altersvorsorge")]
        RF29_Altersvorsorge,
        [StringValue(value: "Zinsänderungsrisiko bei Immobilienfinanzierungen")]
        RF30_ZinsaenderungsrisikoBeiImmobilienfinanzierunge,
        [StringValue(value: "Kostenrisiko Pflegebedürftigkeit")]
        RF31_KostenrisikoPflegebeduerftigkeit,
        [StringValue(value: "Risiko des Verlustes/der Beschädigung von Hausrat")]
        RF32_RisikoAusVerlustBeschaedigungHausrat,
        [StringValue(value: "Instandhaltung Immobilien")]
        RF33_InstandhaltungImmobilien,
        [StringValue(value: "Kostenrisiko Krankheit aus stationären Zusatzleistungen")]
        RF34_KostenrisikoKrankheitStationaerenZusatzleistungen,
        [StringValue(value: "Risiko von nicht gedeckten Folgekosten nach Unfall und Krankheit")]
        RF35_NichtGedeckteFolgekostenUnfall,
        [StringValue(value: "Kostenrisiko aus Rechtsdurchsetzung")]
        RF36_KostenrisikoRechtsdurchsetzung,
        [StringValue(value: "Schaffung von Kapital für die Ausbildung der Kinder")]
        RF37_SchaffungStartkapitalAusbildung,
        [StringValue(value: "Wesentliche Ersatzinvestitionen Sachwerte (ohne Immobilien)")]
        RF38_WesentlicheErsatzinvestitionen,
        [StringValue(value: "Kostenrisiko Krankheit aus ambulanten, zahnmedizinischen und weiteren Zusatzleistungen")]
        RF39_KostenrisikoKrankheitAmbulantenZusatzleistungen,
        [StringValue(value: "Risiko des Verlustes/der Beschädigung von Fahrzeugen")]
        RF40_KostenrisikoVerlustBeschaedigungFahrzeug,
        [StringValue(value: "Schaffung von Eigenkapital für den Erwerb von selbstgenutztem Wohneigentum")]
        RF41_SchaffungEigenkapitalImmobilie,
        [StringValue(value: "Weitere individuelle Ziele")]
        RF42_WeitereIndividuelleZiele,
        /// <summary>
        /// Kein Finanzthema: das Ergebnis von FinanzthemaNormConverter.Convert für einen unbekannten Namen.
        /// </summary>
        [StringValue(value: "")]
        Undefined,
        /// <summary>Betriebliche Altersversorgung als eigenes Thema der Kurzanalyse (nur im Ausdruck abgefragt).</summary>
        [StringValue(value: "Betriebliche Altersversorgung")]
        ALTERSVERSORGUNG_BERAV,
        /// <summary>Themen der Kinder als eigenes Thema der Kurzanalyse (nur im Ausdruck abgefragt).</summary>
        [StringValue(value: "Kinder")]
        KINDER,
    }
    /// <summary>
    /// BetrachtetRelevant is 0 and therefore the default, so an unset status reads as considered
    /// and relevant.
    /// </summary>
    public enum eFinanzthemaStatus
    {
        [StringValue(value: "Betrachtet (relevant)")]
        BetrachtetRelevant,
        [StringValue(value: "Betrachtet (nicht relevant)")]
        BetrachtetNichtRelevant,
        [StringValue(value: "nicht Betrachtet, möglicherweise relevant")]
        NichtBetrachtetMoeglicherweiseRelevant,
    }
    /// <summary>
    /// NettoBeitrag is 0, NettoRente 1 and Bruttorente 2; the names mix capitalisation, so
    /// Enum.Parse without ignoreCase must match this exact casing.
    /// </summary>
    public enum eFoerderanalyseBerechnungsvorgabe
    {
        [StringValue(value: "Nettobeitrag")]
        NettoBeitrag,
        [StringValue(value: "Nettorente")]
        NettoRente,
        [StringValue(value: "Bruttorente")]
        Bruttorente,
    }
    /// <summary>
    /// keine is 0 and the default; the other three members take 1 to 3.
    /// </summary>
    public enum eFoerderquote
    {
        [StringValue(value: "keine")]
        keine,
        [StringValue(value: "Nettoaufwand")]
        Nettoaufwand,
        [StringValue(value: "Umwandlungsbetrag")]
        Umwandlungsbetrag,
        [StringValue(value: "Sparleistung")]
        Sparleistung,
    }
    /// <summary>
    /// Only two members, ausschuettend 0 and thesaurierend 1, so an unset field reads as
    /// distributing.
    /// </summary>
    public enum eFondsAusschuettungsart
    {
        [StringValue(value: "ausschüttend")]
        ausschuettend,
        [StringValue(value: "thesaurierend")]
        thesaurierend,
    }
    /// <summary>
    /// Numbering starts at 1 through Allgemein = 1, so BeitragEinzahlung is 2 and Leistungen is 3.
    /// Value 0, the default of an unset field, names no member, and Enum.IsDefined returns false
    /// for it.
    /// </summary>
    public enum eFpOnlineVertragTab
    {
        Allgemein = 1,
        BeitragEinzahlung,
        Leistungen,
    }
    /// <summary>
    /// keineAngabe is 0 and Risikoklasse1 to Risikoklasse7 take 1 to 7, so the value equals the
    /// class number; Risikoklasse4 is 4.
    /// </summary>
    public enum eGEPRisikotoleranz
    {
        [StringValue(value: "keine Angabe")]
        keineAngabe,
        [StringValue(value: "Risikoklasse 1")]
        Risikoklasse1,
        [StringValue(value: "Risikoklasse 2")]
        Risikoklasse2,
        [StringValue(value: "Risikoklasse 3")]
        Risikoklasse3,
        [StringValue(value: "Risikoklasse 4")]
        Risikoklasse4,
        [StringValue(value: "Risikoklasse 5")]
        Risikoklasse5,
        [StringValue(value: "Risikoklasse 6")]
        Risikoklasse6,
        [StringValue(value: "Risikoklasse 7")]
        Risikoklasse7,
    }
    /// <summary>
    /// Members 0 to 4 run from none up to the highest band in ascending order, so the numeric value
    /// ranks the amounts; the labels use the German thousands separator.
    /// </summary>
    public enum eGEPSumme
    {
        [StringValue(value: "keine")]
        keine,
        [StringValue(value: "weniger als 10.000 €")]
        weniger10000,
        [StringValue(value: "10.000 € bis 25.000 €")]
        zwischen10000und25000,
        [StringValue(value: "25.000 € bis 50.000 €")]
        zwischen25000und50000,
        [StringValue(value: "mehr als 50.000 €")]
        mehrals50000,
    }
    /// <summary>
    /// Ranked ascending: wenigerWichtig 0, Wichtig 1, sehrWichtig 2.
    /// </summary>
    public enum eGEPWichtigkeit
    {
        [StringValue(value: "weniger wichtig")]
        wenigerWichtig,
        [StringValue(value: "wichtig")]
        Wichtig,
        [StringValue(value: "sehr wichtig")]
        sehrWichtig,
    }
    /// <summary>
    /// Seven members with values 0 to 6. keine is first, then three durations whose labels include
    /// "Jahre" (1 to 3), then the same three ranges without the unit (4 to 6).
    /// </summary>
    public enum eGEPproJahr
    {
        [StringValue(value: "keine")]
        keine,
        [StringValue(value: "weniger als 3 Jahre")]
        wenigerAls3Jahre,
        [StringValue(value: "4 bis 10 Jahre")]
        Bis10Jahre,
        [StringValue(value: "mehr als 10 Jahre")]
        MehrAls10Jahre,
        /// <summary>
        /// wenigerAls3 repeats the range of wenigerAls3Jahre under another value. Comparing members
        /// alone would therefore treat 1 and 4, 2 and 5, and 3 and 6 as different, though their
        /// labels describe the same range.
        /// </summary>
        [StringValue(value: "weniger als 3")]
        wenigerAls3,
        [StringValue(value: "4 bis 10")]
        Bis10,
        [StringValue(value: "mehr als 10")]
        MehrAls10,

    }
    /// <summary>
    /// keins is 0, but the following members are not sorted by rate. Garantie40 (1) precedes
    /// Garantie35 (2), and Garantie30 (4) follows Garantie325 (3), so the numeric value cannot rank
    /// guarantees.
    /// </summary>
    public enum eGarantieNiveau
    {
        [StringValue(value: "keins")]
        keins,
        /// <summary>
        /// The digits in each name are the rate from its label with the decimal comma dropped:
        /// Garantie325 is 3,25 % and Garantie090 is 0,90 %.
        /// </summary>
        [StringValue(value: "4,00 %, ab 07/1994")]
        Garantie40,
        [StringValue(value: "3,50 %, ab 07/1986")]
        Garantie35,
        [StringValue(value: "3,25 %, ab 07/2000")]
        Garantie325,
        [StringValue(value: "3,00 %, ab 01/1942")]
        Garantie30,
        [StringValue(value: "2,75 %, ab 01/2004")]
        Garantie275,
        [StringValue(value: "2,25 %, ab 01/2007")]
        Garantie225,
        [StringValue(value: "1,75 %, ab 01/2012")]
        Garantie175,
        [StringValue(value: "1,25 %, ab 01/2015")]
        Garantie125,
        [StringValue(value: "0,90 %, ab 01/2017")]
        Garantie090,
        [StringValue(value: "0,25 %, ab 01/2022")]
        Garantie025,
    }
    /// <summary>
    /// ohneGefahren is 0 and the default; the three kinds of increased risk take 1 to 3.
    /// </summary>
    public enum eGefahren
    {
        [StringValue(value: "ohne Gefahren")]
        ohneGefahren,
        [StringValue(value: "erhöhte berufliche Gefahren")]
        erhoeheberuflicheGefahren,
        [StringValue(value: "erhöhte sonstige Gefahren")]
        erhoehesonstigeGefahren,
        [StringValue(value: "Teilnahme an Friedensmissionen")]
        TeilnahmeAnFriedensmissionen,
    }
    public enum eGehaltsansicht
    {
        /// <summary>
        /// Each label holds a CR LF pair that splits the caption over two lines, "aktuelle" above
        /// "Abrechnung".
        /// </summary>
        [StringValue(value: "aktuelle\r\nAbrechnung")]
        aktuelleAbrechnung,
        [StringValue(value: "optimierte\r\nAbrechnung")]
        optimierteAbrechnung,
        [StringValue(value: "nach\r\nneuer bAV")]
        nachNeuerBav
    }
    /// <summary>
    /// The values are explicit (0, 1, 2), so they stay fixed if members are reordered. The labels
    /// are salutations rather than the member names.
    /// </summary>
    public enum eGeschlecht
    {
        [StringValue(value: "Herr")]
        Maennlich = 0,
        [StringValue(value: "Frau")]
        Weiblich = 1,
        [StringValue(value: "divers")]
        Divers = 2
    }
    /// <summary>
    /// Undefiniert is explicitly 0, the default of an unset field, and the four property regimes
    /// take 1 to 4.
    /// </summary>
    public enum eGueterstand
    {
        [StringValue(value: "Undefiniert")]
        Undefiniert = 0,
        [StringValue(value: "Zugewinngemeinschaft")]
        Zugewinngemeinschaft = 1,
        [StringValue(value: "Gütertrennung")]
        Guetertrennung = 2,
        [StringValue(value: "Gütergemeinschaft")]
        Guetergemeinschaft = 3,
        [StringValue(value: "modifizierte Zugewinngemeinschaft")]
        modifizierteZugewinngemeinschaft = 4
    }
    /// <summary>
    /// Explicit values 0 to 2, with nein as 0 and thus the default. The member spelled preufen
    /// carries the label "prüfen".
    /// </summary>
    public enum eHandlungsbedarf
    {
        [StringValue(value: "nein")]
        nein = 0,
        [StringValue(value: "ja")]
        ja = 1,
        [StringValue(value: "prüfen")]
        preufen = 2,
    }
    /// <summary>
    /// The explicit value is the household size minus one: einePerson is 0 and vierPersonen is 3.
    /// groeßer4Personen (4) covers every size above four persons.
    /// </summary>
    public enum eHaushaltsGroesse
    {
        [StringValue(value: "1 Person")]
        einePerson = 0,
        [StringValue(value: "2 Personen")]
        zweiPersonen = 1,
        [StringValue(value: "3 Personen")]
        dreiPersonen = 2,
        [StringValue(value: "4 Personen")]
        vierPersonen = 3,
        [StringValue(value: "> 4 Personen")]
        groeßer4Personen = 4,
    }

    /// <summary>
    /// keineAngabe is 0; the four household forms take 1 to 4, split by partnership and by
    /// children.
    /// </summary>
    public enum eHaushaltsaufbau
    {
        [StringValue(value: "keine Angabe")]
        keineAngabe,
        [StringValue(value: "Familie/Lebensgemeinschaft mit Kind(ern)")]
        Familie_Lebensgemeinschaft_mit_Kindern,
        [StringValue(value: "Familie/Lebensgemeinschaft ohne Kinder")]
        Familie_Lebensgemeinschaft_ohne_Kindern,
        [StringValue(value: "Single ohne Kinder")]
        Single_ohne_Kinder,
        [StringValue(value: "Single mit Kind/Kindern")]
        Single_mit_Kinder,
    }
    /// <summary>
    /// Two alternatives, WertDesHausrats 0 and Wohnflaeche 1, labelled by value of household
    /// contents and by living area.
    /// </summary>
    public enum eHausrat
    {
        [StringValue(value: "Wert des Hausrats")]
        WertDesHausrats,
        [StringValue(value: "Wohnfläche")]
        Wohnflaeche
    }

    /// <summary>
    /// keine is 0. The two large widow's pensions differ only in the rate in their labels, 55 % and
    /// 60 %, and are separate members 2 and 3.
    /// </summary>
    public enum eHinterbliebenenRenteArt
    {
        [StringValue(value: "kein Anspruch")]
        keine,
        [StringValue(value: "kl. WwR. (25%)")]
        kleineWitwenRente,
        [StringValue(value: "gr. WwR. (55%)")]
        grosseWitwenRente55,
        [StringValue(value: "gr. WwR. (60%)")]
        grosseWitwenRente60,
    }
    /// <summary>
    /// None is 0 and the default, Einnahmen 1, Ausgaben 2.
    /// </summary>
    public enum eHinweisType
    {
        None,
        Einnahmen,
        Ausgaben,
    }

    /// <summary>
    /// Because Keine is defined as keineAngabe, both names stand for 0. Enum.GetValues yields 0
    /// twice, and Enum.ToString for 0 may return either name, so lists and name lookups meet the
    /// duplicate.
    /// </summary>
    public enum eImmobilieObjektart
    {
        [StringValue(value: "keine Angabe")]
        keineAngabe,
        /// <summary>
        /// The name most callers use for keineAngabe; same value, so Doppelhaus stays 1.
        /// </summary>
        [StringValue(value: "keine Angabe")]
        Keine = keineAngabe,
        [StringValue(value: "Doppelhaus")]
        Doppelhaus,
        [StringValue(value: "Doppelhaushälfte")]
        Doppelhaushälfte,
        [StringValue(value: "Eigentumswohnung")]
        Eigentumswohnung,
        [StringValue(value: "Einfamilienhaus")]
        Einfamilienhaus,
        [StringValue(value: "EFH mit Einliegerwohnung")]
        EFH_mit_Einliegerwohnung,
        [StringValue(value: "Gewerbeeinheit")]
        Gewerbeeinheit,
        [StringValue(value: "Grundstück")]
        Grundstueck,
        [StringValue(value: "Mehrfamilienhaus")]
        Mehrfamilienhaus,
        [StringValue(value: "Mietwohnung")]
        Mietwohnung,
        [StringValue(value: "Reihenmittelhaus")]
        Reihenmittelhaus,
        [StringValue(value: "Reihenendhaus")]
        Reihenendhaus,
        [StringValue(value: "Sonstiges")]
        Sonstiges,
        [StringValue(value: "Wohn- und Geschäftshaus")]
        Wohn_und_Geschaeftshaus,
        [StringValue(value: "Zweifamilienhaus")]
        Zweifamilienhaus,
    }
    /// <summary>
    /// keineAngabe (0) means nothing is recorded, while keinOeltank (1) records that there is no
    /// tank; the three tank positions take 2 to 4.
    /// </summary>
    public enum eImmobilieOeltank
    {
        [StringValue(value: "keine Angabe")]
        keineAngabe,
        [StringValue(value: "kein Öltank")]
        keinOeltank,
        [StringValue(value: "oberirdisch")]
        oberirdisch,
        [StringValue(value: "unterirdisch")]
        unterirdisch,
        [StringValue(value: "Kellertank")]
        Kellertank
    }

    /// <summary>
    /// eigengenutzteImmobilie is 0 and the default; mischgenutzteImmobilie (2) is the mixed case
    /// beside owner-occupied and let property.
    /// </summary>
    public enum eImmobilieTyp
    {

        [StringValue(value: "eigengenutzte Immobilie")]
        eigengenutzteImmobilie,
        [StringValue(value: "fremdgenutzte Immobilie")]
        fremdgenutzteImmobilie,
        [StringValue(value: "mischgenutzte Immobilie")]
        mischgenutzteImmobilie
    }

    /// <summary>
    /// Mittelwert: per month the rate of the twelve-month mean index (see Verbraucherpreisindex.GetWerte).
    /// </summary>
    public enum eInflationswerteTyp
    {
        /// <summary>
        /// Monatswerte 0, JahresWerte 1, Mittelwert 2.
        /// </summary>
        Monatswerte,
        JahresWerte,
        Mittelwert,
    }
    /// <summary>
    /// The four states run 0 to 3 from no cover, through no known value and an estimate, to a known
    /// value. The number therefore rises with how much of the actual value is known.
    /// </summary>
    public enum eIstWertAngabe
    {
        keineAbsicherung,
        keinWertBekannt,
        ScheatzWert,
        WertBekannt,
    }

    /// <summary>
    /// Ja 0, Nein 1, unbekannt 2. keineAngabe (3) and keineAngabeAbkuerzung (4) both mean no
    /// answer, one with the full label and one abbreviated, under different values.
    /// </summary>
    public enum eJaNeinUnbekannt
    {
        [StringValue(value: "Ja")]
        Ja,
        [StringValue(value: "Nein")]
        Nein,
        [StringValue(value: "unbekannt")]
        unbekannt,
        [StringValue(value: "keine Angabe")]
        keineAngabe,
        [StringValue(value: "k. A.")]
        keineAngabeAbkuerzung
    }
    /// <summary>
    /// Numbering starts at 0, so each member's value is its year minus that of the first member:
    /// Jahr2010 is 10. Getting a member from a year means that subtraction, and a year outside the
    /// listed range names no member.
    /// </summary>
    public enum eJahr
    {
        [StringValue(value: "2000")]
        Jahr2000,
        [StringValue(value: "2001")]
        Jahr2001,
        [StringValue(value: "2002")]
        Jahr2002,
        [StringValue(value: "2003")]
        Jahr2003,
        [StringValue(value: "2004")]
        Jahr2004,
        [StringValue(value: "2005")]
        Jahr2005,
        [StringValue(value: "2006")]
        Jahr2006,
        [StringValue(value: "2007")]
        Jahr2007,
        [StringValue(value: "2008")]
        Jahr2008,
        [StringValue(value: "2009")]
        Jahr2009,
        [StringValue(value: "2010")]
        Jahr2010,
        [StringValue(value: "2011")]
        Jahr2011,
        [StringValue(value: "2012")]
        Jahr2012,
        [StringValue(value: "2013")]
        Jahr2013,
        [StringValue(value: "2014")]
        Jahr2014,
        [StringValue(value: "2015")]
        Jahr2015,
        [StringValue(value: "2016")]
        Jahr2016,
        [StringValue(value: "2017")]
        Jahr2017,
        [StringValue(value: "2018")]
        Jahr2018,
        [StringValue(value: "2019")]
        Jahr2019,
        [StringValue(value: "2020")]
        Jahr2020,
        [StringValue(value: "2021")]
        Jahr2021,
        [StringValue(value: "2022")]
        Jahr2022,
        [StringValue(value: "2023")]
        Jahr2023,
        [StringValue(value: "2024")]
        Jahr2024,
    }

    /// <summary>
    /// kein is 0. EinOderZweiBettZimmer (2) sits between the single room and the double room, so
    /// the values do not rank room type.
    /// </summary>
    public enum eKVStationaerZusatz
    {
        [StringValue(value: "Kein")]
        kein,
        [StringValue(value: "1-Bettzimmer")]
        EinBettZimmer,
        [StringValue(value: "1- oder 2-Bettzimmer")]
        EinOderZweiBettZimmer,
        [StringValue(value: "2-Bettzimmer")]
        ZweiBettZimmer,
        [StringValue(value: "Mehrbettzimmer")]
        Mehrbettzimmer
    }

    /// <summary>
    /// Effektivzins is 0 and the default, Auszahlung is 1.
    /// </summary>
    public enum eKapitalkontoBerechnungsmodus
    {
        [StringValue(value: "Effektivzins")]
        Effektivzins,
        [StringValue(value: "Auszahlung")]
        Auszahlung,
    }

    /// <summary>
    /// keine 0, Teilkasko 1, Vollkasko 2, ascending by extent of cover.
    /// </summary>
    public enum eKaskoversicherung
    {

        [StringValue(value: "keine")]
        keine,
        [StringValue(value: "Teilkasko")]
        Teilkasko,
        [StringValue(value: "Vollkasko")]
        Vollkasko,
    }

    /// <summary>
    /// keineAngabe is 0 and keineKinder 1, so the value is not the number of children: Kind1 is 2
    /// and Kinder4 is 5. Kinder4Plus (6) covers more than four.
    /// </summary>
    public enum eKinderAnzahl
    {
        [StringValue(value: "keine Angabe")]
        keineAngabe,
        [StringValue(value: "keine Kinder")]
        keineKinder,
        [StringValue(value: "1 Kind")]
        Kind1,
        [StringValue(value: "2 Kinder")]
        Kinder2,
        [StringValue(value: "3 Kinder")]
        Kinder3,
        [StringValue(value: "4 Kinder")]
        Kinder4,
        [StringValue(value: "mehr als 4 Kinder")]
        Kinder4Plus,
    }
    /// <summary>
    /// Each label is the allowance count written as a decimal with a period: Kein "0.0", Halb
    /// "0.5", Ganz "1.0". Reading it as a number needs a culture whose decimal separator is the
    /// period.
    /// </summary>
    public enum eKinderfreibetrag
    {
        [StringValue(value: "0.0")]
        Kein,
        [StringValue(value: "0.5")]
        Halb,
        [StringValue(value: "1.0")]
        Ganz
    }

}
