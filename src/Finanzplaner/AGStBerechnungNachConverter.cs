/*
 * Maps eAGStBerechnungNach values to the texts "Einmalanlage" and "Sparrate" and back, through two
 * static Convert overloads that the EnumConverterBase overrides forward to. Both directions use
 * the same two constants, so a text produced by Convert(enum) converts back to the value it came
 * from. EnumItems offers both texts for a selection list.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public sealed class AGStBerechnungNachConverter : EnumConverterBase<eAGStBerechnungNach>
    {
        private const string einmalanlageS = "Einmalanlage";
        private const string sparrateS = "Sparrate";

        #region Konstruktoren

        public AGStBerechnungNachConverter()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The integer is cast without a range check, so any number other than the two defined
        /// values reaches the default branch of Convert and throws.
        /// </summary>
        public override string ConvertFromBase(int i)
        {
            return Convert((eAGStBerechnungNach)i);
        }

        public override eAGStBerechnungNach ConvertFromBase(string s)
        {
            return Convert(s);
        }

        public static string Convert(eAGStBerechnungNach e)
        {
            switch (e)
            {
                case eAGStBerechnungNach.Einmalanlage:
                    return einmalanlageS;

                case eAGStBerechnungNach.Sparrate:
                    return sparrateS;

                default:
                    throw new System.Exception("Invalid \"eAGStBerechnungNach\"!!");
            }
        }

        /// <summary>
        /// The empty string is treated like "Einmalanlage", so a blank stored value yields
        /// Einmalanlage. Null and any other text fall through to the default branch and throw.
        /// </summary>
        public static eAGStBerechnungNach Convert(string s)
        {
            switch (s)
            {
                case einmalanlageS:
                case "":
                    return eAGStBerechnungNach.Einmalanlage;

                case sparrateS:
                    return eAGStBerechnungNach.Sparrate;

                default:
                    throw new System.Exception("Can not convert string to \"eAGStBerechnungNach\"!!");
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Builds a new list on each read, so a caller may change it without affecting later reads.
        /// </summary>
        public static System.Collections.Generic.List<string> EnumItems
        {
            get
            {
                System.Collections.Generic.List<string> list =
                    new System.Collections.Generic.List<string> { Convert(eAGStBerechnungNach.Einmalanlage), Convert(eAGStBerechnungNach.Sparrate) };

                return list;
            }
        }

        #endregion
    }
}
