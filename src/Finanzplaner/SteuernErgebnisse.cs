namespace Finanzplaner
{
    /// <summary>
    /// Results of the income tax calculation <see cref="Steuern"/>; amounts per year, rates in percent,
    /// the average rates of the single taxes as shares (0.2724 for 27.24 %, as the income tax report prints them).
    /// </summary>
    public class SteuernErgebnisse
    {
        /// <summary>Taxable income the tariff was applied to (after child allowances where they are more favourable).</summary>
        public double zu_versteuerndes_Einkommen { get; set; }

        /// <summary>Income tax, including the tax on extraordinary income and the addition or deduction.</summary>
        public double ESt { get; set; }

        /// <summary>Part of the income tax on the extraordinary income (Fünftelregelung).</summary>
        public double ESt5telR { get; set; }

        /// <summary>Solidarity surcharge.</summary>
        public double Soli { get; set; }

        /// <summary>Church tax.</summary>
        public double KiSt { get; set; }

        /// <summary>Abgeltungsteuer on the capital income, with solidarity surcharge and church tax on it.</summary>
        public double Abgeltungssteuer { get; set; }

        /// <summary>Income tax, solidarity surcharge, church tax and Abgeltungsteuer together.</summary>
        public double EstGesamt { get; set; }

        /// <summary>All taxes in percent of the whole income.</summary>
        public double Durchschnittssteuersatz { get; set; }

        /// <summary>Income tax as a share of the whole income.</summary>
        public double Durchschnittssteuersatz_ESt { get; set; }

        /// <summary>Solidarity surcharge as a share of the whole income.</summary>
        public double Durchschnittssteuersatz_Soli { get; set; }

        /// <summary>Church tax as a share of the whole income.</summary>
        public double Durchschnittssteuersatz_KiSt { get; set; }

        /// <summary>Marginal income tax rate at the taxable income.</summary>
        public double Grenzsteuersatz { get; set; }

        /// <summary>The child allowances are more favourable than the Kindergeld, so the Kindergeld is added back.</summary>
        public bool RueckzahlungKindergeld { get; set; }

        /// <summary>Kindergeld of the year for the child allowances.</summary>
        public double Kindergeld { get; set; }

        /// <summary>Child allowances of the year in euros.</summary>
        public double KinderFreibetragInEuro { get; set; }

        /// <summary>Table the tax was computed with.</summary>
        public eSteuerTabelle Steuertabelle { get; set; }

        /// <summary>Result of the comparison of Kindergeld and child allowances (Günstigerprüfung, § 31 EStG).</summary>
        public string ErgebnisGPText { get; set; } = string.Empty;

        /// <summary>Note when the church tax was capped.</summary>
        public string HinweisKappungKist { get; set; } = string.Empty;
    }
}
