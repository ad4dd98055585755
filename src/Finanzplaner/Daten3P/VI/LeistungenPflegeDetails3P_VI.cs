/*
 * Holds five nullable monthly care-benefit amounts, one per care grade 1 to 5, and copies them
 * between this object and a core LeistungenPflegeDetails object. Both conversion methods make five
 * Fall_3PHelper.SetGet calls, one per grade. Each call passes this object's current value, the
 * core object's current value, a setter for each side and a direction flag: ConvertToKern passes
 * eDirection.toKern and ConvertFromKern passes eDirection.fromKern. Which setter runs is left to
 * the helper. A null core object or a null helper makes either method return early without
 * touching any value.
 */
namespace Finanzplaner.Daten3P.VI
{ 
    using System;
    using Konverter;
    using Finanzplaner.Kundenverwaltung;
    
    /// <summary>
    /// Implements converter interfaces to and from the core type LeistungenPflegeDetails, both with
    /// and without a Fall_3PHelper type argument.
    /// </summary>
    public sealed class LeistungenPflegeDetails3P_VI :
        IConvertibleToKern<LeistungenPflegeDetails>,
        IConvertibleToKern<LeistungenPflegeDetails, Fall_3PHelper>,
        IConvertibleFromKern<LeistungenPflegeDetails, LeistungenPflegeDetails3P_VI>,
        IConvertibleFromKern<LeistungenPflegeDetails, LeistungenPflegeDetails3P_VI, Fall_3PHelper> 
    { 
        /// <summary>
        /// Each backing field stays null until it is set, and nothing in this class replaces null
        /// with zero.
        /// </summary>
        private double? betragPG1; 
        private double? betragPG2; 
        private double? betragPG3; 
        private double? betragPG4; 
        private double? betragPG5; 
        
        /// <summary>
        /// Leaves all five amounts null, so values arrive either through the properties or through
        /// ConvertFromKern.
        /// </summary>
        public LeistungenPflegeDetails3P_VI() 
        { 
        }
        
        /// <summary>
        /// The 0 to 5000 range is attribute metadata stored as strings. The setter below does not
        /// check it and stores any value, including negatives and null. The same holds for the
        /// other four amounts.
        /// </summary>
        [Fall3PPropAttribute(Kommentar = "Die monatlichen Leistungen bei Pflegegrad 1.", DatenTyp = "Double (nullbar)", NameGUI = "Pflegegrad 1 (Pflegestufe 0)", MinValue = "0", MaxValue = "5000", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)")]
        public double? BetragPG1
        { 
            get
            {
                return this.betragPG1;
            }
            set
            {
                this.betragPG1 = value;
            }
        }

        [Fall3PPropAttribute(Kommentar = "Die monatlichen Leistungen bei Pflegegrad 2.", DatenTyp = "Double (nullbar)", NameGUI = "Pflegegrad 2 (Pflegestufe 1)", MinValue = "0", MaxValue = "5000", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)")]
        public double? BetragPG2
        { 
            get
            {
                return this.betragPG2;
            }
            set
            {
                this.betragPG2 = value;
            }
        }

        [Fall3PPropAttribute(Kommentar = "Die monatlichen Leistungen bei Pflegegrad 3.", DatenTyp = "Double (nullbar)", NameGUI = "Pflegegrad 3 (PS 1 + EA, PS 2)", MinValue = "0", MaxValue = "5000", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)")]
        public double? BetragPG3
        { 
            get
            {
                return this.betragPG3;
            }
            set
            {
                this.betragPG3 = value;
            }
        }

        [Fall3PPropAttribute(Kommentar = "Die monatlichen Leistungen bei Pflegegrad 4.", DatenTyp = "Double (nullbar)", NameGUI = "Pflegegrad 4 (PS 2 + EA, PS 3)", MinValue = "0", MaxValue = "5000", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)")]
        public double? BetragPG4
        { 
            get
            {
                return this.betragPG4;
            }
            set
            {
                this.betragPG4 = value;
            }
        }

        [Fall3PPropAttribute(Kommentar = "Die monatlichen Leistungen bei Pflegegrad 5.", DatenTyp = "Double (nullbar)", NameGUI = "Pflegegrad 5 (PS3 + EA, PS3 HF)", MinValue = "0", MaxValue = "5000", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)")]
        public double? BetragPG5
        { 
            get
            {
                return this.betragPG5;
            }
            set
            {
                this.betragPG5 = value;
            }
        }

        public void ConvertToKern(LeistungenPflegeDetails leistungenPflegeDetails, Fall_3PHelper helper)
        { 
            // The method returns void, so a caller cannot tell a conversion skipped here from one
            // that ran.
            if(leistungenPflegeDetails == null)
                return;
            if(helper == null)
                return;

            // For grade 1, the core-side setter assigns x without a cast.
            helper.SetGet(
                BetragPG1, 
                leistungenPflegeDetails.BetragPG1, 
                x => BetragPG1 = x, 
                x => leistungenPflegeDetails.BetragPG1 = x,
                eDirection.toKern);

            // In this core-side setter and the three that follow, x is cast to double, so calling
            // the setter with null throws InvalidOperationException.
            helper.SetGet(
                BetragPG2, 
                leistungenPflegeDetails.BetragPG2, 
                x => BetragPG2 = x, 
                x => leistungenPflegeDetails.BetragPG2 = (double)x,
                eDirection.toKern);

            helper.SetGet(
                BetragPG3, 
                leistungenPflegeDetails.BetragPG3, 
                x => BetragPG3 = x, 
                x => leistungenPflegeDetails.BetragPG3 = (double)x,
                eDirection.toKern);

            helper.SetGet(
                BetragPG4, 
                leistungenPflegeDetails.BetragPG4, 
                x => BetragPG4 = x, 
                x => leistungenPflegeDetails.BetragPG4 = (double)x,
                eDirection.toKern);

            helper.SetGet(
                BetragPG5, 
                leistungenPflegeDetails.BetragPG5, 
                x => BetragPG5 = x, 
                x => leistungenPflegeDetails.BetragPG5 = (double)x,
                eDirection.toKern);
        }
        
        /// <summary>
        /// Fills this instance from the core object and returns the same instance, not a new one,
        /// so the returned reference and the receiver are one object.
        /// </summary>
        public LeistungenPflegeDetails3P_VI ConvertFromKern(LeistungenPflegeDetails leistungenPflegeDetails, Fall_3PHelper helper)
        { 
            // Null inputs yield null and leave this instance's amounts unchanged.
            if(leistungenPflegeDetails == null)
                return null;
            if(helper == null)
                return null;

            // Uses the same five-call pattern as ConvertToKern, with the direction flag switched
            // to fromKern. Here every core-side setter, including the one for grade 1, casts x to
            // double.
            helper.SetGet(
                BetragPG1, 
                leistungenPflegeDetails.BetragPG1, 
                x => BetragPG1 = x, 
                x => leistungenPflegeDetails.BetragPG1 = (double)x,
                eDirection.fromKern);

            helper.SetGet(
                BetragPG2, 
                leistungenPflegeDetails.BetragPG2, 
                x => BetragPG2 = x, 
                x => leistungenPflegeDetails.BetragPG2 = (double)x,
                eDirection.fromKern
            );

            helper.SetGet(
                BetragPG3, 
                leistungenPflegeDetails.BetragPG3, 
                x => BetragPG3 = x, 
                x => leistungenPflegeDetails.BetragPG3 = (double)x,
                eDirection.fromKern
            );

            helper.SetGet(
                BetragPG4, 
                leistungenPflegeDetails.BetragPG4, 
                x => BetragPG4 = x, 
                x => leistungenPflegeDetails.BetragPG4 = (double)x,
                eDirection.fromKern
            );

            helper.SetGet(
                BetragPG5, 
                leistungenPflegeDetails.BetragPG5, 
                x => BetragPG5 = x, 
                x => leistungenPflegeDetails.BetragPG5 = (double)x,
                eDirection.fromKern
            );

            // Returning this lets a caller chain the conversion on a freshly constructed instance
            // and get that instance back filled.
            return this;
        }
    }
}
