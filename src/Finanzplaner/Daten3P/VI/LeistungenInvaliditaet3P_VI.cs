/*
 * Holds the invalidity pension amount of the 3P data model and copies it to and from a
 * LeistungenInvaliditaet core object through Fall_3PHelper.SetGet. Both conversion methods pass
 * the same two values and the same two setters, and differ only in the eDirection argument, which
 * keeps the two directions symmetric.
 */
#region Using Directives

using System;
using Finanzplaner.Daten3P.VI.Konverter;
using Finanzplaner.Kundenverwaltung;

#endregion

namespace Finanzplaner.Daten3P.VI
{
    public sealed class LeistungenInvaliditaet3P_VI
        : IConvertibleToKern<LeistungenInvaliditaet>,
            IConvertibleToKern<LeistungenInvaliditaet, Fall_3PHelper>,
            IConvertibleFromKern<LeistungenInvaliditaet, LeistungenInvaliditaet3P_VI>,
            IConvertibleFromKern<LeistungenInvaliditaet, LeistungenInvaliditaet3P_VI, Fall_3PHelper>
    {
        #region Constructors

        public LeistungenInvaliditaet3P_VI() { }

        #endregion

        #region Public Properties

        [Fall3PPropAttribute(NameGUI = "Rente", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)", Kommentar = "Die Höhe der Rente (in €).", DatenTyp = "Double (nullbar)")]
        public double? Rente { get; set; }

        #endregion

        #region Im-/Exportable

        public void ConvertToKern(LeistungenInvaliditaet leistungenInvaliditaet, Fall_3PHelper helper)
        {
            // A null core object or a null helper leaves both sides untouched, and nothing is
            // thrown.
            if (leistungenInvaliditaet == null || helper == null)
            {
                return;
            }
            helper.SetGet(Rente, leistungenInvaliditaet.Rente, r => Rente = r, r => leistungenInvaliditaet.Rente = r, eDirection.toKern);
        }

        public LeistungenInvaliditaet3P_VI ConvertFromKern(LeistungenInvaliditaet leistungenInvaliditaet, Fall_3PHelper helper)
        {
            if (leistungenInvaliditaet == null || helper == null)
            {
                // Returns null rather than this when either argument is missing, so callers must
                // check the result before using it.
                return null;
            }
            helper.SetGet(Rente, leistungenInvaliditaet.Rente, r => Rente = r, r => leistungenInvaliditaet.Rente = r, eDirection.fromKern);
            // Returns the same instance it filled, not a copy.
            return this;
        }

        #endregion
    }
}
