namespace Finanzplaner.Rechner
{
    /// <summary>
    /// The calculator object of the Umlaufrendite chart that its view model holds. The chart has no
    /// calculation of its own: the view model and the report read the series from
    /// <see cref="Finanzplaner.UmlaufRendite"/> and <see cref="Finanzplaner.Verbraucherpreisindex"/>
    /// and the options from <see cref="UmlaufRenditeEingaben"/>.
    /// </summary>
    public sealed class UmlaufRenditeChart
    {
        public UmlaufRenditeChart()
        {
        }
    }
}
