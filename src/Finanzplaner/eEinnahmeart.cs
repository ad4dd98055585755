/*
 * Defines the closed set of income and adjustment kinds used by the planner, each tied to a German
 * display label through the StringValue attribute from Finanzplaner.Allgemein. Every member has an
 * explicit integer from 0 to 64 with no gaps or repeats, so each number maps to exactly one member
 * and label. Four members in the middle carry an extra true argument on the attribute, which sets
 * them apart from the rest.
 */
using Finanzplaner.Allgemein;


namespace Finanzplaner
{
    /// <summary>
    /// There is no Flags attribute and the values are consecutive, so each member is a single
    /// choice rather than a bit combination. An integer outside 0 to 64 can still be cast to this
    /// type, but it names no member.
    /// </summary>
    public enum eEinnahmeart
    {
        /// <summary>
        /// Zero is the default value of the enum, so a new field or array element of this type
        /// holds keineAngabe until it is assigned.
        /// </summary>
        [StringValue("keine Angabe")]
        keineAngabe = 0,
        [StringValue("Bruttogehalt Auszubildender")]
        Ausbildungsgehalt = 1,
        [StringValue("Bruttogehalt Arbeitnehmer")]
        JahresbruttogehaltAN = 2, //Bruttogehalt Jahr ohne Abgaben, jedoch inklusive SV-Arbeitgeber Abgaben versetuert wird
        [StringValue("Bruttogehalt Arbeitnehmer (Kammerberuf)")]
        BruttoGehaltAN_Kammerberuf = 3, //Bruttogehalt Jahr ohne Abgaben
        [StringValue("Bruttogehalt GGF")]
        JahrsbruttogehaltGGF = 4, //Bruttogehalt Jahr ohne Abgaben, jedoch inklusive SV-Arbeitgeber Abgaben versetuert wird
        [StringValue("Bruttogehalt GGF (mit bAV Anspruch)")]
        JahrsbruttogehaltGGFmitbAV = 5, //= 4 + bAV-Anspruch
        [StringValue("Beamtenbezüge")]
        Beamtenbezuege = 6, //Anrechnung nur von Bruttogehalt inkl. Beamtenbeihilfe im Jahr ohne AG-Zuschuss und ohne Sachbezüge.
        /// <summary>
        /// Members 7 to 10 share one label stem and differ only in the parenthetical part. That
        /// part is therefore the only text that tells them apart wherever the labels are shown.
        /// </summary>
        [StringValue("selbständiger Tätigkeit (nicht RV-pflichtig)")]
        Einkuenfte_aus_selbststaendiger_Taetigkeit = 7, //Bruttogewinn vor Anrechnung von Abgaben
        [StringValue("selbständiger Tätigkeit (RV-pflichtig)")]
        Einkuenfte_aus_selbststaendiger_Taetigkeit_RVP = 8, //Bruttogewinn vor Anrechnung von Abgaben
        [StringValue("selbständiger Tätigkeit (RV-pflichtig, halber Regelbeitrag)")]
        Einkuenfte_aus_selbststaendiger_Taetigkeit_RVP_halberRegelBeitrag = 9, //Bruttogewinn vor Anrechnung von Abgaben
        [StringValue("selbständiger Tätigkeit (RV-pflichtig, voller Regelbeitrag)")]
        Einkuenfte_aus_selbststaendiger_Taetigkeit_RVP_vollerRegelBeitrag = 10, //Bruttogewinn vor Anrechnung von Abgaben
        /// <summary>
        /// Members 11 to 14 are four Vorstand salary variants. Their labels differ in which
        /// contributions they name: all of them, none, only RV, or only AV.
        /// </summary>
        [StringValue("Bruttogehalt Vorstand (sv-pflichtig)")]
        BruttogehaltVorstandSVPflichtig = 11,
        [StringValue("Bruttogehalt Vorstand (sv-frei)")]
        BruttogehaltVorstandSVFrei = 12,
        [StringValue("Bruttogehalt Vorstand (nur RV-pflichtig)")]
        BruttogehaltVorstandRVpflichtig = 13,
        [StringValue("Bruttogehalt Vorstand (nur AV-pflichtig)")]
        BruttogehaltVorstandAVpflichtig = 14,
        [StringValue("Dienstunfähigkeitsrente")]
        Dienstunfaehigkeitsrente = 15,
        [StringValue("Gewerbebetrieb")]
        Einkuenfte_aus_Gewerbebetrieb = 16,
        [StringValue("Kapitalvermögen")]
        Einkuenfte_aus_Kapitalvermoegen = 17,
        [StringValue("Land- und Forstwirtschaft")]
        Einkuenfte_aus_Land_und_Forstwirtschaft = 18,
        [StringValue("Miet- und Pachteinkünfte (sofern nicht unter Immobilien erfasst)")]
        Miet_und_Pachteinkuenfte = 19,

        //Minijob
        [StringValue("Minijobber (nicht RV-pflichtig)")]
        Minijobgehalt = 20,
        [StringValue("Minijobber (RV-pflichtig)")]
        Minijobgehalt_RV_Pflichtig = 21,
        [StringValue("Nettoeinkünfte (Steuer- und SV-Frei)")]
        Nettoeinkuenfte = 22,
        [StringValue("Bruttogehalt (steuerfrei, SV-pflichtig) FLJ")]
        BruttoFLJ = 23,
        /// <summary>
        /// Like 25, 32, 33 and 34, this member is labelled as a cost, deduction or tax change
        /// rather than an income amount. Code that switches on this enum therefore cannot treat
        /// every member as money received.
        /// </summary>
        [StringValue("Abschreibung")]
        Abschreibung = 24,

        [StringValue("Nicht umlagefähige Nebenkosten")]
        NichtUmlagefaehigeNebenkosten = 25,
        [StringValue("Wehrsold")]
        Wehrsold = 26,
        [StringValue("Berufssoldaten Gehalt")]
        BerufssoldatenGehalt = 27,
        [StringValue("Richtersold")]
        Richtersold = 28,
        [StringValue("Staatsanwalt Brutto")]
        StaatsanwaltBrutto = 29,

        /// <summary>
        /// Members 30 and 31 form a ZVK pair. Their labels differ only in whether tax applies in
        /// addition to SV.
        /// </summary>
        [StringValue("Steuer- und SV-Pflichtig (ZVK)")]
        ZVKSteuerUndSVpflichtig = 30,

        [StringValue("SV-Pflichtig (ZVK)")]
        ZVKSVpflichtig = 31,
        [StringValue("Werbungskosten")]
        Werbungskosten = 32,
        [StringValue("Außergewöhnliche Belastung")]
        AussergewoehnlicheBelastung = 33,
        [StringValue("Einkommensteueränderung")]
        EinkommensteuerAenderung = 34,
        [StringValue("Sonstige")]
        Sonstige = 35,
        [StringValue("Einkommensersatzleistungen")]
        Einkommensersatzleistungen = 36, //Insolvenzgeld, Arbeitslosengeld I

        /// <summary>
        /// Members 37 and 38 differ only in SV status. The internal member 58 also carries the 20
        /// percent in its name.
        /// </summary>
        [StringValue("pauschal versteuert (20%)/sv-frei")]
        Pauschalversteuer20Prozent_SVfrei = 37,  //z.B. Direktversicherungen steuerpflichtig oder pauschalversteuert/sv-frei
        [StringValue("pauschal versteuert (20%)/sv-pflichtig")]
        Pauschalversteuer20Prozent_SVpflichtig = 38,

        [StringValue("Abfindung")]
        Abfindung = 39,
        [StringValue("Außerordentliche Einkunft (§34 EStG)")]
        AusserordentlicheEinkuenfte = 40,

        /// <summary>
        /// Members 41 to 54 are pension and care benefit kinds. Their labels separate statutory
        /// from private benefits, and members 43 to 45 are split by Schicht 1 to 3.
        /// </summary>
        [StringValue("gesetzliche Erwerbsminderungsrente")]
        GesetzlicheErwerbsminderungsrente = 41,
        [StringValue("gesetzliche Berufsunfähigkeitsrente")]
        GesetzlicheBerufsunfähigkeitsrente = 42,
        [StringValue("Berufsunfähigkeitsrente (Schicht 1)")]
        BerufsunfaehigkeitsrenteSchicht1 = 43,
        [StringValue("Berufsunfähigkeitsrente (Schicht 2)")]
        BerufsunfaehigkeitsrenteSchicht2 = 44,
        [StringValue("Berufsunfähigkeitsrente (Schicht 3)")]
        BerufsunfaehigkeitsrenteSchicht3 = 45,
        [StringValue("gesetzliche Hinterbliebenenrente")]
        GesetzlicheHinterbliebenenrente = 46,
        [StringValue("gesetzliche Halbwaisenrente")]
        GesetzlicheHalbwaisenrente = 47,
        [StringValue("Verletztenrente")]
        Verletztenrente = 48,
        [StringValue("Grundfähigkeitsrente")]
        Grundfähigkeitsrente = 49,
        [StringValue("private Unfallrente")]
        privateUnfallrente = 50,

        [StringValue("private Unfallrente (lebenslang)")]
        privateUnfallrenteLebenslang = 51,
        [StringValue("private Pflegeversicherung")]
        privatePflegeversicherung = 52,
        [StringValue("gesetzliches Pflegetagegeld")]
        gesetzlichesPflegetagegeld = 53,
        [StringValue("Pflegesachleistungen")]
        Pflegesachleistungen = 54,

        /// <summary>
        /// Members 55 to 58 are the only ones that pass true as a second attribute argument. Their
        /// labels are numbered placeholders rather than descriptions, so any check of that flag
        /// selects exactly these four.
        /// </summary>
        [StringValue("for internal purpose only 1", true)]
        Steuerpflichtig = 55,
        [StringValue("for internal purpose only 2", true)]
        SVpflichtig = 56,
        [StringValue("for internal purpose only 3", true)]
        BruttoErhoehung = 57,
        [StringValue("for internal purpose only 4", true)]
        Pauschalversteuert20Prozent = 58,
        /// <summary>
        /// Numbering continues without a gap after the placeholder block. Appending new members
        /// after 64 leaves every existing number unchanged.
        /// </summary>
        [StringValue("Ausgleichszahlung nach § 187a SGB VI")]
        Ausgleichszahlung_P187_SGV_VI = 59,

        [StringValue("Fremd-Geschäftsführer Gehalt")]
        FremdgeschaeftsfuehrerGehalt = 60,
        [StringValue("Aufsichtsratgehalt")]
        Aufsichtsratgehalt = 61,
        [StringValue("Beiratgehalt")]
        Beiratgehalt = 62,
        [StringValue("Private Hinterbliebnen-Rente")]
        PrivateHinterbliebnenRente = 63,
        /// <summary>
        /// At 64, this is the highest value. Its label names Schicht 3, while its identifier does
        /// not.
        /// </summary>
        [StringValue("Erwerbsunfähigkeitsrente (Schicht 3)")]
        Erwerbsunfaehigkeitsrente = 64,
    }
}
