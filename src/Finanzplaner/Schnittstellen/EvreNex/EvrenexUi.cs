/*
 * Declares the callbacks an EvreNex row import uses: one asks for a row's contract type, Vorsorge
 * kind or insurance line, and UpdateStatus receives running counts, a finished flag and an error
 * text.
 */
namespace Finanzplaner.Schnittstellen.EvreNex
{
  public interface EvrenexUi
  {
    EvrenexUiAnswer<eVertragsart> GetVorsorgeOderHuksOderDarlehen(EvrenexRow row);
    EvrenexUiAnswer<eVorsorgeart> GetVorsorgeart(EvrenexRow row);
    EvrenexUiAnswer<eVersicherungssparte> GetVersicherungssparte(EvrenexRow row);
    void UpdateStatus(
      int gesamt,
      int vorsorgen,
      int huks,
      int darlehen,
      int uebersprungen,
      bool fertig,
      string error);
  }
}
