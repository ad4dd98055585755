namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Objekt mit der Hilfe zu Einnahmen.
    /// </summary>
    public sealed class HilfeEinnahme
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="HilfeEinnahme"/> Klasse.
        /// </summary>
        public HilfeEinnahme()
        {
            //// da nichts benoetigt wird, hier auch nichts hinterlegt
        }

        /// <summary>
        /// Gets the Erwerbseinkunft text.
        /// </summary>
        public string Erwerbseinkunft => "<p>Geben Sie hier an, ob es sich bei der Einnahme um eine Erwerbseinkunft handelt.</p><p>In den Rechen-Modulen in denen die biometrischen Risiken simuliert werden, wie z. B. Pflegeversicherung, werden die als Erwerbseinkunft gekennzeichneten Einträge automatisch nicht berücksichtigt.</p>";
    }
}
