/*
 * Holds five nullable answers about special occupations and volunteer work that bear on liability
 * risk, and copies them to and from the core liability model. ConvertToKern turns each answer into
 * the core's yes/no/unknown value, handing the core's present value to the converter as well;
 * ConvertFromKern maps the core values back and returns this instance. The two methods share only
 * the five fields and need no call order, no helper object and no overwrite flag.
 */
using System;
using Finanzplaner.Daten3P.V3.Enums;
using Finanzplaner.Allgemein;
using Finanzplaner.Daten3P.V3.Konverter;

namespace Finanzplaner.Daten3P.V3
{
  /// <summary>
  /// 3P-Haftungsrisiko aus Tätigkeit und Ehrenamt
  /// </summary>
  public sealed class HaftungsrisikoAusTaetigkeitUndEhrenamt3P_V3 : ISimpleConvertibleToKern<HaftungsrisikoAusTaetigkeitUndEhrenamt>, ISimpleConvertibleFromKern<HaftungsrisikoAusTaetigkeitUndEhrenamt, HaftungsrisikoAusTaetigkeitUndEhrenamt3P_V3>
  {
    /// <summary>
    /// Each answer is three-valued (true, false or null), matching the nullable Boolean type
    /// declared in the attributes below.
    /// </summary>
    private bool? _angestellterMitBesonderenAufgaben;
    /// <summary>
    /// The misspelt name matches the core property it maps to, so a rename has to touch both
    /// converter methods as well.
    /// </summary>
    private bool? _organEinerJuristichenPerson;
    private bool? _oeffentlicherDienstBeamter;
    private bool? _syndikusanwaltAngestellterArzt;
    private bool? _ehrenamt;

    /// <summary>
    /// A new instance starts with every answer null, which ConvertToKern passes to the converter as
    /// unknown, until setters or ConvertFromKern fill it.
    /// </summary>
    public HaftungsrisikoAusTaetigkeitUndEhrenamt3P_V3() { }

    /// <summary>
    /// NameGUI and PfadGUI give the label and screen path; none of these five properties sets
    /// UseForComparisonRp.
    /// </summary>
    [Fall3PProp(
      NameGUI = "Angestellter mit besonderen Aufgaben / Betriebsbeauftragter",
      PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung | Besondere ausgeübte Tätigkeiten und Ehrenamt",
      Kommentar = "Information, ob die Person als Angestellter mit besonderen Aufgaben oder als Betriebsbeauftragter tätig ist.",
      DatenTyp = "Boolean (nullbar)"
    )]
    public bool? AngestellterMitBesonderenAufgaben { get => _angestellterMitBesonderenAufgaben; set => _angestellterMitBesonderenAufgaben = value; }
    [Fall3PProp(
      NameGUI = "Organ einer juristischen Personen, Körper\u00ADschaft, Vereinen",
      PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung | Besondere ausgeübte Tätigkeiten und Ehrenamt",
      Kommentar = "Information, ob die Person als Organ einer juristischen Person, einer Körper\u00ADschaft oder eines Vereins tätig ist.",
      DatenTyp = "Boolean (nullbar)"
    )]
    public bool? OrganEinerJuristichenPerson { get => _organEinerJuristichenPerson; set => _organEinerJuristichenPerson = value; }
    [Fall3PProp(
      NameGUI = "Angestellter öffentlicher Dienst / Beamter",
      PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung | Besondere ausgeübte Tätigkeiten und Ehrenamt",
      Kommentar = "Information, ob die Person als Angestellter oder Beamter im öffentlichen Dienst tätig ist.",
      DatenTyp = "Boolean (nullbar)"
    )]
    public bool? OeffentlicherDienstBeamter { get => _oeffentlicherDienstBeamter; set => _oeffentlicherDienstBeamter = value; }
    [Fall3PProp(
      NameGUI = "Syndikusanwalt / Angestellte Arzt",
      PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung | Besondere ausgeübte Tätigkeiten und Ehrenamt",
      Kommentar = "Information, ob die Person als Syndikusanwalt oder angestellter Arzt tätig ist.",
      DatenTyp = "Boolean (nullbar)"
    )]
    public bool? SyndikusanwaltAngestellterArzt { get => _syndikusanwaltAngestellterArzt; set => _syndikusanwaltAngestellterArzt = value; }
    [Fall3PProp(
      NameGUI = "Ehrenamtlich tätig",
      PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung | Besondere ausgeübte Tätigkeiten und Ehrenamt",
      Kommentar = "Information, ob die Person ehrenamtlich tätig ist.",
      DatenTyp = "Boolean (nullbar)"
    )]
    public bool? Ehrenamt { get => _ehrenamt; set => _ehrenamt = value; }


    /// <summary>
    /// Copies the answers into the core model as yes/no/unknown values. Every field is written on
    /// each call; there is no overwrite flag as in the pension converter. A null target is ignored.
    /// </summary>
    public void ConvertToKern(HaftungsrisikoAusTaetigkeitUndEhrenamt he)
    {
      // The target is left untouched in this case, with no exception.
      if (he == null)
        return;

      // The core's existing value is passed along with this record's answer into the
      // yes/no/unknown conversion.
      he.AngestellterMitBesonderenAufgaben = Fall_3PHelper.NullableBoolConverter.ToJaNeinUnbekannt(AngestellterMitBesonderenAufgaben, he.AngestellterMitBesonderenAufgaben);
      // Each line maps one answer; adding a sixth answer needs a field, a property and a matching
      // line here and in ConvertFromKern.
      he.OrganEinerJuristichenPerson = Fall_3PHelper.NullableBoolConverter.ToJaNeinUnbekannt(OrganEinerJuristichenPerson, he.OrganEinerJuristichenPerson);
      he.OeffentlicherDienstBeamter = Fall_3PHelper.NullableBoolConverter.ToJaNeinUnbekannt(OeffentlicherDienstBeamter, he.OeffentlicherDienstBeamter);
      he.SyndikusanwaltAngestellterArzt = Fall_3PHelper.NullableBoolConverter.ToJaNeinUnbekannt(SyndikusanwaltAngestellterArzt, he.SyndikusanwaltAngestellterArzt);
      he.Ehrenamt = Fall_3PHelper.NullableBoolConverter.ToJaNeinUnbekannt(Ehrenamt, he.Ehrenamt);
    }

    /// <summary>
    /// Fills this instance from the core answers and returns it, or returns null for a null source.
    /// All five fields are overwritten from the core values.
    /// </summary>
    public HaftungsrisikoAusTaetigkeitUndEhrenamt3P_V3 ConvertFromKern(HaftungsrisikoAusTaetigkeitUndEhrenamt he)
    {
      // The fields keep whatever values they held before, since nothing is assigned on this path.
      if (he == null)
        return null;

      // Only the core value goes into the conversion, so answers already held here do not affect
      // the result.
      this.AngestellterMitBesonderenAufgaben = Fall_3PHelper.NullableBoolConverter.FromJaNeinUnbekannt(he.AngestellterMitBesonderenAufgaben);
      this.OrganEinerJuristichenPerson = Fall_3PHelper.NullableBoolConverter.FromJaNeinUnbekannt(he.OrganEinerJuristichenPerson);
      this.OeffentlicherDienstBeamter = Fall_3PHelper.NullableBoolConverter.FromJaNeinUnbekannt(he.OeffentlicherDienstBeamter);
      this.SyndikusanwaltAngestellterArzt = Fall_3PHelper.NullableBoolConverter.FromJaNeinUnbekannt(he.SyndikusanwaltAngestellterArzt);
      this.Ehrenamt = Fall_3PHelper.NullableBoolConverter.FromJaNeinUnbekannt(he.Ehrenamt);

      // Returning the instance lets a caller create and fill a record in one expression, such as
      // new HaftungsrisikoAusTaetigkeitUndEhrenamt3P_V3().ConvertFromKern(he).
      return this;
    }
  }
}
