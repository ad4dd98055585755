/*
 * Moves the job title between the 3P transfer object and the core Berufsangaben object. Both
 * conversion methods pass the same two current values and the same two setters to
 * Fall_3PHelper.SetGet. They differ only in the eDirection they pass, so one property mapping
 * serves both ways.
 */
using Finanzplaner.Daten3P.V3.Konverter;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Daten3P.V3
{
    /// <summary>
    /// Angaben zum Beruf einer Person.
    /// </summary>
    public sealed class Berufsangaben3P_V3 : IConvertibleToKern<Berufsangaben>, IConvertibleToKern<Berufsangaben, Fall_3PHelper>, IConvertibleFromKern<Berufsangaben, Berufsangaben3P_V3>, IConvertibleFromKern<Berufsangaben, Berufsangaben3P_V3, Fall_3PHelper>
    {
        [Fall3PProp(NameGUI = "Ausgeübter Beruf", PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV", Kommentar = "Der ausgeübte Beruf.", MinValue = "0 Zeichen", MaxValue = "100 Zeichen", DatenTyp = "String")]
        public string AusgeuebterBeruf { get; set; }

        public void ConvertToKern(Berufsangaben berufsangaben, Fall_3PHelper helper)
        {
            // A missing target or helper ends the call with nothing changed. The helper is only
            // null-checked here, because SetGet is called statically.
            if (berufsangaben == null || helper == null)
                return;

            Fall_3PHelper.SetGet(AusgeuebterBeruf, berufsangaben.AusgeuebterBeruf, v => AusgeuebterBeruf = v, v => berufsangaben.AusgeuebterBeruf = v, eDirection.toKern);
        }

        public Berufsangaben3P_V3 ConvertFromKern(Berufsangaben berufsangaben, Fall_3PHelper helper)
        {
            if (berufsangaben == null || helper == null)
                return null;

            Fall_3PHelper.SetGet(AusgeuebterBeruf, berufsangaben.AusgeuebterBeruf, v => AusgeuebterBeruf = v, v => berufsangaben.AusgeuebterBeruf = v, eDirection.fromKern);
            // Returns the receiver itself, not a new instance.
            return this;
        }
    }
}
