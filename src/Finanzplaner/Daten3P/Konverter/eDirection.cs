namespace Finanzplaner.Daten3P.Konverter
{
    /// <summary>
    /// Repräsentiert die Richtung einer Daten-Konvertierung
    /// zwischen den Wrapper-Klassen und dem Finanzplaner-Kern.
    /// </summary>
    public enum eDirection
    {
        /// <summary>
        /// Von den Wrapperklassen (eg Person3P) zum Finanzplaner-Kern (eg Person).
        /// Also zB mit Übergabe eines Person3P-Objektes, um daraus ein Person-Objekt zu erzeugen.
        /// </summary>
        toKern = 0,
        /// <summary>
        /// Von den Finanzplaner-Kern (eg Person) zu den Wrapperklassen (eg Person3P).
        /// Also zB zB mit Übergabe eines Person-Objektes, um daraus ein Person3P-Objekt zu erzeugen.
        /// </summary>
        fromKern = 1
    }
}
