/*
 * Goal types a customer can pick, held as bit flags in a 64-bit value so that any set of goals
 * fits into one number. Each member carries its German label in a StringValue attribute.
 */
using System;

namespace Finanzplaner
{
    /// <summary>
    /// Flags lets values combine with bitwise OR and makes ToString list the names of a
    /// combination. For example, LebensstandardRuhestand | EinkommenssicherungPflege is 1 | 4 = 5,
    /// and (value &amp; 4) != 0 tests for the Pflege goal. No member is defined as 0, so an empty
    /// selection prints as "0".
    /// </summary>
    [Flags]
    public enum eZieleWuenscheTyp : long
    {
        [Finanzplaner.Allgemein.StringValue("Ruhestand genießen")]
        LebensstandardRuhestand = 1,
        [Finanzplaner.Allgemein.StringValue("Einkommenssicherung im Krankheitsfall")]
        EinkommenssicherungKrankheitUnfall = 2,
        [Finanzplaner.Allgemein.StringValue("Einkommenssicherung Pflegefall")]
        EinkommenssicherungPflege = 4,
        [Finanzplaner.Allgemein.StringValue("Vorzeitiger Rentenbeginn")]
        VorzeitigerRentenbeginn = 8,
        [Finanzplaner.Allgemein.StringValue("Ausnutzung steuerlicher Vorteile")]
        AusnutzungSteuerlicherVorteile = 16,
        [Finanzplaner.Allgemein.StringValue("Absicherung Familie im Todesfall")]
        AbsicherungFamilieImTodesfall = 32,
        [Finanzplaner.Allgemein.StringValue("Vorausschauende Planung Erbfolge")]
        VorausschauendePlanungErbfolge = 64,
        [Finanzplaner.Allgemein.StringValue("Vorsorge Kinder & Ausbildung")]
        VorsorgeKinderAusbildung = 128,
        [Finanzplaner.Allgemein.StringValue("Kapitalanlage")]
        Kapitalanlage = 256,
        [Finanzplaner.Allgemein.StringValue("Entschuldung eigengenutze Immobilie")]
        EntschuldungEigengenutzeImmobilie = 512,
        [Finanzplaner.Allgemein.StringValue("Absicherung Sach- & Vermögenswerte")]
        AbsicherungSachVermoegenswerte = 1024,
        [Finanzplaner.Allgemein.StringValue("Wohnen im Eigenheim")]
        WohnenimEigenheim = 2048,
        [Finanzplaner.Allgemein.StringValue("Staatliche Förderungen")]
        StaaatlicheFoerderungen = 4096,
        [Finanzplaner.Allgemein.StringValue("Inflationsschutz Kapital")]
        InflationsschutzKapital = 8192,
        [Finanzplaner.Allgemein.StringValue("Versorgungslücke im Alter schließen")]
        VersorgungslueckeImAlterSchliessen = 16384,
        [Finanzplaner.Allgemein.StringValue("Immobilie als Altersvorsorge")]
        ImmobilieAlsAltersvorsorge = 32768,
        [Finanzplaner.Allgemein.StringValue("Betriebliche Altersvorsorge")]
        BetrieblicheAltersvorsorge = 65536,
        [Finanzplaner.Allgemein.StringValue("Vermoegen aufbauen")]
        VermoegenAufbauen = 131072,
        [Finanzplaner.Allgemein.StringValue("Vermoegen strukturieren")]
        VermoegenStrukturieren = 262144,
        [Finanzplaner.Allgemein.StringValue("Finanzielle Unabhängigkeit")]
        FinanzielleUnabhaengigkeit = 524288,
        [Finanzplaner.Allgemein.StringValue("Sonstiges Ziel")]
        SonstigesZiel = 1048576,
        /// <summary>
        /// The members use bits 0 to 21, one distinct power of two each, from 1 up to 2097152. The
        /// next free bit is 4194304, and the long base type leaves room up to bit 62 without the
        /// value going negative.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("Absicherung Arbeitskraft bei EM/BU")]
        EinkommenssicherungBUEM = 2097152
    }
}
