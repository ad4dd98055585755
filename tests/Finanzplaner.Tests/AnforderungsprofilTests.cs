/*
 * Runs the requirements-profile calculator on two profiles and checks which implementation paths
 * remain and how single columns are rated. Each test fills an Anforderungsprofil, hands it over
 * through Eingaben, calls Berechnen and only then reads Ergebnisse.
 */
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner.Anforderungsprofil;
using Xunit;

namespace Finanzplaner.Tests
{
    public class AnforderungsprofilTests
    {
        [Fact]
        public void BeispielprofilSchliesstDirektversicherungLeibrenteUndInvestmentAus()
        {
            // Arbeitnehmer, Auszahlung ab 62; Hartz-IV-Schutz, Förderung in der Ansparphase und die
            // steuerliche Behandlung der Auszahlung sind sehr wichtig.
            var profil = new Anforderungsprofil();
            // The expected paths and column ratings below depend on the example answers set here,
            // so changing the example changes these assertions.
            profil.SetzeBeispiel();
            var rechner = new AnforderungsprofilRechner { Eingaben = profil };

            rechner.Berechnen();

            // The sequences are compared element by element, so the paths must come out in this
            // order as well.
            Assert.Equal(new[]
            {
                "1. Schicht - Basis-Rente - Rürup",
                "2. Schicht - U-Kasse / Pensionszusage",
                "2. Schicht - private Riesterrente"
            }, rechner.Ergebnisse.moeglicheDurchfuehrungswege);
            // Förderung in der Ansparphase: Leibrente und Investmentanlage nicht erfüllt.
            Assert.Equal(eErgebnisAnforderungsprofil.nichtErfuellt, rechner.Ergebnisse.ColumnErgebnisse.Column_Ansparphase.IstErfülltSpalte5);
            // Steuerliche Behandlung der Auszahlung: Basisrente nur bedingt erfüllt.
            Assert.Equal(eErgebnisAnforderungsprofil.Bedingt, rechner.Ergebnisse.ColumnErgebnisse.Column_BehAuszahlung.IstErfülltSpalte1);
        }

        [Fact]
        public void KOFrageSchliesstNichtErfuellteSpalteAlsKOAus()
        {
            var profil = new Anforderungsprofil();
            // Only this one answer is set, selected and marked as knock-out; all other answers
            // keep the defaults of a new profile.
            profil.BeruflicherStatus.Antwort2 = eAntwortAnforderungsprofil.Beamter;
            profil.BeruflicherStatus.Ausgewaehlt = true;
            profil.BeruflicherStatus.Ist_KO = true;
            var rechner = new AnforderungsprofilRechner { Eingaben = profil };

            rechner.Berechnen();

            // Beamte: keine Direktversicherung und keine U-Kasse.
            Assert.True(rechner.Ergebnisse.Spalte2KO);
            Assert.True(rechner.Ergebnisse.Spalte3KO);
            // Column 1 stays open, so the knock-out answer excludes only columns 2 and 3.
            Assert.False(rechner.Ergebnisse.Spalte1KO);
            Assert.DoesNotContain("2. Schicht - Direktvers., Pensionskasse, Pensionsfonds", rechner.Ergebnisse.moeglicheDurchfuehrungswege);
        }
    }
}
