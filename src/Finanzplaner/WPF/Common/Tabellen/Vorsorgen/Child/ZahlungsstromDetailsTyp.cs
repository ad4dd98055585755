/*
 * Distinguishes pay-in and payout phases, each for a Vorsorge or a Beteiligung.
 */
namespace Finanzplaner.WPF.Common.Tabellen.Vorsorgen.Child
{
  public enum ZahlungsstromDetailsTyp
  {
    EinzahlungsphaseVorsorge,
    AuszahlungsphaseVorsorge,
    EinzahlungsphaseBeteiligung,
    AuszahlungsphaseBeteiligung
  }
}
