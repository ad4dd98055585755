/*
 * Holds the benefit data of a residential building insurance contract in flat nullable properties
 * and converts them to and from the Kern type LeistungenWohgebaeude. Each property reads and
 * writes a private field with no logic of its own. Each property carries a Fall3PProp attribute
 * with GUI name, path, comment, data type and, for the two sums, a range. ConvertToKern and
 * ConvertFromKern make the same twelve SetGet calls in the same order. Each call hands over the
 * current 3P value, the current Kern value, a setter for each side and a direction, and only that
 * direction differs between the two methods. Both methods need a non-null Kern object and helper,
 * and without them they call nothing, with ConvertFromKern then returning null.
 */
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Daten3P.VI.Konverter;
using System;
using Newtonsoft.Json;

namespace Finanzplaner.Daten3P.VI
{
    /// <inheritdoc cref="IConvertibleToKern{TFinance, THelper}" />
    /// <inheritdoc cref="IConvertibleToKern{TFinance}" />
    /// <inheritdoc cref="IConvertibleFromKern{TFinance, TFach3P}" />
    /// <inheritdoc cref="IConvertibleFromKern{TFinance, TFach3P, THelper}" />
    public sealed class LeistungenWohngebaeude3P_VI
        : IConvertibleToKern<LeistungenWohgebaeude, Fall_3PHelper>
        , IConvertibleToKern<LeistungenWohgebaeude>
        , IConvertibleFromKern<LeistungenWohgebaeude, LeistungenWohngebaeude3P_VI>
        , IConvertibleFromKern<LeistungenWohgebaeude, LeistungenWohngebaeude3P_VI, Fall_3PHelper>
    {
        #region Fields
        /// <summary>
        /// Gets / sets Property NameGUI, see attribute.
        /// </summary>
        private double? versicherungssumme;

        /// <summary>
        /// Gets / sets Property NameGUI, see attribute.
        /// </summary>
        private double? wert1914;

        /// <summary>
        /// Gets / sets Property NameGUI, see attribute.
        /// </summary>
        private bool? gleitenderNeuwert;

        /// <summary>
        /// Gets / sets Property NameGUI, see attribute.
        /// </summary>
        private bool? unterversicherungsverzicht;

        /// <summary>
        /// Gets / sets Property NameGUI, see attribute.
        /// </summary>
        private bool? feuerrohbauversicherung;

        /// <summary>
        /// Gets / sets Property NameGUI, see attribute.
        /// </summary>
        private bool? bauleistungsversicherung;

        /// <summary>
        /// Gets / sets Property NameGUI, see attribute.
        /// </summary>
        private bool? feuer;

        /// <summary>
        /// Gets / sets Property NameGUI, see attribute.
        /// </summary>
        private bool? leitungswasser;

        /// <summary>
        /// Gets / sets Property NameGUI, see attribute.
        /// </summary>
        private bool? sturmHagel;

        /// <summary>
        /// Gets / sets Property NameGUI, see attribute.
        /// </summary>
        private bool? elementar;

        /// <summary>
        /// Gets / sets Property NameGUI, see attribute.
        /// </summary>
        private bool? unbenannteGefahren;

        /// <summary>
        /// Gets / sets Property NameGUI, see attribute.
        /// </summary>
        private double? selbstbeteiligung;

        #endregion Fields

        #region Properties
        /// <inheritdoc cref="LeistungenWohngebaeude3P_VI" />
        [Fall3PProp(
            NameGUI = "Versicherungssumme",
            MaxValue = "10.000.000",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
            Kommentar = "Berechnungsgrundlage der Versicherungssumme der Wohngebäudeversicherung.",
            DatenTyp = "Double (nullbar)",
            MinValue = "0")]
        public double? Versicherungssumme
        {
            // Returns the stored field as is. Null stands for no value, and nothing here turns it
            // into 0.
            get { return versicherungssumme; }
            // Stores any value without checking it. The MinValue 0 and MaxValue 10.000.000 in the
            // attribute are metadata only, so a negative amount or 20.000.000 would be kept
            // unchanged by this setter.
            set { versicherungssumme = value; }
        }

        /// <inheritdoc cref="LeistungenWohngebaeude3P_VI" />
        [Fall3PProp(
            NameGUI = "Wert 1914",
            MaxValue = "10.000.000",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
            Kommentar = "Berechnungsgrundlage der Versicherungssumme der Wohngebäudeversicherung.",
            DatenTyp = "Double (nullbar)",
            MinValue = "0")]
        public double? Wert1914
        {
            get { return wert1914; }
            // As with Versicherungssumme, the attribute range from 0 to 10.000.000 is not applied
            // here, and assigning null clears the value.
            set { wert1914 = value; }
        }

        /// <inheritdoc cref="LeistungenWohngebaeude3P_VI" />
        [Fall3PProp(
            NameGUI = "Versicherungswert nach gleitendem Neuwert",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
            Kommentar = "Angabe, ob gleitender Neuwert besteht.",
            DatenTyp = "Boolean (nullbar)")]
        public bool? GleitenderNeuwert
        {
            get { return gleitenderNeuwert; }
            // The nullable type keeps three states: true, false and null. Null is distinct from
            // false here, so a caller reading this property must handle the missing case
            // separately.
            set { gleitenderNeuwert = value; }
        }

        /// <inheritdoc cref="LeistungenWohngebaeude3P_VI" />
        [Fall3PProp(
            NameGUI = "Unterversicherungsverzicht",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
            Kommentar = "Angabe, ob Unterversicherungsverzicht besteht.",
            DatenTyp = "Boolean (nullbar)")]
        public bool? Unterversicherungsverzicht
        {
            // Same three-state read as the other boolean properties, with no default applied.
            get { return unterversicherungsverzicht; }
            set { unterversicherungsverzicht = value; }
        }

        /// <inheritdoc cref="LeistungenWohngebaeude3P_VI" />
        [Fall3PProp(
            NameGUI = "Feuerrohbauversicherung",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
            Kommentar = "Angabe, ob eine Feuerrohbauversicherung besteht.",
            DatenTyp = "Boolean (nullbar)")]
        public bool? Feuerrohbauversicherung
        {
            // A plain field read with no lazy default, so a new instance reports null for every
            // property until a setter or one of the conversion methods assigns it.
            get { return feuerrohbauversicherung; }
            set { feuerrohbauversicherung = value; }
        }

        /// <inheritdoc cref="LeistungenWohngebaeude3P_VI" />
        [Fall3PProp(
            NameGUI = "Bauleistungsversicherung",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
            Kommentar = "Angabe, ob eine Bauleistungsversicherung besteht.",
            DatenTyp = "Boolean (nullbar)")]
        public bool? Bauleistungsversicherung
        {
            get { return bauleistungsversicherung; }
            set { bauleistungsversicherung = value; }
        }

        /// <inheritdoc cref="LeistungenWohngebaeude3P_VI" />
        [Fall3PProp(
            NameGUI = "Feuer",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
            Kommentar = "Gibt an, ob die Wohngebäudeversicherung Schäden durch Feuer abdeckt.",
            DatenTyp = "Boolean (nullbar)")]
        public bool? Feuer
        {
            get { return feuer; }
            set { feuer = value; }
        }

        /// <inheritdoc cref="LeistungenWohngebaeude3P_VI" />
        [Fall3PProp(
            NameGUI = "Leitungswasser",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
            Kommentar = "Gibt an, ob die Wohngebäudeversicherung Schäden durch Leitungswasser abdeckt.",
            DatenTyp = "Boolean (nullbar)")]
        public bool? Leitungswasser
        {
            get { return leitungswasser; }
            // Stores the nullable flag directly. No other property is touched, so the coverage
            // flags are independent of each other in this class.
            set { leitungswasser = value; }
        }

        /// <inheritdoc cref="LeistungenWohngebaeude3P_VI" />
        [Fall3PProp(
            NameGUI = "Leitungswasser",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
            Kommentar = "Gibt an, ob die Wohngebäudeversicherung Schäden durch Leitungswasser abdeckt.",
            DatenTyp = "Boolean (nullbar)")]
        public bool? SturmHagel
        {
            get { return sturmHagel; }
            set { sturmHagel = value; }
        }

        /// <inheritdoc cref="LeistungenWohngebaeude3P_VI" />
        [Fall3PProp(
            NameGUI = "Elementarschäden",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
            Kommentar = "Gibt an, ob die Wohngebäudeversicherung Elementarschäden abdeckt.",
            DatenTyp = "Boolean (nullbar)")]
        public bool? Elementar
        {
            get { return elementar; }
            // Plain assignment. No combination of flags is checked here, for example Elementar
            // true while Feuer is null is accepted.
            set { elementar = value; }
        }

        /// <inheritdoc cref="LeistungenWohngebaeude3P_VI" />
        [Fall3PProp(
            NameGUI = "Unbenannte Gefahren",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
            Kommentar = "Gibt an, ob die Wohngebäudeversicherung unbenannte Gefahren abdeckt.",
            DatenTyp = "Boolean (nullbar)")]
        public bool? UnbenannteGefahren
        {
            get { return unbenannteGefahren; }
            set { unbenannteGefahren = value; }
        }

        /// <inheritdoc cref="LeistungenWohngebaeude3P_VI" />
        [Fall3PProp(
            NameGUI = "Selbstbeteiligung",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
            Kommentar = "Die Höhe der Selbstbeteiligung (in €).",
            DatenTyp = "Double (nullbar)")]
        public double? Selbstbeteiligung
        {
            get { return selbstbeteiligung; }
            // The attribute declares no MinValue or MaxValue for this amount, and the setter
            // accepts any double or null.
            set { selbstbeteiligung = value; }
        }

        #endregion Properties

        #region Methods
        /// <inheritdoc cref="IConvertibleToKern{TFinance, THelper}.ConvertToKern(TFinance, THelper)" />
        public void ConvertToKern(LeistungenWohgebaeude leistungenWohngebaeude, Fall_3PHelper helper)
        {
            // Both arguments must be non-null. If either is null, the method returns without any
            // SetGet call, so neither this object nor the Kern object is changed, and the guard
            // itself throws nothing.
            if (leistungenWohngebaeude != null && helper != null)
            {
                #region SetGet
                // The arguments are evaluated before the call. The helper therefore receives
                // copies of both current values, since nullable doubles are value types, plus two
                // lambdas that capture this and leistungenWohngebaeude and assign through their
                // properties. The direction argument eDirection.toKern is the only input that
                // differs from the matching call in ConvertFromKern.
                helper.SetGet(
                                    this.Versicherungssumme,
                                    leistungenWohngebaeude.Versicherungssumme,
                                    val =>
                                        this.Versicherungssumme = val,
                                    val =>
                                        leistungenWohngebaeude.Versicherungssumme = val,
                                         eDirection.toKern);
                // Same pattern for Wert1914, sent through the helper instance like the other two
                // double fields.
                helper.SetGet(
                                    this.Wert1914,
                                    leistungenWohngebaeude.Wert1914,
                                    val =>
                                        this.Wert1914 = val,
                                    val =>
                                        leistungenWohngebaeude.Wert1914 = val,
                                         eDirection.toKern);
                // Boolean fields go through the static Fall_3PHelper.SetGet rather than the helper
                // instance. For these nine calls the helper object itself is not passed in, and it
                // matters for them only through the null check above.
                Fall_3PHelper.SetGet(
                                    this.GleitenderNeuwert,
                                    leistungenWohngebaeude.GleitenderNeuwert,
                                    val =>
                                        this.GleitenderNeuwert = val,
                                    val =>
                                        leistungenWohngebaeude.GleitenderNeuwert = val,
                                         eDirection.toKern);
                // Same static call shape: current 3P flag, current Kern flag, a setter for each,
                // then the direction.
                Fall_3PHelper.SetGet(
                                    this.Unterversicherungsverzicht,
                                    leistungenWohngebaeude.Unterversicherungsverzicht,
                                    val =>
                                        this.Unterversicherungsverzicht = val,
                                    val =>
                                        leistungenWohngebaeude.Unterversicherungsverzicht = val,
                                         eDirection.toKern);
                // The lambdas assign through the public properties rather than the fields. Any
                // logic later added to a property setter would therefore also run during both
                // conversions.
                Fall_3PHelper.SetGet(
                                    this.Feuerrohbauversicherung,
                                    leistungenWohngebaeude.Feuerrohbauversicherung,
                                    val =>
                                        this.Feuerrohbauversicherung = val,
                                    val =>
                                        leistungenWohngebaeude.Feuerrohbauversicherung = val,
                                         eDirection.toKern);
                Fall_3PHelper.SetGet(
                                    this.Bauleistungsversicherung,
                                    leistungenWohngebaeude.Bauleistungsversicherung,
                                    val =>
                                        this.Bauleistungsversicherung = val,
                                    val =>
                                        leistungenWohngebaeude.Bauleistungsversicherung = val,
                                         eDirection.toKern);
                // Feuer starts the group of peril flags. Each is handled by its own call, so one
                // flag's value has no effect on another's transfer.
                Fall_3PHelper.SetGet(
                                    this.Feuer,
                                    leistungenWohngebaeude.Feuer,
                                    val =>
                                        this.Feuer = val,
                                    val =>
                                        leistungenWohngebaeude.Feuer = val,
                                         eDirection.toKern);
                Fall_3PHelper.SetGet(
                                    this.Leitungswasser,
                                    leistungenWohngebaeude.Leitungswasser,
                                    val =>
                                        this.Leitungswasser = val,
                                    val =>
                                        leistungenWohngebaeude.Leitungswasser = val,
                                         eDirection.toKern);
                // SturmHagel is mapped to the Kern property of the same name, whatever its
                // attribute metadata says.
                Fall_3PHelper.SetGet(
                                    this.SturmHagel,
                                    leistungenWohngebaeude.SturmHagel,
                                    val =>
                                        this.SturmHagel = val,
                                    val =>
                                        leistungenWohngebaeude.SturmHagel = val,
                                         eDirection.toKern);
                Fall_3PHelper.SetGet(
                                    this.Elementar,
                                    leistungenWohngebaeude.Elementar,
                                    val =>
                                        this.Elementar = val,
                                    val =>
                                        leistungenWohngebaeude.Elementar = val,
                                         eDirection.toKern);
                // When a field is added to this class, it needs a matching call here with toKern
                // and one in ConvertFromKern with fromKern. Otherwise it will be handled in one
                // direction only.
                Fall_3PHelper.SetGet(
                                    this.UnbenannteGefahren,
                                    leistungenWohngebaeude.UnbenannteGefahren,
                                    val =>
                                        this.UnbenannteGefahren = val,
                                    val =>
                                        leistungenWohngebaeude.UnbenannteGefahren = val,
                                         eDirection.toKern);
                // Selbstbeteiligung returns to the instance helper, as the third and last double
                // field.
                helper.SetGet(
                                    this.Selbstbeteiligung,
                                    leistungenWohngebaeude.Selbstbeteiligung,
                                    val =>
                                        this.Selbstbeteiligung = val,
                                    val =>
                                        leistungenWohngebaeude.Selbstbeteiligung = val,
                                         eDirection.toKern);
                #endregion SetGet
            }
        }

        /// <inheritdoc cref="IConvertibleFromKern{TFinance, TFach3P, THelper}.ConvertFromKern(TFinance, THelper)" />
        public LeistungenWohngebaeude3P_VI ConvertFromKern(LeistungenWohgebaeude leistungenWohngebaeude, Fall_3PHelper helper)
        {
            // Same guard as in ConvertToKern, but here the outcome is visible to the caller. With
            // a null Kern object or a null helper, the method returns null instead of this.
            if (leistungenWohngebaeude != null && helper != null)
            {
                #region SetGet
                // The arguments are identical to the matching call in ConvertToKern except for
                // eDirection.fromKern. The current values of both sides are still passed, and the
                // helper decides what to do with them.
                helper.SetGet(
                                    this.Versicherungssumme,
                                    leistungenWohngebaeude.Versicherungssumme,
                                    val =>
                                        this.Versicherungssumme = val,
                                    val =>
                                        leistungenWohngebaeude.Versicherungssumme = val,
                                        eDirection.fromKern);
                // Wert1914 again uses the helper instance, keeping the double fields on the
                // instance overload in both directions.
                helper.SetGet(
                                    this.Wert1914,
                                    leistungenWohngebaeude.Wert1914,
                                    val =>
                                        this.Wert1914 = val,
                                    val =>
                                        leistungenWohngebaeude.Wert1914 = val,
                                        eDirection.fromKern);
                // First boolean field on the static overload, mirroring the split between double
                // and boolean fields in ConvertToKern.
                Fall_3PHelper.SetGet(
                                    this.GleitenderNeuwert,
                                    leistungenWohngebaeude.GleitenderNeuwert,
                                    val =>
                                        this.GleitenderNeuwert = val,
                                    val =>
                                        leistungenWohngebaeude.GleitenderNeuwert = val,
                                        eDirection.fromKern);
                Fall_3PHelper.SetGet(
                                    this.Unterversicherungsverzicht,
                                    leistungenWohngebaeude.Unterversicherungsverzicht,
                                    val =>
                                        this.Unterversicherungsverzicht = val,
                                    val =>
                                        leistungenWohngebaeude.Unterversicherungsverzicht = val,
                                        eDirection.fromKern);
                Fall_3PHelper.SetGet(
                                    this.Feuerrohbauversicherung,
                                    leistungenWohngebaeude.Feuerrohbauversicherung,
                                    val =>
                                        this.Feuerrohbauversicherung = val,
                                    val =>
                                        leistungenWohngebaeude.Feuerrohbauversicherung = val,
                                        eDirection.fromKern);
                // Each call reads the Kern property at call time. If leistungenWohngebaeude is
                // changed between calls by another thread, later fields see the newer values.
                Fall_3PHelper.SetGet(
                                    this.Bauleistungsversicherung,
                                    leistungenWohngebaeude.Bauleistungsversicherung,
                                    val =>
                                        this.Bauleistungsversicherung = val,
                                    val =>
                                        leistungenWohngebaeude.Bauleistungsversicherung = val,
                                        eDirection.fromKern);
                Fall_3PHelper.SetGet(
                                    this.Feuer,
                                    leistungenWohngebaeude.Feuer,
                                    val =>
                                        this.Feuer = val,
                                    val =>
                                        leistungenWohngebaeude.Feuer = val,
                                        eDirection.fromKern);
                // The order of these boolean calls matches ConvertToKern field for field, which
                // lets the two methods be compared line by line.
                Fall_3PHelper.SetGet(
                                    this.Leitungswasser,
                                    leistungenWohngebaeude.Leitungswasser,
                                    val =>
                                        this.Leitungswasser = val,
                                    val =>
                                        leistungenWohngebaeude.Leitungswasser = val,
                                        eDirection.fromKern);
                Fall_3PHelper.SetGet(
                                    this.SturmHagel,
                                    leistungenWohngebaeude.SturmHagel,
                                    val =>
                                        this.SturmHagel = val,
                                    val =>
                                        leistungenWohngebaeude.SturmHagel = val,
                                        eDirection.fromKern);
                Fall_3PHelper.SetGet(
                                    this.Elementar,
                                    leistungenWohngebaeude.Elementar,
                                    val =>
                                        this.Elementar = val,
                                    val =>
                                        leistungenWohngebaeude.Elementar = val,
                                        eDirection.fromKern);
                // Last boolean field. The nine static calls here are the same nine as in
                // ConvertToKern.
                Fall_3PHelper.SetGet(
                                    this.UnbenannteGefahren,
                                    leistungenWohngebaeude.UnbenannteGefahren,
                                    val =>
                                        this.UnbenannteGefahren = val,
                                    val =>
                                        leistungenWohngebaeude.UnbenannteGefahren = val,
                                        eDirection.fromKern);
                // Last of the twelve calls. All of them run before the method returns, so the
                // caller only gets the instance back after every field has gone through SetGet.
                helper.SetGet(
                                    this.Selbstbeteiligung,
                                    leistungenWohngebaeude.Selbstbeteiligung,
                                    val =>
                                        this.Selbstbeteiligung = val,
                                    val =>
                                        leistungenWohngebaeude.Selbstbeteiligung = val,
                                        eDirection.fromKern);
                #endregion SetGet
                // Returns the instance the method was called on, not a new object, so the result
                // and the receiver are the same reference. A call such as new
                // LeistungenWohngebaeude3P_VI().ConvertFromKern(kern, helper) thus yields that new
                // instance after all twelve SetGet calls have run on it.
                return this;
            }
            else
            {
                // Null here means the guard failed. No SetGet call was made, this object keeps its
                // previous values, and a caller chaining on the result must check for null first.
                return null;
            }
        }

        #endregion Methods
    }
}
