namespace Finanzplaner
{
    using System;
    using System.Collections.Generic;
    using Finanzplaner.Allgemein;

    /// <summary>
    /// Durchführungsweg der bAV und sein Anzeigetext ("Direktversicherung", "Pensionskasse" ...),
    /// dazu der Weg zu einer Vorsorgeart der Vorsorgen.
    /// </summary>
    public sealed class DurchführungswegConverter : EnumConverterBase<eDurchfuehrungsweg_bAV>
    {
        #region class EnumConverterBase<XEnumType> : IValueConverter
        public override string ConvertFromBase(int i)
        {
            return Convert((eDurchfuehrungsweg_bAV)i);
        }

        public override eDurchfuehrungsweg_bAV ConvertFromBase(string s)
        {
            return Convert(s);
        }
        #endregion

        /// <summary>
        /// Die Wege, die eine neue bAV durch Entgeltumwandlung nehmen kann (Auswahl im Gehaltsrechner).
        /// </summary>
        public static List<string> EnumsItemsNeuebAV => new List<string>
        {
            Convert(eDurchfuehrungsweg_bAV.keiner),
            Convert(eDurchfuehrungsweg_bAV.Direktversicherung),
            Convert(eDurchfuehrungsweg_bAV.Pensionsfonds),
            Convert(eDurchfuehrungsweg_bAV.Pensionskasse),
            Convert(eDurchfuehrungsweg_bAV.Direktzusage),
            Convert(eDurchfuehrungsweg_bAV.Unterstüzungskasse)
        };

        /// <summary>
        /// Die Wege einer neuen bAV in Steuerklasse VI bzw. im Zweitjob: § 3 Nr. 63 EStG gilt nur im
        /// ersten Dienstverhältnis, es bleiben die pauschal versteuerte Direktversicherung (§ 40b),
        /// die Direktzusage und die Unterstützungskasse.
        /// </summary>
        public static List<string> EnumsItemsNeuebAVbeiSTkl6 => new List<string>
        {
            Convert(eDurchfuehrungsweg_bAV.keiner),
            Convert(eDurchfuehrungsweg_bAV.Direktversicherung_40b_AN),
            Convert(eDurchfuehrungsweg_bAV.Direktversicherung_40b_AG),
            Convert(eDurchfuehrungsweg_bAV.Direktzusage),
            Convert(eDurchfuehrungsweg_bAV.Unterstüzungskasse)
        };

        public static string Convert(eDurchfuehrungsweg_bAV e)
        {
            return FastStringEnumHelper.stringValueOf(e);
        }

        /// <summary>Anzeigetext oder Name des Werts; ein anderer Text ist ungültig.</summary>
        public static eDurchfuehrungsweg_bAV Convert(string s)
        {
            string t = (s ?? "").Trim();
            foreach (eDurchfuehrungsweg_bAV e in Enum.GetValues(typeof(eDurchfuehrungsweg_bAV)))
            {
                if (Convert(e) == t || e.ToString() == t)
                {
                    return e;
                }
            }
            throw new ArgumentException("Ungültiger Durchführungsweg: " + s, "s");
        }

        /// <summary>
        /// Der Durchführungsweg eines bAV-Vertrags der Vorsorgen (Umkehrung von toVorsorgeart);
        /// eine Vorsorgeart ohne Durchführungsweg ergibt keiner.
        /// </summary>
        public static eDurchfuehrungsweg_bAV ConvertFromVorsorgeart(eVorsorgeart vorsorgeart)
        {
            switch (vorsorgeart)
            {
                case eVorsorgeart.DirektversicherungNach363:
                    return eDurchfuehrungsweg_bAV.Direktversicherung;
                case eVorsorgeart.DirektversicherungNach40B_AN_PSt:
                    return eDurchfuehrungsweg_bAV.Direktversicherung_40b_AN;
                case eVorsorgeart.DirektversicherungNach40B_AG_PSt:
                    return eDurchfuehrungsweg_bAV.Direktversicherung_40b_AG;
                case eVorsorgeart.Pensionsfonds:
                    return eDurchfuehrungsweg_bAV.Pensionsfonds;
                case eVorsorgeart.Pensionskasse:
                    return eDurchfuehrungsweg_bAV.Pensionskasse;
                case eVorsorgeart.Pensionszusage:
                    return eDurchfuehrungsweg_bAV.Pensionszusage;
                case eVorsorgeart.Direktzusage:
                    return eDurchfuehrungsweg_bAV.Direktzusage;
                case eVorsorgeart.UKasse:
                    return eDurchfuehrungsweg_bAV.Unterstüzungskasse;
                default:
                    return eDurchfuehrungsweg_bAV.keiner;
            }
        }
    }
}
