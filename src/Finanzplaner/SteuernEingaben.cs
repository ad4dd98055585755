namespace Finanzplaner
{
    /// <summary>
    /// Inputs of the income tax calculation <see cref="Steuern"/>.
    /// </summary>
    public class SteuernEingaben
    {
        /// <summary>Taxable income before the child allowances (zu versteuerndes Einkommen), per year.</summary>
        public double Einkommen { get; set; }

        /// <summary>Tax year.</summary>
        public int Jahr { get; set; } = Rechengroessen.LetztesJahr;

        /// <summary>Grundtabelle or Splittingtabelle.</summary>
        public eSteuerTabelle Steuertabelle { get; set; }

        /// <summary>Count of child allowances (1.0 = one child with both parents' allowance).</summary>
        public double KinderFreibetrag { get; set; }

        /// <summary>Liable to church tax.</summary>
        public bool Kirchensteuerpflichtig { get; set; }

        /// <summary>Church tax is capped at the Land's share of the taxable income (on application).</summary>
        public bool KirchensteuerKappung { get; set; }

        /// <summary>Land of residence, for the church tax rate and its capping.</summary>
        public eBundesland Bundesland { get; set; }

        /// <summary>Income replacement benefits subject to the Progressionsvorbehalt (§ 32b EStG), per year.</summary>
        public double Einkommensersatzleistungen { get; set; }

        /// <summary>Extraordinary income taxed by the Fünftelregelung (§ 34 Abs. 1 EStG), per year.</summary>
        public double AusserordentlicheEinkuenfte { get; set; }

        /// <summary>Capital income taxed at the Abgeltungsteuer (§ 32d EStG), per year.</summary>
        public double EinkuenfteAusKapitalvermoegen { get; set; }

        /// <summary>Amount added to (positive) or deducted from (negative) the tariff income tax, e.g. the allowance of § 10a EStG.</summary>
        public double HinzurechnungAbzugESt { get; set; }

        /// <summary>Solidarity surcharge from 2021 with the raised Freigrenze; false keeps the rule before 2021.</summary>
        public bool NeueRegelungAb2021 { get; set; } = true;

        /// <summary>Yearly inflation in percent by which the 2024 tariff is carried to later years.</summary>
        public double Inflationierung_Steuertabelle { get; set; }
    }
}
