/*
 * Code-behind for a child view that lists the financing calculator's savings rows together with a
 * sum footer; the view binds to the object itself.
 */
namespace Finanzplaner.WPF.Rechner
{
    using Finanzplaner.Finanzierungsrechner;
    using FinanzplanerWPF.Common.Hilfsklassen;
    using System.Collections.Generic;

    /// <summary>
    /// Interaktionslogik für childFinanzierungAnsparung.xaml
    /// </summary>
    public sealed partial class childFinanzierungAnsparung
    {
        public childFinanzierungAnsparung(List<FinanzierungsRechnerAnsparJahr> _AnsparMonate,
                                          FinanzierungsRechnerAnsparJahr _summe)
        {
            this.InitializeComponent();

            this.AnsparMonate = _AnsparMonate;
            this.Summe        = _summe;

            // DataContext is set after both lists are assigned, so the first binding pass already
            // sees the data.
            this.DataContext = this;
        }

        public FinanzierungsRechnerAnsparJahr Summe
        {
            get;
            set;
        }

        public List<FinanzierungsRechnerAnsparJahr> AnsparMonate
        {
            get;
            set;
        }

        /// <summary>
        /// There are six entries to line up with the table columns: a label, a blank, the sums of
        /// savings rate, interest and tax formatted as euros with two decimals, and a final blank.
        /// </summary>
        public List<string> AnsparMonateFooterText
        {
            get
            {
                string format = FormatHelper.GetFormat(eStringFormat.Euro2Stellen);
                return new List<string>()
                {
                    "Σ",
                    "",
                    string.Format(format, this.Summe.Sparrate),
                    string.Format(format, this.Summe.Zinsen),
                    string.Format(format, this.Summe.Steuern),
                    ""
                };
            }
        }
    }
}
