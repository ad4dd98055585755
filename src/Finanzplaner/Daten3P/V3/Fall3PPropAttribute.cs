/*
 * Marks a property with the metadata the 3P V3 classes attach to their fields: GUI path and name,
 * bounds, a readable type name, a capture value type, a comment, and per-comparison inclusion
 * flags.
 */
using Finanzplaner.Daten3P.V3.Comparer;
using System;

namespace Finanzplaner.Daten3P.V3
{
  [AttributeUsage(AttributeTargets.Property)]
  public sealed class Fall3PPropAttribute : Attribute
  {
    public Fall3PPropAttribute() { }

    public string PfadGUI { get; set; }
    public string NameGUI { get; set; }
    public string MinValue { get; set; }
    public string MaxValue { get; set; }

    public string DatenTyp { get; set; }
    public eValueType DatenTypErfassungsstecke { get; set; }

    public string Kommentar { get; set; }

    /// <summary>
    /// Only this flag defaults to true; the other comparison flags stay false unless set.
    /// </summary>
    public bool UseForComparisonMIRINIA { get; set; } = true;

    public bool UseForComparisonVS { get; set; }

    public bool UseForComparisonBIORisc { get; set; }
    public bool UseForComparisonBav { get; set; }
    public bool UseForComparisonRp { get; set; }
  }
}
