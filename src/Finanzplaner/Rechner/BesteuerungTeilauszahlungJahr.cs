namespace Finanzplaner.Rechner
{
    /// <summary>
    /// One year of a partial payout: the payout, the share of it that returns contributions and
    /// the taxable gain.
    /// </summary>
    public sealed class BesteuerungTeilauszahlungJahr : IDeepCopy<BesteuerungTeilauszahlungJahr>
    {
        public double Leistung { get; set; }

        public double anteileBeitraege { get; set; }

        public double Ertrag { get; set; }

        public BesteuerungTeilauszahlungJahr DeepCopy()
        {
            return (BesteuerungTeilauszahlungJahr)this.MemberwiseClone();
        }
    }
}
