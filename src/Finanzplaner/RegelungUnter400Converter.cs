/*
 * Maps eRegelungUnter400 values to the texts "keine", "Minijobregelung" and "Gleitzonenregelung"
 * and back, with both directions built on the same three constants, so the round trip always
 * returns the starting value. EnumItems lists the three texts, and the EnumConverterBase overrides
 * forward to the static Convert overloads.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public sealed class RegelungUnter400Converter : EnumConverterBase<eRegelungUnter400>
    {
        private const string keines = "keine";
        private const string minijobregelungS = "Minijobregelung";
        private const string gleitzonenregelungS = "Gleitzonenregelung";

        #region Konstruktoren

        public RegelungUnter400Converter()
        {
        }
        #endregion

        #region Public Methods

        public override string ConvertFromBase(int i)
        {
            return Convert((eRegelungUnter400)i);
        }

        public override eRegelungUnter400 ConvertFromBase(string s)
        {
            return Convert(s);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Expression-bodied, so every read builds a new list in the order keiner, Minijobregelung,
        /// Gleitzone.
        /// </summary>
        public static List<string> EnumItems =>
         new List<string> { Convert(eRegelungUnter400.keiner), Convert(eRegelungUnter400.Minijobregelung), Convert(eRegelungUnter400.Gleitzone) };

        public static string Convert(eRegelungUnter400 value)
        {
            switch (value)
            {
                case eRegelungUnter400.keiner:
                    return keines;

                case eRegelungUnter400.Minijobregelung:
                    return minijobregelungS;

                case eRegelungUnter400.Gleitzone:
                    return gleitzonenregelungS;

                default:
                    // The ArgumentException names the parameter "value". An integer cast through
                    // ConvertFromBase that is not one of the three members also ends here.
                    throw new ArgumentException("Ungültiger Wert für Durchführungsweg angegeben", nameof(value));
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive. Null and any other text reach the default branch
        /// and throw.
        /// </summary>
        public static eRegelungUnter400 Convert(string value)
        {
            switch (value)
            {
                case keines:
                    return eRegelungUnter400.keiner;

                case minijobregelungS:
                    return eRegelungUnter400.Minijobregelung;

                case gleitzonenregelungS:
                    return eRegelungUnter400.Gleitzone;

                default:
                    throw new ArgumentException("Ungültiger Wert für Durchführungsweg angegeben", nameof(value));
            }
        }

        #endregion
    }
}
