namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Objekt mit der Hilfe zum DAX-Rechner.
    /// </summary>
    public sealed class DAXHilfeTexte
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="DAXHilfeTexte"/> Klasse.
        /// </summary>
        public DAXHilfeTexte()
        {
            //// da nichts benoetigt wird, hier auch nichts hinterlegt
        }

        /// <summary>
        /// Gibt den Hinweistext zurück.
        /// </summary>
        public string GleicheVorgabe => "<p>Hier können Sie angeben, ob in allen Bereichen mit der gleichen Einmalanlage/Sparrate gerechnet werden soll.</p>";

        /// <summary>
        /// Gibt den Hinweistext zurück.
        /// </summary>
        public string AusschnittAnzeigen => "<p>Hier können Sie angeben, ob der gesamte Chartverlauf, oder nur der ausgewählte Teilbereich sichtbar sein soll.</p>";

        /// <summary>
        /// Gibt den Hinweistext zurück.
        /// </summary>
        public string RebalancingIntervall => "<p>Hier können Sie angeben zu welchem Zeitpunkt ein Rebalancing stattfinden soll. Das Rebalancing findet wird immer zum Ultimo des ausgewählten Intervalls statt.</p>";
    }
}
