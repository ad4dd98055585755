/*
 * Carries one nullable pension amount for the exchange format and moves it to or from the core
 * LeistungenGrundfaehigkeit object. Both conversion methods pass the two current values and a
 * setter for each side to Fall_3PHelper.SetGet. The calls differ only in the direction flag. If
 * either argument is null, nothing is converted.
 */
using System;
using Newtonsoft.Json;
using System.Xml.Serialization;
using Newtonsoft.Json.Converters;
using System.Windows;
using Finanzplaner.SharedEnums;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Daten3P.V3.Konverter;

namespace Finanzplaner.Daten3P.V3
{
    public sealed class LeistungenGrundfaehigkeit3P_V3 : IConvertibleToKern<LeistungenGrundfaehigkeit>, IConvertibleToKern<LeistungenGrundfaehigkeit, Fall_3PHelper>, IConvertibleFromKern<LeistungenGrundfaehigkeit, LeistungenGrundfaehigkeit3P_V3>, IConvertibleFromKern<LeistungenGrundfaehigkeit, LeistungenGrundfaehigkeit3P_V3, Fall_3PHelper>
    {
        private double? _rente;

        public LeistungenGrundfaehigkeit3P_V3()
        {
        }


        [Fall3PProp(NameGUI = "Rente", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)", Kommentar = "Die Höhe der Rente (in €).", DatenTyp = "Double (nullbar)")]
        public double? Rente { get => _rente; set => _rente = value; }



        public void ConvertToKern(LeistungenGrundfaehigkeit leistungenGrundfaehigkeit, Fall_3PHelper helper)
        {
            // With a missing argument the method returns early, so the core object's Rente is left
            // untouched.
            if (leistungenGrundfaehigkeit is null || helper is null)
            {
                return;
            }
            // The toKern flag tells SetGet which side to update. ConvertFromKern makes the same
            // call with fromKern.
            helper.SetGet(Rente, leistungenGrundfaehigkeit.Rente, (row0) => Rente = row0, (row1) => leistungenGrundfaehigkeit.Rente = row1, Daten3P.V3.Konverter.eDirection.toKern);
        }

        public LeistungenGrundfaehigkeit3P_V3 ConvertFromKern(LeistungenGrundfaehigkeit leistungenGrundfaehigkeit, Fall_3PHelper helper)
        {
            if (leistungenGrundfaehigkeit is null || helper is null)
            {
                // Callers get null rather than this instance here, so they must check before using
                // the result.
                return null;
            }
            helper.SetGet(Rente, leistungenGrundfaehigkeit.Rente, (row0) => Rente = row0, (row1) => leistungenGrundfaehigkeit.Rente = row1, Daten3P.V3.Konverter.eDirection.fromKern);
            return this;
        }
    }
}
