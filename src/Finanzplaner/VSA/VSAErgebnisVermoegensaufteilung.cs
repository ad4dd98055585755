/*
 * Holds one split of assets into four categories as absolute amounts and derives the total and a
 * percentage for each category. A setter that receives its current value does nothing. Otherwise
 * it raises notifications for the total and all five percentage properties, but not for the amount
 * it changed. Every derived value is recomputed on each read, so nothing can go stale.
 */
using Finanzplaner.ViewModel;

namespace Finanzplaner.VSA
{
  public sealed class VSAErgebnisVermoegensaufteilung : ViewModelBase
  {
    double _Anteil_Nominalkapital;
    double _Anteil_Produktivkapital;
    double _Anteil_Rohstoffe;
    double _Anteil_intrinsische_Werte;

    public VSAErgebnisVermoegensaufteilung()
    {

    }

    public double Anteil_Nominalkapital
    {
      get { return _Anteil_Nominalkapital; }
      set
      {
        if (_Anteil_Nominalkapital == value) return;
        _Anteil_Nominalkapital = value;
        ProcessingChangedValueAssets();
      }
    }
    public double Anteil_Produktivkapital
    {
      get { return _Anteil_Produktivkapital; }
      set
      {
        if (_Anteil_Produktivkapital == value) return;
        _Anteil_Produktivkapital = value;
        ProcessingChangedValueAssets();
      }
    }
    public double Anteil_Rohstoffe
    {
      get => _Anteil_Rohstoffe;
      set
      {
        if (_Anteil_Rohstoffe == value) return;
        _Anteil_Rohstoffe = value;
        ProcessingChangedValueAssets();
      }
    }
    public double Anteil_intrinsische_Werte
    {
      get { return _Anteil_intrinsische_Werte; }
      set
      {
        if (_Anteil_intrinsische_Werte == value) return;
        _Anteil_intrinsische_Werte = value;
        ProcessingChangedValueAssets();
      }
    }

    /// <summary>
    /// Plain sum of the four amounts, computed on every read.
    /// </summary>
    public double Gesamtvermoegen
    {
      get { return Anteil_Produktivkapital + Anteil_intrinsische_Werte + Anteil_Nominalkapital + Anteil_Rohstoffe; }
    }

    /// <summary>
    /// The changed amount's own name is not in this list, so a binding to that amount is not told
    /// of the change.
    /// </summary>
    private void ProcessingChangedValueAssets()
    {
      OnPropertyChanged("Gesamtvermoegen");
      OnPropertyChanged("Anteil_intrinsische_Werte_Prozent");
      OnPropertyChanged("Anteil_Nominalkapital_Prozent");
      OnPropertyChanged("Anteil_Produktivkapital_Prozent");
      OnPropertyChanged("Anteil_Rohstoffe_Prozent");
      OnPropertyChanged("Anteil_Reale_Werte_Prozent");
    }

    /// <summary>
    /// With amounts 60, 30, 10 and 0 the total is 100 and this returns 60; a zero total returns 0
    /// instead of dividing by zero.
    /// </summary>
    public double Anteil_Nominalkapital_Prozent
    {
      get
      {
        if (Gesamtvermoegen != 0)
        {
          return (Anteil_Nominalkapital / Gesamtvermoegen) * 100;
        }
        else
          return 0;
      }
    }

    public double Anteil_Produktivkapital_Prozent
    {
      get
      {
        if (Gesamtvermoegen != 0)
        {
          return (Anteil_Produktivkapital / Gesamtvermoegen) * 100;
        }
        else
          return 0;
      }
    }

    public double Anteil_Rohstoffe_Prozent
    {
      get
      {
        if (Gesamtvermoegen != 0)
        {
          return (Anteil_Rohstoffe / Gesamtvermoegen) * 100;
        }
        else
          return 0;
      }
    }
    public double Anteil_intrinsische_Werte_Prozent
    {
      get
      {
        if (Gesamtvermoegen != 0)
        {
          return (Anteil_intrinsische_Werte / Gesamtvermoegen) * 100;
        }
        else
          return 0;
      }
    }

    /// <summary>
    /// Derived as the complement of the nominal share, so the example of 60% nominal gives 40. A
    /// zero total gives 0 here, not 100.
    /// </summary>
    public double Anteil_Reale_Werte_Prozent
    {
      get
      {
        if (Gesamtvermoegen != 0)
        {
          return 100 - Anteil_Nominalkapital_Prozent;
        }
        else
          return 0;
      }
    }
  }

}
