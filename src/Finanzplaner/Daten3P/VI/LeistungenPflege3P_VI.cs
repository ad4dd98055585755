/*
 * Holds care benefit values of the 3P data model, including two nested detail objects for
 * outpatient and inpatient care, and maps them to and from a LeistungenPflege core object. Scalar
 * values go through Fall_3PHelper.SetGet with an eDirection flag, and the care grade threshold
 * goes through Pflegegrad3pConverter. The two detail objects delegate to their own ConvertToKern
 * and ConvertFromKern, using the same helper. Both methods do nothing when the core object or the
 * helper is null.
 */
#region Using Directives

using System;
using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Daten3P.VI.Konverter;
using Finanzplaner.Kundenverwaltung;

#endregion

namespace Finanzplaner.Daten3P.VI
{
    public sealed class LeistungenPflege3P_VI
        : IConvertibleToKern<LeistungenPflege>,
            IConvertibleToKern<LeistungenPflege, Fall_3PHelper>,
            IConvertibleFromKern<LeistungenPflege, LeistungenPflege3P_VI>,
            IConvertibleFromKern<LeistungenPflege, LeistungenPflege3P_VI, Fall_3PHelper>
    {
        #region Constructors

        public LeistungenPflege3P_VI() { }

        #endregion

        #region Public Properties

        [Fall3PPropAttribute(NameGUI = "Einmalleistung", MinValue = "0", MaxValue = "1.000.000", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)", Kommentar = "Die Einmalleistung (in €).", DatenTyp = "Double (nullbar)")]
        public double? Einmalzahlung { get; set; }
        [Fall3PPropAttribute(NameGUI = "Beitragsfreiheit im Pflegefall / Pflegegrad ab", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)", Kommentar = "Gibt an, ab welchem Pflegegrad die Versicherung beitragsfrei gestellt wird.", DatenTyp = "ePflegegrad3P_VI (nullbar)")]
        public ePflegegrad3P_VI? BeitragsfreiheitImPflegefallPG { get; set; }
        [Fall3PPropAttribute(NameGUI = "Laienpflege", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)", Kommentar = "Gibt an, ob die Versicherung Leistung bei Laienpflege beinhaltet.", DatenTyp = "Boolean (nullbar)")]
        public bool? Laienpflege { get; set; }
        [Fall3PPropAttribute(NameGUI = "Leistungen ambulant (monatlich)", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)", Kommentar = "Die Leistungen bei ambulanter Pflege.", DatenTyp = "LeistungenPflegeDetails3P")]
        public LeistungenPflegeDetails3P_VI AmbulantPflegedienst { get; set; }
        [Fall3PPropAttribute(NameGUI = "Leistungen stationär (monatlich)", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)", Kommentar = "Die Leistungen bei stationärer Pflege.", DatenTyp = "LeistungenPflegeDetails3P")]
        public LeistungenPflegeDetails3P_VI Stationaer { get; set; }

        /// <summary>
        /// This internal flag is not shown in the GUI, but it is still copied in both directions
        /// like the visible values.
        /// </summary>
        [Fall3PPropAttribute(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", DatenTyp = "Boolean (nullbar)")]
        public bool? EingabeProzentWerte { get; set; }

        #endregion

        #region Im-/Exportable

        /// <summary>
        /// Writes this instance's values into the core object. The nested details are handled last,
        /// after the scalar values.
        /// </summary>
        public void ConvertToKern(LeistungenPflege leistungenPflege, Fall_3PHelper helper)
        {
            if (leistungenPflege == null || helper == null)
            {
                return;
            }
            // The converter gets the core's current grade next to the 3P value, and its return
            // value replaces the core's BeitragsfreiheitImPflegefallPG.
            leistungenPflege.BeitragsfreiheitImPflegefallPG = Pflegegrad3pConverter.ToPflegegrad(BeitragsfreiheitImPflegefallPG, leistungenPflege.BeitragsfreiheitImPflegefallPG);
            // Einmalzahlung uses the helper instance, whereas the two bool flags use the static
            // SetGet overload.
            helper.SetGet(Einmalzahlung, leistungenPflege.Einmalzahlung, r => Einmalzahlung = r, r => leistungenPflege.Einmalzahlung = r, eDirection.toKern);
            Fall_3PHelper.SetGet(Laienpflege, leistungenPflege.Laienpflege, r => Laienpflege = r, r => leistungenPflege.Laienpflege = r, eDirection.toKern);
            Fall_3PHelper.SetGet(EingabeProzentWerte, leistungenPflege.EingabeProzentWerte, r => EingabeProzentWerte = r, r => leistungenPflege.EingabeProzentWerte = r, eDirection.toKern);
            // The null-conditional calls skip a missing 3P detail object, which leaves the
            // matching core details as they were.
            AmbulantPflegedienst?.ConvertToKern(leistungenPflege.AmbulantPflegedienst, helper);
            Stationaer?.ConvertToKern(leistungenPflege.Stationaer, helper);
        }

        /// <summary>
        /// Reads the core values into this instance and returns it, or returns null if either
        /// argument is null.
        /// </summary>
        public LeistungenPflege3P_VI ConvertFromKern(LeistungenPflege leistungenPflege, Fall_3PHelper helper)
        {
            if (leistungenPflege == null || helper == null)
            {
                return null;
            }
            this.BeitragsfreiheitImPflegefallPG = Pflegegrad3pConverter.FromPflegegrad(leistungenPflege.BeitragsfreiheitImPflegefallPG);
            // Fresh detail objects replace any existing ones on each call, so values left over
            // from an earlier conversion cannot survive in them.
            this.AmbulantPflegedienst = new LeistungenPflegeDetails3P_VI();
            this.Stationaer = new LeistungenPflegeDetails3P_VI();
            helper.SetGet(Einmalzahlung, leistungenPflege.Einmalzahlung, r => Einmalzahlung = r, r => leistungenPflege.Einmalzahlung = r, eDirection.fromKern);
            Fall_3PHelper.SetGet(Laienpflege, leistungenPflege.Laienpflege, r => Laienpflege = r, r => leistungenPflege.Laienpflege = r, eDirection.fromKern);
            Fall_3PHelper.SetGet(EingabeProzentWerte, leistungenPflege.EingabeProzentWerte, r => EingabeProzentWerte = r, r => leistungenPflege.EingabeProzentWerte = r, eDirection.fromKern);
            // The return values of the nested ConvertFromKern calls are discarded, so both detail
            // properties stay non-null after this method even if a nested call returns null.
            AmbulantPflegedienst.ConvertFromKern(leistungenPflege.AmbulantPflegedienst, helper);
            Stationaer.ConvertFromKern(leistungenPflege.Stationaer, helper);
            return this;
        }

        #endregion
    }
}
