/*
 * One year's depreciation in three parts; Abschreibung is their sum, recomputed on each read, and
 * Add accumulates another entry's parts without touching Jahr.
 */
namespace Finanzplaner.Rechner;

public sealed class VermieteteImmobilieAbschreibungJahr
{
	public int Jahr { get; set; }

	public double Wert1 { get; set; }

	public double Wert2 { get; set; }

	public double Wert3 { get; set; }

	public double Abschreibung => Wert1 + Wert2 + Wert3;

	public VermieteteImmobilieAbschreibungJahr(int jahr)
	{
		Jahr = jahr;
	}

	public void Clear()
	{
		Wert1 = 0.0;
		Wert2 = 0.0;
		Wert3 = 0.0;
	}

	public void Add(VermieteteImmobilieAbschreibungJahr source)
	{
		Wert1 += source.Wert1;
		Wert2 += source.Wert2;
		Wert3 += source.Wert3;
	}
}
