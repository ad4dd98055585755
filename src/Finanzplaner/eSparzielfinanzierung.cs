/*
 * Three financing goals: education (0), a general savings goal (1) and retirement (2), each
 * labelled through StringValue.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eSparzielfinanzierung
    {
        [StringValue("Ausbildungsfinanzierung")]
        Ausbildungsfinanzierung,
        [StringValue("Sparziel")]
        Sparziel,
        [StringValue("Ruhestand")]
        Ruhestand
    }
}
