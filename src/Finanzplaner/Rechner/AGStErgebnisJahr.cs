/*
 * Holds the figures for one year of the calculation, and the same type also serves as a running
 * total. Add sums another year's flows and costs into this one, and Clear zeroes them before a new
 * sum. Cost items are stored separately and combined by read-only totals, with and without the
 * fee. KostenTTT turns the positive items into a multi-line text list. Jahr, Alter, ZinsAnteil and
 * both capital stands are not summed by Add, so on a total row they keep whatever was set
 * directly.
 */
namespace Finanzplaner.Rechner;

public sealed class AGStErgebnisJahr

{
  private int _jahr;
  private int _alter;
  private double _bruttoZahlung;
  private double _nettozahlung;
  private double _kapitalstandJahresanfang;
  private double _zinsen;
  private double _steuern;
  private double _kostenAufEinzahlung;
  private double _kostenAufKapital;
  private double _abschlusskosten;
  private double _ausgabeaufschlag;
  private double _verwaltungskosten;
  private double _laufendeKosten;
  private double _stueckkosten;
  private double _ter;
  private double _sonstigeKosten;
  private double _honorar;
  private double _honorAufKapital;
  private double _kapitalstandJahresende;
  private double _zinsAnteil;
  private double _vorabpauschale;

  public AGStErgebnisJahr()
  {
  }
  public int Jahr { get => this._jahr; set => this._jahr = value; }
  public int Alter { get => this._alter; set => this._alter = value; }
  public double BruttoZahlung { get => this._bruttoZahlung; set => this._bruttoZahlung = value; }
  /// <summary>
  /// Payment for the year with the fee taken out; BruttoZahlung 1200 and Honorar 60 give 1140.
  /// </summary>
  public double BruttoZahlung_ohne_Honorar => this.BruttoZahlung - this.Honorar;
  public double Nettozahlung { get => this._nettozahlung; set => this._nettozahlung = value; }
  public double Kapitalstand_Jahresanfang { get => this._kapitalstandJahresanfang; set => this._kapitalstandJahresanfang = value; }
  public double Zinsen { get => this._zinsen; set => this._zinsen = value; }
  public double Steuern { get => this._steuern; set => this._steuern = value; }
  public double KostenAufEinzahlung { get => this._kostenAufEinzahlung; set => this._kostenAufEinzahlung = value; }
  public double KostenAufKapital { get => this._kostenAufKapital; set => this._kostenAufKapital = value; }
  public double Abschlusskosten { get => this._abschlusskosten; set => this._abschlusskosten = value; }
  public double Ausgabeaufschlag { get => this._ausgabeaufschlag; set => this._ausgabeaufschlag = value; }
  public double Verwaltungskosten { get => this._verwaltungskosten; set => this._verwaltungskosten = value; }
  public double LaufendeKosten { get => this._laufendeKosten; set => this._laufendeKosten = value; }
  public double Stueckkosten { get => this._stueckkosten; set => this._stueckkosten = value; }
  public double TER { get => this._ter; set => this._ter = value; }
  public double SonstigeKosten { get => this._sonstigeKosten; set => this._sonstigeKosten = value; }

  /// <summary>
  /// Adds the seven cost items and the fee, while KostenAufEinzahlung, KostenAufKapital and
  /// HonorAufKapital are not part of it; Abschlusskosten 50, TER 12 and Honorar 60 give 122.
  /// </summary>
  public double SummeKosten
  {
    get
    {
      return this.Abschlusskosten + this.Ausgabeaufschlag + this.Verwaltungskosten + this.LaufendeKosten + this.Stueckkosten + this.TER + this.SonstigeKosten + this.Honorar;
    }
  }

  /// <summary>
  /// Sums the same seven cost items as SummeKosten without the fee, so the figures above give 62.
  /// </summary>
  public double SummeKostenOhneHonorar
  {
    get
    {
      return this.Abschlusskosten + this.Ausgabeaufschlag + this.Verwaltungskosten + this.LaufendeKosten + this.Stueckkosten + this.TER + this.SonstigeKosten;
    }
  }

  /// <summary>
  /// Builds a text that lists each cost item above zero in a fixed order, one per line, each ending
  /// in CRLF, and the fee is never listed. Zero or negative items are left out, and if none is
  /// positive the result is an empty string.
  /// </summary>
  public string KostenTTT
  {
    get
    {
      string kostenTttt = "";
      if (this.Abschlusskosten > 0.0)
        kostenTttt = kostenTttt + "- Abschlusskosten: " + this.Abschlusskosten.toEuroString(eStringFormatZero.value, false) + "\r\n";
      if (this.Ausgabeaufschlag > 0.0)
        kostenTttt = kostenTttt + "- Ausgabeaufschlag: " + this.Ausgabeaufschlag.toEuroString(eStringFormatZero.value, false) + "\r\n";
      if (this.Verwaltungskosten > 0.0)
        kostenTttt = kostenTttt + "- Verwaltungskosten: " + this.Verwaltungskosten.toEuroString(eStringFormatZero.value, false) + "\r\n";
      if (this.LaufendeKosten > 0.0)
        kostenTttt = kostenTttt + "- Laufende Kosten: " + this.LaufendeKosten.toEuroString(eStringFormatZero.value, false) + "\r\n";
      if (this.Stueckkosten > 0.0)
        kostenTttt = kostenTttt + "- Stückkosten: " + this.Stueckkosten.toEuroString(eStringFormatZero.value, false) + "\r\n";
      if (this.TER > 0.0)
        kostenTttt = kostenTttt + "- TER: " + this.TER.toEuroString(eStringFormatZero.value, false) + "\r\n";
      if (this.SonstigeKosten > 0.0)
        kostenTttt = kostenTttt + "- Sonstige Kosten: " + this.SonstigeKosten.toEuroString(eStringFormatZero.value, false) + "\r\n";
      // Cuts the last two characters, which are the trailing CRLF, then puts a heading and a blank
      // line first; with only TER 12 set, the text is the heading, an empty line and one TER line.
      if (kostenTttt.Length > 0)
      {
        kostenTttt = kostenTttt.Substring(0, kostenTttt.Length - 2);
        kostenTttt = "Kosten:\r\n\r\n" + kostenTttt;
      }
      return kostenTttt;
    }
  }

  public double Honorar { get => this._honorar; set => this._honorar = value; }
  public double HonorAufKapital { get => this._honorAufKapital; set => this._honorAufKapital = value; }
  public double Kapitalstand_Jahresende { get => this._kapitalstandJahresende; set => this._kapitalstandJahresende = value; }
  public double ZinsAnteil { get => this._zinsAnteil; set => this._zinsAnteil = value; }
  public double Vorabpauschale { get => this._vorabpauschale; set => this._vorabpauschale = value; }

  /// <summary>
  /// Zeroes all amounts, including both capital stands, but not Jahr, Alter or ZinsAnteil, so a
  /// reused total row is ready for Add again.
  /// </summary>
  public void Clear()
  {
    this.BruttoZahlung = 0.0;
    this.Nettozahlung = 0.0;
    this.Kapitalstand_Jahresanfang = 0.0;
    this.Kapitalstand_Jahresende = 0.0;
    this.Zinsen = 0.0;
    this.Steuern = 0.0;
    this.KostenAufEinzahlung = 0.0;
    this.KostenAufKapital = 0.0;
    this.Honorar = 0.0;
    this.HonorAufKapital = 0.0;
    this.Abschlusskosten = 0.0;
    this.Ausgabeaufschlag = 0.0;
    this.Verwaltungskosten = 0.0;
    this.LaufendeKosten = 0.0;
    this.Stueckkosten = 0.0;
    this.TER = 0.0;
    this.SonstigeKosten = 0.0;
    this.Vorabpauschale = 0.0;
  }

  /// <summary>
  /// Accumulates every amount that Clear resets except the two capital stands, and leaves Jahr,
  /// Alter and ZinsAnteil untouched. source must not be null. Two years with Steuern 30 and 45,
  /// added to a cleared row, leave 75.
  /// </summary>
  public void Add(AGStErgebnisJahr source)
  {
    this.BruttoZahlung += source.BruttoZahlung;
    this.Nettozahlung += source.Nettozahlung;
    this.Zinsen += source.Zinsen;
    this.Steuern += source.Steuern;
    this.KostenAufEinzahlung += source.KostenAufEinzahlung;
    this.KostenAufKapital += source.KostenAufKapital;
    this.Honorar += source.Honorar;
    this.HonorAufKapital += source.HonorAufKapital;
    this.Abschlusskosten += source.Abschlusskosten;
    this.Ausgabeaufschlag += source.Ausgabeaufschlag;
    this.Verwaltungskosten += source.Verwaltungskosten;
    this.LaufendeKosten += source.LaufendeKosten;
    this.Stueckkosten += source.Stueckkosten;
    this.TER += source.TER;
    this.SonstigeKosten += source.SonstigeKosten;
    this.Vorabpauschale += source.Vorabpauschale;
  }
}
