using System;
using System.Collections.Generic;
namespace Finanzplaner.Daten3P;

/// <summary>
/// Only valid on properties; the attribute carries the metadata for one input field of a case.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class  Fall3PPropAttribute : Attribute
{
    #region Constructor
    public Fall3PPropAttribute()
    {
    }
    #endregion

    #region Eigenschaften (per 3P-Eingabefenster eigebaut)

    /// <summary>
    /// Pro Eigenschaft muss diese individuell ausgewählt werden!<br/>
    /// Wird diese Eigenschaft NICHT ausgewählt, wird die Property in der Fall3P als immer unterscheidend eingestuft.
    /// </summary>
    public bool UseForComparison { get; set; } = true;

    /// <summary>
    /// Optional, since it has no initializer. Null stands for a field without a screen path.
    /// </summary>
    public string? PfadGUI { get; set; }
    /// <summary>
    /// Has no default value, so each use should set it to have a display name.
    /// </summary>
    public string NameGUI { get; set; }

    /// <summary>
    /// fall.MinMaxValues['MaxZeitraum']
    /// </summary>
    public string? MinValue { get; set; } = null;


    /// <summary>
    /// fall.MinMaxValues['MaxZeitraum']
    /// </summary>
    public string? MaxValue { get; set; } = null;


    /// <summary>
    /// <para>FEIN_Einnahmen_MoGe_Sonstige  (Decimal, mit fall.DEC3 runden)</para>
    /// <para>FEIN_Ausgaben_Transkripte     (Array of Decimal, auf bestimmte Nachkommastelle runden)</para>
    /// <para>KAdd_c_Tilgungssatz           (nullable Decimal, mit fall.DEC runden)</para>
    /// <para>DtlFin_Berechnungszeitraum_MonateJahre                        (Array of Struct, jedes Attritbut jeder Struct vergleichen, 
    ///                                     Beispiel: Jahr, Monat, EinzahlungMonatlich_Aktienfonds, EinzahlungMonatlich_Bundesanleihe..., Gesamt...)</para>
    /// <para>FAKTENBLATT_Grundlage_Einnahmen_KIG_Berufsausbildung_Studium_Gemeinsam  (das ist ein Array, jedes Attritbut jeder Struct vergleichen)</para>
    /// </summary>
    public string? DatenTyp { get; set; }


    /// <summary>
    /// Unlike the free-text DatenTyp, this holds the typed value kind. It defaults to the enum's
    /// zero member when left unset.
    /// </summary>
    public Finanzplaner.Daten3P.Comparer.eValueType DatenTypErfassungsstecke { get; set; }


    
    /// <summary>
    /// Optional remark text. The partner field uses it to hold its question.
    /// </summary>
    public string? Kommentar { get; set; }

    #endregion
}
