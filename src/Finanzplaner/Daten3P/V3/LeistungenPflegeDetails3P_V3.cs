/*
 * Carries the five monthly care-benefit amounts, one per Pflegegrad, and copies them between this
 * instance and a Kundenverwaltung.LeistungenPflegeDetails object. Both conversion methods make one
 * Fall_3PHelper.SetGet call per amount, in PG1 to PG5 order. Each call passes the value on each
 * side, a setter lambda for each side and a direction flag, so the copying itself happens inside
 * the helper. ConvertToKern works on the supplied Kern object, while ConvertFromKern works on this
 * instance and returns it.
 */
using Finanzplaner.Daten3P.V3.Konverter;
using System;

namespace Finanzplaner.Daten3P.V3
{
    /// <summary>
    /// Each of the five nullable Double properties has the same name as its counterpart on the
    /// Kundenverwaltung type, which keeps the SetGet calls below one-to-one.
    /// </summary>
    public sealed class LeistungenPflegeDetails3P_V3
        : IConvertibleToKern<Kundenverwaltung.LeistungenPflegeDetails>,
            IConvertibleToKern<Kundenverwaltung.LeistungenPflegeDetails, Fall_3PHelper>,
            IConvertibleFromKern<Kundenverwaltung.LeistungenPflegeDetails, LeistungenPflegeDetails3P_V3>,
            IConvertibleFromKern<
                Kundenverwaltung.LeistungenPflegeDetails,
                LeistungenPflegeDetails3P_V3,
                Fall_3PHelper
            >
    {
        #region Public Properties

        /// <summary>
        /// The Fall3PProp metadata gives each amount a GUI label that pairs the Pflegegrad with the
        /// older Pflegestufe wording, a shared GUI path, and an allowed range stored as strings,
        /// here "0" to "5000". Null remains a valid state because the type is Double?.
        /// </summary>
        [Fall3PProp(
            NameGUI = "Pflegegrad 1 (Pflegestufe 0)",
            MaxValue = "5000",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Die monatlichen Leistungen bei Pflegegrad 1.",
            DatenTyp = "Double (nullbar)",
            MinValue = "0"
        )]
        public Double? BetragPG1 { get; set; }

        [Fall3PProp(
            NameGUI = "Pflegegrad 2 (Pflegestufe 1)",
            MaxValue = "5000",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Die monatlichen Leistungen bei Pflegegrad 2.",
            DatenTyp = "Double (nullbar)",
            MinValue = "0"
        )]
        public Double? BetragPG2 { get; set; }

        [Fall3PProp(
            NameGUI = "Pflegegrad 3 (PS 1 + EA, PS 2)",
            MaxValue = "5000",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Die monatlichen Leistungen bei Pflegegrad 3.",
            DatenTyp = "Double (nullbar)",
            MinValue = "0"
        )]
        public Double? BetragPG3 { get; set; }

        [Fall3PProp(
            NameGUI = "Pflegegrad 4 (PS 2 + EA, PS 3)",
            MaxValue = "5000",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Die monatlichen Leistungen bei Pflegegrad 4.",
            DatenTyp = "Double (nullbar)",
            MinValue = "0"
        )]
        public Double? BetragPG4 { get; set; }

        [Fall3PProp(
            NameGUI = "Pflegegrad 5 (PS3 + EA, PS3 HF)",
            MaxValue = "5000",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Die monatlichen Leistungen bei Pflegegrad 5.",
            DatenTyp = "Double (nullbar)",
            MinValue = "0"
        )]
        public Double? BetragPG5 { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// The setter lambdas capture both this instance and leistungenPflegeDetails, so SetGet can
        /// assign either side. This method differs from ConvertFromKern only in passing
        /// eDirection.toKern.
        /// </summary>
        public void ConvertToKern(
            Kundenverwaltung.LeistungenPflegeDetails leistungenPflegeDetails,
            Fall_3PHelper helper
        )
        {
            // If the target or the helper is null, the method returns before any SetGet call and
            // leaves both objects unchanged. The caller gets no signal that nothing was copied.
            if (leistungenPflegeDetails == null || helper == null)
            {
                return;
            }

            // Arguments always come in the same order: the DTO value, then the Kern value, then
            // the DTO setter, then the Kern setter. Both sides are Double?, so the compiler would
            // not catch a swapped pair.
            helper.SetGet(
                BetragPG1,
                leistungenPflegeDetails.BetragPG1,
                wert => BetragPG1 = wert,
                wert => leistungenPflegeDetails.BetragPG1 = wert,
                eDirection.toKern
            );
            helper.SetGet(
                BetragPG2,
                leistungenPflegeDetails.BetragPG2,
                wert => BetragPG2 = wert,
                wert => leistungenPflegeDetails.BetragPG2 = wert,
                eDirection.toKern
            );
            helper.SetGet(
                BetragPG3,
                leistungenPflegeDetails.BetragPG3,
                wert => BetragPG3 = wert,
                wert => leistungenPflegeDetails.BetragPG3 = wert,
                eDirection.toKern
            );
            helper.SetGet(
                BetragPG4,
                leistungenPflegeDetails.BetragPG4,
                wert => BetragPG4 = wert,
                wert => leistungenPflegeDetails.BetragPG4 = wert,
                eDirection.toKern
            );
            helper.SetGet(
                BetragPG5,
                leistungenPflegeDetails.BetragPG5,
                wert => BetragPG5 = wert,
                wert => leistungenPflegeDetails.BetragPG5 = wert,
                eDirection.toKern
            );
        }

        /// <summary>
        /// Runs the same five calls as ConvertToKern, but with eDirection.fromKern, and works on
        /// this existing instance rather than creating a new one.
        /// </summary>
        public LeistungenPflegeDetails3P_V3 ConvertFromKern(
            Kundenverwaltung.LeistungenPflegeDetails leistungenPflegeDetails,
            Fall_3PHelper helper
        )
        {
            // Returns null instead of this when either argument is null, so callers must check the
            // result before using it.
            if (leistungenPflegeDetails == null || helper == null)
            {
                return null;
            }

            helper.SetGet(
                BetragPG1,
                leistungenPflegeDetails.BetragPG1,
                wert => BetragPG1 = wert,
                wert => leistungenPflegeDetails.BetragPG1 = wert,
                eDirection.fromKern
            );
            helper.SetGet(
                BetragPG2,
                leistungenPflegeDetails.BetragPG2,
                wert => BetragPG2 = wert,
                wert => leistungenPflegeDetails.BetragPG2 = wert,
                eDirection.fromKern
            );
            helper.SetGet(
                BetragPG3,
                leistungenPflegeDetails.BetragPG3,
                wert => BetragPG3 = wert,
                wert => leistungenPflegeDetails.BetragPG3 = wert,
                eDirection.fromKern
            );
            helper.SetGet(
                BetragPG4,
                leistungenPflegeDetails.BetragPG4,
                wert => BetragPG4 = wert,
                wert => leistungenPflegeDetails.BetragPG4 = wert,
                eDirection.fromKern
            );
            helper.SetGet(
                BetragPG5,
                leistungenPflegeDetails.BetragPG5,
                wert => BetragPG5 = wert,
                wert => leistungenPflegeDetails.BetragPG5 = wert,
                eDirection.fromKern
            );

            // Returning the same instance allows chaining, for example new
            // LeistungenPflegeDetails3P_V3().ConvertFromKern(kern, helper).
            return this;
        }

        #endregion
    }
}
