/*
 * One year's projection row: year, monthly pay, reference pay, age factor and points; data only.
 */
namespace Finanzplaner.Rechner;

public class VBLHochrechnungErgebnisseJahr
{
	public int Jahr { get; set; }
	public double JahresentgeltMtl { get; set; }
	public double Referenzentgelt { get; set; }
	public double Altersfaktor { get; set; }
	public double Versorgungspunkte { get; set; }
}
