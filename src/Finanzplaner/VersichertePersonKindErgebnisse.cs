using System;

namespace Finanzplaner
{
    /// <summary>
    /// Name and birth date of an insured child, taken from the case's child when the insured
    /// persons are brought in line with the children (VersichertePersonen.Update).
    /// </summary>
    public sealed class VersichertePersonKindErgebnisse
    {
        public string VollerName { get; set; } = string.Empty;

        public DateTime Geburtsdatum { get; set; }
    }
}
