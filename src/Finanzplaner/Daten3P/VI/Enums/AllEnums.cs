/*
 * Defines the fixed choice lists used by the Finanzplaner.Daten3P.VI data classes, such as account
 * holders, months, persons, insurance kinds, tax classes and loan repayment modes. Each member
 * carries a German display text through the StringValue attribute from Finanzplaner.Allgemein; the
 * member name and that text often differ, so code should compare members, not texts. There is no
 * logic here. Most enums take implicit values counting up from zero in declaration order, so
 * inserting a member anywhere but at the end renumbers every later member. eMonat3P_VI,
 * ePerson3P_VI, ePflegegrad3P_VI and eSteuerklasse3P_VI pin their numbers explicitly.
 */
using System;
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.VI.Enums
{
    /// <summary>
    /// Kunde is 1 and Partner is 2 here, while ePerson3P_VI gives Kunde 0 and Partner 1, so casting
    /// a number from one enum to the other shifts the person by one.
    /// </summary>
    public enum eKontoinhaber3P_VI
    {
        /// <summary>
        /// As the zero member, undefiniert is also what default(eKontoinhaber3P_VI) and an
        /// unassigned field of this type hold.
        /// </summary>
        [StringValue("undefiniert")]
        undefiniert,
        [StringValue("Kunde")]
        Kunde,
        [StringValue("Partner")]
        Partner,
        [StringValue("Beide")]
        Beide,
        [StringValue("Firma")]
        Firma,
    }

    /// <summary>
    /// The first member, Pflicht, has value 0 and is therefore the default of an unassigned field,
    /// not KeineAngabe.
    /// </summary>
    public enum eKrankenversicherung3P_VI
    {
        [StringValue("Gesetzlich Pflichtversichert (GKV)")]
        Pflicht,
        [StringValue("Freiwillig gesetzlich versichert (GKV)")]
        Freiwillig,
        [StringValue("Privat versichert (PKV)")]
        Privat,
        [StringValue("selbst Pflichtversichert")]
        SelbstPflichtversichert,
        [StringValue("freie Heilfürsorge")]
        FreieHeilfuersorge,
        [StringValue("Beihilfe mit PKV")]
        BeihilfeMitPKV,
        [StringValue("Familienversicherung (GKV)")]
        FamilienMitversicherung,
        [StringValue("keine Krankenversicherung")]
        KeineKrankenversicherung,
        /// <summary>
        /// KeineAngabe is last with value 8, so a "no answer" state must be set explicitly rather
        /// than relied on as the zero default.
        /// </summary>
        [StringValue("keine Angabe")]
        KeineAngabe,
    }

    /// <summary>
    /// Values match calendar month numbers, so for example (eMonat3P_VI)3 is Maerz and an int from
    /// DateTime.Month in 1..12 casts straight to the matching month.
    /// </summary>
    public enum eMonat3P_VI
    {
        /// <summary>
        /// 0 stands for "no answer"; it is also the default, so an unset month reads as KeineAngabe
        /// rather than Januar.
        /// </summary>
        [StringValue("keine Angabe")]
        KeineAngabe = 0,
        [StringValue("Januar")]
        Januar = 1,
        [StringValue("Februar")]
        Februar = 2,
        [StringValue("März")]
        Maerz = 3,
        [StringValue("April")]
        April = 4,
        [StringValue("Mai")]
        Mai = 5,
        [StringValue("Juni")]
        Juni = 6,
        [StringValue("Juli")]
        Juli = 7,
        [StringValue("August")]
        August = 8,
        [StringValue("September")]
        September = 9,
        [StringValue("Oktober")]
        Oktober = 10,
        [StringValue("November")]
        November = 11,
        [StringValue("Dezember")]
        Dezember = 12,
    }

    /// <summary>
    /// This is a plain list, not a [Flags] enum: values are consecutive from 0, so combined
    /// categories exist as their own members and cannot be built by OR-ing two single members.
    /// </summary>
    public enum ePSD2Vertragsart3P_VI
    {
        /// <summary>
        /// unbekannt is value 0 and therefore the default for an unassigned category.
        /// </summary>
        [StringValue("unbekannt")]
        unbekannt,
        [StringValue("Unfallversicherung")]
        Unfallversicherung,
        [StringValue("Gebäudeversicherung")]
        Gebaeudeversicherung,
        [StringValue("Betriebshaftpflichtversicherung")]
        Betriebshaftpflichtversicherung,
        [StringValue("KFZ-Versicherung")]
        KFZVersicherung,
        [StringValue("Pflegepflichtversicherung")]
        Pflegepflichtversicherung,
        [StringValue("Pflegeversicherung")]
        Pflegeversicherung,
        [StringValue("Warenkreditversicherung")]
        Warenkreditversicherung,
        [StringValue("Hausratversicherung")]
        Hausratversicherung,
        [StringValue("Vermögensschadenhaftpflichtversicherung")]
        Vermoegensschadenhaftpflichtversicherung,
        [StringValue("Sterbegeldversicherung")]
        Sterbegeldversicherung,
        [StringValue("Geräteversicherung")]
        Geraeteversicherung,
        [StringValue("Schadensregulierung")]
        Schadensregulierung,
        [StringValue("Rückerstattung PKV")]
        RueckerstattungPKV,
        [StringValue("Zahlung von Versicherung")]
        ZahlungVonVersicherung,
        [StringValue("Kinderkrankengeld")]
        Kinderkrankengeld,
        [StringValue("Rechtsschutzversicherung")]
        Rechtsschutzversicherung,
        [StringValue("Privathaftpflicht")]
        Privathaftpflicht,
        [StringValue("Kapitallebensversicherung")]
        Kapitallebensversicherung,
        [StringValue("Lebensversicherung")]
        Lebensversicherung,
        [StringValue("Risikolebensversicherung")]
        Risikolebensversicherung,
        [StringValue("Berufsunfähigkeitsversicherung")]
        Berufsunfaehigkeitsversicherung,
        [StringValue("Versicherungszahlung Bündelpaket")]
        VersicherungszahlungBuendelpaket,
        [StringValue("Versorgungswerk")]
        Versorgungswerk,
        [StringValue("Pensionskasse")]
        Pensionskasse,
        [StringValue("PKV")]
        PKV,
        [StringValue("Sachversicherung")]
        Sachversicherung,
        [StringValue("Ausgabe Selbstbeteiligung")]
        AusgabeSelbstbeteiligung,
        /// <summary>
        /// This is a separate member for the combined group; it does not match
        /// Risikolebensversicherung, Kapitallebensversicherung or Berufsunfaehigkeitsversicherung
        /// in a comparison.
        /// </summary>
        [StringValue("Risiko- und Kapitallebensversicherung, Berufsunfähigkeitsversicherung")]
        RisikoUndKapitallebensversicherungOderBerufsunfaehigkeitsversicherung,
        [StringValue("Riesterrente")]
        Riesterrente,
        [StringValue("Zusatzversicherung")]
        Zusatzversicherung,
        [StringValue("Reiseversicherung")]
        Reiseversicherung,
        [StringValue("Brillenversicherung")]
        Brillenversicherung,
        [StringValue("Gesetzliche Unfallversicherung")]
        GesetzlicheUnfallversicherung,
        [StringValue("Krankenkasse / Krankengeld")]
        KrankenkasseKrankengeld,
        [StringValue("Betriebliche Altersvorsorge")]
        BetrieblicheAltersvorsorge,
        [StringValue("Berufshalftpflichtversicherung")]
        Berufshalftpflichtversicherung,
        [StringValue("Gesetzliche Krankenversicherung")]
        GesetzlicheKrankenversicherung,
        [StringValue("Tierkrankenversicherung")]
        Tierkrankenversicherung,
        [StringValue("Tierhalterhaftpflicht")]
        Tierhalterhaftpflicht,
        /// <summary>
        /// Like the other combined member, this one is distinct from Tierkrankenversicherung and
        /// Tierhalterhaftpflicht, so code matching either single kind must list it as well.
        /// </summary>
        [StringValue("Tierkrankenversicherung und/oder Tierhalterhaftpflicht")]
        TierkrankenversicherungUndOderTierhalterhaftpflicht,
        [StringValue("Konsumentenkredit")]
        Konsumentenkredit,
        [StringValue("Kredit")]
        Kredit,
    }

    /// <summary>
    /// Numbers are pinned so that each slot keeps a fixed value: Kunde 0, Partner 1, then the
    /// children.
    /// </summary>
    public enum ePerson3P_VI
    {
        [StringValue("Kunde")]
        Kunde = 0,
        [StringValue("Partner")]
        Partner = 1,
        /// <summary>
        /// Child n has value n + 1; for example Kind4 is 5 and Kind15 is 16.
        /// </summary>
        [StringValue("Kind 1")]
        Kind1 = 2,
        [StringValue("Kind 2")]
        Kind2 = 3,
        [StringValue("Kind 3")]
        Kind3 = 4,
        [StringValue("Kind 4")]
        Kind4 = 5,
        [StringValue("Kind 5")]
        Kind5 = 6,
        [StringValue("Kind 6")]
        Kind6 = 7,
        [StringValue("Kind 7")]
        Kind7 = 8,
        [StringValue("Kind 8")]
        Kind8 = 9,
        [StringValue("Kind 9")]
        Kind9 = 10,
        [StringValue("Kind 10")]
        Kind10 = 11,
        [StringValue("Kind 11")]
        Kind11 = 12,
        [StringValue("Kind 12")]
        Kind12 = 13,
        [StringValue("Kind 13")]
        Kind13 = 14,
        [StringValue("Kind 14")]
        Kind14 = 15,
        [StringValue("Kind 15")]
        Kind15 = 16,
        /// <summary>
        /// Sonstige (17) and keineAngabe (18) follow the last child; the default value 0 is Kunde,
        /// not keineAngabe.
        /// </summary>
        [StringValue("Sonstige")]
        Sonstige = 17,
        [StringValue("keine Angabe")]
        keineAngabe = 18,
    }

    /// <summary>
    /// Numbered implicitly from 0, so Erwerbsunfaehigkeit is the default; some texts such as
    /// Sterbegeldversicherung and Pflegepflichtversicherung also appear in ePSD2Vertragsart3P_VI,
    /// but the numeric values of the two enums do not correspond.
    /// </summary>
    public enum ePersonenversicherung3P_VI
    {
        [StringValue("Erwerbsunfähigkeit (EU)")]
        Erwerbsunfaehigkeit,
        [StringValue("Berufsunfähigkeitsversicherung (BU)")]
        Berufsunfaehigkeit,
        [StringValue("Risikolebensversicherung")]
        RisikoLebensversicherung,
        [StringValue("Pflege-Bahr-Rente")]
        Pflege_BahrRente,
        [StringValue("Pflegerentenversicherung")]
        Pflege_Rentenversicherung,
        [StringValue("Pflegepflichtversicherung")]
        Pflegepflichtversicherung,
        [StringValue("Pflegekostenversicherung")]
        Pflegekostenversicherung,
        [StringValue("Krankenversicherung (privat)")]
        KrankenversicherungPrivat,
        [StringValue("Krankenzusatzversicherung")]
        Krankenzusatzversicherung,
        /// <summary>
        /// The text contains soft hyphen characters (U+00AD), which allow line breaks when shown
        /// but make it unequal to the plain word in a string comparison.
        /// </summary>
        [StringValue("Kinder\u00ADinvaliditäts\u00ADversicherung")]
        KinderInvaliditaet,
        [StringValue("Pflegetagegeldversicherung")]
        Pflegetagegeldversicherung,
        [StringValue("Multi-Risk-Police")]
        MultiRiskPolice,
        [StringValue("Grundfähigkeitsversicherung")]
        Grundfaehigkeit,
        [StringValue("Funktionsinvaliditätsversicherung")]
        funktionelleInvaliditaetsversicherung,
        [StringValue("Auslandsreise-Kranken")]
        Auslandsreise,
        [StringValue("Dread-Disease")]
        DreadDisease,
        [StringValue("Insassenunfall")]
        Insassen,
        [StringValue("Sterbegeldversicherung")]
        Sterbegeld,
        [StringValue("Sonstige Personenversicherung")]
        SonstigePersonenversicherung,
    }

    /// <summary>
    /// Each value equals the care grade in its text, for example PflegeGrad3 is 3, and keiner is 0
    /// and the default.
    /// </summary>
    public enum ePflegegrad3P_VI
    {
        [StringValue("keiner")]
        keiner = 0,
        [StringValue("Grad 1")]
        PflegeGrad1 = 1,
        [StringValue("Grad 2")]
        PflegeGrad2 = 2,
        [StringValue("Grad 3")]
        PflegeGrad3 = 3,
        [StringValue("Grad 4")]
        PflegeGrad4 = 4,
        [StringValue("Grad 5")]
        PflegeGrad5 = 5,
    }

    /// <summary>
    /// Implicit values from 0, so InOrdnung is the default.
    /// </summary>
    public enum eRuhestandsplanungBewertungKunde3P_VI
    {
        [StringValue("ist in Ordnung")]
        InOrdnung,
        [StringValue("Wunschsparrate anpassen")]
        WunschsparrateAnpassen,
        [StringValue("Wunschrente anpassen")]
        WunschrenteAnpassen,
        [StringValue("andere Alternative anschauen")]
        andereAlternative,
    }

    /// <summary>
    /// Implicit numbering from 0 makes PrivatHaftpflicht the default; several texts repeat those of
    /// ePSD2Vertragsart3P_VI, yet the numbers differ, so convert by member, not by value.
    /// </summary>
    public enum eSachversicherung3P_VI
    {
        [StringValue("Privathaftpflicht")]
        PrivatHaftpflicht,
        [StringValue("Tierhalterhaftpflicht")]
        TierhalterHaftpflicht,
        [StringValue("Betreiberhaftpflicht")]
        Betreiberhaftpflicht,
        [StringValue("Jagdhaftpflicht")]
        JagdHaftpflicht,
        [StringValue("Bauherrenhaftpflicht")]
        BauherrenHP,
        [StringValue("Gewässerschadenhaftpflicht")]
        GewaesserschadenHaftpflicht,
        [StringValue("Haus- und Grundbesitzerhaftpflicht")]
        HausGrundHP,
        [StringValue("Berufshaftpflicht")]
        BerufHP,
        [StringValue("Diensthaftpflicht")]
        DienstHP,
        [StringValue("Gewerbliche Haftpflicht")]
        GewerbeHP,
        [StringValue("Wassersporthaftpflicht")]
        Wassersporthaftpflicht,
        [StringValue("Luftfahrthaftpflicht")]
        Luftfahrthaftpflicht,
        [StringValue("Wohngebäudeversicherung")]
        Wohngebaeudeversicherung,
        [StringValue("Hausratversicherung")]
        Hausrat,
        [StringValue("Vermögensschadenhaftpflicht")]
        Vermoegensschadenhaftpflicht,
        [StringValue("D&O-Versicherung")]
        DundO_Versicherung,
        [StringValue("Bauleistungsversicherung")]
        Bauleistungsversicherung,
        [StringValue("Feuerrohbauversicherung")]
        Feuerrohbauversicherung,
        [StringValue("Elementarschadenversicherung")]
        Elementar,
        [StringValue("Glasbruchversicherung")]
        Glasbruch,
        [StringValue("Elektronik")]
        Elektronik,
        [StringValue("Inhaltsversicherung")]
        Inhalt,
        [StringValue("Sammlungen/Antiquitäten")]
        Sammlungen,
        [StringValue("Oldtimer")]
        Oldtimer,
        [StringValue("Auslandsreise-Unfall")]
        AuslandsUnfall,
        /// <summary>
        /// Unlike most names in this file, these two identifiers contain umlauts, so any lookup by
        /// member name as a string must use the exact spelling with ü and ä.
        /// </summary>
        [StringValue("Reiserücktritt")]
        Reiserücktritt,
        [StringValue("Reisegepäck")]
        Reisegepäck,
        [StringValue("Reisehaftpflicht")]
        ReiseHaftpflicht,
        [StringValue("Rechtsschutzversicherung")]
        Rechtsschutzversicherung,
        [StringValue("Tierkrankenversicherung")]
        TierKV,
        [StringValue("Tierlebensversicherung")]
        TierLeben,
        [StringValue("Unfallversicherung")]
        Unfallversicherung,
        [StringValue("Sonstige Sachversicherung")]
        SonstigeSachversicherung,
        [StringValue("KFZ-Versicherung")]
        KFZ,
    }

    /// <summary>
    /// Values run one below the class number in the text: Eins is 0 with text "1", Drei is 2 with
    /// text "3", so casting a tax class number directly gives the wrong member.
    /// </summary>
    public enum eSteuerklasse3P_VI
    {
        [StringValue("1")]
        Eins = 0,
        [StringValue("2")]
        Zwei = 1,
        [StringValue("3")]
        Drei = 2,
        [StringValue("4")]
        Vier = 3,
        [StringValue("5")]
        Fuenf = 4,
        [StringValue("6")]
        Sechs = 5
    }

    /// <summary>
    /// Not a [Flags] enum, so one value holds exactly one cover type.
    /// </summary>
    public enum eUnfallAbdeckung3P_VI
    {
        [StringValue("Arbeits- / Wegeunfall")]
        ArbeitsWegeunfall,
        [StringValue("Freizeitunfall")]
        Freizeitunfall,
        /// <summary>
        /// Deckung24Stunden is its own value 2, not the combination of ArbeitsWegeunfall (0) and
        /// Freizeitunfall (1).
        /// </summary>
        [StringValue("24-Stunden")]
        Deckung24Stunden,
    }

    /// <summary>
    /// The percentage lives only in the text and the member name; the numeric value is the
    /// position, for example Variante300 is 3, not 300.
    /// </summary>
    public enum eUnfallProgression3P_VI
    {
        [StringValue("keine")]
        keine,
        [StringValue("Tarif 200 %")]
        Variante200,
        [StringValue("Tarif 225 %")]
        Variante225,
        [StringValue("Tarif 300 %")]
        Variante300,
        [StringValue("Tarif 350 %")]
        Variante350,
        [StringValue("Tarif 400 %")]
        Variante400,
        [StringValue("Tarif 400 % Plus")]
        Variante400Plus,
        [StringValue("Tarif 500 %")]
        Variante500,
        [StringValue("Tarif 600 % Plus")]
        Variante600Plus,
        [StringValue("Tarif 650 %")]
        Variante650,
        [StringValue("Tarif 1000 %")]
        Variante1000,
        [StringValue("Doppelte Leistung ab 70 %, dreifach ab 90 %")]
        DoppelteLeistungAb70DreifacheAb90,
        [StringValue("Doppelte Leistung ab 90 %")]
        DoppelteLeistungAb90,
        /// <summary>
        /// selbst_definiert is the last member; the percentage texts before it cannot yield a
        /// custom rate.
        /// </summary>
        [StringValue("selbst definiert")]
        selbst_definiert,
    }

    /// <summary>
    /// Nein is 0 and the default; every other member is a form of "Ja" whose text differs from its
    /// name.
    /// </summary>
    public enum eVWLUmschichtung3P_VI
    {
        [StringValue("Nein")]
        Nein,
        /// <summary>
        /// Only this member's text is the bare "Ja", while the others add a qualifier in
        /// parentheses.
        /// </summary>
        [StringValue("Ja")]
        JA_Komplett,
        [StringValue("Ja (nur AG-Anteil)")]
        JA_ANAnteilBesteht,
        [StringValue("Ja (nur AG, AN stockt auf)")]
        JA_ANStockAuf,
        [StringValue("Ja (AG übernimmt AN-Anteil)")]
        JA_AG_Uebernimmt_Alles,
        [StringValue("Ja (nur AG, AN fällt weg)")]
        JA_ANfaelltWeg,
    }

    /// <summary>
    /// Any use draws an obsolete warning at build time; the message names the enums to use instead.
    /// </summary>
    [Obsolete("Bitte verwenden Sie stattdessen einen der Enums eArtVermoegenswert3P, eArtFahrzeug3P oder eArtTier3P_VI.")]
    public enum eVermoegenswert3P_VI
    {
        [StringValue("KFZ")]
        KFZ,
        [StringValue("Kunst")]
        Kunst,
        [StringValue("Schmuck")]
        Schmuck,
        [StringValue("Sonstiges")]
        Sonstiges,
        [StringValue("Wasserfahrzeug")]
        Wasserfahrzeug,
        [StringValue("Luftfahrzeug")]
        Luftfahrzeug,
        [StringValue("Pferd")]
        Pferd,
        [StringValue("Hund")]
        Hund,
        [StringValue("Sammlung(en)")]
        Sammlungen,
        [StringValue("Sonstiges Landfahrzeug")]
        SonstigesLandfahrzeug,
    }

    /// <summary>
    /// Names overlap with the obsolete eVermoegenswert3P_VI but the order differs, so numbers do
    /// not carry over: Wasserfahrzeug is 4 there and 1 here.
    /// </summary>
    public enum eVersichertesRisiko3P_VI
    {
        [StringValue("KFZ")]
        KFZ,
        [StringValue("Wasserfahrzeug")]
        Wasserfahrzeug,
        [StringValue("Luftfahrzeug")]
        Luftfahrzeug,
        [StringValue("Sonstiges Landfahrzeug")]
        SonstigesLandfahrzeug,
        [StringValue("Hund")]
        Hund,
        [StringValue("Pferd")]
        Pferd,
        [StringValue("Immobilie")]
        Immobilie,
        [StringValue("Wohnung")]
        Wohnung,
        [StringValue("Öltank")]
        Oeltank,
        [StringValue("Photovoltaikanlage")]
        Photovoltaikanlage,
        [StringValue("Besondere Tätigkeit")]
        BesondereTaetigkeit,
        [StringValue("Bau/Sanierung")]
        BauSanierung,
        [StringValue("Haus und Grund")]
        HausUndGrund,
    }

    /// <summary>
    /// keineAngabe is 0 and therefore the default marking.
    /// </summary>
    public enum eVertragsKennzeichnung3P_VI
    {
        [StringValue("keine Angabe")]
        keineAngabe,
        [StringValue("Fremdvertrag")]
        Fremdvertrag,
        [StringValue("Eigenvermittelt")]
        Eigenvermittelt,
    }

    /// <summary>
    /// Aktiv is 0, so a contract whose status was never set reads as active.
    /// </summary>
    public enum eVertragsstatus3P_VI
    {
        [StringValue("Aktiv")]
        Aktiv,
        [StringValue("Inaktiv")]
        Inaktiv,
        [StringValue("Storniert")]
        Storniert,
    }

    /// <summary>
    /// keiner, with text "nicht zugeordnet", is 0 and therefore the default purpose.
    /// </summary>
    public enum eVerwendungszweckNorm3P_VI
    {
        [StringValue("nicht zugeordnet")]
        keiner,
        [StringValue("Altersvorsorge")]
        Altersvorsorge,
        [StringValue("Ersatzinvestition")]
        Ersatzinvestition,
        [StringValue("Erwerb von selbstgenutztem Wohneigentum")]
        Erwerb_von_selbstgenutztem_Wohneigentum,
        [StringValue("Instandhaltung eigengenutzte Immobilie")]
        Instandhaltung,
        [StringValue("Kapital für Ausbildung der Kinder")]
        Kapital_fuer_Ausbildung_der_Kinder,
        [StringValue("Liquiditätsreserve")]
        Liquiditaetsreserve,
        [StringValue("Nicht gedeckte Folgekosten Unfall/Krankheit")]
        Nicht_gedeckte_Folgekosten,
        [StringValue("Todesfallbedingte finanzielle Einbußen")]
        Todesfallbedingte_finazielle_Einbussen,
        [StringValue("weitere Individuelle Sparziele")]
        weitere_Individuelle_Ziele,
    }

    /// <summary>
    /// AnfaenglicheTilgung is 0 and therefore the default repayment mode.
    /// </summary>
    public enum eVorgabeRueckzahlung3P_VI
    {
        [StringValue("anfängliche Tilgung in %")]
        AnfaenglicheTilgung,
        [StringValue("annuitätische Tilgung")]
        AnnuitaetischeTilgung,
        [StringValue("feste Tilgung")]
        FesteTilgung,
        [StringValue("endfällige Tilgung")]
        EndfaelligeTilgung,
        [StringValue("gewünschte Laufzeit")]
        GewuenschteLaufzeit,
        [StringValue("Darlehen ermitteln")]
        Darlehen,
    }

    /// <summary>
    /// nichtBekannt is 0 and the default value source.
    /// </summary>
    public enum eWertangabe3P_VI
    {
        [StringValue("nicht bekannt")]
        nichtBekannt,
        [StringValue("lt. VN/VP geschätzt")]
        geschaetzt,
        [StringValue("lt. Vertrag")]
        Vertrag,
    }

    /// <summary>
    /// Implicit values from 0 in the listed order; Anspardauer is the default.
    /// </summary>
    public enum eWunschsparrateAlternative3P_VI
    {
        [StringValue("höhere Anspardauer (später in Rente gehen)")]
        Anspardauer,
        [StringValue("Rentendauer (kürzere Entnahmezeit)")]
        Rentendauer,
        [StringValue("Sparratenerhöhung (jedes Jahr mehr Beitrag leisten)")]
        Sparratenerhoehung,
        [StringValue("Rente/Entnahme mit geringerem Betrag beginnen")]
        RenteEntnahme,
        [StringValue("Versorgungsziel (mit weniger Geld auskommen)")]
        Versorgungsziel,
        [StringValue("Altersvorsorgerendite (höhere Rendite)")]
        Altersvorsorgerendite
    }
}
