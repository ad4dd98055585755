namespace Finanzplaner
{
    /// <summary>
    /// The group checks of <see cref="VorsorgeartConverter"/> as extension methods of the
    /// provision type, e.g. vorsorge.Vorsorgeart.isBAV().
    /// </summary>
    public static class VorsorgeartErweiterungen
    {
        /// <summary>Statutory and comparable mandatory provision (see VorsorgeartConverter.isGesetzlicheAltersvorsorge).</summary>
        public static bool isGesetzlicheAltersvorsorge(this eVorsorgeart vorsorgeart)
        {
            return VorsorgeartConverter.isGesetzlicheAltersvorsorge(vorsorgeart);
        }

        /// <summary>Occupational provision (see VorsorgeartConverter.isBAV).</summary>
        public static bool isBAV(this eVorsorgeart vorsorgeart)
        {
            return VorsorgeartConverter.isBAV(vorsorgeart);
        }
    }
}
