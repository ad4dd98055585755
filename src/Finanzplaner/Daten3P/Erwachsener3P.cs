using Finanzplaner.Daten3P;
using Finanzplaner.Daten3P.Enums;
using System;

namespace Finanzplaner.Daten3P
{
  /// <summary>
  /// Die Klasse <see cref="Erwachsener3P">Erwachsener3P</see> dient als Datencontainer für erwachsene
  /// Personen, die am Fall beteiligt sind (3-Punkt-Analyse).
  /// </summary>
  public sealed class Erwachsener3P
  {
    #region Deklarierung lokaler Membervariablen

    /// <summary>
    /// These three identifiers are flagged UseForComparison = false and have no NameGUI or PfadGUI,
    /// so they are marked as neither compared nor shown.
    /// </summary>
    private string m_strExternalID = null;
    private string m_strEvtatiaID = null;
    private string m_strSitID = null;
    /// <summary>
    /// All scalar fields are nullable and start as null, so "not entered" stays distinct from a
    /// real value such as false, 0 or the first enum member.
    /// </summary>
    private eAnrede3P? m_eAnrede = null;
    private string m_strTitel = null;
    private string m_strVorname = null;
    private string m_strNachname = null;
    private string m_strNamenszusatz = null;
    private DateTime? m_dtGeburtsdatum = null;
    private eFamilienstand3P? m_eFamilienstand = null;
    private eBundesland3P? m_eBundesland = null;
    private eBerufsgruppe3P? m_eBerufsgruppe = null;
    private bool? m_bKirchensteuerpflichtig = null;
    private double? m_dRVBruttoVorjahr = null;

    // SubklassenObjekte der Klasse Erwachsener
    private Gehaltsangaben3P m_Gehaltsangaben = null;
    /// <summary>
    /// Like the salary data above, these sub-objects start as null and nothing in this class
    /// creates them, so readers must check for null or assign an instance first.
    /// </summary>
    private Kontaktdaten3P m_Kontaktdaten = null;
    private Zusatzangaben3P m_Zusatzangaben = null;
    private KV3P m_Krankenversicherung = null;
    private NettoeinnahmenVerbindlichkeitenDIN3P m_NettoeinnahmenVerbindlichkeitenDIN = null;


    #endregion

    #region Deklarierung aller Properties

    /// <summary>
    /// Externe Kennung der (erwachsenen) Person (internes Feld, erscheint nicht im GUI).
    /// </summary>
    [Fall3PProp(DatenTyp = "String", Kommentar = "Ist internes Feld (erscheint nicht im GUI).", UseForComparison = false)]
    public String ExternalID
    {
      get => this.m_strExternalID;
      set => this.m_strExternalID = value;
    }

    /// <summary>
    /// Evtatia IdentID (internes Feld, erscheint nicht im GUI).
    /// </summary>
    [Fall3PProp(DatenTyp = "String", Kommentar = "Ist internes Feld (erscheint nicht im GUI).", UseForComparison = false)]
    public String EvtatiaID
    {
      get => this.m_strEvtatiaID;
      set => this.m_strEvtatiaID = value;
    }

    /// <summary>
    /// SitID (internes Feld, erscheint nicht im GUI).
    /// </summary>
    [Fall3PProp(DatenTyp = "String", Kommentar = "Ist internes Feld (erscheint nicht im GUI).", UseForComparison = false)]
    public String SitID
    {
      get => this.m_strSitID;
      set => this.m_strSitID = value;
    }

    /// <summary>
    /// 3-Punkt-Analyse: Die Anrede der (erwachsenen) Person.
    /// </summary>
    [Fall3PProp(DatenTyp = "eAnrede3P (nullbar)", Kommentar = "Die Anrede der (erwachsenen) Person.", NameGUI = "Anrede", PfadGUI = @"Stammdaten / Kinder | 1. Stammdaten")]
    public eAnrede3P? Anrede
    {
      get => this.m_eAnrede;
      set => this.m_eAnrede = value;
    }

    /// <summary>
    /// 3-Punkt-Analyse: Der ausführliche Titel der (erwachsenen) Person (z. B. 'Dr. med.').
    /// </summary>
    [Fall3PProp(DatenTyp = "String", MaxValue = "60 Zeichen", MinValue = "0 Zeichen", Kommentar = "Der Titel der (erwachsenen) Person.", NameGUI = "Titel", PfadGUI = @"Stammdaten / Kinder | 1. Stammdaten")]
    public String Titel
    {
      // Setters do no checking: the character limits in the attribute are metadata only, and any
      // string, null or longer than the limit, is stored as given.
      get => this.m_strTitel;
      set => this.m_strTitel = value;
    }

    /// <summary>
    /// 3-Punkt-Analyse: Der Vorname der (erwachsenen) Person.
    /// </summary>
    [Fall3PProp(DatenTyp = "String", MaxValue = "60 Zeichen", MinValue = "0 Zeichen", Kommentar = "Der Vorname der (erwachsenen) Person.", NameGUI = "Vorname", PfadGUI = @"Stammdaten / Kinder | 1. Stammdaten")]
    public String Vorname
    {
      get => this.m_strVorname;
      set => this.m_strVorname = value;
    }

    /// <summary>
    /// 3-Punkt-Analyse: Der Nachname der (erwachsenen) Person.
    /// </summary>
    [Fall3PProp(DatenTyp = "String", MaxValue = "100 Zeichen", MinValue = "0 Zeichen", Kommentar = "Der Nachname der (erwachsenen) Person.", NameGUI = "Nachname", PfadGUI = @"Stammdaten / Kinder | 1. Stammdaten")]
    public String Nachname
    {
      get => this.m_strNachname;
      set => this.m_strNachname = value;
    }

    /// <summary>
    /// 3-Punkt-Analyse: Der Namenszusatz der (erwachsenen) Person.
    /// </summary>
    [Fall3PProp(DatenTyp = "String", MaxValue = "60 Zeichen", MinValue = "0 Zeichen", Kommentar = "Der Namenszusatz der (erwachsenen) Person.")]
    public String Namenszusatz
    {
      // Unlike the other name fields, this one has no NameGUI or PfadGUI in its metadata.
      get => this.m_strNamenszusatz;
      set => this.m_strNamenszusatz = value;
    }

    /// <summary>
    /// 3-Punkt-Analyse: Das Geburtsdatum der (erwachsenen) Person.
    /// </summary>
    [Fall3PProp(DatenTyp = "DateTime (nullbar)", MaxValue = "Der jeweils heutige Tag.", MinValue = "01.01.1900", Kommentar = "Das Geburtsdatum der (erwachsenen) Person.", NameGUI = "Geburtsdatum", PfadGUI = @"Stammdaten / Kinder | 1. Stammdaten")]
    public DateTime? Geburtsdatum
    {
      // The range from 01.01.1900 to today is metadata only; the setter stores any date, time part
      // included.
      get => this.m_dtGeburtsdatum;
      set => this.m_dtGeburtsdatum = value;
    }

    /// <summary>
    /// 3-Punkt-Analyse: Der Familienstand der (erwachsenen) Person.
    /// </summary>
    [Obsolete("Verwenden Sie bitte stattdessen 'Fall3P.Familienstand'.")]
    [Fall3PProp(DatenTyp = "eFamilienstand3P (nullbar)", Kommentar = "Der Familienstand der (erwachsenen) Person.")]
    public eFamilienstand3P? Familienstand
    {
      // Obsolete in favour of Fall3P.Familienstand, so using it raises a compiler warning, but the
      // value is still stored and returned here.
      get => this.m_eFamilienstand;
      set => this.m_eFamilienstand = value;
    }

    /// <summary>
    /// 3-Punkt-Analyse: Das Bundesland der Arbeitsstätte der (erwachsenen) Person.
    /// </summary>
    [Fall3PProp(DatenTyp = "eBundesland3P (nullbar)", Kommentar = "Das Bundesland der Arbeitsstätte der (erwachsenen) Person.", NameGUI = "Bundesland (Arbeitsstätte)", PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ...")]
    public eBundesland3P? Bundesland
    {
      // Refers to the state of the workplace, as the GUI label says.
      get => this.m_eBundesland;
      set => this.m_eBundesland = value;
    }

    /// <summary>
    /// 3-Punkt-Analyse: Die Berufsgruppe der (erwachsenen) Person.
    /// </summary>
    [Fall3PProp(DatenTyp = "eBerufsgruppe3P (nullbar)", Kommentar = "Die Berufsgruppe der (erwachsenen) Person.", NameGUI = "Berufsgruppe", PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ...")]
    public eBerufsgruppe3P? Berufsgruppe
    {
      get => this.m_eBerufsgruppe;
      set => this.m_eBerufsgruppe = value;
    }

    /// <summary>
    /// 3-Punkt-Analyse: Information, ob die (erwachsene) Person kirchensteuerpflichtig ist.
    /// </summary>
    [Fall3PProp(DatenTyp = "Boolean (nullbar)", Kommentar = "Information, ob die (erwachsene) Person kirchensteuerpflichtig ist.", NameGUI = "Kirchensteuer\u00ADpflichtig", PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ...")]
    public Boolean? Kirchensteuerpflichtig
    {
      // Null means the question is unanswered; false is an explicit answer that no church tax
      // applies.
      get => this.m_bKirchensteuerpflichtig;
      set => this.m_bKirchensteuerpflichtig = value;
    }

    /// <summary>
    /// Pension-insurable wage of the previous year, in euro. The metadata gives 0 and the
    /// social-insurance contribution ceiling as bounds, but the setter accepts any double, negative
    /// values included.
    /// </summary>
    [Fall3PProp(DatenTyp = "Double (nullbar)", MaxValue = "Die Beitragsbemessungsgrenze zur SV (im Jahr 2021 [alte Bundesländer]: 85.200 €).", MinValue = "0", Kommentar = " der (erwachsenen) Person.", NameGUI = "RV-pflichtiger Arbeits\u00ADlohn Vorjahr", PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ...")]
    public double? RVBruttoVorjahr
    {
      get => this.m_dRVBruttoVorjahr;
      set => this.m_dRVBruttoVorjahr = value;
    }

    /// <summary>
    /// 3-Punkt-Analyse: Die Gehaltsangaben zur (erwachsenen) Person.
    /// </summary>
    [Fall3PProp(DatenTyp = "Gehaltsangaben3P", Kommentar = "Die Gehaltsangaben zur (erwachsenen) Person.", NameGUI = "Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ...", PfadGUI = @"Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV")]
    public Gehaltsangaben3P Gehaltsangaben
    {
      get => this.m_Gehaltsangaben;
      set => this.m_Gehaltsangaben = value;
    }

    /// <summary>
    /// 3-Punkt-Analyse: Die Kontaktdaten der (erwachsenen) Person.
    /// </summary>
    [Fall3PProp(DatenTyp = "Kontaktdaten3P", Kommentar = "Die Kontaktdaten der (erwachsenen) Person.", NameGUI = "Anschrift & Kontakt ...", PfadGUI = @"Stammdaten / Kinder | 1. Stammdaten")]
    public Kontaktdaten3P Kontaktdaten
    {
      get => this.m_Kontaktdaten;
      set => this.m_Kontaktdaten = value;
    }

    /// <summary>
    /// 3-Punkt-Analyse: Die Zusatzangaben zur (erwachsenen) Person.
    /// </summary>
    [Fall3PProp(DatenTyp = "Zusatzangaben3P", Kommentar = "Die Zusatzangaben zur (erwachsenen) Person.")]
    public Zusatzangaben3P Zusatzangaben
    {
      // Has no GUI name or path in its metadata, unlike the other sub-objects.
      get => this.m_Zusatzangaben;
      set => this.m_Zusatzangaben = value;
    }

    /// <summary>
    /// 3-Punkt-Analyse: Die Daten zur Krankenversicherung der (erwachsenen) Person.
    /// </summary>
    [Fall3PProp(DatenTyp = "KV3P", Kommentar = "Die Daten zur Krankenversicherung der (erwachsenen) Person.", NameGUI = "Krankenversicherung ...", PfadGUI = @"Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV")]
    public KV3P Krankenversicherung
    {
      get => this.m_Krankenversicherung;
      set => this.m_Krankenversicherung = value;
    }

    /// <summary>
    /// 3-Punkt-Analyse: Die persönlichen regelmäßigen Haushaltseinnahmen / -ausgaben der (erwachsenen) Person.
    /// </summary>
    [Fall3PProp(DatenTyp = "NettoeinnahmenVerbindlichkeitenDIN3P", Kommentar = "Regelmäßige Haushaltseinnahmen / -ausgaben der (erwachsenen) Person.", NameGUI = "... (monatlich)", PfadGUI = @"Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben")]
    public NettoeinnahmenVerbindlichkeitenDIN3P NettoeinnahmenVerbindlichkeitenDIN
    {
      get => this.m_NettoeinnahmenVerbindlichkeitenDIN;
      set => this.m_NettoeinnahmenVerbindlichkeitenDIN = value;
    }

    #endregion
  }
}
