/*
 * Holds the totals of an investment calculation that tracks taxes. These totals are capital,
 * effective rate, taxes, paid contributions, a per-year list with its summed row, a cost sum and
 * an internal payment list. Several values are not stored but derived from the stored totals and
 * from SummeJahre, so SummeJahre must be filled before they are read. Clear resets the figures for
 * reuse. CopyToKapitalkonto turns the payment list into inputs for a capital account calculation
 * in effective-rate mode, with the payments in and one final payout.
 */
namespace Finanzplaner.Rechner;

using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using ViewModel;

public sealed class AGStErgebnis
{
  private double _steuersatz;
  private double _kapital;
  private double _effektivzins;
  private double _steuern;
  private double _steuernVorabpauschale;
  private string _steuernText;
  private double _eingezahlteBeitraege;
  private double _eingezahlteBeitraegeBrutto;
  private eSteuerart _steuerart;
  private string _steuernTextZinsen;
  private string _steuernTextWertzuwachs;
  private FpList<AGStErgebnisJahr> _jahre;
  private AGStErgebnisJahr _summeJahre;
  private KostenRechnerErgebnisseKostenSumme _kostenSumme;
  private List<KostenRechnerErgebnisseZahlung> _zahlungen;

  /// <summary>
  /// Creates every collection and the summed row up front, so Clear, CopyToKapitalkonto and the
  /// derived properties never dereference null on a new instance.
  /// </summary>
  public AGStErgebnis()
  {
    this.Jahre = new FpList<AGStErgebnisJahr>();
    this.SummeJahre = new AGStErgebnisJahr();
    this.Zahlungen = new List<KostenRechnerErgebnisseZahlung>();
    this.KostenSumme = new KostenRechnerErgebnisseKostenSumme();
  }
  public double Steuersatz { get => this._steuersatz; set => this._steuersatz = value; }
  public double Kapital { get => this._kapital; set => this._kapital = value; }
  public double Effektivzins { get => this._effektivzins; set => this._effektivzins = value; }
  public double Steuern { get => this._steuern; set => this._steuern = value; }
  public double SteuernVorabpauschale { get => this._steuernVorabpauschale; set => this._steuernVorabpauschale = value; }
  public string SteuernText { get => this._steuernText; set => this._steuernText = value; }
  public double Eingezahlte_Beiträge { get => this._eingezahlteBeitraege; set => this._eingezahlteBeitraege = value; }
  /// <summary>
  /// Brutto contributions less the summed fee, with the fee charged on capital added back; Brutto
  /// 10000, Honorar 500 and HonorAufKapital 100 give 9600.
  /// </summary>
  public double Eingezahlte_Beiträge_ohne_Honorar => this.Eingezahlte_Beiträge_Brutto - this.SummeJahre.Honorar + this.SummeJahre.HonorAufKapital;
  public double Eingezahlte_Beiträge_Brutto { get => this._eingezahlteBeitraegeBrutto; set => this._eingezahlteBeitraegeBrutto = value; }
  /// <summary>
  /// Starts from the net contributions and also deducts the summed costs on payments; Kapital
  /// 12000, Eingezahlte_Beiträge 9800 and KostenAufEinzahlung 200 give 2000.
  /// </summary>
  public double WertzuwachsNachSteuern => this.Kapital - this.Eingezahlte_Beiträge - this.SummeJahre.KostenAufEinzahlung;
  /// <summary>
  /// Equals Kapital minus Eingezahlte_Beiträge_ohne_Honorar; with the figures above and Kapital
  /// 12000 it is 2400.
  /// </summary>
  public double Wertzuwachs => this.Kapital - this.Eingezahlte_Beiträge_Brutto + this.SummeJahre.Honorar - this.SummeJahre.HonorAufKapital;
  public eSteuerart Steuerart { get => this._steuerart; set => this._steuerart = value; }
  public string SteuernTextZinsen { get => this._steuernTextZinsen; set => this._steuernTextZinsen = value; }
  public string SteuernTextWertzuwachs { get => this._steuernTextWertzuwachs; set => this._steuernTextWertzuwachs = value; }
  public FpList<AGStErgebnisJahr> Jahre { get => this._jahre; set => this._jahre = value; }
  public AGStErgebnisJahr SummeJahre { get => this._summeJahre; set => this._summeJahre = value; }
  public KostenRechnerErgebnisseKostenSumme KostenSumme { get => this._kostenSumme; set => this._kostenSumme = value; }

  /// <summary>
  /// Resets the stored figures and empties Jahre, SummeJahre and KostenSumme in place, keeping the
  /// same instances; Zahlungen, Steuerart and the interest and gains tax texts are left as they
  /// are.
  /// </summary>
  public void Clear()
  {
    this.Steuersatz = 0.0;
    this.Kapital = 0.0;
    this.Effektivzins = 0.0;
    this.Steuern = 0.0;
    this.SteuernVorabpauschale = 0.0;
    this.Eingezahlte_Beiträge = 0.0;
    this.Eingezahlte_Beiträge_Brutto = 0.0;
    this.SteuernText = "Abgeltungsteuer";
    this.Jahre.Clear();
    this.SummeJahre.Clear();
    this.KostenSumme.Clear();
  }

  internal List<KostenRechnerErgebnisseZahlung> Zahlungen
  {
    get => this._zahlungen;
    set => this._zahlungen = value;
  }

  public KapitalKontoRechnerEingaben CopyToKapitalkonto(bool VorabpauschaleVerrechnen)
  {
    KapitalKontoRechnerEingaben copyToKapitalkonto = new KapitalKontoRechnerEingaben();
    copyToKapitalkonto.Berechnungsmodus = eKapitalkontoBerechnungsmodus.Effektivzins;
    copyToKapitalkonto.Zinsmethode = eZinsmethode.EU_3042_365;
    copyToKapitalkonto.Zahlungspositionen.Clear();
    // Without payments the inputs come back with no positions, and this return also keeps the code
    // below from indexing the last element of an empty list.
    if (this.Zahlungen.Count == 0)
      return copyToKapitalkonto;
    Date date = new Date(DateTime.Today.Year, 1, 1);
    // Payment years are offsets from the current calendar year: with zahlung.Jahr 2 and Monat 3,
    // the entry is dated the first of March two years after this year.
    int jahr = DateTime.Today.Year;
    ZahlungsPlan zahlungsPlan = new ZahlungsPlan();
    foreach (KostenRechnerErgebnisseZahlung zahlung in this.Zahlungen)
    {
      // Investment amount and fee are paid in together as one entry; a payment where both sum to
      // zero adds none.
      double Betrag = zahlung.Beitrag + zahlung.Honorar;
      if (Betrag != 0.0)
      {
        date = new Date(jahr + zahlung.Jahr, zahlung.Monat, 1);
        zahlungsPlan.Add(new eintrag(date, Betrag, eZahlungstyp.Einzahlung, "Anlagebetrag + Honorar"));
      }
      // The tax on the advance lump sum becomes its own payment in, on the same date, only when
      // VorabpauschaleVerrechnen is false.
      if (zahlung.SteuernVorabpauschale != 0.0 && !VorabpauschaleVerrechnen)
      {
        date = new Date(jahr + zahlung.Jahr, zahlung.Monat, 1);
        zahlungsPlan.Add(new eintrag(date, zahlung.SteuernVorabpauschale, eZahlungstyp.Einzahlung, "Steuer auf Vorabpauschale"));
      }
    }
    // The payout is dated on the last day of the last payment's month (first of that month, plus
    // one month, minus one day, so month 2 gives the last day of February), and its amount is that
    // payment's Kapital.
    date = new Date(jahr + this.Zahlungen[this.Zahlungen.Count - 1].Jahr, this.Zahlungen[this.Zahlungen.Count - 1].Monat, 1).AddMonths(1).AddDays(-1);
    zahlungsPlan.Add(new eintrag(date, this.Zahlungen[this.Zahlungen.Count - 1].Kapital, eZahlungstyp.Auszahlung, "Auszahlung"));
    // Positions are added in the order the plan returns its entries.
    foreach (eintrag eintrag in zahlungsPlan.Eintraege)
      copyToKapitalkonto.Zahlungspositionen.Add(eintrag.GetKapitalKontoRechnerZahlungsposition());
    return copyToKapitalkonto;
  }
}
