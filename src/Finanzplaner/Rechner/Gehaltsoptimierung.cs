namespace Finanzplaner.Rechner
{
    /// <summary>
    /// One salary component the salary calculator offers (a named item of LohnOptimierungen), with
    /// the way the calculator books it in the payroll: wage tax, social insurance and how the
    /// amount is entered. Shown read-only in the list of salary optimisations.
    /// </summary>
    public sealed class Gehaltsoptimierung
    {
        public Gehaltsoptimierung(string bezeichnung, string lohnsteuer, string sozialversicherung, string betrag)
        {
            Bezeichnung = bezeichnung;
            Lohnsteuer = lohnsteuer;
            Sozialversicherung = sozialversicherung;
            Betrag = betrag;
        }

        /// <summary>Name of the component as the payroll lists it.</summary>
        public string Bezeichnung { get; private set; }

        /// <summary>Wage-tax treatment: tax-free, flat-rate tax paid by the employer, or taxable.</summary>
        public string Lohnsteuer { get; private set; }

        /// <summary>Social-insurance treatment: free of contributions or liable.</summary>
        public string Sozialversicherung { get; private set; }

        /// <summary>How the amount is entered: monthly amount, days times daily rate, once a year.</summary>
        public string Betrag { get; private set; }
    }
}
