/*
 * Two ZVK models: Verteillmodell (0, the default) and Aufzehrmodell (1), each with a German label.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eZVKModell
    {
        [Finanzplaner.Allgemein.StringValue("Verteilmodell")]
        Verteillmodell,
        [Finanzplaner.Allgemein.StringValue("Aufzehrmodell")]
        Aufzehrmodell
    }
}
