namespace Finanzplaner
{
    using System;
    using Finanzplaner.Allgemein;
    using Finanzplaner.Kundenverwaltung;

    /// <summary>
    /// Zuordnung (Kunde, Partner, Kind 1 bis Kind 15 ...) und ihr Anzeigetext, dazu die Zuordnung
    /// eines Kindes nach seiner Stelle in der Kinderliste.
    /// </summary>
    public sealed class ZuordnungsConverter : EnumConverterBase<eZuordnung>
    {
        #region class EnumConverterBase<XEnumType> : IValueConverter
        public override string ConvertFromBase(int i)
        {
            return Convert((eZuordnung)i);
        }

        public override eZuordnung ConvertFromBase(string s)
        {
            return Convert(s);
        }
        #endregion

        public static string Convert(eZuordnung e)
        {
            return FastStringEnumHelper.stringValueOf(e);
        }

        public static eZuordnung Convert(string s)
        {
            string t = (s ?? "").Trim();
            foreach (eZuordnung e in Enum.GetValues(typeof(eZuordnung)))
            {
                if (Convert(e) == t || e.ToString() == t)
                {
                    return e;
                }
            }
            throw new ArgumentException("Ungültige Zuordnung: " + s, "s");
        }

        /// <summary>
        /// Die Nummer des Kindes (Kind1 = 1 bis Kind15 = 15); 0 für jede andere Zuordnung.
        /// </summary>
        public static int GetKindListIndexFromZuordnung(eZuordnung e)
        {
            if (e >= eZuordnung.Kind1 && e <= eZuordnung.Kind15)
            {
                return (int)e - (int)eZuordnung.Kind1 + 1;
            }
            return 0;
        }

        /// <summary>
        /// Kind1 bis Kind15 nach der Stelle des Kindes mit dieser FP24ID in der Kinderliste des
        /// Falls; Kind für ein Kind nach dem fünfzehnten, keineAngabe wenn es das Kind nicht gibt.
        /// </summary>
        public static eZuordnung GetKindZuordnungFromFP24ID(Fall fall, string fp24ID)
        {
            if (fall == null || fall.Kinder == null || fall.Kinder.Liste == null || string.IsNullOrEmpty(fp24ID))
            {
                return eZuordnung.keineAngabe;
            }
            for (int i = 0; i < fall.Kinder.Liste.Count; i++)
            {
                if (fall.Kinder.Liste[i] != null && fall.Kinder.Liste[i].FP24ID == fp24ID)
                {
                    return i < 15 ? (eZuordnung)((int)eZuordnung.Kind1 + i) : eZuordnung.Kind;
                }
            }
            return eZuordnung.keineAngabe;
        }
    }
}
