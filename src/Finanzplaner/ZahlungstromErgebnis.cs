using System;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// What a Zahlungsstrom works out to: the effective dates, duration, the payments per year
    /// (employee and employer part), the value of the current calculation year and display texts.
    /// </summary>
    public sealed class ZahlungstromErgebnis : ViewModelBase
    {
        public ZahlungstromErgebnis()
        {
            BeginnAlter = new AlterErgebnis();
            EndAlter = new AlterErgebnis();
            Dauer = new AlterErgebnis();
            Betraege = new JahresWerte();
            BetraegeAG = new JahresWerte();
        }

        public AlterErgebnis BeginnAlter { get; set; }
        public AlterErgebnis EndAlter { get; set; }
        public AlterErgebnis Dauer { get; set; }
        public DateTime BeginnZeitpunktErrechnet { get; set; }
        public DateTime EndZeitpunktErrechnet { get; set; }
        public bool IsEndeEnabled { get; set; } = true;
        public bool IsDynamikEnabled { get; set; } = true;
        public double GesamtBetrag { get; set; }
        public string BetragText { get; set; } = string.Empty;
        public eVisibility ZeigeDynamik { get; set; } = eVisibility.Visible;
        public eVisibility ZeigeBeitrag { get; set; } = eVisibility.Visible;
        public eVisibility ZeigeZahlungBis { get; set; } = eVisibility.Visible;
        public string ZahlungsverlaufText { get; set; } = string.Empty;
        public string ZahlungsverlaufTextShort { get; set; } = string.Empty;
        public string ZahlweiseKurz { get; set; } = string.Empty;

        /// <summary>
        /// Payments per calendar year (employee part / total amount).
        /// </summary>
        public JahresWerte Betraege { get; set; }

        /// <summary>
        /// Employer part per calendar year.
        /// </summary>
        public JahresWerte BetraegeAG { get; set; }

        /// <summary>
        /// The amount of the year being calculated, set by SetzeAktuelleWerte or by the caller.
        /// </summary>
        public double aktuellerWert { get; set; }

        public double aktuellerWertAG { get; set; }

        public void SetzeAktuelleWerte(int jahr)
        {
            aktuellerWert = Betraege.GetJahresWert(jahr);
            aktuellerWertAG = BetraegeAG.GetJahresWert(jahr);
        }

        public ZahlungstromErgebnis DeepCopy()
        {
            ZahlungstromErgebnis output = (ZahlungstromErgebnis)this.MemberwiseClone();
            output.BeginnAlter = BeginnAlter?.DeepCopy();
            output.EndAlter = EndAlter?.DeepCopy();
            output.Dauer = Dauer?.DeepCopy();
            output.Betraege = Betraege?.DeepCopy();
            output.BetraegeAG = BetraegeAG?.DeepCopy();
            return output;
        }
    }
}
