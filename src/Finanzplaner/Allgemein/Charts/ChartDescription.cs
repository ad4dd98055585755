using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Finanzplaner.Allgemein.Charts
{
    /// <summary>
    /// Beschreibung eines Diagramms unabhängig von seiner Darstellung: Überschrift, Datenreihen
    /// und X-Achse. Bildschirm (Chart2GUIHelper) und PDF (ChartData) zeichnen daraus.
    /// </summary>
    public class ChartDescription
    {
        /// <summary>
        /// Set by the constructor of the derived description; callers may switch it afterwards,
        /// e.g. a bar chart to DreiDBarChart.
        /// </summary>
        public eChartType ChartType;

        public ChartHeadline Headline;

        /// <summary>Wie die Werte des Diagramms als Text geschrieben werden.</summary>
        [JsonIgnore]
        public FinanzplanerWPF.Common.Hilfsklassen.eStringFormat StringFormat;

        /// <summary>Alle Datenreihen in der Reihenfolge, in der sie hinzugefügt wurden.</summary>
        [JsonIgnore]
        public List<ISequenceBase> Sequences = new List<ISequenceBase>();

        [JsonIgnore]
        public List<BarSequence> BarSequences = new List<BarSequence>();

        [JsonIgnore]
        public List<LineSequence> LineSequences = new List<LineSequence>();

        [JsonIgnore]
        public XAxisTextSequence XAxisSequence = new XAxisTextSequence();

        [JsonIgnore]
        public XAxisDateSequence XAxisDateSequence = new XAxisDateSequence();

        /// <summary>
        /// Je X-Position die Einträge aller Balken- und Linienreihen an dieser Position; gefüllt von
        /// CalculateVerticalValuesList.
        /// </summary>
        [JsonIgnore]
        public List<List<EntryBase>> VerticalValuesList = new List<List<EntryBase>>();

        /// <summary>
        /// Je X-Position die Balken aller Balkenreihen, [Position][Balkenreihe].
        /// </summary>
        [JsonIgnore]
        public List<List<BarEntry>> VerticalBarValuesList = new List<List<BarEntry>>();

        public ChartDescription(eChartType chartType)
        {
            this.ChartType = chartType;
        }

        /// <summary>
        /// Fügt eine Datenreihe hinzu; eine Achsenbeschriftung ersetzt die bisherige.
        /// </summary>
        public void Add(ISequenceBase sequence)
        {
            if (sequence is XAxisTextSequence xAxis)
            {
                this.XAxisSequence = xAxis;
                return;
            }
            if (sequence is XAxisDateSequence xAxisDate)
            {
                this.XAxisDateSequence = xAxisDate;
                return;
            }
            this.Sequences.Add(sequence);
            if (sequence is BarSequence bar)
            {
                this.BarSequences.Add(bar);
            }
            else if (sequence is LineSequence line)
            {
                this.LineSequences.Add(line);
            }
        }

        /// <summary>
        /// Füllt VerticalValuesList und VerticalBarValuesList neu; eine Reihe, die an einer
        /// Position keinen Eintrag hat, fehlt in deren Zeile.
        /// </summary>
        public void CalculateVerticalValuesList()
        {
            this.VerticalValuesList = new List<List<EntryBase>>();
            this.VerticalBarValuesList = new List<List<BarEntry>>();
            int count = 0;
            foreach (BarSequence bar in this.BarSequences)
            {
                count = System.Math.Max(count, bar.EntriesList.Count);
            }
            foreach (LineSequence line in this.LineSequences)
            {
                count = System.Math.Max(count, line.EntriesList.Count);
            }
            for (int i = 0; i < count; i++)
            {
                List<EntryBase> row = new List<EntryBase>();
                foreach (ISequenceBase sequence in this.Sequences)
                {
                    if (sequence is BarSequence bar && i < bar.EntriesList.Count)
                    {
                        row.Add(bar.EntriesList[i]);
                    }
                    else if (sequence is LineSequence line && i < line.EntriesList.Count)
                    {
                        row.Add(line.EntriesList[i]);
                    }
                }
                this.VerticalValuesList.Add(row);
                this.VerticalBarValuesList.Add(this.BarSequences.Where(b => i < b.EntriesList.Count).Select(b => b.EntriesList[i]).ToList());
            }
        }

        /// <summary>
        /// Entfernt Balken- und Linienreihen ohne einen Wert ungleich 0 und rechnet die
        /// senkrechten Listen neu, wenn sie schon berechnet waren.
        /// </summary>
        public void RemoveEmptyStuff()
        {
            bool calculated = this.VerticalValuesList.Count > 0;
            this.Sequences.RemoveAll(s => (s is BarSequence || s is LineSequence) && s.IsEmpty());
            this.BarSequences.RemoveAll(s => s.IsEmpty());
            this.LineSequences.RemoveAll(s => s.IsEmpty());
            if (calculated)
            {
                this.CalculateVerticalValuesList();
            }
        }
    }
}
