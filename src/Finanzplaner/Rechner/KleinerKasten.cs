namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ein Vorsorgedokument unter einer Säule des Vorsorge-Diagramms: sein Name, der Text an der
    /// Verbindungslinie und ob der Kunde es wünscht.
    /// </summary>
    public class KleinerKasten
    {
        public string LinienText { get; set; } = "";

        public string Text { get; set; } = "";

        public bool jaNein { get; set; }
    }
}
