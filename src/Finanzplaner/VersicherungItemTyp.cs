namespace Finanzplaner
{
    /// <summary>
    /// Gibt den Typ einen Versicherung oder Sachwert an
    /// </summary>
    public enum VersicherungItemTyp
    {
        /// <summary>
        /// Keine Versicherung/ Lebensversicherung/Vorsorge....
        /// </summary>
        Vorsorge,

        /// <summary>
        /// Sonstige Versicherung Krankenversicherung / Kfz-Versicherung /  ....
        /// </summary>
        SonstigeVersicherung,


        /// <summary>
        /// Neuer Vorschlag einer Versicherung
        /// </summary>
        Vorschlag,
    }
}
