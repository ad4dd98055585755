/*
 * Holds the care-insurance benefits of a 3P record: a one-off payment, the care grade from which
 * premiums are waived, two flags, and two nested LeistungenPflegeDetails3P_V3 objects for
 * outpatient and inpatient monthly benefits. ConvertToKern and ConvertFromKern mirror each other.
 * The enum goes through Pflegegrad3pConverter, the scalars through Fall_3PHelper.SetGet, and the
 * nested objects through their own conversion methods with the same helper. The from-Kern
 * direction passes eDirection.fromKern to each SetGet and creates fresh detail objects before
 * filling them.
 */
using Finanzplaner.Daten3P.V3.Enums;
using Finanzplaner.Daten3P.V3.Konverter;
using System;
using Finanzplaner.Kundenverwaltung;

#pragma warning disable IDE0003, IDE0008, SA1101

namespace Finanzplaner.Daten3P.V3
{
    /// <summary>
    /// Details zur Pflegeversicherung. Dieses Objekt wird innerhalb eines Leistungen Objektes erstellt.
    /// </summary>
    public sealed class LeistungenPflege3P_V3 : IConvertibleToKern<LeistungenPflege>, IConvertibleToKern<LeistungenPflege, Fall_3PHelper>,
        IConvertibleFromKern<LeistungenPflege, LeistungenPflege3P_V3>, IConvertibleFromKern<LeistungenPflege, LeistungenPflege3P_V3, Fall_3PHelper>
    {
        /// <summary>
        /// Bounds are strings, and the upper one uses dots as thousands separators.
        /// </summary>
        [Fall3PProp(NameGUI = "Einmalleistung",
                    PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
                    DatenTyp = "Double (nullbar)",
                    MinValue = "0",
                    MaxValue = "1.000.000",
                    Kommentar = "Die Einmalleistung (in €).")]
        public Double? Einmalzahlung { get; set; }

        /// <summary>
        /// Converted by Pflegegrad3pConverter in both directions, never assigned directly.
        /// </summary>
        [Fall3PProp(NameGUI = "Beitragsfreiheit im Pflegefall / Pflegegrad ab",
                    PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
                    DatenTyp = "ePflegegrad3P_V3 (nullbar)",
                    Kommentar = "Gibt an, ab welchem Pflegegrad die Versicherung beitragsfrei gestellt wird.")]
        public ePflegegrad3P_V3? BeitragsfreiheitImPflegefallPG { get; set; }

        [Fall3PProp(NameGUI = "Laienpflege",
                    PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
                    DatenTyp = "Boolean (nullbar)",
                    Kommentar = "Gibt an, ob die Versicherung Leistung bei Laienpflege beinhaltet.")]
        public Boolean? Laienpflege { get; set; }

        /// <summary>
        /// May be null. ConvertToKern then skips it, while ConvertFromKern always replaces it with
        /// a new instance.
        /// </summary>
        [Fall3PProp(NameGUI = "Leistungen ambulant (monatlich)",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            DatenTyp = "LeistungenPflegeDetails3P",
            Kommentar = "Die Leistungen bei ambulanter Pflege.")]
        public LeistungenPflegeDetails3P_V3 AmbulantPflegedienst { get; set; }

        /// <summary>
        /// Same type and handling as AmbulantPflegedienst, filled from Kern Stationaer.
        /// </summary>
        [Fall3PProp(NameGUI = "Leistungen stationär (monatlich)",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            DatenTyp = "LeistungenPflegeDetails3P",
            Kommentar = "Die Leistungen bei stationärer Pflege.")]
        public LeistungenPflegeDetails3P_V3 Stationaer { get; set; }

        [Fall3PProp(DatenTyp = "Boolean (nullbar)",
                    Kommentar = "Ist internes Feld (erscheint nicht im GUI).")]
        public Boolean? EingabeProzentWerte { get; set; }

        #region IConvertibleToKern

        /// <summary>
        /// Writes into the Kern object and, through the nested calls, into its two detail objects.
        /// </summary>
        public void ConvertToKern(LeistungenPflege leistungenPflege,
            Fall_3PHelper helper)
        {
            // A null argument means nothing is written, including the nested details.
            if (leistungenPflege == null || helper == null) return;

            //Enums
            leistungenPflege.BeitragsfreiheitImPflegefallPG = Pflegegrad3pConverter.ToPflegegrad(BeitragsfreiheitImPflegefallPG, leistungenPflege.BeitragsfreiheitImPflegefallPG);

            //...Werte
            helper.SetGet(Einmalzahlung, leistungenPflege.Einmalzahlung, v => Einmalzahlung = v, v => leistungenPflege.Einmalzahlung = v);

            //...Boolean
            Fall_3PHelper.SetGet(Laienpflege, leistungenPflege.Laienpflege, v => Laienpflege = v, v => leistungenPflege.Laienpflege = v);
            // Booleans use the static SetGet and the Double uses the helper instance, the same
            // split as in the from-Kern method.
            Fall_3PHelper.SetGet(EingabeProzentWerte, leistungenPflege.EingabeProzentWerte, v => EingabeProzentWerte = v, v => leistungenPflege.EingabeProzentWerte = v);

            //...Objekte
            AmbulantPflegedienst?.ConvertToKern(leistungenPflege.AmbulantPflegedienst, helper);
            // The null-conditional skips a missing detail object, which leaves the matching Kern
            // detail unchanged.
            Stationaer?.ConvertToKern(leistungenPflege.Stationaer, helper);
        }

        #endregion IConvertibleToKern

        #region IConvertibleFromKern

        /// <summary>
        /// Fills this instance, including both detail objects, and returns it.
        /// </summary>
        public LeistungenPflege3P_V3 ConvertFromKern(LeistungenPflege leistungenPflege,
            Fall_3PHelper helper)
        {
            if (leistungenPflege == null || helper == null) return null;

            //Enums
            BeitragsfreiheitImPflegefallPG = Pflegegrad3pConverter.FromPflegegrad(leistungenPflege.BeitragsfreiheitImPflegefallPG);

            //...Objekte
            AmbulantPflegedienst = new LeistungenPflegeDetails3P_V3();
            // Creating both before use discards any earlier detail values and guarantees that the
            // ConvertFromKern calls below run on non-null instances.
            Stationaer = new LeistungenPflegeDetails3P_V3();

            //...Werte
            helper.SetGet(Einmalzahlung, leistungenPflege.Einmalzahlung, v => Einmalzahlung = v, v => leistungenPflege.Einmalzahlung = v, eDirection.fromKern);

            //...Endwerte
            Fall_3PHelper.SetGet(Laienpflege, leistungenPflege.Laienpflege, v => Laienpflege = v, v => leistungenPflege.Laienpflege = v, eDirection.fromKern);
            // Same SetGet calls as in ConvertToKern, with eDirection.fromKern added.
            Fall_3PHelper.SetGet(EingabeProzentWerte, leistungenPflege.EingabeProzentWerte, v => EingabeProzentWerte = v, v => leistungenPflege.EingabeProzentWerte = v, eDirection.fromKern);

            //...Objekte
            var test = AmbulantPflegedienst.ConvertFromKern(leistungenPflege.AmbulantPflegedienst, helper);
            // The detail objects are filled in place. Both are already assigned to this instance,
            // so the call's return value is not needed.
            Stationaer.ConvertFromKern(leistungenPflege.Stationaer, helper);

            // Returns the same instance that was just filled.
            return this;
        }

        #endregion IConvertibleFromKern
    }
}
