/*
 * Supplies fixed German introductory texts for a self-check report as three heading and
 * description pairs: how the check came about, what it offers, and what it does not. Headings are
 * plain one-line strings. Descriptions hold several HTML paragraphs wrapped in <p> tags, so
 * callers must insert them as markup rather than as escaped text. The class has no fields, and
 * each getter returns the same literal on every call. The empty constructor exists only so that
 * instances can be created to reach these instance properties.
 */
namespace Finanzplaner.Rechner
{
	public class FinanzAnalyseNorm_KurzTexte
	{
		/// <summary>
		/// Plain-text heading paired with EinleitungMIRINIABeschreibung below; it contains no
		/// markup.
		/// </summary>
		public string EinleitungMIRINIAUeberschrift
		{
			get
			{
				return "Wie ist es zu diesem vorliegenden Finanz-SelbstCheck gekommen?";
			}
		}

		/// <summary>
		/// Returns three HTML paragraphs exactly as written, so any edit must keep the opening and
		/// closing &lt;p&gt; tags balanced.
		/// </summary>
		public string EinleitungMIRINIABeschreibung
		{
			get
			{
				// The $ prefix has no placeholders, so the value is constant; any brace added
				// inside this literal would become an interpolation hole unless it is doubled as
				// {{ or }}.
				return $"<p>Um einen möglichst ganzheitlichen Blick auf die finanzielle Situation von Privathaushalten zu schaffen, hat sich eine repräsentative Gruppe an Marktteilnehmern, Wissenschaftlern und Verbraucherschützern sowie weiterer interessierter Kreise mit dem Ziel zusammengefunden, sich auf freiwilliger Basis in einem Normungsverfahren dieses komplexen Themenbereiches anzunehmen. Ziel war es, im Branchenkonsens einen möglichst objektivierbaren, reproduzierbaren und transparenten Analyseprozess zu entwickeln, der im Rahmen einer Basis-Finanzanalyse eine bestenfalls ganzheitliche Betrachtung der finanziellen Situation von Privathaushalten ermöglicht.</p><p>Mit Hilfe der im Ausschuss vertretenen Experten wurde auf Basis von wissenschaftlichen Grundlagen ein qualitativ hochwertiges, standardisiertes Analyseverfahren entwickelt, das geeignet ist, als der Finanzberatung vorgelagerter Prozess die Beratungsqualität im Sinne des Verbraucherschutzes nachhaltig zu verbessern.Der in der Norm festgelegte Prozess für die Basis - Finanzanalyse ist für jeden Privathaushalt anwendbar.Die Norm dient sowohl zur Eigeninformation wie auch als Orientierungshilfe von Verbrauchern. Die Basis-Finanzanalyse nach DIN 77230 gibt einen Überblick über die finanzielle Situation des untersuchten Privathaushalts und liefert Entscheidungsgrundlagen.</p><p>Der Arbeitsausschuss hat sich bewusst dafür entschieden, die in der Norm festgelegte Analyse klar und wie im Sinne des Verbraucherschutzes gefordert, von der nachgelagerten Beratung zu trennen. Die Vorgehensweise befähigt den Privathaushalt die auf der Analyse aufsetzende Beratung informiert und damit bewusster in Anspruch zu nehmen – ein erster Schritt zur Stärkung des Wissens der Verbraucher in Finanzfragen.</p>";
			}
		}

		/// <summary>
		/// Heading for the pair that describes what the check offers; it belongs with
		/// VorwortWasKannErwartetWerdenBeschreibung.
		/// </summary>
		public string VorwortWasKannErwartetWerdenUeberschrift
		{
			get
			{
				return "Was kann von dem Finanz-SelbstCheck erwartet werden?";
			}
		}

		public string VorwortWasKannErwartetWerdenBeschreibung
		{
			get
			{
				// Five HTML paragraphs with no interpolation holes; like the other descriptions,
				// the text is returned unchanged on every call.
				return $"<p>Die Finanzanalyse nach DIN-Norm gewährleistet einen möglichst neutralen und objektiven Blick auf die Finanzsituation. Die Analyse macht auf viele relevante Finanzthemen, also Risiken und Notwendigkeiten aus den Bereichen Absicherung, Vorsorge und Vermögensplanung aufmerksam. Der vorliegende Finanz-SelbstCheck ist ein Einstieg in die DIN-Logik (der umfassenden Basis-Finanz-Analyse für Privathaushalte nach DIN 77230) und weist den Weg zur vollständigen Bedarfsanalyse durch den Vermittler auf.</p><p>Als Ergebnis der normkonformen Analyse erhält man eine Übersicht der persönlichen Finanzthemen in einer von Fachexperten und Verbraucherschützern festgelegten Rangfolge. Die existenziell wichtigen Themen sind ganz oben in der Liste zu finden, die tendenziell weniger wichtigen weiter unten. Der Finanz-SelbstCheck vermittelt dabei einen ersten Eindruck über die finanzielle Situation von Privathaushalten.</p><p>Jedes einzelne Finanz-Thema ist mit einem persönlichen, zugehörigen Zielwert (Orientierungswert) versehen. Aus dem Abgleich der Orientierungswerte mit den schon eingeleiteten Absicherungs- und Vorsorgemaßnahmen, kann bestenfalls weiterer Handlungsbedarf erkannt werden.</p><p>Mit der Analyse nach Norm kann der Nutzer sicher sein, dass weder die von ihm vorgeschlagene Priorisierung der Themen, noch die Höhe der empfohlenen Absicherung und Rücklagen interessengesteuert sind.</p><p>Dieser Finanz-SelbstCheck umfasst keine qualitativen Aspekte, zum Beispiel aus Versicherungsbedingungen oder einem Preisvergleich. Auch sind gegebenenfalls notwendige Vollmachterteilungen, z.B. Patientenverfügungen, Vorsorgevollmachten, Bankvollmachten, etc. nicht Gegenstand dieser auszugsweisen Selbstanalyse.</p>";
			}
		}

		/// <summary>
		/// Heading for the pair on the check's limits, matched with
		/// VorwortWasKannNichtErwartetWerdenBeschreibung below.
		/// </summary>
		public string VorwortWasKannNichtErwartetWerdenUeberschrift
		{
			get
			{
				return "Was kann von dem Finanz-SelbstCheck nicht erwartet werden?";
			}
		}

		public string VorwortWasKannNichtErwartetWerdenBeschreibung
		{
			get
			{
				// Two HTML paragraphs; the $ prefix again has no holes, so the result never varies
				// between calls.
				return $"<p>Die umfassende Bedarfsanalyse nach DIN-Norm 77230 ist einer persönlichen und individuellen Beratung durch den fachkundigen Vermittler / Berater vorbehalten. Der Finanz-SelbstCheck ersetzt keineswegs eine individuelle Beratung des Vermittlers / Beraters im Einzelfall. Der Finanz-SelbstCheck dient allenfalls als Grundlage für eine dezidierte Vorbereitung einer Bedarfsanalyse des Vermittlers / Beraters im Einzelfall. Der Finanz-SelbstCheck ist damit einer persönlichen und individuellen Beratung durch den fachkundigen Vermittler / Berater vorgeschaltet.</p><p>Nur durch eine nachgelagerte Beratung durch einen fachkundigen Vermittler / Berater lässt sich im Anschluss an den Finanz-SelbstCheck der individuelle Bedarf des Nutzers konkret ermitteln, so dass mögliche Risiken und / oder Deckungslücken beim Nutzer entsprechend und bestenfalls abgesichert werden können.</p>";
			}
		}
		/// <summary>
		/// No setup is needed because every property returns a literal and the class keeps no
		/// state.
		/// </summary>
		public FinanzAnalyseNorm_KurzTexte()
		{
		}
	}
}
