using Finanzplaner.Rechner;

namespace Finanzplaner.VSA
{
  /// <summary>
  /// The asset split of the German life insurers (their conventional cover funds) in one year,
  /// in percent per asset class, as the VSA pie chart shows it. The figures are those of the
  /// embedded table Daten/Deckungsstock/AnlageverteilungLV.csv that the LV check reads too.
  /// </summary>
  public sealed class StrukturKapitalanlagenLV
  {
    public double AnteilRenten { get; private set; }
    public double AnteilAktien { get; private set; }
    public double AnteilBeteiligungen { get; private set; }
    public double AnteilImmobilien { get; private set; }
    public double AnteilSonstige { get; private set; }

    /// <summary>
    /// The split of the year jahr, or of the last year before it that the table holds; with no
    /// such year all shares are 0.
    /// </summary>
    public static StrukturKapitalanlagenLV GetAnlageVErteilung(int jahr)
    {
      LVCheckEingabenAnlageverteilung verteilung = new LVCheckEingabenAnlageverteilung();
      verteilung.SetzeAnlageVerteilung(jahr);
      return new StrukturKapitalanlagenLV
      {
        AnteilRenten = verteilung.Renten.Anlageverteilung,
        AnteilAktien = verteilung.Aktien.Anlageverteilung,
        AnteilBeteiligungen = verteilung.Beteiligungen.Anlageverteilung,
        AnteilImmobilien = verteilung.Immobilien.Anlageverteilung,
        AnteilSonstige = verteilung.Sonstige.Anlageverteilung
      };
    }
  }
}
