/*
 * Holds one savings period's figures (position, date, contribution, interest, taxes, capital) so
 * they can be summed into totals. Clear zeroes only the three flow amounts, and Add sums those
 * same three from another entry. Pos, Datum and Kapital are left as they are, so a running total
 * keeps its own position, date and capital.
 */
using System;

namespace Finanzplaner.Finanzierungsrechner
{
  public sealed class FinanzierungsRechnerAnsparJahr
  {
    private int _Pos;
    private DateTime _Datum;
    private double _Sparrate;
    private double _Zinsen;
    private double _Steuern;
    private double _Kapital;

    public FinanzierungsRechnerAnsparJahr()
    {
    }

    public int Pos { get { return _Pos; } set { _Pos = value; } }
    public DateTime Datum { get { return _Datum; } set { _Datum = value; } }
    public double Sparrate { get { return _Sparrate; } set { _Sparrate = value; } }
    public double Zinsen { get { return _Zinsen; } set { _Zinsen = value; } }
    public double Steuern { get { return _Steuern; } set { _Steuern = value; } }
    public double Kapital { get { return _Kapital; } set { _Kapital = value; } }

    /// <summary>
    /// Kapital, Pos and Datum survive the reset, so a reused total row keeps its capital until it
    /// is set again.
    /// </summary>
    public void Clear()
    {
      Sparrate = 0;
      Zinsen = 0;
      Steuern = 0;
    }

    /// <summary>
    /// Passing null throws a NullReferenceException when other.Sparrate is read.
    /// </summary>
    public void Add(FinanzierungsRechnerAnsparJahr other)
    {
      Sparrate += other.Sparrate;
      Zinsen += other.Zinsen;
      Steuern += other.Steuern;

    }

    /// <summary>
    /// Every field is a value type, so the copy shares no state with this instance.
    /// </summary>
    public FinanzierungsRechnerAnsparJahr DeepCopy()
    {
      FinanzierungsRechnerAnsparJahr other = new FinanzierungsRechnerAnsparJahr()
      {
        Pos = Pos,
        Datum = Datum,
        Sparrate = Sparrate,
        Zinsen = Zinsen,
        Kapital = Kapital,
        Steuern = Steuern
      };

      return other;
    }
  }
}
