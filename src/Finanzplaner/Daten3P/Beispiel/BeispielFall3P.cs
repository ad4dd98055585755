/*
 * Declares one part of a sealed class with a parameterless constructor that sets nothing.
 */
namespace Finanzplaner.Daten3P.Beispiel
{
    public sealed partial class BeispielFall3P
    {
        public BeispielFall3P()
        {
        }
    }
}
