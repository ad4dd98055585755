namespace Finanzplaner.Rechner
{
    /// <summary>
    /// The social-insurance figures of one year (annual amounts in euro, rates in percent), or the
    /// difference of two years.
    /// </summary>
    public sealed class SVRechengroessenDetail
    {
        public int Jahr { get; set; }
        public double BBG_RV_West { get; set; }
        public double BBG_RV_Ost { get; set; }
        public double BBG_Knappschaft { get; set; }
        public double BBG_KV { get; set; }
        public double Versicherungspflichtgrenze { get; set; }
        public double Bezugsgroesse_West { get; set; }
        public double Bezugsgroesse_Ost { get; set; }
        public double Durchschnittseinkommen { get; set; }
        public double Minijobgrenze { get; set; }
        public double Midijobgrenze { get; set; }
        public double Grundfreibetrag { get; set; }
        public double RV_Satz { get; set; }
        public double ALV_Satz { get; set; }
        public double KV_Satz { get; set; }
        public double PV_Satz { get; set; }
        public double PV_Zuschlag_Kinderlose { get; set; }

        /// <summary>
        /// Contributions to a direct insurance, pension fund or Pensionskasse free of social
        /// insurance: 4 % of the RV ceiling West (§ 1 Abs. 1 Nr. 9 SvEV).
        /// </summary>
        public double bAV_SV_frei { get; set; }

        /// <summary>
        /// Tax-free contributions under § 3 Nr. 63 EStG: 4 % of the RV ceiling West until 2017, 8 %
        /// from 2018.
        /// </summary>
        public double bAV_Steuerfrei { get; set; }

        /// <summary>
        /// Small pensions that may be paid off as capital (§ 3 BetrAVG): 1 % of the monthly
        /// reference value as a monthly pension.
        /// </summary>
        public double bAV_Abfindungsgrenze { get; set; }

        /// <summary>
        /// b minus a, or the average yearly increase from a to b in percent when prozent is set;
        /// Jahr stays 0.
        /// </summary>
        public static SVRechengroessenDetail Differenz(SVRechengroessenDetail a, SVRechengroessenDetail b, bool prozent)
        {
            System.Func<double, double, double> f = (x, y) => SVRechengroeßenZeile.Veraenderung(x, y, b.Jahr - a.Jahr, prozent);
            return new SVRechengroessenDetail
            {
                BBG_RV_West = f(a.BBG_RV_West, b.BBG_RV_West),
                BBG_RV_Ost = f(a.BBG_RV_Ost, b.BBG_RV_Ost),
                BBG_Knappschaft = f(a.BBG_Knappschaft, b.BBG_Knappschaft),
                BBG_KV = f(a.BBG_KV, b.BBG_KV),
                Versicherungspflichtgrenze = f(a.Versicherungspflichtgrenze, b.Versicherungspflichtgrenze),
                Bezugsgroesse_West = f(a.Bezugsgroesse_West, b.Bezugsgroesse_West),
                Bezugsgroesse_Ost = f(a.Bezugsgroesse_Ost, b.Bezugsgroesse_Ost),
                Durchschnittseinkommen = f(a.Durchschnittseinkommen, b.Durchschnittseinkommen),
                Minijobgrenze = f(a.Minijobgrenze, b.Minijobgrenze),
                Midijobgrenze = f(a.Midijobgrenze, b.Midijobgrenze),
                Grundfreibetrag = f(a.Grundfreibetrag, b.Grundfreibetrag),
                RV_Satz = f(a.RV_Satz, b.RV_Satz),
                ALV_Satz = f(a.ALV_Satz, b.ALV_Satz),
                KV_Satz = f(a.KV_Satz, b.KV_Satz),
                PV_Satz = f(a.PV_Satz, b.PV_Satz),
                PV_Zuschlag_Kinderlose = f(a.PV_Zuschlag_Kinderlose, b.PV_Zuschlag_Kinderlose),
                bAV_SV_frei = f(a.bAV_SV_frei, b.bAV_SV_frei),
                bAV_Steuerfrei = f(a.bAV_Steuerfrei, b.bAV_Steuerfrei),
                bAV_Abfindungsgrenze = f(a.bAV_Abfindungsgrenze, b.bAV_Abfindungsgrenze)
            };
        }
    }
}
