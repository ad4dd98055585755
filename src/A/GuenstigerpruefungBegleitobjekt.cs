namespace A
{
    /// <summary>
    /// Begleitobjekt der Günstigerprüfung: jede Günstigerprüfung legt beim Erzeugen eines an und
    /// hält es, liest aber nichts daraus.
    /// </summary>
    internal sealed class GuenstigerpruefungBegleitobjekt
    {
    }
}
