namespace Finanzplaner.Kundenverwaltung;

using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

/// <summary>
/// Jahresergebnisse für Kinder.
/// </summary>
public sealed class KinderErgebnisseJahr : ViewModelBaseResults, IDeepCopy<KinderErgebnisseJahr>
{
    #region Attribute

    /// <summary>
    /// Jahr im Zeitraum der Kinder-Ergebnisse.
    /// </summary>
    private int mJahr;

    /// <summary>
    /// Kinderfreibetrags-Betrag des Kunden.
    /// </summary>
    private double mBetragKunde;

    /// <summary>
    /// Kinderfreibetrags-Betrag des Partners.
    /// </summary>
    private double mBetragPartner;

    /// <summary>
    /// Freibeträge für diesen Monat.
    /// </summary>
    public double[] Monate;

    /// <summary>
    /// Freibeträge für diesen Monat für den Kunden.
    /// </summary>
    public double[] MonateKunde;

    /// <summary>
    /// Freibeträge für diesen Monat für den Partner.
    /// </summary>
    public double[] MonatePartner;

    #endregion Attribute

    #region Konstruktoren

    /// <summary>
    /// Konstruktor für ein KinderErgebnisseJahr.
    /// </summary>
    public KinderErgebnisseJahr()
    {
        // Twelve slots, index 0 for January. Monate is filled on its own, not computed here from
        // the two per-person arrays.
        this.Monate = new double[12];
        this.MonateKunde = new double[12];
        this.MonatePartner = new double[12];
    }

    #endregion Konstruktoren

    /// <summary>
    /// Setzt oder gibt das Jahr im Zeitraum der Ergebnisse zurück.
    /// </summary>
    public int Jahr
    {
        get => this.mJahr;
        set => this.mJahr = value;
    }

    /// <summary>
    /// Gibt den berechneten Betrag des Kinderfreibetrags zurück.
    /// </summary>
    public double Betrag => this.BetragKunde + this.BetragPartner;

    /// <summary>
    /// Setzt oder gibt den berechneten Kunde-Betrag des Kinderfreibetrags zurück.
    /// </summary>
    public double BetragKunde
    {
        // BetragKunde and BetragPartner start at zero and are accumulated by the caller month by
        // month; Betrag is always their sum and never stored.
        get => this.mBetragKunde;
        set => this.mBetragKunde = value;
    }

    /// <summary>
    /// Setzt oder gibt den berechneten Partner-Betrag des Kinderfreibetrags zurück.
    /// </summary>
    public double BetragPartner
    {
        get => this.mBetragPartner;
        set => this.mBetragPartner = value;
    }

    #region Deep Copy

    /// <summary>
    /// DeepCopy-Methode.
    /// </summary>
    /// <returns>Erstelltes KinderErgebnisseJahr-Objekt.</returns>
    public KinderErgebnisseJahr DeepCopy()
    {
        KinderErgebnisseJahr retval = new KinderErgebnisseJahr();

        retval.Jahr = this.Jahr;
        retval.BetragKunde = this.BetragKunde;
        retval.BetragPartner = this.BetragPartner;
        // Copies element by element into the fresh arrays of the new object, so no array is
        // shared. This relies on all three arrays holding exactly 12 entries.
        for (int n = 0; n < 12; n++)
        {
            retval.Monate[n] = this.Monate[n];
            retval.MonateKunde[n] = this.MonateKunde[n];
            retval.MonatePartner[n] = this.MonatePartner[n];
        }

        return retval;
    }

    #endregion Deep Copy
}
