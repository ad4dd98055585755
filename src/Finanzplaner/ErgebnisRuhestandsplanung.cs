using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using FinanzplanerWPF.Common.Hilfsklassen;
using Newtonsoft.Json;
using System;

namespace Finanzplaner
{
  /// <summary>
  /// Beinhaltet alle relvanten Ergebniswerte für Analyse und Darstellung in der Ruhestandsplanung
  /// </summary>
  public sealed class ErgebnisRuhestandsplanung : ViewModelBase {

    #region Konstruktor

    /// <summary>
    /// Initialisiere eine neue Instanz der Ergebnis Klasse
    /// </summary>
    public ErgebnisRuhestandsplanung() {
      // Each Fazit holder is created up front, so code reading a Fazit gets an object rather than
      // null on a fresh result. The setters still accept null, so a replacement must be a
      // constructed holder as well.
      FazitFaktorZeit = new ErgebnisRuhestandsplanungFazit();
      FazitFaktorDynamik = new ErgebnisRuhestandsplanungFazit();
      FazitFaktorRendite = new ErgebnisRuhestandsplanungFazit();
      FazitFaktorEntnahmeDauer = new ErgebnisRuhestandsplanungFazit();
      FazitFaktorVersorgungsziel = new ErgebnisRuhestandsplanungFazit();
      FazitFaktorRente = new ErgebnisRuhestandsplanungFazit();
      // Gives the current-year color a constructed value from the start, so readers have one
      // before any caller assigns another.
      AktuellesJahrFarbe = new fpColor(1, 1, 1);
    }

    #endregion

    #region Properties - Definition

    /// <summary>
    /// Beginn der Planung (1. Jahr der Planung)
    /// </summary>
    public System.Int32 PlanungsStartJahr {
      // Plain storage with no range check. Nothing here ties PlanungsStartJahr to PlanungsEndJahr;
      // a caller that needs start ≤ end must make sure of it. An unset year reads as 0.
      get { return _PlanungsStartJahr; }
      set { _PlanungsStartJahr = value; }
    }
    private System.Int32 _PlanungsStartJahr;

    /// <summary>
    /// Beenden der Planung (letzes Jahr der Planung)
    /// </summary>
    public System.Int32 PlanungsEndJahr {
      get { return _PlanungsEndJahr; }
      set { _PlanungsEndJahr = value; }
    }
    private System.Int32 _PlanungsEndJahr;

    #region Liquides Vermögen

    /// <summary>
    /// Balkendiagramm zur Darstellung des Rentenbedarfes im gewünschten Konsumentenpreisindex
    /// </summary>
    public BarChartDescription ChartRentenbedarf {
      get { return _ChartRentenbedarf; }
      set { _ChartRentenbedarf = value; }
    }
    private BarChartDescription _ChartRentenbedarf;

    /// <summary>
    /// Balkendiagramm zur Darstellung des Rentenbedarfes im gewünschten Konsumentenpreisindex im Vergleich zu den Einnahmen
    /// </summary>
    public BarChartDescription ChartRentenbedarfVsEinnahmen {
      get { return _ChartRentenbedarfVsEinnahmen; }
      set { _ChartRentenbedarfVsEinnahmen = value; }
    }
    private BarChartDescription _ChartRentenbedarfVsEinnahmen;

    #endregion

    #region Liquides Vermögen - Eingaben

    /// <summary>
    /// Schalter für Sichtbarkeit der gefürhten Beratung
    /// </summary>
    public eVisibility ZeigeGefuehrteBeratung {
      get { return this._ZeigeGefuehrteBeratung; }
      set { this._ZeigeGefuehrteBeratung = value; }
    }
    private eVisibility _ZeigeGefuehrteBeratung;

    /// <summary>
    /// Beschriftung der Optionen
    /// </summary>
    public string BeschriftungOptionen {
      get { return this._BeschriftungOptionen; }
      set { this._BeschriftungOptionen = value; }
    }
    private string _BeschriftungOptionen;

    /// <summary>
    /// Gewünschte Kaufkraft für den Partner
    /// </summary>
    public double GewuenschteKaufkraftPartner {
      get { return this._GewuenschteKaufkraftPartner; }
      set { this._GewuenschteKaufkraftPartner = value; }
    }
    private double _GewuenschteKaufkraftPartner;

    /// <summary>
    ///   Verrentungskapital insgesamt zum Rentenbeginn (Betrag ref. z.B. Januar 2018)
    /// </summary>
    public double VerrentungskapitalGesamt {
      get { return this._VerrentungskapitalGesamt; }
      set { this._VerrentungskapitalGesamt = value; }
    }
    private double _VerrentungskapitalGesamt;

    #endregion

    #region Einmalanlage: Rentenbedarf

    /// <summary>
    ///   Barwert des Rentenbedarfs
    /// </summary>
    public double VorhandeneBarwerte {
      get { return this._VorhandeneBarwerte; }
      set { this._VorhandeneBarwerte = value; }
    }
    private double _VorhandeneBarwerte;

    #endregion

    #region Einmalanlage: Ergebnis

    /// <summary>
    ///   Vorhandenes Kapital zum Ruhestandsbeginn
    /// </summary>
    public double VorhandenesKapitalZumRuhestandsbeginn {
      get { return this._VorhandenesKapitalZumRuhestandsbeginn; }
      set { this._VorhandenesKapitalZumRuhestandsbeginn = value; }
    }
    private double _VorhandenesKapitalZumRuhestandsbeginn;

    /// <summary>
    ///   Anzusparendes Kapital
    /// </summary>
    public double AnzusparendesVerrentungskapital {
      get { return this._AnzusparendesVerrentungskapital; }
      set { this._AnzusparendesVerrentungskapital = value; }
    }
    private double _AnzusparendesVerrentungskapital;

    /// <summary>
    ///   Erforderliches Verrentungskapital
    /// </summary>
    public double ErforderlichesVerrentungskapital {
      get { return this._ErforderlichesVerrentungskapital; }
      set { this._ErforderlichesVerrentungskapital = value; }
    }
    private double _ErforderlichesVerrentungskapital;

    #endregion

    #region Sparraten Fokus: Eingaben/Ergebnis

    /// <summary>
    ///   Errechnete Spararate im Kapitalkonto
    /// </summary>
    public double ErforderlicheZielsparrate {
      get { return this._ErforderlicheZielsparrate; }
      set { this._ErforderlicheZielsparrate = value; }
    }
    private double _ErforderlicheZielsparrate;

    /// <summary>
    ///   Spararate ohne Dynamik
    /// </summary>
    public double ErforderlicheZielsparrateOhneDynamik {
      // This rate is shown through ZeigeSparrateOhneDynamik, which is stored on its own and not
      // derived from this amount. Setting the rate neither shows nor hides it.
      get { return this._ErforderlicheZielsparrateOhneDynamik; }
      set { this._ErforderlicheZielsparrateOhneDynamik = value; }
    }
    private double _ErforderlicheZielsparrateOhneDynamik;

    /// <summary>
    ///   Schalter für Sichtbarkeit der Sparrate ohne Dynamik
    /// </summary>
    public eVisibility ZeigeSparrateOhneDynamik {
      // Set independently of ErforderlicheZielsparrateOhneDynamik. Keep the two in step when
      // either one changes.
      get { return this._ZeigeSparrateOhneDynamik; }
      set { this._ZeigeSparrateOhneDynamik = value; }
    }
    private eVisibility _ZeigeSparrateOhneDynamik;

    #endregion

    #region Einmalanlage/Kapitalkonto: Eingaben/Ergebnis

    /// <summary>
    ///   Zielkapital aus dem Bankkonto zum Betrachtungszeitpunkt
    /// </summary>
    public double ZielEinmalanlage {
      get { return this._ZielEinmalanlage; }
      set { this._ZielEinmalanlage = value; }
    }
    private double _ZielEinmalanlage;

    /// <summary>
    ///   Zielkapital aus dem Bankkonto zum Rentenbeginnzeitpunkt
    /// </summary>
    public double Einmalanlage_zum_Ruhestandsbeginn {
      get { return this._Einmalanlage_zum_Ruhestandsbeginn; }
      set { this._Einmalanlage_zum_Ruhestandsbeginn = value; }
    }
    private double _Einmalanlage_zum_Ruhestandsbeginn;

    /// <summary>
    ///   Wert des Anlagekontos zum Rentenbeginnzeitpunkt
    /// </summary>
    public double Wert_kkAnsparphase {
      get { return this._Wert_kkAnsparphase; }
      set { this._Wert_kkAnsparphase = value; }
    }
    private double _Wert_kkAnsparphase;

    /// <summary>
    /// Gewünschte Kaufkraft für den Kunden
    /// </summary>
    public double GewuenschteKaufkraft {
      get { return this._GewuenschteKaufkraft; }
      set { this._GewuenschteKaufkraft = value; }
    }
    private double _GewuenschteKaufkraft;

    #endregion

    #region Wunschsparrate

    /// <summary>
    ///   Gewünschter Rentenbeginn im Jahr 
    /// </summary>
    public System.DateTime GewuensterRentenbeginnZeitpunkt {
      // An unset value reads as DateTime.MinValue, whose year is 1. Check for that before using it
      // as a retirement date.
      get { return this._GewuensterRentenbeginnZeitpunkt; }
      set { this._GewuensterRentenbeginnZeitpunkt = value; }
    }
    private System.DateTime _GewuensterRentenbeginnZeitpunkt;

    /// <summary>
    ///   Beschriftung der Wunschsparrate
    /// </summary>
    public string WunschsparrateBeschriftung {
      get { return this._WunschsparrateBeschriftung; }
      set { this._WunschsparrateBeschriftung = value; }
    }
    private string _WunschsparrateBeschriftung;

    /// <summary>
    /// Wert des erreichten Verrentungskapitals in Abhängigkeit zur Wunschsparrate
    /// </summary>
    public double Wunschsparrate_ErreichtesVerrentungskapital {
      get { return this._Wunschsparrate_ErreichtesVerrentungskapital; }
      set { this._Wunschsparrate_ErreichtesVerrentungskapital = value; }
    }
    private double _Wunschsparrate_ErreichtesVerrentungskapital;

    /// <summary>
    /// Erklärende Erläuterung für die Beschriftung der Wunschsparrate
    /// </summary>
    public string WunschsparrateDauerToolTipText {
      get { return _WunschsparrateDauerToolTipText; }
      set { _WunschsparrateDauerToolTipText = value; }
    }
    private string _WunschsparrateDauerToolTipText;

    #endregion

    #region Fazit - Faktor Zeit

    /// <summary>
    ///   Text / Fazit Faktor Zeit
    /// </summary>
    public ErgebnisRuhestandsplanungFazit FazitFaktorZeit {
      get { return this._FazitFaktorZeit; }
      set { this._FazitFaktorZeit = value; }
    }
    private ErgebnisRuhestandsplanungFazit _FazitFaktorZeit;
    #endregion

    #region Fazit - Faktor Versorgungsziel

    /// <summary>
    ///   Text / Fazit Faktor Versorgungsziel
    /// </summary>
    public ErgebnisRuhestandsplanungFazit FazitFaktorVersorgungsziel {
      get { return this._FazitFaktorVersorgungsziel; }
      set { this._FazitFaktorVersorgungsziel = value; }
    }
    private ErgebnisRuhestandsplanungFazit _FazitFaktorVersorgungsziel;
    #endregion

    #region Fazit - Faktor Entnahme-Dauer

    /// <summary>
    ///   Text / Fazit Faktor Entnahme-Dauer
    /// </summary>
    public ErgebnisRuhestandsplanungFazit FazitFaktorEntnahmeDauer {
      get { return this._FazitFaktorEntnahmeDauer; }
      set { this._FazitFaktorEntnahmeDauer = value; }
    }
    private ErgebnisRuhestandsplanungFazit _FazitFaktorEntnahmeDauer;

    #endregion

    #region Fazit - Faktor Rente

    /// <summary>
    ///   Text / Fazit Faktor Rente
    /// </summary>
    public ErgebnisRuhestandsplanungFazit FazitFaktorRente {
      get { return this._FazitFaktorRente; }
      set { this._FazitFaktorRente = value; }
    }
    private ErgebnisRuhestandsplanungFazit _FazitFaktorRente;

    /// <summary>
    ///   Jahr bis zu dem die Entnahme angepasst wurde
    /// </summary>
    public System.Int32 WunschsparrateFazitFaktorEntnahmeBisJahr {
      // Reads 0 until assigned, so 0 cannot be told apart from a year that was never set.
      get { return this._WunschsparrateFazitFaktorEntnahmeBisJahr; }
      set { this._WunschsparrateFazitFaktorEntnahmeBisJahr = value; }
    }
    private System.Int32 _WunschsparrateFazitFaktorEntnahmeBisJahr;
    #endregion

    #region Fazit - Faktor Rendite

    /// <summary>
    ///   Text / Fazit Faktor Rendite
    /// </summary>
    public ErgebnisRuhestandsplanungFazit FazitFaktorRendite {
      get { return this._FazitFaktorRendite; }
      set { this._FazitFaktorRendite = value; }
    }
    private ErgebnisRuhestandsplanungFazit _FazitFaktorRendite;
    #endregion

    #region Fazit - Faktor Dynamik

    /// <summary>
    ///   Text / Fazit Faktor Dynamik
    /// </summary>
    public ErgebnisRuhestandsplanungFazit FazitFaktorDynamik {
      get { return this._FazitFaktorDynamik; }
      set { this._FazitFaktorDynamik = value; }
    }
    private ErgebnisRuhestandsplanungFazit _FazitFaktorDynamik;
    #endregion

    #region Fazit - Früher Beginn

    /// <summary>
    ///   Verlust durch Aufschub
    /// </summary>
    public double VerlustDurchAufschub {
      get { return _VerlustDurchAufschub; }
      set { _VerlustDurchAufschub = value; }
    }
    private double _VerlustDurchAufschub;

    /// <summary>
    ///   Verlust durch Aufschub taeglich
    /// </summary>
    public double VerlustDurchAufschubTaeglich {
      get { return _VerlustDurchAufschubTaeglich; }
      set { _VerlustDurchAufschubTaeglich = value; }
    }
    private double _VerlustDurchAufschubTaeglich;

    /// <summary>
    ///   Fazit / Textbeschriftung Frueher Beginn 1, z.B. 'Sie profitieren von ...'
    /// </summary>
    public string FazitFrueherBeginn1 {
      get { return this._FazitFrueherBeginn1; }
      set { this._FazitFrueherBeginn1 = value; }
    }
    private string _FazitFrueherBeginn1;

    /// <summary>
    ///   Fazit / Textbeschriftung Frueher Beginn 2, z.B. 'Die Rente ist ..'
    /// </summary>
    public string FazitFrueherBeginn2 {
      get { return this._FazitFrueherBeginn2; }
      set { this._FazitFrueherBeginn2 = value; }
    }
    private string _FazitFrueherBeginn2;

    /// <summary>
    ///   Fazit / Textbeschriftung Frueher Beginn 3, z.B. 'Abhängig vom Verlauf ..
    /// </summary>
    public string FazitFrueherBeginn3 {
      get { return this._FazitFrueherBeginn3; }
      set { this._FazitFrueherBeginn3 = value; }
    }
    private string _FazitFrueherBeginn3;

    /// <summary>
    ///   Fazit / Textbeschriftung Frueher Beginn Sparrate ...
    /// </summary>
    public string FazitFrueherBeginnSparrate {
      get { return this._FazitFrueherBeginnSparrate; }
      set { this._FazitFrueherBeginnSparrate = value; }
    }
    private string _FazitFrueherBeginnSparrate;

    /// <summary>
    ///   Sparrate bei früherem Beginn
    /// </summary>
    public double FrueherBeginnSparrate {
      get { return this._FrueherBeginnSparrate; }
      set { this._FrueherBeginnSparrate = value; }
    }
    private double _FrueherBeginnSparrate;

    #endregion

    #region Fazit - Steuern

    /// <summary>
    /// Hinweis als Zeichenkette für die steuerliche Berücksichtigung
    /// </summary>
    public string HinweisSteuern {
      get { return _HinweisSteuern; }
      set { _HinweisSteuern = value; }
    }
    private string _HinweisSteuern;

    #endregion

    /// <summary>
    /// Ansprüche GRV etc.
    /// </summary>
    public double AnpruecheGRV_etc {
      get { return _AnpruecheGRV_etc; }
      set { _AnpruecheGRV_etc = value; }
    }
    private double _AnpruecheGRV_etc;

    /// <summary>
    /// Nettolücke
    /// </summary>
    public double Nettoluecke {
      get { return _Nettoluecke; }
      set { _Nettoluecke = value; }
    }
    private double _Nettoluecke;

    /// <summary>
    /// Netto (abgabepflichtige) Einnahmen GRV etc. zum Rentenbeginn
    /// </summary>
    public double Nettoeinkuenfte_zum_Rentenbeginn {
      get { return _Nettoeinkuenfte_zum_Rentenbeginn; }
      set { _Nettoeinkuenfte_zum_Rentenbeginn = value; }
    }
    private double _Nettoeinkuenfte_zum_Rentenbeginn;

    /// <summary>
    /// Netto (abgabepflichtige) Einnahmen GRV etc. vor Rentenbeginn
    /// </summary>
    public double Nettoeinkuenfte_vor_Rentenbeginn {
      get { return _Nettoeinkuenfte_vor_Rentenbeginn; }
      set { _Nettoeinkuenfte_vor_Rentenbeginn = value; }
    }
    private double _Nettoeinkuenfte_vor_Rentenbeginn;

    #region X-Achse relevante Jahre

    /// <summary>
    /// Aktuellles Jahr (für die Spalte vor dem Rentenbeginn)
    /// </summary>
    public int AktuellesJahr {
      get { return _AktuellesJahr; }
      set { _AktuellesJahr = value; }
    }
    private int _AktuellesJahr;

    /// <summary>
    /// Beschriftung des Jahres (aktuelles Jahr: kein Datum angegeben)
    /// </summary>
    public string AktuellesBeschriftungJahr {
      get { return _AktuellesBeschriftungJahr; }
      set { _AktuellesBeschriftungJahr = value; }
    }
    private string _AktuellesBeschriftungJahr;

    /// <summary>
    /// Beschriftung des Jahres (aktuelles Jahr: kein Datum angegeben) mit zweizeiliger Anzeige
    /// </summary>
    public string AktuellesBeschriftungJahr2Z {
      get { return _AktuellesBeschriftungJahr2Z; }
      set { _AktuellesBeschriftungJahr2Z = value; }
    }
    private string _AktuellesBeschriftungJahr2Z;

    /// <summary>
    /// Beschriftung des Jahres (letzter Wert vor Rentenbeginn)
    /// </summary>
    public string AktuellesBeschriftungJahrShort = string.Empty;

    /// <summary>
    /// Aktuelles Jahr: Darstellungsfarbe des IST Jahres
    /// </summary>
    public fpColor AktuellesJahrFarbe {
      get { return _AktuellesJahrFarbe; }
      set { _AktuellesJahrFarbe = value; }
    }
    private fpColor _AktuellesJahrFarbe;

    /// <summary>
    /// Aktuelles Jahr: Beschriftung der Kaufkraft in '000 EUR
    /// </summary>
    public string AktuellesJahrBeschriftung {
      get { return _AktuellesJahrBeschriftung; }
      set { _AktuellesJahrBeschriftung = value; }
    }
    private string _AktuellesJahrBeschriftung;

    /// <summary>
    /// Aktuelles Jahr: gewünschte Kaufkraft
    /// </summary>
    public double AktuellesJahrGewuenschteKaufkraft {
      get { return _AktuellesJahrGewuenschteKaufkraft; }
      set { _AktuellesJahrGewuenschteKaufkraft = value; }
    }
    private double _AktuellesJahrGewuenschteKaufkraft;

    /// <summary>
    /// Aktuelles Jahr: gewünschte Kaufkraft
    /// </summary>
    public double AktuellesJahrGewuenschteKaufkraftGUI {
      // The sign is flipped on every read and nothing is stored: a desired purchasing power of
      // 24000 reads here as -24000. Newtonsoft.Json writes this get-only value out but cannot set
      // it on load; afterwards it follows AktuellesJahrGewuenschteKaufkraft again. A change to the
      // source value raises no notification for this property.
      get { return -1 * AktuellesJahrGewuenschteKaufkraft; }
    }

    /// <summary>
    /// Aktuelles Jahr: Ansprüche aus GRV etc
    /// </summary>
    public double AktuellesJahrAnpruecheGRV_etc {
      // ZeigeNettoEinnahmen depends on this value alone; a non-zero amount here shows the net
      // income row.
      get { return _AktuellesJahrAnpruecheGRV_etc; }
      set { _AktuellesJahrAnpruecheGRV_etc = value; }
    }
    private double _AktuellesJahrAnpruecheGRV_etc;

    /// <summary>
    /// Aktuelles Jahr: Nettoluecke
    /// </summary>
    public double AktuellesJahrNettoluecke {
      get { return _AktuellesJahrNettoluecke; }
      set { _AktuellesJahrNettoluecke = value; }
    }
    private double _AktuellesJahrNettoluecke;

    /// <summary>
    /// Aktuelles Jahr:Substanzentnahme
    /// </summary>
    public double AktuellesJahrSubstanzentnahme {
      // ZeigeSubstanzentnahme depends on this value alone; any non-zero amount shows the
      // withdrawal row.
      get { return _AktuellesJahrSubstanzentnahme; }
      set { _AktuellesJahrSubstanzentnahme = value; }
    }
    private double _AktuellesJahrSubstanzentnahme;

    /// <summary>
    /// Zeige, ob Ist-Jahr überhaupt Netto-Einkünfte erzielt
    /// </summary>
    public eVisibility ZeigeNettoEinnahmen {
      get {
        // Exact comparison of a double with zero. A rounding residue such as 0.0000001 still shows
        // the row, and NaN also compares unequal to 0, so it yields Visible. A fresh instance
        // holds 0 and reads Collapsed until the amount is set. The result is derived on each read
        // from the amount and has no field of its own.
        return (AktuellesJahrAnpruecheGRV_etc != 0 ? eVisibility.Visible : eVisibility.Collapsed);
      }
    }

    /// <summary>
    /// Zeige, ob Ist-Jahr überhaupt Brutto-Einkünfte erzielt
    /// </summary>
    public eVisibility ZeigeBruttoEinnahmen {
      get {
        // Same rule, keyed on the gross total. Both 1500 and -1500 show the row; only exactly 0
        // hides it.
        return (this.AktuellesJahrSummeBruttoeinkuenfte != 0 ? eVisibility.Visible : eVisibility.Collapsed);
      }
    }

    /// <summary>
    /// Zeige, ob Ist-Jahr überhaupt abzuführende Steuern/Abgaben zu entrichten hat
    /// </summary>
    public eVisibility ZeigeSteuern {
      get {
        // Keyed on the display total, not on AktuellesJahrSteuerSVAbgaben. The row can therefore
        // be hidden while the separately charted taxes are non-zero, and the other way round.
        return (this.AktuellesJahrSummeAbgabenDisplay != 0 ? eVisibility.Visible : eVisibility.Collapsed);
      }
    }

    /// <summary>
    /// Zeige, ob Ist-Jahr überhaupt Substanzentnahmen umsetzt
    /// </summary>
    public eVisibility ZeigeSubstanzentnahme {
      get {
        // Negative withdrawals also count as present; only exactly 0 collapses the row.
        return (this.AktuellesJahrSubstanzentnahme != 0 ? eVisibility.Visible : eVisibility.Collapsed);
      }
    }

    /// <summary>
    ///  Zeige, ob die Schaltfläche (ie-Icon) für Lösungsvorschläge aktiv ist
    /// </summary>
    public eVisibility ZeigeLoesungenAktivieren {
      get {
        // Plain storage: unlike ZeigeRuhestandsdisplayEingabenPartner, changing it raises no
        // PropertyChanged, so a bound icon changes only when the binding reads again.
        return this._ZeigeLoesungenAktivieren;
      }
      set {
        this._ZeigeLoesungenAktivieren = value;
      }
    }
    private eVisibility _ZeigeLoesungenAktivieren;

    #region Abgaben - SV etc.
    /// <summary>
    /// Aktuelles Jahr: Steuern und Sozialabgaben - zur Anzeige im Diagramm
    /// </summary>
    public double AktuellesJahrSummeAbgabenDisplay {
      // This is the value the tax row's visibility depends on (ZeigeSteuern). Setting only
      // AktuellesJahrSteuerSVAbgaben does not change whether the row is shown.
      get { return _AktuellesJahrSummeAbgabenDisplay; }
      set { _AktuellesJahrSummeAbgabenDisplay = value; }
    }
    private double _AktuellesJahrSummeAbgabenDisplay;

    /// <summary>
    /// Aktuelles Jahr: Beschriftung der Steuern etc (je nach Berechnungsart)
    /// </summary>
    public string AktuellesJahrSteuerSVAbgabenBeschriftung {
      get { return _AktuellesJahrSteuerSVAbgabenBeschriftung; }
      set { _AktuellesJahrSteuerSVAbgabenBeschriftung = value; }
    }
    private string _AktuellesJahrSteuerSVAbgabenBeschriftung;

    /// <summary>
    /// Aktuelles Jahr: Steuern und Sozialabgaben (eigentliche Steuern)
    /// </summary>
    public double AktuellesJahrSteuerSVAbgaben {
      get { return _AktuellesJahrSteuerSVAbgaben; }
      set { _AktuellesJahrSteuerSVAbgaben = value; }
    }
    private double _AktuellesJahrSteuerSVAbgaben;

    /// <summary>
    /// Aktuelles Jahr: Steuern und Sozialabgaben (wird für die Darstellung in der Gui in einem separaten Diagramm verwendet)
    /// </summary>
    public double AktuellesJahrSteuerSVAbgabenGUI {
      // The sign is flipped on every read for the separate GUI chart: taxes and contributions of
      // 5200 read here as -5200. AktuellesJahrSummeAbgabenDisplay is a separate stored value and
      // is not negated.
      get { return -1 * AktuellesJahrSteuerSVAbgaben; }
    }
    #endregion

    #region Bruttó-Einkünfte
    /// <summary>
    /// Aktuelles Jahr: Summenbetrag
    /// </summary>
    public double AktuellesJahrSummeBruttoeinkuenfte {
      get { return _AktuellesJahrSummeBruttoeinkuenfte; }
      set { _AktuellesJahrSummeBruttoeinkuenfte = value; }
    }
    private double _AktuellesJahrSummeBruttoeinkuenfte;
    #endregion

    /// <summary>
    /// Aktuelles Jahr: weitere Nettoeinnahmen
    /// </summary>
    public double AktuelleJahrWeitereNettoeinnahmen {
      get { return _AktuelleJahrWeitereNettoeinnahmen; }
      set { _AktuelleJahrWeitereNettoeinnahmen = value; }
    }
    private double _AktuelleJahrWeitereNettoeinnahmen;


    #endregion

    /// <summary>
    /// Hinweis (tooltip) für die Beschriftung des liqudien Vermögens zum Zeitpunkt heute
    /// </summary>
    public string HinweisLiquidesVermoegen {
      get { return _HinweisLiquidesVermoegen; }
      set { _HinweisLiquidesVermoegen = value; }
    }
    private string _HinweisLiquidesVermoegen;

    /// <summary>
    /// Hinweis (tooltip) für die Beschriftung der Barwerte beim vorhandene liquide Vermögen
    /// </summary>
    public string HinweisBarwerte {
      get { return _HinweisBarwerte; }
      set { _HinweisBarwerte = value; }
    }
    private string _HinweisBarwerte;

    /// <summary>
    /// Beschriftung und Hinweis für die getilgte Rente
    /// </summary>
    public string HinweisEinmalanlage {
      get { return _HinweisEinmalanlage; }
      set { _HinweisEinmalanlage = value; }
    }
    private string _HinweisEinmalanlage;

    /// <summary>
    /// Hinweis (tooltip) für die Beschriftung des benötigten liquiden Vermögens zum Zeitpunkt des Rentenbeginns
    /// </summary>
    public string HinweisKapitalBedarf {
      get { return _HinweisKapitalBedarf; }
      set { _HinweisKapitalBedarf = value; }
    }
    private string _HinweisKapitalBedarf;

    /// <summary>
    /// Erklärende Erläuterung für die Beschriftung der gewünschten Kaufkraft heute
    /// </summary>
    public string ErklaerungGewuenschteKaufkraft {
      get { return _ErklaerungGewuenschteKaufkraft; }
      set { _ErklaerungGewuenschteKaufkraft = value; }
    }
    private string _ErklaerungGewuenschteKaufkraft;

    /// <summary>
    /// Erklärende Erläuterung für die Beschriftung der gewünschten Kaufkraft heute
    /// </summary>
    public string ErklaerungGewuenschteKaufkraft2 {
      get { return _ErklaerungGewuenschteKaufkraft2; }
      set { _ErklaerungGewuenschteKaufkraft2 = value; }
    }
    private string _ErklaerungGewuenschteKaufkraft2;

    /// <summary>
    /// Erklärende Erläuterung für die Beschriftung der Versorgungslücke
    /// </summary>
    public string ErklaerungVersorgungsLuecke {
      get { return _ErklaerungVersorgungsLuecke; }
      set { _ErklaerungVersorgungsLuecke = value; }
    }
    private string _ErklaerungVersorgungsLuecke;

    /// <summary>
    /// Erklärende Erläuterung für die Beschriftung der gewünschten Versorgungs lücke
    /// </summary>
    public string ErklaerungVersorgungsLuecke2 {
      get { return _ErklaerungVersorgungsLuecke2; }
      set { _ErklaerungVersorgungsLuecke2 = value; }
    }
    private string _ErklaerungVersorgungsLuecke2;

    /// <summary>
    ///  Erklärende Erläuterung für die Beschriftung der Bedarfsberechnung
    /// </summary>
    public string ErklaerungBedarf {
      get { return _ErklaerungBedarf; }
      set { _ErklaerungBedarf = value; }
    }
    private string _ErklaerungBedarf;

    /// <summary>
    /// Erklärende Erläuterung für die Beschriftung vorhandene Kapital in der Berechnung des Bedarfs
    /// </summary>
    public string ErklaerungVorhandenesKapital {
      get { return _ErklaerungVorhandenesKapital; }
      set { _ErklaerungVorhandenesKapital = value; }
    }
    private string _ErklaerungVorhandenesKapital;

    /// <summary>
    /// Erklärende Erläuterung für die Beschriftung der erforderlichen Einmalanlage
    /// </summary>
    public string ErklaerungErforderlicheEinmalanlage {
      get { return _ErklaerungErforderlicheEinmalanlage; }
      set { _ErklaerungErforderlicheEinmalanlage = value; }
    }
    private string _ErklaerungErforderlicheEinmalanlage;

    /// <summary>
    /// Erklärende Erläuterung für die Beschriftung der vorhandenen Einmalanlage
    /// </summary>
    public string ErklaerungVorhandeneEinmalanlage {
      get { return _ErklaerungVorhandeneEinmalanlage; }
      set { _ErklaerungVorhandeneEinmalanlage = value; }
    }
    private string _ErklaerungVorhandeneEinmalanlage;

    /// <summary>
    /// Erklärende Erläuterung und Beschriftung der Zielsparrate
    /// </summary>
    public string ErklaerungZielsparrate {
      get { return _ErklaerungZielsparrate; }
      set { _ErklaerungZielsparrate = value; }
    }
    private string _ErklaerungZielsparrate;

    #region Sichtbarkeiten der Controls

    /// <summary>
    /// Schalter für Sichtbarkeit des Ruhestandsdisplays für den Partner
    /// </summary>
    public eVisibility ZeigeRuhestandsdisplayEingabenPartner {
      get { return _ZeigeRuhestandsdisplayEinagbenPartner; }
      set {
        // Notifies only on a real change, so assigning the current value again raises no
        // PropertyChanged and a bound control is not refreshed for nothing. This is the only
        // setter in the class that notifies; every other value reaches a binding only when the
        // binding reads the property again.
        if (value != _ZeigeRuhestandsdisplayEinagbenPartner) {
          _ZeigeRuhestandsdisplayEinagbenPartner = value;
          // nameof keeps the notified name in step with the property if the property is renamed.
          OnPropertyChanged(nameof(ZeigeRuhestandsdisplayEingabenPartner));
        }
      }
    }
    /// <summary>
    /// Starts Collapsed, so the partner display stays hidden until a caller switches it on. The
    /// other visibility switches start at the zero value of eVisibility instead.
    /// </summary>
    private eVisibility _ZeigeRuhestandsdisplayEinagbenPartner = eVisibility.Collapsed;

    /// <summary>
    /// Schalter für Sichtbarkeit des Bruttoeinkuenftedisplay
    /// </summary>
    public eVisibility ZeigeBruttoeinkuenfteDisplay {
      // Stored switch, unlike ZeigeBruttoEinnahmen, which is derived from
      // AktuellesJahrSummeBruttoeinkuenfte. The two can disagree, and each must be kept as the
      // view expects.
      get { return _ZeigeBruttoeinkuenfteDisplay; }
      set { _ZeigeBruttoeinkuenfteDisplay = value; }
    }
    private eVisibility _ZeigeBruttoeinkuenfteDisplay;

    /// <summary>
    ///  Zeige das Eingabefenster für das Kapitalkonto (Sichtbarkeit)
    /// </summary>
    public eVisibility ZeigeKapitalkontoEingaben {
      get {
        return this._ZeigeKapitalkontoEingaben;
      }
      set {
        this._ZeigeKapitalkontoEingaben = value;
      }
    }
    private eVisibility _ZeigeKapitalkontoEingaben;

    #endregion

    /// <summary>
    ///  Getter/Setter für die Erklärung des Faktors Zeit (InfoButton)
    /// </summary>
    public string TextFaktorZeit {
      get {
        return this._TextFaktorZeit;
      }
      set {
        this._TextFaktorZeit = value;
      }
    }

    private string _TextFaktorZeit;

    #region Charts

    /// <summary>
    /// X-Achse und gravierende Elemente für die Y-Achse (z.B. Rentenbeginn)
    /// </summary>
    [JsonIgnoreAttribute]
    public Kapitalkonto kkDeckungslueckeTotal = new Kapitalkonto();

    /// <summary>
    /// Deckungsluecke
    /// </summary>
    [JsonIgnoreAttribute]
    public Kapitalkonto kkDeckungsluecke = new Kapitalkonto();

    /// <summary>
    /// Darstellung des Zahlungsstroms (ohne Eigenkapitaländerung) und ohne Substanzentnahmen
    /// </summary>
    [JsonIgnoreAttribute]
    public Kapitalkonto kkZahlungstrom = new Kapitalkonto();

    /// <summary>
    /// kkSparrate
    /// </summary>
    [JsonIgnoreAttribute]
    public Kapitalkonto kkSparrate = new Kapitalkonto();

    /// <summary>
    /// kkSparrateOhneDynamik
    /// </summary>
    [JsonIgnoreAttribute]
    public Kapitalkonto kkSparrateOhneDynamik = new Kapitalkonto();

    /// <summary>
    ///   kkEinmalanlage
    /// </summary>
    [JsonIgnoreAttribute]
    public Kapitalkonto kkVorhandeneEinmalanlage = new Kapitalkonto();

    /// <summary>
    /// kkZielEinmalanlage
    /// </summary>
    [JsonIgnoreAttribute]
    public Kapitalkonto kkZielEinmalanlage = new Kapitalkonto();

    /// <summary>
    ///   kkAnsparphase
    /// </summary>
    [JsonIgnoreAttribute]
    public Kapitalkonto kkAnsparphase = new Kapitalkonto();

    /// <summary>
    ///   kkWunschsparrateErreichesKapital
    /// </summary>
    [JsonIgnoreAttribute]
    public Kapitalkonto kkWunschsparrateErreichesKapital = new Kapitalkonto();

    /// <summary>
    /// kkMoeglicheEntnahmeDauer
    /// </summary>
    [JsonIgnoreAttribute]
    public Kapitalkonto kkMoeglicheEntnahmeDauer = new Kapitalkonto();

    /// <summary>
    /// kkMoeglicheEntnahme
    /// </summary>
    [JsonIgnoreAttribute]
    public Kapitalkonto kkMoeglicheEntnahme = new Kapitalkonto();

    /// <summary>
    /// kkWunschsparrateBenoetigeRendite
    /// </summary>
    [JsonIgnoreAttribute]
    public Kapitalkonto kkWunschsparrateBenoetigeRendite = new Kapitalkonto();

    /// <summary>
    /// kkWunschsparrateDynamik
    /// </summary>
    [JsonIgnoreAttribute]
    public Kapitalkonto kkWunschsparrateDynamik = new Kapitalkonto();

    /// <summary>
    /// kkWunschsparrateDauer
    /// </summary>
    [JsonIgnoreAttribute]
    public Kapitalkonto kkWunschsparrateDauer = new Kapitalkonto();

    /// <summary>
    /// kkFruehererBeginn
    /// </summary>
    [JsonIgnoreAttribute]
    public Kapitalkonto kkFrueherBeginn = new Kapitalkonto();

    /// <summary>
    /// kkFruehererBeginnSparrate
    /// </summary>
    [JsonIgnoreAttribute]
    public Kapitalkonto kkFrueherBeginnSparrate = new Kapitalkonto();

    #endregion

    /// <summary>
    /// Runs on the finalizer thread at a time the garbage collector picks, not when the result is
    /// dropped, so nothing may count on these calls having happened at any given moment. An
    /// exception escaping any Leeren call here ends the process, so Leeren must not throw when called from
    /// this place.
    /// </summary>
    ~ErgebnisRuhestandsplanung() {
      // The Kapitalkonto fields carry JsonIgnore, so Newtonsoft.Json never writes or reads them.
      // An instance made by deserialization holds the freshly constructed accounts from the field
      // initializers, and its account contents have to be calculated again. During finalization an
      // account reachable only through this instance may already have been finalized itself.
      kkZahlungstrom.Leeren();
      kkDeckungslueckeTotal.Leeren();
      kkDeckungsluecke.Leeren();
      kkSparrate.Leeren();
      kkSparrateOhneDynamik.Leeren();

      kkVorhandeneEinmalanlage.Leeren();
      kkZielEinmalanlage.Leeren();
      kkAnsparphase.Leeren();

      kkWunschsparrateErreichesKapital.Leeren();
      kkMoeglicheEntnahmeDauer.Leeren();
      kkWunschsparrateBenoetigeRendite.Leeren();
      kkWunschsparrateDynamik.Leeren();
      kkWunschsparrateDauer.Leeren();

      kkFrueherBeginn.Leeren();
      kkFrueherBeginnSparrate.Leeren();
    }

    #endregion

    #region Ergebnisse - Laufzeit

    /// <summary>
    /// Ermitteltes erstes (vorhandenes) Jahr
    /// </summary>
    public int ErstesJahr {
      // ErstesJahr, RentenbeginnJahr and LetztesJahr are assigned separately. Nothing here keeps
      // them in order, and each reads 0 until assigned.
      get { return _ErstesJahr; }
      set { _ErstesJahr = value; }
    }
    private int _ErstesJahr;

    /// <summary>
    /// Ermitteltes Rentenbeginnjahr
    /// </summary>
    public int RentenbeginnJahr {
      get { return _RentenbeginnJahr; }
      set { _RentenbeginnJahr = value; }
    }
    private int _RentenbeginnJahr;

    /// <summary>
    /// Ermitteltes letztes (vorhandenes) Jahr
    /// </summary>
    public int LetztesJahr {
      get { return _LetztesJahr; }
      set { _LetztesJahr = value; }
    }
    private int _LetztesJahr;

    /// <summary>
    /// Ergebnis Dauer Ansparphase
    /// </summary>
    public AlterErgebnis DauerAnsparphase {
      get { return _DauerAnsparphase; }
      set { _DauerAnsparphase = value; }
    }
    private AlterErgebnis _DauerAnsparphase;

    /// <summary>
    /// Ergebnis Dauer Entnahmephase
    /// </summary>
    public AlterErgebnis DauerEntnahmephase {
      get { return _DauerEntnahmephase; }
      set { _DauerEntnahmephase = value; }
    }
    private AlterErgebnis _DauerEntnahmephase;

    /// <summary>
    /// Beginn des Berechnungszeitraums für die Darstellung in den Diagrammen
    /// </summary>
    public Allgemein.Date Beginnzeitpunkt {
      get { return _Beginnzeitpunkt; }
      set { _Beginnzeitpunkt = value; }
    }
    private Allgemein.Date _Beginnzeitpunkt;

    /// <summary>
    /// Rentenbeginnjahr
    /// </summary>
    public Allgemein.Date RentenbeginnZeitpunkt {
      get { return _RentenbeginnZeitpunkt; }
      set { _RentenbeginnZeitpunkt = value; }
    }
    private Allgemein.Date _RentenbeginnZeitpunkt;

    /// <summary>
    /// Ende des Berechnungszeitraums für die Darstellung in den Diagrammen
    /// </summary>
    public Allgemein.Date BerechnungBisZeitpunkt {
      get { return _BerechnungBisZeitpunkt; }
      set { _BerechnungBisZeitpunkt = value; }
    }
    private Allgemein.Date _BerechnungBisZeitpunkt;

    /// <summary>
    /// Kunde stirbt zum letezn Zeitpunkt in der Berechnung
    /// </summary>
    public Allgemein.Date LetzterZeitpunktKunde {
      get { return _LetzterZeitpunktKunde; }
      set { _LetzterZeitpunktKunde = value; }
    }
    private Allgemein.Date _LetzterZeitpunktKunde;

    /// <summary>
    /// ggf. Partner stirbt zum letzen Zeitpunkt in der Berechnung
    /// </summary>
    public Allgemein.Date LetzterZeitpunktPartner {
      get { return _LetzterZeitpunktPartner; }
      set { _LetzterZeitpunktPartner = value; }
    }
    private Allgemein.Date _LetzterZeitpunktPartner;

    #endregion
  }
}
