/*
 * Condenses one year of a loan schedule together with a savings plan into a single row with a
 * display colour. Rows are built from a FinanzierungsRechnerBerechnungJahr or filled through the
 * three Add overloads. Flow amounts (annuity, principal, interest, savings contribution, savings
 * interest) are summed. Restkapital and Kapital are overwritten with the added entry's value, so
 * adding entries in date order leaves the last balance. Clear resets every amount but keeps Pos,
 * Jahr and Farbe, so a row can be reused for the next year.
 */
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Finanzierungsrechner
{
  public sealed class FinanzierungsRechnerBerechnungJahrCompact
  {
    private int _Pos;
    private int _Jahr;
    private fpColor _Farbe;
    private double _Annuitaet;
    private double _Tilgung;
    private double _Zinsen;
    private double _Restkapital;
    private double _Sparrate;
    private double _ZinsenSparrate;
    private double _Kapital;

    public FinanzierungsRechnerBerechnungJahrCompact()
    {
      Farbe = fpColors.White;
    }
    /// <summary>
    /// Only the year and the four loan fields are taken from fj; Pos and the savings fields keep
    /// their default of 0, and fj must not be null.
    /// </summary>
    public FinanzierungsRechnerBerechnungJahrCompact(FinanzierungsRechnerBerechnungJahr fj)
    {
      Farbe = fpColors.White;
      Jahr = fj.Datum.Year;
      Annuitaet = fj.Annuitaet;
      Tilgung = fj.Tilgung;
      Zinsen = fj.Zinsen;
      Restkapital = fj.Restkapital;
    }

    /// <summary>
    /// Farbe is copied through its own DeepCopy so the new row does not share the colour object; a
    /// null Farbe would throw here.
    /// </summary>
    public FinanzierungsRechnerBerechnungJahrCompact DeepCopy()
    {
      var other = new FinanzierungsRechnerBerechnungJahrCompact
      {
        Pos = Pos,
        Jahr = Jahr,
        Farbe = Farbe.DeepCopy(),
        Annuitaet = Annuitaet,
        Tilgung = Tilgung,
        Zinsen = Zinsen,
        Restkapital = Restkapital,
        Sparrate = Sparrate,
        ZinsenSparrate = ZinsenSparrate,
        Kapital = Kapital
      };
      return other;
    }
    public int Pos { get { return _Pos; } set { _Pos = value; } }
    public int Jahr { get { return _Jahr; } set { _Jahr = value; } }
    public fpColor Farbe { get { return _Farbe; } set { _Farbe = value; } }
    public double Annuitaet { get { return _Annuitaet; } set { _Annuitaet = value; } }
    public double Tilgung { get { return _Tilgung; } set { _Tilgung = value; } }
    public double Zinsen { get { return _Zinsen; } set { _Zinsen = value; } }
    public double Restkapital { get { return _Restkapital; } set { _Restkapital = value; } }
    public double Sparrate { get { return _Sparrate; } set { _Sparrate = value; } }
    public double ZinsenSparrate { get { return _ZinsenSparrate; } set { _ZinsenSparrate = value; } }
    public double Kapital { get { return _Kapital; } set { _Kapital = value; } }

    public void Clear()
    {
      Annuitaet = 0;
      Tilgung = 0;
      Zinsen = 0;
      Restkapital = 0;
      Sparrate = 0;
      ZinsenSparrate = 0;
      Kapital = 0;
    }

    /// <summary>
    /// Interest added for two months of 100 and 95 gives Zinsen 195, while Restkapital ends as the
    /// second month's remaining principal, not a sum.
    /// </summary>
    public void Add(FinanzierungsRechnerBerechnungJahr other)
    {
      Annuitaet += other.Annuitaet;
      Tilgung += other.Tilgung;
      Zinsen += other.Zinsen;
      Restkapital = other.Restkapital;

    }

    /// <summary>
    /// Merges two compact rows; the stock values Restkapital and Kapital come from other, while all
    /// other amounts are summed.
    /// </summary>
    public void Add(FinanzierungsRechnerBerechnungJahrCompact other)
    {
      Annuitaet += other.Annuitaet;
      Tilgung += other.Tilgung;
      Zinsen += other.Zinsen;
      Restkapital = other.Restkapital;
      Sparrate += other.Sparrate;
      ZinsenSparrate += other.ZinsenSparrate;
      Kapital = other.Kapital;

    }

    /// <summary>
    /// The savings entry's Zinsen goes into ZinsenSparrate, not Zinsen, so loan and savings
    /// interest stay apart; its Steuern is not carried over.
    /// </summary>
    public void Add(FinanzierungsRechnerAnsparJahr other)
    {
      Sparrate += other.Sparrate;
      ZinsenSparrate += other.Zinsen;
      Kapital = other.Kapital;

    }
  }
}
