namespace Finanzplaner
{
    /// <summary>
    /// One year row of a capital calculation (savings plan, withdrawal plan, LV-Rechner, Multitool).
    /// The solver in A.Kapitalberechnung fills one row per year of the term; a row used as a total collects the
    /// other rows through Add. Einzahlung is signed: deposits are positive, withdrawals negative.
    /// Kapital_Ende = Kapital_Anfang + Einzahlung - Kosten_auf_Einzahlung + Zinsen - Kosten_auf_Kapital - Steuern.
    /// </summary>
    public sealed class KapitalberechnungJahr
    {
        /// <summary>Year of the term, starting at 1.</summary>
        public int Jahr { get; set; }

        /// <summary>Amount of one payment (deposit or withdrawal) in this year, after dynamics.</summary>
        public double Rate { get; set; }

        /// <summary>Sum of the payments of the year, start capital included in year 1.</summary>
        public double Einzahlung { get; set; }

        /// <summary>Only the deposits of the year.</summary>
        public double PosEinzahlung { get; set; }

        public double EinzahlungAuszahlung => Einzahlung;

        public double Kapital_Anfang { get; set; }

        public double Zinsen { get; set; }

        public double Steuern { get; set; }

        /// <summary>Part of Steuern that falls on the Vorabpauschale of accumulating funds.</summary>
        public double SteuernVorabpauschale { get; set; }

        public double Kapital_Ende { get; set; }

        /// <summary>Closing costs (percent of the premium sum and euro amount), spread over their years.</summary>
        public double Kosten_Alpha { get; set; }

        /// <summary>Administration costs on the start capital and on the rates.</summary>
        public double Kosten_Beta { get; set; }

        /// <summary>Costs on the capital built up.</summary>
        public double Kosten_Gamma { get; set; }

        public double Kosten_Fix { get; set; }

        /// <summary>Front-end load on the start capital and on the rates.</summary>
        public double Kosten_Ausgabeaufschlag { get; set; }

        public double Kosten_TER { get; set; }

        public double Kosten_Sonstige { get; set; }

        /// <summary>Costs taken from the payments: closing, administration and front-end load.</summary>
        public double Kosten_auf_Einzahlung => Kosten_Alpha + Kosten_Beta + Kosten_Ausgabeaufschlag;

        /// <summary>Costs taken from the capital: capital costs, fixed costs, TER and others.</summary>
        public double Kosten_auf_Kapital => Kosten_Gamma + Kosten_Fix + Kosten_TER + Kosten_Sonstige;

        public double GesamtKosten => Kosten_auf_Einzahlung + Kosten_auf_Kapital;

        /// <summary>Running totals up to and including this year.</summary>
        public double SummeZinsen { get; set; }

        public double SummeSteuern { get; set; }

        public double SummeEinzahlung { get; set; }

        public double SummeKosten { get; set; }

        public double SummeKosten_Alpha_Beta { get; set; }

        public KapitalberechnungJahr Clone()
        {
            return (KapitalberechnungJahr)MemberwiseClone();
        }

        /// <summary>
        /// Adds the flows of one year to this total row. Capital values and the rate are not
        /// summed; the running totals grow by the year's interest, tax, payments and costs.
        /// </summary>
        public void Add(KapitalberechnungJahr jahr)
        {
            Einzahlung += jahr.Einzahlung;
            PosEinzahlung += jahr.PosEinzahlung;
            Zinsen += jahr.Zinsen;
            Steuern += jahr.Steuern;
            SteuernVorabpauschale += jahr.SteuernVorabpauschale;
            Kosten_Alpha += jahr.Kosten_Alpha;
            Kosten_Beta += jahr.Kosten_Beta;
            Kosten_Gamma += jahr.Kosten_Gamma;
            Kosten_Fix += jahr.Kosten_Fix;
            Kosten_Ausgabeaufschlag += jahr.Kosten_Ausgabeaufschlag;
            Kosten_TER += jahr.Kosten_TER;
            Kosten_Sonstige += jahr.Kosten_Sonstige;
            SummeZinsen = Zinsen;
            SummeSteuern = Steuern;
            SummeEinzahlung = Einzahlung;
            SummeKosten = GesamtKosten;
            SummeKosten_Alpha_Beta = Kosten_Alpha + Kosten_Beta;
        }

        public void Clear()
        {
            Jahr = 0;
            Rate = 0.0;
            Einzahlung = 0.0;
            PosEinzahlung = 0.0;
            Kapital_Anfang = 0.0;
            Zinsen = 0.0;
            Steuern = 0.0;
            SteuernVorabpauschale = 0.0;
            Kapital_Ende = 0.0;
            Kosten_Alpha = 0.0;
            Kosten_Beta = 0.0;
            Kosten_Gamma = 0.0;
            Kosten_Fix = 0.0;
            Kosten_Ausgabeaufschlag = 0.0;
            Kosten_TER = 0.0;
            Kosten_Sonstige = 0.0;
            SummeZinsen = 0.0;
            SummeSteuern = 0.0;
            SummeEinzahlung = 0.0;
            SummeKosten = 0.0;
            SummeKosten_Alpha_Beta = 0.0;
        }
    }
}
