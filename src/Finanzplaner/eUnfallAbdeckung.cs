/*
 * Three coverage scopes: work and commute (0), leisure (1) and round-the-clock (2), each labelled
 * through StringValue.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eUnfallAbdeckung
    {
        [StringValue("Arbeits- / Wegeunfall")]
        ArbeitsWegeunfall,
        [StringValue("Freizeitunfall")]
        Freizeitunfall,
        [StringValue("24-Stunden")]
        Deckung24Stunden
    }
}
