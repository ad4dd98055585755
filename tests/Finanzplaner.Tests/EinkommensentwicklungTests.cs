using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The income-development overview from 1958 (Einkommensentwicklung) against the statutory figures of the years before
    /// 2005: Anlage 1 SGB VI and the tariff of § 32a EStG of the year, in DM converted at 1.95583.
    /// </summary>
    public class EinkommensentwicklungTests
    {
        [Fact]
        public void Zeile1958NachAnlage1SGBVIUndDemTarifVon1958()
        {
            EinkommensentwicklungErgebnisse e = new EinkommensentwicklungErgebnisse();
            EinkommensentwicklungErgebnisseJahr z1958 = e.Steuerjahre[0];
            EinkommensentwicklungErgebnisseJahr z1993 = e.Steuerjahre[1993 - 1958];

            Assert.Equal(1958, z1958.Jahr);
            // Anlage 1 SGB VI: 5,330 DM / 1.95583 = 2,725.18 €; Grundfreibetrag 1,680 DM = 858.97 €.
            Assert.Equal((5330 / 1.95583).ToString("#,##0 €"), z1958.Jahresdurchschnittseinkommen);
            Assert.Equal(858.97.ToString("#,##0 €"), z1958.Grundfreibetrag);
            Assert.Equal(20.0.ToString("0.##") + " %", z1958.Eingangssteuersatz);
            Assert.Equal(53.0.ToString("0.##") + " %", z1958.Spitzensteuersatz);
            // Top rate from 110,040 DM: 110,040 / 5,330 = 20.6 times the average earnings.
            Assert.Equal(20.6.ToString("0.0"), z1958.Faktor);
            // 1993: 48,178 DM = 24,633.02 €; no solidarity surcharge in 1993.
            Assert.Equal(24633.02.ToString("#,##0 €"), z1993.Jahresdurchschnittseinkommen);
            Assert.Equal(0.0.ToString("0.##") + " %", z1993.Solizuschlag);
        }
    }
}
