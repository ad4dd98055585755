/*
 * Holds one row of calculator results: contributions, net cost, pensions from the two start ages,
 * capital-account figures and life-annuity values for a given Jahr, Monat and Alter. Add folds
 * another row into this one, summing flow values while taking the incoming capital-account
 * balance, which lets a single instance build totals. Clear resets the summed figures so the
 * instance can be reused, and DeepCopy produces an independent row, including copies of its Alter
 * and Farbe.
 */
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Rechner;

public sealed class VersorgungswerkRenteErgebnisJahr
{
    /// <summary>
    /// Jahr and Monat are changed by neither Add nor Clear, so an accumulating row keeps whatever
    /// period it was given.
    /// </summary>
    public int Jahr { get; set; }
    public int Monat { get; set; }
    public Alter Alter { get; set; }
    public fpColor Farbe { get; set; }
    public double Bruttobeitrag { get; set; }
    public double AnteilAbsetzbar { get; set; }
    public double Nettoaufwand { get; set; }
    public double BruttoRenteAb67 { get; set; }
    public double NettoRenteAb67 { get; set; }
    public double BruttoRenteAb62 { get; set; }
    public double NettoRenteAb62 { get; set; }
    public double WertKapitalkonto { get; set; }
    public double ZinsenKapitalKonto { get; set; }
    public double SaldoKapitalkonto { get; set; }
    public double EntnahmeKapitalkonto { get; set; }
    public double LeibrenteBrutto { get; set; }
    public double LeibrenteNetto { get; set; }
    public double LeibrenteDifferenz { get; set; }

    /// <summary>
    /// A new row starts with black as its colour and a fresh Alter instance, so both are set before
    /// any values are added.
    /// </summary>
    public VersorgungswerkRenteErgebnisJahr()
    {
        Farbe = fpColors.Black;
        Alter = new Alter();
    }

    /// <summary>
    /// Every amount except SaldoKapitalkonto is summed. AnteilAbsetzbar, Alter, Jahr, Monat and
    /// Farbe are left untouched. For example, adding two rows with Bruttobeitrag 100 and 120 gives
    /// 220.
    /// </summary>
    public void Add(VersorgungswerkRenteErgebnisJahr wert)
    {
        Bruttobeitrag += wert.Bruttobeitrag;
        Nettoaufwand += wert.Nettoaufwand;
        BruttoRenteAb62 += wert.BruttoRenteAb62;
        NettoRenteAb62 += wert.NettoRenteAb62;
        BruttoRenteAb67 += wert.BruttoRenteAb67;
        NettoRenteAb67 += wert.NettoRenteAb67;
        LeibrenteBrutto += wert.LeibrenteBrutto;
        LeibrenteNetto += wert.LeibrenteNetto;
        LeibrenteDifferenz += wert.LeibrenteDifferenz;
        WertKapitalkonto += wert.WertKapitalkonto;
        EntnahmeKapitalkonto += wert.EntnahmeKapitalkonto;
        ZinsenKapitalKonto += wert.ZinsenKapitalKonto;
        // The balance is overwritten rather than summed. After adding rows in order, it holds the
        // last row's balance, for example 5000 after rows with balances 4800 and 5000.
        SaldoKapitalkonto = wert.SaldoKapitalkonto;
    }

    /// <summary>
    /// Clear resets AnteilAbsetzbar and Alter as well as the summed values. It leaves
    /// SaldoKapitalkonto, Jahr, Monat and Farbe unchanged.
    /// </summary>
    public void Clear()
    {
        Bruttobeitrag = 0;
        AnteilAbsetzbar = 0;
        Nettoaufwand = 0;
        Alter = new Alter();
        BruttoRenteAb62 = 0;
        NettoRenteAb62 = 0;
        BruttoRenteAb67 = 0;
        NettoRenteAb67 = 0;
        LeibrenteBrutto = 0;
        LeibrenteNetto = 0;
        LeibrenteDifferenz = 0;
        WertKapitalkonto = 0;
        ZinsenKapitalKonto = 0;
        EntnahmeKapitalkonto = 0;
    }

    /// <summary>
    /// Alter and Farbe are copied through their own DeepCopy methods, so changing the copy's Alter
    /// or colour does not affect this row. The numbers are plain value copies.
    /// </summary>
    public VersorgungswerkRenteErgebnisJahr DeepCopy()
    {
        return new VersorgungswerkRenteErgebnisJahr
        {
            Jahr = Jahr,
            Monat = Monat,
            Alter = Alter.DeepCopy(),
            Bruttobeitrag = Bruttobeitrag,
            AnteilAbsetzbar = AnteilAbsetzbar,
            Nettoaufwand = Nettoaufwand,
            BruttoRenteAb62 = BruttoRenteAb62,
            NettoRenteAb62 = NettoRenteAb62,
            BruttoRenteAb67 = BruttoRenteAb67,
            NettoRenteAb67 = NettoRenteAb67,
            WertKapitalkonto = WertKapitalkonto,
            EntnahmeKapitalkonto = EntnahmeKapitalkonto,
            SaldoKapitalkonto = SaldoKapitalkonto,
            ZinsenKapitalKonto = ZinsenKapitalKonto,
            Farbe = Farbe.DeepCopy(),
            LeibrenteBrutto = LeibrenteBrutto,
            LeibrenteNetto = LeibrenteNetto,
            LeibrenteDifferenz = LeibrenteDifferenz
        };
    }
}
