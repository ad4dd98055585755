namespace Finanzplaner.SharedEnums.Enums
{
    /// <summary>
    /// The members have implicit values counting up from DorroVio = 0, so inserting or reordering
    /// members shifts every later number. Add new members at the end, before None.
    /// </summary>
    public enum eInterfaces
    {
        DorroVio = 0,
        MorgenUndMorgen,
        FrankeUndBornberg,
        Levelnine,
        artBase,
        dordetec,
        FondsKonzept,
        assFinet,
        Snapview,
        Evtatia,
        /// <summary>
        /// Direkter Upload ohne Ablage in Temp-Verzeichnis, da dies keinerlei Vorteile bietet und die GetFileList-Methode eine Semantik verwendet, die eindeutig die da existierenen Dateien zurückgibt
        /// </summary>
        DorroVioJDC,
        /// <summary>
        /// SmartInsurTech = 11, because DorroVioJDC above takes 10.
        /// </summary>
        SmartInsurTech,
        SmartInsurTechDataExchange,
        OBROVIO,
        MorgenUndMorgenAnalyzer,
        JuraDirekt,

        /// <summary>
        /// Fake-Solution, um eine korrekte Anzeige im Dropdown-Menü für Daten zu erreichen, die keinem App-Dienst zugeordnet sind
        /// </summary>
        None,
    }
}
