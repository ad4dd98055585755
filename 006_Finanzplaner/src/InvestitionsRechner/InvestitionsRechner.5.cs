using Finanzplaner.Kundenverwaltung;
using FinanzplanerWPF.Common.Hilfsklassen;
#nullable disable
namespace Finanzplaner.InvestitionsRechner;

public sealed partial class InvestitionsRechner
{
    private void SetzeBeitragFallsAktiv(
      DurchfuehrungswegEingaben eingaben,
      eVorsorgeart vorsorgeart)
    {
        // Inactive inputs keep their current contribution, and A is never evaluated for them.
        if (eingaben.Aktiv)
        {
            eingaben.SetzeBeitrag(this.A(vorsorgeart));
        }
    }

    private DurchfuehrungswegErgebnis ErmittleSichtbaresErgebnis(DurchfuehrungswegErgebnis ergebnis, eVorsorgeart vorsorgeart)
    {
        // A result that is not visible is replaced; a visible one is returned unchanged.
        return ergebnis.Sichtbar != eVisibility.Visible ? llc(vorsorgeart) : ergebnis;
    }

    private static void UebernehmeRenditen(DurchfuehrungswegEingaben eingaben, DurchfuehrungswegErgebnis ergebnis)
    {
        // Any rates the result already held are overwritten.
        ergebnis.RenditeAnsparphase = eingaben.RenditeAnsparphase;
        ergebnis.RenditeEntnahmephase = eingaben.RenditeEntnahmephase;
        ergebnis.DynamikInDerVerrentungsphase = eingaben.DynamikInDerVerrentungsphase;
    }

    public delegate void OptimierungHandler(double wert);
}
