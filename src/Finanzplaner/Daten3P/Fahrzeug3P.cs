using Finanzplaner.Daten3P.Enums;
using System;

namespace Finanzplaner.Daten3P
{
  /// <summary>
  /// Datencontainer für ein Fahrzeug des Falls (3-Punkt-Analyse).
  /// </summary>
  public sealed class Fahrzeug3P : ListElement3P
  {

    #region Deklarierung lokaler Membervariablen

    private String m_strExternalID = null;
    private eArtFahrzeug3P? m_eArtFahrzeug = null;
    private ePerson3P? m_eEigentuemer = null;
    private String m_strBeschreibung = null;
    private Double? m_dWert = null;
    private Boolean? m_bErsatzinvestitionNotwendig = null;
    private DateTime? m_dtErsatzinvestitionZeitpunkt = null;
    private Double? m_dErsatzinvestitionBetrag = null;

    #endregion

    #region Deklarierung aller Properties

    /// <summary>
    /// Externe Kennung des Fahrzeugs (internes Feld, erscheint nicht im GUI).
    /// </summary>
    [Fall3PProp(DatenTyp = "String", Kommentar = "Ist internes Feld (erscheint nicht im GUI).", UseForComparison = false)]
    public String ExternalID
    {
      // Although the attribute excludes this ID from comparison, IsUpdate uses it as the first and
      // decisive match key.
      get => m_strExternalID;
      set => m_strExternalID = value;
    
    }
    /// <summary>
    /// Daten für 3P-Analyse. Zugehörige Klasse: 'Fahrzeug3P' -&gt; Eigenschaft: 'ArtFahrzeug', Pfad im GUI: 'Vermögenswerte | Bearbeiten | Analyserelevant'
    /// </summary>
    [Fall3PProp(PfadGUI="Vermögenswerte | Bearbeiten | Analyserelevant", DatenTyp="eArtFahrzeug3P (nullbar)", Kommentar="Die Art des Fahrzeugs (Wasserfahrzeug, Luftfahrzeug, KFZ oder sonstiges Landfahrzeug).", NameGUI="Art des Vermögenswerts")]
    public eArtFahrzeug3P? ArtFahrzeug
    {
      get => this.m_eArtFahrzeug;
      set => this.m_eArtFahrzeug = value;
    }
    /// <summary>
    /// Daten für 3P-Analyse. Zugehörige Klasse: 'Fahrzeug3P' -&gt; Eigenschaft: 'Eigentuemer', Pfad im GUI: 'Vermögenswerte | Bearbeiten | Analyserelevant'
    /// </summary>
    [Fall3PProp(PfadGUI="Vermögenswerte | Bearbeiten | Analyserelevant", DatenTyp="ePerson3P (nullbar)", Kommentar="Die Person des Fahrzeughalters.", NameGUI="Halter (Zuordnung)")]
    public ePerson3P? Eigentuemer
    {
      get => this.m_eEigentuemer;
      set => this.m_eEigentuemer = value;
    }
    /// <summary>
    /// Daten für 3P-Analyse. Zugehörige Klasse: 'Fahrzeug3P' -&gt; Eigenschaft: 'Beschreibung'
    /// </summary>
    [Fall3PProp(PfadGUI="Vermögenswerte | Bearbeiten | Analyserelevant", DatenTyp="String", Kommentar="Nähere Beschreibung des Fahrzeugs (z. B. Hersteller, Modell, Typ, Baureihe ...).", NameGUI="Beschreibung")]
    public String Beschreibung
    {
      get => this.m_strBeschreibung;
      set => this.m_strBeschreibung = value;
    }
    /// <summary>
    /// Daten für 3P-Analyse. Zugehörige Klasse: 'Fahrzeug3P' -&gt; Eigenschaft: 'Wert', Pfad im GUI: 'Vermögenswerte | Bearbeiten | Analyserelevant'
    /// </summary>
    [Fall3PProp(PfadGUI="Vermögenswerte | Bearbeiten | Analyserelevant", DatenTyp="Double (nullbar)", MaxValue="20.000.000", MinValue="0", Kommentar="Der Wert des Fahrzeugs (in €).", NameGUI="Wert")]
    public Double? Wert
    {
      // IsUpdate matches by description only when this value is set and equals the asset's Betrag
      // exactly.
      get => this.m_dWert;
      set => this.m_dWert = value;
    }
    /// <summary>
    /// Daten für 3P-Analyse. Zugehörige Klasse: 'Fahrzeug3P' -&gt; Eigenschaft: 'ErsatzinvestitionNotwendig'
    /// </summary>
    [Fall3PProp(PfadGUI="Vermögenswerte | Bearbeiten | Analyserelevant", DatenTyp="Boolean (nullbar)", Kommentar="Die Information, ob eine Ersatzanschaffung für das Fahrzeug geplant ist.", NameGUI="Ersatzanschaffung geplant?")]
    public Boolean? ErsatzinvestitionNotwendig
    {
      get => this.m_bErsatzinvestitionNotwendig;
      set => this.m_bErsatzinvestitionNotwendig = value;
    }
    /// <summary>
    /// Daten für 3P-Analyse. Zugehörige Klasse: 'Fahrzeug3P' -&gt; Eigenschaft: 'ErsatzinvestitionZeitpunkt'
    /// </summary>
    [Fall3PProp(PfadGUI="Vermögenswerte | Bearbeiten | Analyserelevant", DatenTyp="DateTime (nullbar)", Kommentar="Geplanter Zeitpunkt für die Ersatzanschaffung des Fahrzeugs.", NameGUI="Zeitpunkt")]
    public DateTime? ErsatzinvestitionZeitpunkt
    {
      get => this.m_dtErsatzinvestitionZeitpunkt;
      set => this.m_dtErsatzinvestitionZeitpunkt = value;
    }
    /// <summary>
    /// Daten für 3P-Analyse. Zugehörige Klasse: 'Fahrzeug3P' -&gt; Eigenschaft: 'ErsatzinvestitionBetrag'
    /// </summary>
    [Fall3PProp(PfadGUI="Vermögenswerte | Bearbeiten | Analyserelevant", DatenTyp="Double (nullbar)", MaxValue="20.000.000", MinValue="0", Kommentar="Der für die geplante Ersatzanschaffung des Fahrzeugs veranschlagte Betrag (in €).", NameGUI="Zielkapital")]
    public Double? ErsatzinvestitionBetrag
    {
      get => this.m_dErsatzinvestitionBetrag;
      set => this.m_dErsatzinvestitionBetrag = value;
    }

    #endregion

    /// <summary>
    /// Diese Methode prüft, ob der übergebene Vermögenswert dieses Fahrzeug aktualisieren soll.
    /// </summary>
    /// <param name="vermoegensWert">
    /// Vermögenswert, welcher geprüft werden soll.
    /// </param>
    /// <returns>
    /// Wahrheitswert, ob der übergebene Vermögenswert diesem Fahrzeug entspricht.
    /// </returns>
    public Boolean IsUpdate(VermoegensWert vermoegensWert)
    {
      // A null asset and any asset that isFahrzeug() rejects never update this vehicle.
      if (vermoegensWert == null)
        return false;
      else if (vermoegensWert.isFahrzeug())
      {
        //Check 1: ExternalID / FP24ID
        if (!String.IsNullOrEmpty(this.ExternalID) && !String.IsNullOrEmpty(vermoegensWert.ExternalID))
          return this.ExternalID == vermoegensWert.ExternalID;
        // Once both sides have an ExternalID, that comparison alone decides, even on a mismatch.
        // FP24ID is consulted only when one ExternalID is empty, and it then decides alone in the
        // same way.
        if (!String.IsNullOrEmpty(this.FP24ID) && !String.IsNullOrEmpty(vermoegensWert.FP24ID))
          return this.FP24ID == vermoegensWert.FP24ID;

        //Check 2: Beschreibung, Art, Halter und Wert
        if (!String.IsNullOrEmpty(this.Beschreibung) && !String.IsNullOrEmpty(vermoegensWert.Beschreibung))
          if (this.ArtFahrzeug != null)
          {
            // This fallback needs non-empty descriptions on both sides and a set ArtFahrzeug;
            // otherwise control falls through to false. Descriptions must match exactly, case
            // included.
            Boolean isRelevant = this.Beschreibung == vermoegensWert.Beschreibung && this.is2ArtFahrzeug3PkompartibelArtVermoegenswert(vermoegensWert.ArtVermoegenswert);
            if (isRelevant)
            {
              // A description match is confirmed only when owner and value are set on this side,
              // the owner maps to the asset's Zuordnung, and the amounts are exactly equal; 12000
              // against 12000.5 fails.
              if (this.Eigentuemer == null || this.Wert == null)
                return false;
              if (vermoegensWert.Zuordnung != Person3pConverter.ToZuordnung(this.Eigentuemer, eZuordnung.Kind15))
                return false;
              if (vermoegensWert.Betrag != this.Wert)
                return false;
            }
            // False when description or kind differ; true only if every confirmation above passed.
            return isRelevant;
          }
      }

      return false;
    }//public Boolean IsUpdate(VermoegensWert vermoegensWert)

    /// <summary>
    /// Compatible when the converter, given this vehicle's kind and the asset's kind, returns the
    /// asset's kind unchanged.
    /// </summary>
    private Boolean is2ArtFahrzeug3PkompartibelArtVermoegenswert(eArtVermoegenswert ArtVermoegenswert)
      => Enums.ArtFahrzeug3pConverter.ToArtVermoegenswert(this.ArtFahrzeug, ArtVermoegenswert) == ArtVermoegenswert;

  }
}
