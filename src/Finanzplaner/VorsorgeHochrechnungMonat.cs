namespace Finanzplaner
{
    /// <summary>
    /// One month of a provision's projection (RKW list): the contribution paid and the interest
    /// earned in that month, or their sums over all months.
    /// </summary>
    public sealed class VorsorgeHochrechnungMonat : IDeepCopy<VorsorgeHochrechnungMonat>
    {
        public double Beitrag { get; set; }

        public double Zinsen { get; set; }

        public VorsorgeHochrechnungMonat DeepCopy()
        {
            return (VorsorgeHochrechnungMonat)this.MemberwiseClone();
        }
    }
}
