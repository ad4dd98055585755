/*
 * Computes, for each completed age from 18 to 67, the amount of retirement savings protected from
 * seizure and turns these values into a bar chart with German explanatory texts. The constructor
 * fills the list, builds one bar sequence and matching x-axis labels from it, and then prepares
 * the chart scale. The text properties supply fixed legal wording, and one of them adds the age-67
 * amount.
 */
using Finanzplaner.Allgemein.Charts;
using System;
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
	public sealed class PfaendungsschutzRenten
	{

		/// <summary>
		/// Only the chart and the text properties are meant for JSON output, since the chart
		/// already holds every list value.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public List<PfaendungsschutzRentenDetail> Liste;
		private BarChartDescription _Diagrammdaten;

        public PfaendungsschutzRenten()
        {
			this.Liste = new List<PfaendungsschutzRentenDetail>();
			// The bounds are inclusive, so the list holds 50 entries, one per age.
			for (int i = 18; i <= 67; i++)
			{
				// A fixed reference date of 1 January 2022 means the amounts do not depend on the
				// current date.
				this.Liste.Add(new PfaendungsschutzRentenDetail(i, Rechengroessen.PfaendungsschutzSchonvermoegen(new DateTime(2022, 1, 1), i)));
			}
			this.Diagrammdaten = new BarChartDescription()
			{
				Headline = new Allgemein.Charts.ChartHeadline("Pfändungsschutz bei Altersrenten (§ 851c ZPO)")
			};
			// All ages share this single blue sequence.
			var sequenceStandard = new BarSequence("Pfändungsfreies Altersvorsorgevermögen in Abhängigkeit des vollendeten Lebensjahres", BarSequence.eBarSequenceOnlineColor.blue);
			var xAxisSeq = new XAxisTextSequence();
			foreach (var item in Liste)
			{
				// The bar label stays empty, and the third argument pairs the age with the amount
				// formatted in euros without cents.
				sequenceStandard.Add(item.Schonvermoegen, "", "Alter " + item.Alter.ToString() + ", Wert: " + item.Schonvermoegen.toEuroStringOhneCents());
				// The axis labels are added in the same loop as the bars, so the n-th label
				// belongs to the n-th bar.
				xAxisSeq.Add(item.Alter.ToString());

			}

			// Both sequences must be added before the two calls below, so that they work on the
			// complete chart data.
			Diagrammdaten.Add(sequenceStandard);
			Diagrammdaten.Add(xAxisSeq);
			Diagrammdaten.RemoveEmptyStuff();
			// This runs after RemoveEmptyStuff, so the vertical values are worked out only from
			// the data that remains.
			Diagrammdaten.CalculateVerticalValuesList();
        }

		/// <summary>
		/// The setter lets the constructor and any deserialization replace the whole chart
		/// description.
		/// </summary>
		public BarChartDescription Diagrammdaten { get => _Diagrammdaten; set => _Diagrammdaten = value; }

		/// <summary>
		/// The total is the age-67 value at the same reference date as the list, so the sentence
		/// matches the chart's last bar; "#,##0" adds the current culture's thousands separator.
		/// </summary>
		public string HinweisGrafik { get => "Um Versicherten den Aufbau einer angemessenen Alterssicherung zu ermöglichen, kann unter Berücksichtigung der Entwicklung auf dem Kapitalmarkt, des Sterblichkeitsrisikos und der Höhe der Pfändungsfreigrenze, nach seinem Lebensalter gestaffelt, jährlich ein bestimmter Betrag unpfändbar auf der Grundlage eines in § 851c Absatz 1 ZPO bezeichneten Vertrags bis zu einer Gesamtsumme von " + Rechengroessen.PfaendungsschutzSchonvermoegen(new DateTime(2022, 1, 1), 67).ToString("#,##0") + " Euro angesammelt werden."; }

		/// <summary>
		/// The Hinweis properties are fixed, get-only display texts, and their name suffixes follow
		/// the paragraph and item numbering they show.
		/// </summary>
		public string Hinweis1 { get => "(1) Ansprüche auf Leistungen, die auf Grund von Verträgen gewährt werden, dürfen nur wie Arbeitseinkommen gepfändet werden, wenn"; }
		public string Hinweis11 { get => "die Leistung in regelmäßigen Zeitabständen lebenslang und nicht vor Vollendung des 60. Lebensjahres oder nur bei Eintritt der Berufsunfähigkeit gewährt wird,"; }
		public string Hinweis12 { get => "über die Ansprüche aus dem Vertrag nicht verfügt werden darf,"; }
		public string Hinweis13 { get => "die Bestimmung von Dritten mit Ausnahme von Hinterbliebenen als Berechtigte ausgeschlossen ist und"; }
		public string Hinweis14 { get => "die Zahlung einer Kapitalleistung, ausgenommen eine Zahlung für den Todesfall, nicht vereinbart wurde."; }
		public string Hinweis2 { get => "(2) Beträge, die der Schuldner anspart, um in Erfüllung eines Vertrages nach Absatz 1 eine angemessene Alterssicherung aufzubauen, unterliegen nicht der Pfändung, soweit sie"; }
		public string Hinweis21 { get => "jährlich nicht mehr betragen als"; }
		public string Hinweis21a { get => "6.000 Euro bei einem Schuldner vom 18. bis zum vollendeten 27. Lebensjahr und"; }
		public string Hinweis21b { get => "7 000 Euro bei einem Schuldner vom 28. bis zum vollendeten 67. Lebensjahr und"; }
		public string Hinweis22 { get => "einen Gesamtbetrag von 340 000 Euro nicht übersteigen."; }
		public string Hinweis2b { get => "Die in Satz 1 genannten Beträge werden jeweils zum 1. Juli eines jeden fünften Jahres entsprechend der Entwicklung auf dem Kapitalmarkt, des Sterblichkeitsrisikos und der Höhe der Pfändungsfreigrenze angepasst und die angepassten Beträge vom Bundesministerium der Justiz und für Verbraucherschutz in der Pfändungsfreigrenzenbekanntmachung im Sinne des § 850c Absatz 4 Satz 1 bekannt gemacht. Übersteigt der Rückkaufwert der Alterssicherung den unpfändbaren Betrag, sind drei Zehntel des überschießenden Betrags unpfändbar. Satz 3 gilt nicht für den Teil des Rückkaufwerts, der den dreifachen Wert des in Satz 1 Nummer 2 genannten Betrags übersteigt."; }
		public string Hinweis3 { get => "(3) § 850e Nr. 2 und 2a gilt entsprechend."; }
		/// <summary>
		/// The text contains escaped line breaks, which leave a blank line before the closing note.
		/// </summary>
		public string Hinweis4 { get => "Monatliche Leistungen in Form einer lebenslangen Rente oder monatlicher Ratenzahlungen im Rahmen eines Auszahlungsplans nach § 1 Abs. 1 Satz 1 Nr. 4 des Altersvorsorgeverträge-Zertifizierungsgesetzes aus steuerlich gefördertem Altersvorsorgevermögen sind wie Arbeitseinkommen pfändbar.\r\n\r\nVorschrift eingefügt durch das Gesetz zum Pfändungsschutz der Altersvorsorge vom 26.03.2007 (BGBl. I S. 368) m.W.v. 31.03.2007."; }
	}
}
