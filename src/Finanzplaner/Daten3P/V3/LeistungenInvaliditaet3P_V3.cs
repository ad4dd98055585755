/*
 * Carries the invalidity pension amount of a 3P record and copies it to and from the Kern
 * LeistungenInvaliditaet object through Fall_3PHelper.SetGet. Both conversion methods make the
 * same SetGet call with the same pair of setters. Only ConvertFromKern passes eDirection.fromKern,
 * so that argument is what tells the helper which way to copy.
 */
using Finanzplaner.Daten3P.V3.Konverter;
using System;
using Finanzplaner.Kundenverwaltung;

#pragma warning disable IDE1006, IDE1006

namespace Finanzplaner.Daten3P.V3
{
    /// <summary>
    /// Details zur Invaliditätsrente. Dieses Objekt wird innerhalb eines Leistungen Objektes erstellt.
    /// </summary>
    public sealed class LeistungenInvaliditaet3P_V3 : IConvertibleToKern<LeistungenInvaliditaet>, IConvertibleToKern<LeistungenInvaliditaet, Fall_3PHelper>,
        IConvertibleFromKern<LeistungenInvaliditaet, LeistungenInvaliditaet3P_V3>, IConvertibleFromKern<LeistungenInvaliditaet, LeistungenInvaliditaet3P_V3, Fall_3PHelper>
    {
        /// <summary>
        /// Nullable, so a missing pension reaches the helper as null rather than as zero.
        /// </summary>
        [Fall3PProp(NameGUI = "Rente",
                    PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
                    DatenTyp = "Double (nullbar)",
                    Kommentar = "Die Höhe der Rente (in €).")]
        public Double? Rente { get; set; }

        #region IConvertibleToKern

        public void ConvertToKern(LeistungenInvaliditaet leistungenInvaliditaet,
            Fall_3PHelper helper)
        {
            // Either argument being null leaves both objects as they are.
            if (leistungenInvaliditaet == null || helper == null) return;

            helper.SetGet(Rente, leistungenInvaliditaet.Rente, v => Rente = v, v => leistungenInvaliditaet.Rente = v);
        }

        #endregion IConvertibleToKern

        #region IConvertibleFromKern

        public LeistungenInvaliditaet3P_V3 ConvertFromKern(LeistungenInvaliditaet leistungenInvaliditaet,
            Fall_3PHelper helper)
        {
            // Returns null instead of this when either argument is null, so the result tells
            // nothing about which one was missing.
            if (leistungenInvaliditaet == null || helper == null) return null;

            helper.SetGet(Rente, leistungenInvaliditaet.Rente, v => Rente = v, v => leistungenInvaliditaet.Rente = v, eDirection.fromKern);

            return this;
        }

        #endregion IConvertibleFromKern
    }
}
