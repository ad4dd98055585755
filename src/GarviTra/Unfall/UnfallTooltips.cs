/*
 * Supplies fixed German help texts for the inputs of an accident insurance comparison form. Each
 * text is a read-only static string property that returns one literal and holds no state. The
 * field texts come in nine numbered blocks, with suffixes 1 to 9, and every block uses the same
 * wording for each field. An unnumbered group follows for combination discounts, a preselection
 * and optional inclusions whose names end in _vTT. Several texts embed HTML (<br>, a red <font>
 * span, &quot; entities), so they read as intended only where they are rendered as HTML. No member
 * reads another, so the order of access does not matter.
 */
namespace GarviTra.Unfall
{
	/// <summary>
	/// Because the class is static it cannot be instantiated, and every text is reached through the
	/// type name. Every property is expression-bodied with only a getter. Assigning to one does not
	/// compile, so a text changes only when its literal is edited here.
	/// </summary>
	public static class UnfallTooltips
	{
		/// <summary>
		/// UNFTT and UNFEINGTT return a single space, not an empty string. string.IsNullOrEmpty
		/// reports false for them and string.IsNullOrWhiteSpace reports true. Whichever of the two
		/// tests a consumer applies therefore decides whether these keys count as having text. Keep
		/// the space if that behaviour must stay the same.
		/// </summary>
		public static string UNFTT => " ";

		public static string UNFEINGTT => " ";
 
		/// <summary>
		/// The block with suffix 1 starts here. The stems anz, name, grund, tt, mm, jj, geschlecht
		/// and so on through gliedereur repeat in the same order with suffixes 2 to 9, and only the
		/// digit differs. Every literal is written out separately, so editing one text here leaves
		/// its eight siblings unchanged. A wording change meant for every block needs nine edits.
		/// </summary>
		public static string anz1TT => " ";
 
		/// <summary>
		/// name1TT, like anz1TT above, returns a single space. Putting real text into only this key
		/// makes it behave differently from name2TT to name9TT, which keep the space.
		/// </summary>
		public static string name1TT => " ";
 
		/// <summary>
		/// grund1TT advises an insured base sum of about two to three times annual gross pay, and
		/// says invalidity payouts rise progressively with the chosen progression. Example from the
		/// text: a gross pay of 40,000 a year suggests a sum between 80,000 and 120,000. The
		/// property only returns the sentence; nothing here computes or checks such a figure.
		/// </summary>
		public static string grund1TT => "Diese Summe sollte bei etwa dem 2-3 fachen des Jahresbruttoverdienstes liegen. Je nach gewählter Progression steigt die Entschädigungsleistung bei Invalidität progressiv an. ";
 
		/// <summary>
		/// tt1TT, mm1TT and jj1TT each return a single space, as geschlecht1TT below does. Giving
		/// any of them non-whitespace text flips string.IsNullOrWhiteSpace from true to false for
		/// that key alone.
		/// </summary>
		public static string tt1TT => " ";
 
		public static string mm1TT => " ";
 
		public static string jj1TT => " ";
 
		public static string geschlecht1TT => " ";
 
		/// <summary>
		/// beruf_master1TT tells the user to type a job title, or only part of one, and pick the
		/// matching entry from a list. The class holds only this instruction and performs no
		/// search.
		/// </summary>
		public static string beruf_master1TT => "Geben Sie Ihre Berufsbezeichnung oder nur einen Teilbegriff ein und wählen Sie den passenden Eintrag aus der Liste. ";
 
		/// <summary>
		/// prog1TT recommends a high progression for people who want strong cover at high
		/// invalidity degrees, names 225% or 350% as the suggested choices and points to an
		/// infographic. These percentages are plain text and are not linked to any selectable value
		/// in this class. If the recommended values change, the sentence has to be edited by hand
		/// in all nine blocks.
		/// </summary>
		public static string prog1TT => "Wer vor allem im oberen Invaliditätsbereich gut abgesichert sein will sollte eine hohe Progression wählen. Empfehlen würden wir aber hier 225% oder 350%. Schauen Sie sich bitte dazu auch die Infografik an. ";
 
		/// <summary>
		/// Texts made only of user wording, like voll1TT, end in a trailing space. Texts that carry
		/// a developer note end right after the note with no space. Code that joins several texts
		/// without its own separator will therefore run a note straight into the next text.
		/// </summary>
		public static string voll1TT => "Die max. Leistung bei 100% Invalidität. ";
 
		/// <summary>
		/// tod1TT states that the agreed amount is paid when an accident leads to death. The amount
		/// itself is not part of the text.
		/// </summary>
		public static string tod1TT => "Kommt man durch einen Unfall zu Tode, wird die vereinbarte Leistung gezahlt. ";
 
		/// <summary>
		/// ueber1TT describes a transition benefit that is usually paid after six months if
		/// physical and mental capacity is impaired by at least 50%. It closes with an opinion
		/// against insuring this benefit. The six months and the 50% appear only in the wording and
		/// are not held as separate values.
		/// </summary>
		public static string ueber1TT => "Diese Leistung wird in der Regel nach 6 Monaten gezahlt, wenn die körperliche und geistige Leistungsfähigkeit mindestens 50% beeinträchtigt ist. Unserer Meinung nach ist es nicht sinnvoll diese Leistung zu versichern. ";
 
		/// <summary>
		/// kh1TT covers a daily hospital allowance plus recovery money for each day in hospital,
		/// and says the recovery money is paid only on a reduced scale from day 10. Example from
		/// the text: a 12-day stay gets full recovery money for days 1 to 9 and a reduced amount
		/// for days 10 to 12. The property computes nothing.
		/// </summary>
		public static string kh1TT => "Liegt man nach einem Unfall im Krankenhaus wird für jeden Tag das vereinbarte Krankenhaustagegeld gezahlt. Zusätzlich erhält man Genesungsgeld für die Tage im Krankenhaus. Das Genesungsgeld wird jedoch ab dem 10. Tag nur noch abgestuft gezahlt. ";
 
		/// <summary>
		/// utg1TT describes a daily accident allowance that is paid whether the person is in
		/// hospital or signed off sick at home. utgeur1TT below asks for its amount, so the two
		/// keys pair an explanation with an amount prompt.
		/// </summary>
		public static string utg1TT => "Sie erhalten täglich diese Summe nach einem Unfall, unabhängig ob Sie im Krankenhaus liegen oder zu Hause krank geschrieben sind. ";
 
		public static string utgeur1TT => "Geben Sie hier die Höhe des Unfall-Krankentagegeldes ein. ";
 
		/// <summary>
		/// plz1TT says the home postcode is used by some insurers for risk assessment and premium
		/// calculation. It then appends, after a &lt;br&gt;, a developer note in a &lt;font
		/// color="#FF0000"&gt; span saying the postcode is currently needed for one named insurer.
		/// The note shows in red only where the string is rendered as HTML; elsewhere the tags
		/// appear as literal text.
		/// </summary>
		public static string plz1TT => "Die Postleitzahl Ihrer Wohnung wird für die Risikobeurteilung / Beitragsberechnung für einzelne Versicherer benötigt. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Zur Zeit benötigt für Neodigital";
 
		/// <summary>
		/// beamte1TT, besondere_zw1TT and gliedertaxe_zw1TT return a single space, like the date
		/// and gender keys above.
		/// </summary>
		public static string beamte1TT => " ";
 
		/// <summary>
		/// laufzeit1TT says a three-year term brings a 10% premium reduction with some insurers.
		/// Example from the text: a yearly premium of 200 would fall to 180 with such a reduction.
		/// The rate is wording only and is applied nowhere in this class.
		/// </summary>
		public static string laufzeit1TT => "Laufzeiten von 3 Jahren führen bei einigen Versicherungen zu einem Beitragsnachlässen von 10%. ";
 
		public static string besondere_zw1TT => " ";
 
		public static string gliedertaxe_zw1TT => " ";
 
		/// <summary>
		/// kindvorsorge1TT describes an add-on lump sum for certain illnesses. It is open to
		/// children from the completed sixth week of life to the end of the 17th year, and the
		/// illnesses are listed in parentheses after the age range. Its developer note says to show
		/// the field only for persons under 18. That rule exists only as text; no member of this
		/// class reads an age.
		/// </summary>
		public static string kindvorsorge1TT => "Über den Zusatzbaustein kann eine Einmalzahlung für den Eintritt bestimmte Krankheiten vereinbart werden. Ein Abschluss dieses Zusatzbausteines ist für Kinder ab der vollendeten 6. Lebenswoche bis zum Abschluss des 17. Lebensjahres möglich. (Krebs, chronisches Nierenversagen, multiple Sklerose, Organtransplantationen) <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen wenn Person jünger als 18 Jahre ist";
 
		/// <summary>
		/// vskindvorsorge1TT asks for the desired sum insured. Its note ties the field's display to
		/// an age under 18 and to kindvorsorge being set to yes. The field name is wrapped in
		/// &amp;quot; entities, which an HTML renderer shows as straight double quotes.
		/// </summary>
		public static string vskindvorsorge1TT => "Wählen Sie die gewünschte Versicherungssumme <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen wenn Person jünger als 18 Jahre ist und &quot;kindvorsorge&quot; auf JA steht";
 
		/// <summary>
		/// krebs1TT and schlaganfall1TT begin with a single space followed at once by the
		/// &lt;br&gt; and the note, so their user-facing part is blank and only the note carries
		/// words. The note sets the opposite age condition to kindvorsorge1TT: persons 18 and over.
		/// Example: a 17-year-old falls under the kindvorsorge note and an 18-year-old under this
		/// one.
		/// </summary>
		public static string krebs1TT => " <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		public static string schlaganfall1TT => " <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		/// <summary>
		/// raucher1TT defines a non-smoker as someone with no active nicotine intake in the 12
		/// months before applying. Its note says the field is needed for tariffs that include
		/// serious illnesses, naming one insurer as an example, and that it should show only when
		/// krebs or schlaganfall is set to yes.
		/// </summary>
		public static string raucher1TT => "Nichtraucher ist wer in den letzten 12 Monaten vor Antragsstellung kein Nikotin aktiv zu sich genommen hat. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Ist für die Tarife mit Einschluss Schwere Krankheiten nötig (z .B. Domcura). Nur anzeigen wenn &quot;krebs&quot; oder &quot;schlaganfall&quot; auf JA steht.";
 
		/// <summary>
		/// schwerekrankheitenvs1TT names first diagnosis of advanced cancer, stroke or heart attack
		/// as the triggers for a one-off payment. Its note is the same as the one in raucher1TT, so
		/// both texts describe one shared display condition.
		/// </summary>
		public static string schwerekrankheitenvs1TT => "Diese Einmalzahlung wir geleistet bei erstmaliger Diagnose von fortgeschrittener Krebserkrankung, Schlaganfall oder Herzinfarkt. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Ist für die Tarife mit Einschluss Schwere Krankheiten nötig (z .B. Domcura). Nur anzeigen wenn &quot;krebs&quot; oder &quot;schlaganfall&quot; auf JA steht.";
 
		/// <summary>
		/// assistance1TT lists assistance services, separated by semicolons and stated as not
		/// exhaustive: meal service, home cleaning, transport to doctors and authorities, a 24-hour
		/// care emergency line, a 48-hour day and night watch, and arranging pet care. It carries
		/// the same 18-and-over note as krebs1TT.
		/// </summary>
		public static string assistance1TT => "Damit werden unter anderem, aber nicht abschließend, folgende Assistance-Leistungen mitversichert: Mahlzeitendienst; Wohnungsreinigung; Fahrdienst zu Ärzten/Behörden; 24-Stunden-Pflegenotruf; Tag- und Nachtwache für 48 Stunden; Vermittlung einer Tierbetreuung <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		/// <summary>
		/// knoche1NTT ends in NTT rather than TT, and knoche2NTT to knoche9NTT follow the same
		/// form. Any code that builds key names as stem plus digit plus "TT" will not reach these
		/// members. Renaming them breaks every direct reference at compile time until the
		/// references are updated.
		/// </summary>
		public static string knoche1NTT => "Es gibt nur wenig Anbieter die nach einem Unfall bestimmte Knochenbrüche mit einer Einmalzahlung abfinden. Sie finden diese Leistungen im Berechnungsergebnis im Leistungsvergleich und noch näher beschrieben im Bedingungswerk des Anbieters. ";
 
		/// <summary>
		/// rente1TT describes a lifelong pension that starts only at an invalidity degree of 50%.
		/// It advises a higher base sum instead, because that pays more from 1% invalidity. Example
		/// from the text: at 30% invalidity the pension pays nothing, while a higher base sum still
		/// raises the payout.
		/// </summary>
		public static string rente1TT => "Nach einem Unfall wird die vereinbarte Rente lebenslang gezahlt, allerdings erst ab einem Invaliditätsgrad von 50 Prozent. Unserer Meinung ist diese Leistung sehr teuer zu versichern. Sie sollten statt dessen eine höhere Grundsumme versichern, da gibt es auch schon ab 1% Invalidität mehr Leistung. ";
 
		/// <summary>
		/// gliedertaxe1TT describes two display options when a high compensation is entered for a
		/// single item such as the voice: either raise the base sum until the benefits are met, or
		/// keep the base sum and hide tariffs that miss the inputs. Its note says whether the
		/// question appears depends on the calculator configuration.
		/// </summary>
		public static string gliedertaxe1TT => "Wenn Sie z .B. für die Stimme eine hohe Entschädigung eingeben, können Sie wählen wie das Ergebnis dargestellt werden soll. Entweder wird die Grundsumme erhöht bis die Leistungen erreicht werden, oder die Grundsumme bleibt gleich und die Tarife werden ausgeblendet, die Ihre Vorgaben nicht erfüllen. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Je nach Rechnerkonfiguration wird die Gliedertaxe abfrage mit angezeigt.";
 
		/// <summary>
		/// gliedereur1TT advises choosing the recommended level and then raising single benefits by
		/// occupation and need. It warns that maximum benefits narrow the comparison sharply but
		/// find the strongest tariffs. Its note matches the one in gliedertaxe1TT except that
		/// "Abfrage" is capitalised here.
		/// </summary>
		public static string gliedereur1TT => "Preiswerte Tarife beziehen ihre Leistungen meist auf die Standardleistungen. Sie sollten hier unsere Empfehlung wählen und dann je nach Beruf und Bedarf einzelne Leistungen erhöhen. Die maximalen Leistungen schränken den Vergleich stark ein, finden aber die leistungsstärksten Tarife. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Je nach Rechnerkonfiguration wird die Gliedertaxe Abfrage mit angezeigt.";
 
		/// <summary>
		/// The block with suffix 2 starts here and repeats block 1 field for field in the same
		/// order, from anz2TT to gliedereur2TT. Because the order matches, two blocks can be
		/// compared line by line to confirm that all nine still agree after an edit.
		/// </summary>
		public static string anz2TT => " ";
 
		public static string name2TT => " ";
 
		/// <summary>
		/// grund2TT repeats grund1TT word for word. The advice of two to three times yearly gross
		/// pay does not vary by block.
		/// </summary>
		public static string grund2TT => "Diese Summe sollte bei etwa dem 2-3 fachen des Jahresbruttoverdienstes liegen. Je nach gewählter Progression steigt die Entschädigungsleistung bei Invalidität progressiv an. ";
 
		public static string tt2TT => " ";
 
		public static string mm2TT => " ";
 
		public static string jj2TT => " ";
 
		public static string geschlecht2TT => " ";
 
		public static string beruf_master2TT => "Geben Sie Ihre Berufsbezeichnung oder nur einen Teilbegriff ein und wählen Sie den passenden Eintrag aus der Liste. ";
 
		/// <summary>
		/// prog2TT repeats the 225% and 350% recommendation. A change to the suggested progressions
		/// must be made here as well as in the other eight prog texts.
		/// </summary>
		public static string prog2TT => "Wer vor allem im oberen Invaliditätsbereich gut abgesichert sein will sollte eine hohe Progression wählen. Empfehlen würden wir aber hier 225% oder 350%. Schauen Sie sich bitte dazu auch die Infografik an. ";
 
		public static string voll2TT => "Die max. Leistung bei 100% Invalidität. ";
 
		public static string tod2TT => "Kommt man durch einen Unfall zu Tode, wird die vereinbarte Leistung gezahlt. ";
 
		public static string ueber2TT => "Diese Leistung wird in der Regel nach 6 Monaten gezahlt, wenn die körperliche und geistige Leistungsfähigkeit mindestens 50% beeinträchtigt ist. Unserer Meinung nach ist es nicht sinnvoll diese Leistung zu versichern. ";
 
		public static string kh2TT => "Liegt man nach einem Unfall im Krankenhaus wird für jeden Tag das vereinbarte Krankenhaustagegeld gezahlt. Zusätzlich erhält man Genesungsgeld für die Tage im Krankenhaus. Das Genesungsgeld wird jedoch ab dem 10. Tag nur noch abgestuft gezahlt. ";
 
		public static string utg2TT => "Sie erhalten täglich diese Summe nach einem Unfall, unabhängig ob Sie im Krankenhaus liegen oder zu Hause krank geschrieben sind. ";
 
		public static string utgeur2TT => "Geben Sie hier die Höhe des Unfall-Krankentagegeldes ein. ";
 
		/// <summary>
		/// plz2TT repeats the postcode text and its note naming one insurer. If that note changes,
		/// all nine postcode texts must change together to stay consistent.
		/// </summary>
		public static string plz2TT => "Die Postleitzahl Ihrer Wohnung wird für die Risikobeurteilung / Beitragsberechnung für einzelne Versicherer benötigt. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Zur Zeit benötigt für Neodigital";
 
		public static string beamte2TT => " ";
 
		public static string laufzeit2TT => "Laufzeiten von 3 Jahren führen bei einigen Versicherungen zu einem Beitragsnachlässen von 10%. ";
 
		public static string besondere_zw2TT => " ";
 
		public static string gliedertaxe_zw2TT => " ";
 
		/// <summary>
		/// kindvorsorge2TT carries the same under-18 note as kindvorsorge1TT. The suffix gives no
		/// different age rule.
		/// </summary>
		public static string kindvorsorge2TT => "Über den Zusatzbaustein kann eine Einmalzahlung für den Eintritt bestimmte Krankheiten vereinbart werden. Ein Abschluss dieses Zusatzbausteines ist für Kinder ab der vollendeten 6. Lebenswoche bis zum Abschluss des 17. Lebensjahres möglich. (Krebs, chronisches Nierenversagen, multiple Sklerose, Organtransplantationen) <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen wenn Person jünger als 18 Jahre ist";
 
		public static string vskindvorsorge2TT => "Wählen Sie die gewünschte Versicherungssumme <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen wenn Person jünger als 18 Jahre ist und &quot;kindvorsorge&quot; auf JA steht";
 
		public static string krebs2TT => " <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		public static string schlaganfall2TT => " <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		public static string raucher2TT => "Nichtraucher ist wer in den letzten 12 Monaten vor Antragsstellung kein Nikotin aktiv zu sich genommen hat. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Ist für die Tarife mit Einschluss Schwere Krankheiten nötig (z .B. Domcura). Nur anzeigen wenn &quot;krebs&quot; oder &quot;schlaganfall&quot; auf JA steht.";
 
		public static string schwerekrankheitenvs2TT => "Diese Einmalzahlung wir geleistet bei erstmaliger Diagnose von fortgeschrittener Krebserkrankung, Schlaganfall oder Herzinfarkt. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Ist für die Tarife mit Einschluss Schwere Krankheiten nötig (z .B. Domcura). Nur anzeigen wenn &quot;krebs&quot; oder &quot;schlaganfall&quot; auf JA steht.";
 
		public static string assistance2TT => "Damit werden unter anderem, aber nicht abschließend, folgende Assistance-Leistungen mitversichert: Mahlzeitendienst; Wohnungsreinigung; Fahrdienst zu Ärzten/Behörden; 24-Stunden-Pflegenotruf; Tag- und Nachtwache für 48 Stunden; Vermittlung einer Tierbetreuung <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		/// <summary>
		/// knoche2NTT keeps the NTT ending of its block 1 sibling, so the naming difference appears
		/// in this block too.
		/// </summary>
		public static string knoche2NTT => "Es gibt nur wenig Anbieter die nach einem Unfall bestimmte Knochenbrüche mit einer Einmalzahlung abfinden. Sie finden diese Leistungen im Berechnungsergebnis im Leistungsvergleich und noch näher beschrieben im Bedingungswerk des Anbieters. ";
 
		public static string rente2TT => "Nach einem Unfall wird die vereinbarte Rente lebenslang gezahlt, allerdings erst ab einem Invaliditätsgrad von 50 Prozent. Unserer Meinung ist diese Leistung sehr teuer zu versichern. Sie sollten statt dessen eine höhere Grundsumme versichern, da gibt es auch schon ab 1% Invalidität mehr Leistung. ";
 
		public static string gliedertaxe2TT => "Wenn Sie z .B. für die Stimme eine hohe Entschädigung eingeben, können Sie wählen wie das Ergebnis dargestellt werden soll. Entweder wird die Grundsumme erhöht bis die Leistungen erreicht werden, oder die Grundsumme bleibt gleich und die Tarife werden ausgeblendet, die Ihre Vorgaben nicht erfüllen. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Je nach Rechnerkonfiguration wird die Gliedertaxe abfrage mit angezeigt.";
 
		public static string gliedereur2TT => "Preiswerte Tarife beziehen ihre Leistungen meist auf die Standardleistungen. Sie sollten hier unsere Empfehlung wählen und dann je nach Beruf und Bedarf einzelne Leistungen erhöhen. Die maximalen Leistungen schränken den Vergleich stark ein, finden aber die leistungsstärksten Tarife. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Je nach Rechnerkonfiguration wird die Gliedertaxe Abfrage mit angezeigt.";
 
		/// <summary>
		/// The block with suffix 3 starts here. Its texts are the same as in blocks 1 and 2, and
		/// its blank keys (anz3TT, name3TT, tt3TT, mm3TT, jj3TT, geschlecht3TT, beamte3TT and the
		/// two _zw3TT keys) again return a single space.
		/// </summary>
		public static string anz3TT => " ";
 
		public static string name3TT => " ";
 
		public static string grund3TT => "Diese Summe sollte bei etwa dem 2-3 fachen des Jahresbruttoverdienstes liegen. Je nach gewählter Progression steigt die Entschädigungsleistung bei Invalidität progressiv an. ";
 
		public static string tt3TT => " ";
 
		public static string mm3TT => " ";
 
		/// <summary>
		/// jj3TT is a single space, as are its tt and mm neighbours. All three date parts share
		/// that state across every block.
		/// </summary>
		public static string jj3TT => " ";
 
		public static string geschlecht3TT => " ";
 
		public static string beruf_master3TT => "Geben Sie Ihre Berufsbezeichnung oder nur einen Teilbegriff ein und wählen Sie den passenden Eintrag aus der Liste. ";
 
		public static string prog3TT => "Wer vor allem im oberen Invaliditätsbereich gut abgesichert sein will sollte eine hohe Progression wählen. Empfehlen würden wir aber hier 225% oder 350%. Schauen Sie sich bitte dazu auch die Infografik an. ";
 
		public static string voll3TT => "Die max. Leistung bei 100% Invalidität. ";
 
		public static string tod3TT => "Kommt man durch einen Unfall zu Tode, wird die vereinbarte Leistung gezahlt. ";
 
		public static string ueber3TT => "Diese Leistung wird in der Regel nach 6 Monaten gezahlt, wenn die körperliche und geistige Leistungsfähigkeit mindestens 50% beeinträchtigt ist. Unserer Meinung nach ist es nicht sinnvoll diese Leistung zu versichern. ";
 
		/// <summary>
		/// kh3TT again refers to day 10 as the point where recovery money becomes graded. The day
		/// count sits inside the sentence, so a change to it means editing the literal in each
		/// block.
		/// </summary>
		public static string kh3TT => "Liegt man nach einem Unfall im Krankenhaus wird für jeden Tag das vereinbarte Krankenhaustagegeld gezahlt. Zusätzlich erhält man Genesungsgeld für die Tage im Krankenhaus. Das Genesungsgeld wird jedoch ab dem 10. Tag nur noch abgestuft gezahlt. ";
 
		public static string utg3TT => "Sie erhalten täglich diese Summe nach einem Unfall, unabhängig ob Sie im Krankenhaus liegen oder zu Hause krank geschrieben sind. ";
 
		public static string utgeur3TT => "Geben Sie hier die Höhe des Unfall-Krankentagegeldes ein. ";
 
		public static string plz3TT => "Die Postleitzahl Ihrer Wohnung wird für die Risikobeurteilung / Beitragsberechnung für einzelne Versicherer benötigt. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Zur Zeit benötigt für Neodigital";
 
		public static string beamte3TT => " ";
 
		public static string laufzeit3TT => "Laufzeiten von 3 Jahren führen bei einigen Versicherungen zu einem Beitragsnachlässen von 10%. ";
 
		public static string besondere_zw3TT => " ";
 
		public static string gliedertaxe_zw3TT => " ";
 
		/// <summary>
		/// kindvorsorge3TT and vskindvorsorge3TT keep the paired notes. The first depends on age
		/// alone; the second also depends on kindvorsorge being set to yes.
		/// </summary>
		public static string kindvorsorge3TT => "Über den Zusatzbaustein kann eine Einmalzahlung für den Eintritt bestimmte Krankheiten vereinbart werden. Ein Abschluss dieses Zusatzbausteines ist für Kinder ab der vollendeten 6. Lebenswoche bis zum Abschluss des 17. Lebensjahres möglich. (Krebs, chronisches Nierenversagen, multiple Sklerose, Organtransplantationen) <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen wenn Person jünger als 18 Jahre ist";
 
		public static string vskindvorsorge3TT => "Wählen Sie die gewünschte Versicherungssumme <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen wenn Person jünger als 18 Jahre ist und &quot;kindvorsorge&quot; auf JA steht";
 
		public static string krebs3TT => " <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		public static string schlaganfall3TT => " <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		public static string raucher3TT => "Nichtraucher ist wer in den letzten 12 Monaten vor Antragsstellung kein Nikotin aktiv zu sich genommen hat. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Ist für die Tarife mit Einschluss Schwere Krankheiten nötig (z .B. Domcura). Nur anzeigen wenn &quot;krebs&quot; oder &quot;schlaganfall&quot; auf JA steht.";
 
		public static string schwerekrankheitenvs3TT => "Diese Einmalzahlung wir geleistet bei erstmaliger Diagnose von fortgeschrittener Krebserkrankung, Schlaganfall oder Herzinfarkt. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Ist für die Tarife mit Einschluss Schwere Krankheiten nötig (z .B. Domcura). Nur anzeigen wenn &quot;krebs&quot; oder &quot;schlaganfall&quot; auf JA steht.";
 
		public static string assistance3TT => "Damit werden unter anderem, aber nicht abschließend, folgende Assistance-Leistungen mitversichert: Mahlzeitendienst; Wohnungsreinigung; Fahrdienst zu Ärzten/Behörden; 24-Stunden-Pflegenotruf; Tag- und Nachtwache für 48 Stunden; Vermittlung einer Tierbetreuung <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		public static string knoche3NTT => "Es gibt nur wenig Anbieter die nach einem Unfall bestimmte Knochenbrüche mit einer Einmalzahlung abfinden. Sie finden diese Leistungen im Berechnungsergebnis im Leistungsvergleich und noch näher beschrieben im Bedingungswerk des Anbieters. ";
 
		public static string rente3TT => "Nach einem Unfall wird die vereinbarte Rente lebenslang gezahlt, allerdings erst ab einem Invaliditätsgrad von 50 Prozent. Unserer Meinung ist diese Leistung sehr teuer zu versichern. Sie sollten statt dessen eine höhere Grundsumme versichern, da gibt es auch schon ab 1% Invalidität mehr Leistung. ";
 
		public static string gliedertaxe3TT => "Wenn Sie z .B. für die Stimme eine hohe Entschädigung eingeben, können Sie wählen wie das Ergebnis dargestellt werden soll. Entweder wird die Grundsumme erhöht bis die Leistungen erreicht werden, oder die Grundsumme bleibt gleich und die Tarife werden ausgeblendet, die Ihre Vorgaben nicht erfüllen. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Je nach Rechnerkonfiguration wird die Gliedertaxe abfrage mit angezeigt.";
 
		public static string gliedereur3TT => "Preiswerte Tarife beziehen ihre Leistungen meist auf die Standardleistungen. Sie sollten hier unsere Empfehlung wählen und dann je nach Beruf und Bedarf einzelne Leistungen erhöhen. Die maximalen Leistungen schränken den Vergleich stark ein, finden aber die leistungsstärksten Tarife. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Je nach Rechnerkonfiguration wird die Gliedertaxe Abfrage mit angezeigt.";
 
		/// <summary>
		/// The block with suffix 4 starts here with anz4TT and follows the same order of stems as
		/// the earlier blocks.
		/// </summary>
		public static string anz4TT => " ";
 
		public static string name4TT => " ";
 
		public static string grund4TT => "Diese Summe sollte bei etwa dem 2-3 fachen des Jahresbruttoverdienstes liegen. Je nach gewählter Progression steigt die Entschädigungsleistung bei Invalidität progressiv an. ";
 
		public static string tt4TT => " ";
 
		public static string mm4TT => " ";
 
		public static string jj4TT => " ";
 
		public static string geschlecht4TT => " ";
 
		public static string beruf_master4TT => "Geben Sie Ihre Berufsbezeichnung oder nur einen Teilbegriff ein und wählen Sie den passenden Eintrag aus der Liste. ";
 
		/// <summary>
		/// prog4TT is the same recommendation text again; no block differs in the progression
		/// values it mentions.
		/// </summary>
		public static string prog4TT => "Wer vor allem im oberen Invaliditätsbereich gut abgesichert sein will sollte eine hohe Progression wählen. Empfehlen würden wir aber hier 225% oder 350%. Schauen Sie sich bitte dazu auch die Infografik an. ";
 
		public static string voll4TT => "Die max. Leistung bei 100% Invalidität. ";
 
		public static string tod4TT => "Kommt man durch einen Unfall zu Tode, wird die vereinbarte Leistung gezahlt. ";
 
		public static string ueber4TT => "Diese Leistung wird in der Regel nach 6 Monaten gezahlt, wenn die körperliche und geistige Leistungsfähigkeit mindestens 50% beeinträchtigt ist. Unserer Meinung nach ist es nicht sinnvoll diese Leistung zu versichern. ";
 
		public static string kh4TT => "Liegt man nach einem Unfall im Krankenhaus wird für jeden Tag das vereinbarte Krankenhaustagegeld gezahlt. Zusätzlich erhält man Genesungsgeld für die Tage im Krankenhaus. Das Genesungsgeld wird jedoch ab dem 10. Tag nur noch abgestuft gezahlt. ";
 
		public static string utg4TT => "Sie erhalten täglich diese Summe nach einem Unfall, unabhängig ob Sie im Krankenhaus liegen oder zu Hause krank geschrieben sind. ";
 
		public static string utgeur4TT => "Geben Sie hier die Höhe des Unfall-Krankentagegeldes ein. ";
 
		/// <summary>
		/// plz4TT keeps its developer note inside the returned string. Every display of this key
		/// therefore includes the note unless the consumer strips the markup.
		/// </summary>
		public static string plz4TT => "Die Postleitzahl Ihrer Wohnung wird für die Risikobeurteilung / Beitragsberechnung für einzelne Versicherer benötigt. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Zur Zeit benötigt für Neodigital";
 
		public static string beamte4TT => " ";
 
		public static string laufzeit4TT => "Laufzeiten von 3 Jahren führen bei einigen Versicherungen zu einem Beitragsnachlässen von 10%. ";
 
		public static string besondere_zw4TT => " ";
 
		public static string gliedertaxe_zw4TT => " ";
 
		public static string kindvorsorge4TT => "Über den Zusatzbaustein kann eine Einmalzahlung für den Eintritt bestimmte Krankheiten vereinbart werden. Ein Abschluss dieses Zusatzbausteines ist für Kinder ab der vollendeten 6. Lebenswoche bis zum Abschluss des 17. Lebensjahres möglich. (Krebs, chronisches Nierenversagen, multiple Sklerose, Organtransplantationen) <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen wenn Person jünger als 18 Jahre ist";
 
		public static string vskindvorsorge4TT => "Wählen Sie die gewünschte Versicherungssumme <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen wenn Person jünger als 18 Jahre ist und &quot;kindvorsorge&quot; auf JA steht";
 
		public static string krebs4TT => " <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		public static string schlaganfall4TT => " <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		/// <summary>
		/// raucher4TT and schwerekrankheitenvs4TT share one note, as in the earlier blocks. Both
		/// depend on krebs or schlaganfall being set to yes.
		/// </summary>
		public static string raucher4TT => "Nichtraucher ist wer in den letzten 12 Monaten vor Antragsstellung kein Nikotin aktiv zu sich genommen hat. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Ist für die Tarife mit Einschluss Schwere Krankheiten nötig (z .B. Domcura). Nur anzeigen wenn &quot;krebs&quot; oder &quot;schlaganfall&quot; auf JA steht.";
 
		public static string schwerekrankheitenvs4TT => "Diese Einmalzahlung wir geleistet bei erstmaliger Diagnose von fortgeschrittener Krebserkrankung, Schlaganfall oder Herzinfarkt. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Ist für die Tarife mit Einschluss Schwere Krankheiten nötig (z .B. Domcura). Nur anzeigen wenn &quot;krebs&quot; oder &quot;schlaganfall&quot; auf JA steht.";
 
		public static string assistance4TT => "Damit werden unter anderem, aber nicht abschließend, folgende Assistance-Leistungen mitversichert: Mahlzeitendienst; Wohnungsreinigung; Fahrdienst zu Ärzten/Behörden; 24-Stunden-Pflegenotruf; Tag- und Nachtwache für 48 Stunden; Vermittlung einer Tierbetreuung <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		public static string knoche4NTT => "Es gibt nur wenig Anbieter die nach einem Unfall bestimmte Knochenbrüche mit einer Einmalzahlung abfinden. Sie finden diese Leistungen im Berechnungsergebnis im Leistungsvergleich und noch näher beschrieben im Bedingungswerk des Anbieters. ";
 
		public static string rente4TT => "Nach einem Unfall wird die vereinbarte Rente lebenslang gezahlt, allerdings erst ab einem Invaliditätsgrad von 50 Prozent. Unserer Meinung ist diese Leistung sehr teuer zu versichern. Sie sollten statt dessen eine höhere Grundsumme versichern, da gibt es auch schon ab 1% Invalidität mehr Leistung. ";
 
		public static string gliedertaxe4TT => "Wenn Sie z .B. für die Stimme eine hohe Entschädigung eingeben, können Sie wählen wie das Ergebnis dargestellt werden soll. Entweder wird die Grundsumme erhöht bis die Leistungen erreicht werden, oder die Grundsumme bleibt gleich und die Tarife werden ausgeblendet, die Ihre Vorgaben nicht erfüllen. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Je nach Rechnerkonfiguration wird die Gliedertaxe abfrage mit angezeigt.";
 
		public static string gliedereur4TT => "Preiswerte Tarife beziehen ihre Leistungen meist auf die Standardleistungen. Sie sollten hier unsere Empfehlung wählen und dann je nach Beruf und Bedarf einzelne Leistungen erhöhen. Die maximalen Leistungen schränken den Vergleich stark ein, finden aber die leistungsstärksten Tarife. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Je nach Rechnerkonfiguration wird die Gliedertaxe Abfrage mit angezeigt.";
 
		/// <summary>
		/// The block with suffix 5 starts here; anz5TT and name5TT return a single space like their
		/// counterparts.
		/// </summary>
		public static string anz5TT => " ";
 
		public static string name5TT => " ";
 
		public static string grund5TT => "Diese Summe sollte bei etwa dem 2-3 fachen des Jahresbruttoverdienstes liegen. Je nach gewählter Progression steigt die Entschädigungsleistung bei Invalidität progressiv an. ";
 
		public static string tt5TT => " ";
 
		public static string mm5TT => " ";
 
		public static string jj5TT => " ";
 
		public static string geschlecht5TT => " ";
 
		public static string beruf_master5TT => "Geben Sie Ihre Berufsbezeichnung oder nur einen Teilbegriff ein und wählen Sie den passenden Eintrag aus der Liste. ";
 
		/// <summary>
		/// prog5TT keeps the reference to an infographic. The class does not link to the graphic;
		/// the text only mentions it.
		/// </summary>
		public static string prog5TT => "Wer vor allem im oberen Invaliditätsbereich gut abgesichert sein will sollte eine hohe Progression wählen. Empfehlen würden wir aber hier 225% oder 350%. Schauen Sie sich bitte dazu auch die Infografik an. ";
 
		public static string voll5TT => "Die max. Leistung bei 100% Invalidität. ";
 
		public static string tod5TT => "Kommt man durch einen Unfall zu Tode, wird die vereinbarte Leistung gezahlt. ";
 
		public static string ueber5TT => "Diese Leistung wird in der Regel nach 6 Monaten gezahlt, wenn die körperliche und geistige Leistungsfähigkeit mindestens 50% beeinträchtigt ist. Unserer Meinung nach ist es nicht sinnvoll diese Leistung zu versichern. ";
 
		public static string kh5TT => "Liegt man nach einem Unfall im Krankenhaus wird für jeden Tag das vereinbarte Krankenhaustagegeld gezahlt. Zusätzlich erhält man Genesungsgeld für die Tage im Krankenhaus. Das Genesungsgeld wird jedoch ab dem 10. Tag nur noch abgestuft gezahlt. ";
 
		public static string utg5TT => "Sie erhalten täglich diese Summe nach einem Unfall, unabhängig ob Sie im Krankenhaus liegen oder zu Hause krank geschrieben sind. ";
 
		public static string utgeur5TT => "Geben Sie hier die Höhe des Unfall-Krankentagegeldes ein. ";
 
		public static string plz5TT => "Die Postleitzahl Ihrer Wohnung wird für die Risikobeurteilung / Beitragsberechnung für einzelne Versicherer benötigt. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Zur Zeit benötigt für Neodigital";
 
		public static string beamte5TT => " ";
 
		public static string laufzeit5TT => "Laufzeiten von 3 Jahren führen bei einigen Versicherungen zu einem Beitragsnachlässen von 10%. ";
 
		public static string besondere_zw5TT => " ";
 
		public static string gliedertaxe_zw5TT => " ";
 
		/// <summary>
		/// kindvorsorge5TT again lists the illnesses in parentheses after the age range. The list
		/// is descriptive text only.
		/// </summary>
		public static string kindvorsorge5TT => "Über den Zusatzbaustein kann eine Einmalzahlung für den Eintritt bestimmte Krankheiten vereinbart werden. Ein Abschluss dieses Zusatzbausteines ist für Kinder ab der vollendeten 6. Lebenswoche bis zum Abschluss des 17. Lebensjahres möglich. (Krebs, chronisches Nierenversagen, multiple Sklerose, Organtransplantationen) <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen wenn Person jünger als 18 Jahre ist";
 
		public static string vskindvorsorge5TT => "Wählen Sie die gewünschte Versicherungssumme <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen wenn Person jünger als 18 Jahre ist und &quot;kindvorsorge&quot; auf JA steht";
 
		public static string krebs5TT => " <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		public static string schlaganfall5TT => " <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		public static string raucher5TT => "Nichtraucher ist wer in den letzten 12 Monaten vor Antragsstellung kein Nikotin aktiv zu sich genommen hat. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Ist für die Tarife mit Einschluss Schwere Krankheiten nötig (z .B. Domcura). Nur anzeigen wenn &quot;krebs&quot; oder &quot;schlaganfall&quot; auf JA steht.";
 
		public static string schwerekrankheitenvs5TT => "Diese Einmalzahlung wir geleistet bei erstmaliger Diagnose von fortgeschrittener Krebserkrankung, Schlaganfall oder Herzinfarkt. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Ist für die Tarife mit Einschluss Schwere Krankheiten nötig (z .B. Domcura). Nur anzeigen wenn &quot;krebs&quot; oder &quot;schlaganfall&quot; auf JA steht.";
 
		public static string assistance5TT => "Damit werden unter anderem, aber nicht abschließend, folgende Assistance-Leistungen mitversichert: Mahlzeitendienst; Wohnungsreinigung; Fahrdienst zu Ärzten/Behörden; 24-Stunden-Pflegenotruf; Tag- und Nachtwache für 48 Stunden; Vermittlung einer Tierbetreuung <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		/// <summary>
		/// knoche5NTT uses the NTT ending, matching the other knoche keys.
		/// </summary>
		public static string knoche5NTT => "Es gibt nur wenig Anbieter die nach einem Unfall bestimmte Knochenbrüche mit einer Einmalzahlung abfinden. Sie finden diese Leistungen im Berechnungsergebnis im Leistungsvergleich und noch näher beschrieben im Bedingungswerk des Anbieters. ";
 
		public static string rente5TT => "Nach einem Unfall wird die vereinbarte Rente lebenslang gezahlt, allerdings erst ab einem Invaliditätsgrad von 50 Prozent. Unserer Meinung ist diese Leistung sehr teuer zu versichern. Sie sollten statt dessen eine höhere Grundsumme versichern, da gibt es auch schon ab 1% Invalidität mehr Leistung. ";
 
		public static string gliedertaxe5TT => "Wenn Sie z .B. für die Stimme eine hohe Entschädigung eingeben, können Sie wählen wie das Ergebnis dargestellt werden soll. Entweder wird die Grundsumme erhöht bis die Leistungen erreicht werden, oder die Grundsumme bleibt gleich und die Tarife werden ausgeblendet, die Ihre Vorgaben nicht erfüllen. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Je nach Rechnerkonfiguration wird die Gliedertaxe abfrage mit angezeigt.";
 
		public static string gliedereur5TT => "Preiswerte Tarife beziehen ihre Leistungen meist auf die Standardleistungen. Sie sollten hier unsere Empfehlung wählen und dann je nach Beruf und Bedarf einzelne Leistungen erhöhen. Die maximalen Leistungen schränken den Vergleich stark ein, finden aber die leistungsstärksten Tarife. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Je nach Rechnerkonfiguration wird die Gliedertaxe Abfrage mit angezeigt.";
 
		/// <summary>
		/// The block with suffix 6 starts here. It has the same members and texts as the five
		/// blocks above.
		/// </summary>
		public static string anz6TT => " ";
 
		public static string name6TT => " ";
 
		public static string grund6TT => "Diese Summe sollte bei etwa dem 2-3 fachen des Jahresbruttoverdienstes liegen. Je nach gewählter Progression steigt die Entschädigungsleistung bei Invalidität progressiv an. ";
 
		public static string tt6TT => " ";
 
		public static string mm6TT => " ";
 
		public static string jj6TT => " ";
 
		public static string geschlecht6TT => " ";
 
		public static string beruf_master6TT => "Geben Sie Ihre Berufsbezeichnung oder nur einen Teilbegriff ein und wählen Sie den passenden Eintrag aus der Liste. ";
 
		public static string prog6TT => "Wer vor allem im oberen Invaliditätsbereich gut abgesichert sein will sollte eine hohe Progression wählen. Empfehlen würden wir aber hier 225% oder 350%. Schauen Sie sich bitte dazu auch die Infografik an. ";
 
		public static string voll6TT => "Die max. Leistung bei 100% Invalidität. ";
 
		public static string tod6TT => "Kommt man durch einen Unfall zu Tode, wird die vereinbarte Leistung gezahlt. ";
 
		public static string ueber6TT => "Diese Leistung wird in der Regel nach 6 Monaten gezahlt, wenn die körperliche und geistige Leistungsfähigkeit mindestens 50% beeinträchtigt ist. Unserer Meinung nach ist es nicht sinnvoll diese Leistung zu versichern. ";
 
		/// <summary>
		/// kh6TT repeats the hospital allowance text with the threshold at day 10.
		/// </summary>
		public static string kh6TT => "Liegt man nach einem Unfall im Krankenhaus wird für jeden Tag das vereinbarte Krankenhaustagegeld gezahlt. Zusätzlich erhält man Genesungsgeld für die Tage im Krankenhaus. Das Genesungsgeld wird jedoch ab dem 10. Tag nur noch abgestuft gezahlt. ";
 
		public static string utg6TT => "Sie erhalten täglich diese Summe nach einem Unfall, unabhängig ob Sie im Krankenhaus liegen oder zu Hause krank geschrieben sind. ";
 
		public static string utgeur6TT => "Geben Sie hier die Höhe des Unfall-Krankentagegeldes ein. ";
 
		public static string plz6TT => "Die Postleitzahl Ihrer Wohnung wird für die Risikobeurteilung / Beitragsberechnung für einzelne Versicherer benötigt. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Zur Zeit benötigt für Neodigital";
 
		public static string beamte6TT => " ";
 
		public static string laufzeit6TT => "Laufzeiten von 3 Jahren führen bei einigen Versicherungen zu einem Beitragsnachlässen von 10%. ";
 
		public static string besondere_zw6TT => " ";
 
		public static string gliedertaxe_zw6TT => " ";
 
		public static string kindvorsorge6TT => "Über den Zusatzbaustein kann eine Einmalzahlung für den Eintritt bestimmte Krankheiten vereinbart werden. Ein Abschluss dieses Zusatzbausteines ist für Kinder ab der vollendeten 6. Lebenswoche bis zum Abschluss des 17. Lebensjahres möglich. (Krebs, chronisches Nierenversagen, multiple Sklerose, Organtransplantationen) <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen wenn Person jünger als 18 Jahre ist";
 
		public static string vskindvorsorge6TT => "Wählen Sie die gewünschte Versicherungssumme <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen wenn Person jünger als 18 Jahre ist und &quot;kindvorsorge&quot; auf JA steht";
 
		public static string krebs6TT => " <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		public static string schlaganfall6TT => " <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		/// <summary>
		/// raucher6TT repeats the 12-month non-smoker definition. The period is stated only inside
		/// the sentence.
		/// </summary>
		public static string raucher6TT => "Nichtraucher ist wer in den letzten 12 Monaten vor Antragsstellung kein Nikotin aktiv zu sich genommen hat. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Ist für die Tarife mit Einschluss Schwere Krankheiten nötig (z .B. Domcura). Nur anzeigen wenn &quot;krebs&quot; oder &quot;schlaganfall&quot; auf JA steht.";
 
		public static string schwerekrankheitenvs6TT => "Diese Einmalzahlung wir geleistet bei erstmaliger Diagnose von fortgeschrittener Krebserkrankung, Schlaganfall oder Herzinfarkt. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Ist für die Tarife mit Einschluss Schwere Krankheiten nötig (z .B. Domcura). Nur anzeigen wenn &quot;krebs&quot; oder &quot;schlaganfall&quot; auf JA steht.";
 
		public static string assistance6TT => "Damit werden unter anderem, aber nicht abschließend, folgende Assistance-Leistungen mitversichert: Mahlzeitendienst; Wohnungsreinigung; Fahrdienst zu Ärzten/Behörden; 24-Stunden-Pflegenotruf; Tag- und Nachtwache für 48 Stunden; Vermittlung einer Tierbetreuung <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		public static string knoche6NTT => "Es gibt nur wenig Anbieter die nach einem Unfall bestimmte Knochenbrüche mit einer Einmalzahlung abfinden. Sie finden diese Leistungen im Berechnungsergebnis im Leistungsvergleich und noch näher beschrieben im Bedingungswerk des Anbieters. ";
 
		public static string rente6TT => "Nach einem Unfall wird die vereinbarte Rente lebenslang gezahlt, allerdings erst ab einem Invaliditätsgrad von 50 Prozent. Unserer Meinung ist diese Leistung sehr teuer zu versichern. Sie sollten statt dessen eine höhere Grundsumme versichern, da gibt es auch schon ab 1% Invalidität mehr Leistung. ";
 
		public static string gliedertaxe6TT => "Wenn Sie z .B. für die Stimme eine hohe Entschädigung eingeben, können Sie wählen wie das Ergebnis dargestellt werden soll. Entweder wird die Grundsumme erhöht bis die Leistungen erreicht werden, oder die Grundsumme bleibt gleich und die Tarife werden ausgeblendet, die Ihre Vorgaben nicht erfüllen. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Je nach Rechnerkonfiguration wird die Gliedertaxe abfrage mit angezeigt.";
 
		public static string gliedereur6TT => "Preiswerte Tarife beziehen ihre Leistungen meist auf die Standardleistungen. Sie sollten hier unsere Empfehlung wählen und dann je nach Beruf und Bedarf einzelne Leistungen erhöhen. Die maximalen Leistungen schränken den Vergleich stark ein, finden aber die leistungsstärksten Tarife. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Je nach Rechnerkonfiguration wird die Gliedertaxe Abfrage mit angezeigt.";
 
		/// <summary>
		/// The block with suffix 7 starts here, from anz7TT through gliedereur7TT, in the same
		/// field order.
		/// </summary>
		public static string anz7TT => " ";
 
		public static string name7TT => " ";
 
		public static string grund7TT => "Diese Summe sollte bei etwa dem 2-3 fachen des Jahresbruttoverdienstes liegen. Je nach gewählter Progression steigt die Entschädigungsleistung bei Invalidität progressiv an. ";
 
		public static string tt7TT => " ";
 
		public static string mm7TT => " ";
 
		public static string jj7TT => " ";
 
		public static string geschlecht7TT => " ";
 
		public static string beruf_master7TT => "Geben Sie Ihre Berufsbezeichnung oder nur einen Teilbegriff ein und wählen Sie den passenden Eintrag aus der Liste. ";
 
		public static string prog7TT => "Wer vor allem im oberen Invaliditätsbereich gut abgesichert sein will sollte eine hohe Progression wählen. Empfehlen würden wir aber hier 225% oder 350%. Schauen Sie sich bitte dazu auch die Infografik an. ";
 
		public static string voll7TT => "Die max. Leistung bei 100% Invalidität. ";
 
		public static string tod7TT => "Kommt man durch einen Unfall zu Tode, wird die vereinbarte Leistung gezahlt. ";
 
		public static string ueber7TT => "Diese Leistung wird in der Regel nach 6 Monaten gezahlt, wenn die körperliche und geistige Leistungsfähigkeit mindestens 50% beeinträchtigt ist. Unserer Meinung nach ist es nicht sinnvoll diese Leistung zu versichern. ";
 
		public static string kh7TT => "Liegt man nach einem Unfall im Krankenhaus wird für jeden Tag das vereinbarte Krankenhaustagegeld gezahlt. Zusätzlich erhält man Genesungsgeld für die Tage im Krankenhaus. Das Genesungsgeld wird jedoch ab dem 10. Tag nur noch abgestuft gezahlt. ";
 
		public static string utg7TT => "Sie erhalten täglich diese Summe nach einem Unfall, unabhängig ob Sie im Krankenhaus liegen oder zu Hause krank geschrieben sind. ";
 
		public static string utgeur7TT => "Geben Sie hier die Höhe des Unfall-Krankentagegeldes ein. ";
 
		public static string plz7TT => "Die Postleitzahl Ihrer Wohnung wird für die Risikobeurteilung / Beitragsberechnung für einzelne Versicherer benötigt. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Zur Zeit benötigt für Neodigital";
 
		public static string beamte7TT => " ";
 
		/// <summary>
		/// laufzeit7TT repeats the three-year term and 10% reduction. Neither figure is held as a
		/// separate value that could be read or changed apart from the text.
		/// </summary>
		public static string laufzeit7TT => "Laufzeiten von 3 Jahren führen bei einigen Versicherungen zu einem Beitragsnachlässen von 10%. ";
 
		public static string besondere_zw7TT => " ";
 
		public static string gliedertaxe_zw7TT => " ";
 
		public static string kindvorsorge7TT => "Über den Zusatzbaustein kann eine Einmalzahlung für den Eintritt bestimmte Krankheiten vereinbart werden. Ein Abschluss dieses Zusatzbausteines ist für Kinder ab der vollendeten 6. Lebenswoche bis zum Abschluss des 17. Lebensjahres möglich. (Krebs, chronisches Nierenversagen, multiple Sklerose, Organtransplantationen) <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen wenn Person jünger als 18 Jahre ist";
 
		public static string vskindvorsorge7TT => "Wählen Sie die gewünschte Versicherungssumme <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen wenn Person jünger als 18 Jahre ist und &quot;kindvorsorge&quot; auf JA steht";
 
		public static string krebs7TT => " <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		public static string schlaganfall7TT => " <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		public static string raucher7TT => "Nichtraucher ist wer in den letzten 12 Monaten vor Antragsstellung kein Nikotin aktiv zu sich genommen hat. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Ist für die Tarife mit Einschluss Schwere Krankheiten nötig (z .B. Domcura). Nur anzeigen wenn &quot;krebs&quot; oder &quot;schlaganfall&quot; auf JA steht.";
 
		public static string schwerekrankheitenvs7TT => "Diese Einmalzahlung wir geleistet bei erstmaliger Diagnose von fortgeschrittener Krebserkrankung, Schlaganfall oder Herzinfarkt. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Ist für die Tarife mit Einschluss Schwere Krankheiten nötig (z .B. Domcura). Nur anzeigen wenn &quot;krebs&quot; oder &quot;schlaganfall&quot; auf JA steht.";
 
		public static string assistance7TT => "Damit werden unter anderem, aber nicht abschließend, folgende Assistance-Leistungen mitversichert: Mahlzeitendienst; Wohnungsreinigung; Fahrdienst zu Ärzten/Behörden; 24-Stunden-Pflegenotruf; Tag- und Nachtwache für 48 Stunden; Vermittlung einer Tierbetreuung <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		public static string knoche7NTT => "Es gibt nur wenig Anbieter die nach einem Unfall bestimmte Knochenbrüche mit einer Einmalzahlung abfinden. Sie finden diese Leistungen im Berechnungsergebnis im Leistungsvergleich und noch näher beschrieben im Bedingungswerk des Anbieters. ";
 
		public static string rente7TT => "Nach einem Unfall wird die vereinbarte Rente lebenslang gezahlt, allerdings erst ab einem Invaliditätsgrad von 50 Prozent. Unserer Meinung ist diese Leistung sehr teuer zu versichern. Sie sollten statt dessen eine höhere Grundsumme versichern, da gibt es auch schon ab 1% Invalidität mehr Leistung. ";
 
		/// <summary>
		/// gliedertaxe7TT keeps the lowercase "abfrage" in its note, unlike gliedereur7TT below.
		/// Searches for the note text should ignore case to find both.
		/// </summary>
		public static string gliedertaxe7TT => "Wenn Sie z .B. für die Stimme eine hohe Entschädigung eingeben, können Sie wählen wie das Ergebnis dargestellt werden soll. Entweder wird die Grundsumme erhöht bis die Leistungen erreicht werden, oder die Grundsumme bleibt gleich und die Tarife werden ausgeblendet, die Ihre Vorgaben nicht erfüllen. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Je nach Rechnerkonfiguration wird die Gliedertaxe abfrage mit angezeigt.";
 
		public static string gliedereur7TT => "Preiswerte Tarife beziehen ihre Leistungen meist auf die Standardleistungen. Sie sollten hier unsere Empfehlung wählen und dann je nach Beruf und Bedarf einzelne Leistungen erhöhen. Die maximalen Leistungen schränken den Vergleich stark ein, finden aber die leistungsstärksten Tarife. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Je nach Rechnerkonfiguration wird die Gliedertaxe Abfrage mit angezeigt.";
 
		/// <summary>
		/// The block with suffix 8 starts here and repeats the texts of blocks 1 to 7.
		/// </summary>
		public static string anz8TT => " ";
 
		public static string name8TT => " ";
 
		public static string grund8TT => "Diese Summe sollte bei etwa dem 2-3 fachen des Jahresbruttoverdienstes liegen. Je nach gewählter Progression steigt die Entschädigungsleistung bei Invalidität progressiv an. ";
 
		public static string tt8TT => " ";
 
		public static string mm8TT => " ";
 
		public static string jj8TT => " ";
 
		public static string geschlecht8TT => " ";
 
		public static string beruf_master8TT => "Geben Sie Ihre Berufsbezeichnung oder nur einen Teilbegriff ein und wählen Sie den passenden Eintrag aus der Liste. ";
 
		public static string prog8TT => "Wer vor allem im oberen Invaliditätsbereich gut abgesichert sein will sollte eine hohe Progression wählen. Empfehlen würden wir aber hier 225% oder 350%. Schauen Sie sich bitte dazu auch die Infografik an. ";
 
		public static string voll8TT => "Die max. Leistung bei 100% Invalidität. ";
 
		public static string tod8TT => "Kommt man durch einen Unfall zu Tode, wird die vereinbarte Leistung gezahlt. ";
 
		/// <summary>
		/// ueber8TT repeats the six-month and 50% conditions and the opinion against insuring this
		/// benefit.
		/// </summary>
		public static string ueber8TT => "Diese Leistung wird in der Regel nach 6 Monaten gezahlt, wenn die körperliche und geistige Leistungsfähigkeit mindestens 50% beeinträchtigt ist. Unserer Meinung nach ist es nicht sinnvoll diese Leistung zu versichern. ";
 
		public static string kh8TT => "Liegt man nach einem Unfall im Krankenhaus wird für jeden Tag das vereinbarte Krankenhaustagegeld gezahlt. Zusätzlich erhält man Genesungsgeld für die Tage im Krankenhaus. Das Genesungsgeld wird jedoch ab dem 10. Tag nur noch abgestuft gezahlt. ";
 
		public static string utg8TT => "Sie erhalten täglich diese Summe nach einem Unfall, unabhängig ob Sie im Krankenhaus liegen oder zu Hause krank geschrieben sind. ";
 
		public static string utgeur8TT => "Geben Sie hier die Höhe des Unfall-Krankentagegeldes ein. ";
 
		public static string plz8TT => "Die Postleitzahl Ihrer Wohnung wird für die Risikobeurteilung / Beitragsberechnung für einzelne Versicherer benötigt. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Zur Zeit benötigt für Neodigital";
 
		public static string beamte8TT => " ";
 
		public static string laufzeit8TT => "Laufzeiten von 3 Jahren führen bei einigen Versicherungen zu einem Beitragsnachlässen von 10%. ";
 
		public static string besondere_zw8TT => " ";
 
		public static string gliedertaxe_zw8TT => " ";
 
		/// <summary>
		/// kindvorsorge8TT repeats the under-18 note. An age check, if one is wanted, has to be
		/// made by whatever code uses this text.
		/// </summary>
		public static string kindvorsorge8TT => "Über den Zusatzbaustein kann eine Einmalzahlung für den Eintritt bestimmte Krankheiten vereinbart werden. Ein Abschluss dieses Zusatzbausteines ist für Kinder ab der vollendeten 6. Lebenswoche bis zum Abschluss des 17. Lebensjahres möglich. (Krebs, chronisches Nierenversagen, multiple Sklerose, Organtransplantationen) <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen wenn Person jünger als 18 Jahre ist";
 
		public static string vskindvorsorge8TT => "Wählen Sie die gewünschte Versicherungssumme <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen wenn Person jünger als 18 Jahre ist und &quot;kindvorsorge&quot; auf JA steht";
 
		public static string krebs8TT => " <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		public static string schlaganfall8TT => " <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		public static string raucher8TT => "Nichtraucher ist wer in den letzten 12 Monaten vor Antragsstellung kein Nikotin aktiv zu sich genommen hat. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Ist für die Tarife mit Einschluss Schwere Krankheiten nötig (z .B. Domcura). Nur anzeigen wenn &quot;krebs&quot; oder &quot;schlaganfall&quot; auf JA steht.";
 
		public static string schwerekrankheitenvs8TT => "Diese Einmalzahlung wir geleistet bei erstmaliger Diagnose von fortgeschrittener Krebserkrankung, Schlaganfall oder Herzinfarkt. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Ist für die Tarife mit Einschluss Schwere Krankheiten nötig (z .B. Domcura). Nur anzeigen wenn &quot;krebs&quot; oder &quot;schlaganfall&quot; auf JA steht.";
 
		public static string assistance8TT => "Damit werden unter anderem, aber nicht abschließend, folgende Assistance-Leistungen mitversichert: Mahlzeitendienst; Wohnungsreinigung; Fahrdienst zu Ärzten/Behörden; 24-Stunden-Pflegenotruf; Tag- und Nachtwache für 48 Stunden; Vermittlung einer Tierbetreuung <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		public static string knoche8NTT => "Es gibt nur wenig Anbieter die nach einem Unfall bestimmte Knochenbrüche mit einer Einmalzahlung abfinden. Sie finden diese Leistungen im Berechnungsergebnis im Leistungsvergleich und noch näher beschrieben im Bedingungswerk des Anbieters. ";
 
		public static string rente8TT => "Nach einem Unfall wird die vereinbarte Rente lebenslang gezahlt, allerdings erst ab einem Invaliditätsgrad von 50 Prozent. Unserer Meinung ist diese Leistung sehr teuer zu versichern. Sie sollten statt dessen eine höhere Grundsumme versichern, da gibt es auch schon ab 1% Invalidität mehr Leistung. ";
 
		public static string gliedertaxe8TT => "Wenn Sie z .B. für die Stimme eine hohe Entschädigung eingeben, können Sie wählen wie das Ergebnis dargestellt werden soll. Entweder wird die Grundsumme erhöht bis die Leistungen erreicht werden, oder die Grundsumme bleibt gleich und die Tarife werden ausgeblendet, die Ihre Vorgaben nicht erfüllen. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Je nach Rechnerkonfiguration wird die Gliedertaxe abfrage mit angezeigt.";
 
		public static string gliedereur8TT => "Preiswerte Tarife beziehen ihre Leistungen meist auf die Standardleistungen. Sie sollten hier unsere Empfehlung wählen und dann je nach Beruf und Bedarf einzelne Leistungen erhöhen. Die maximalen Leistungen schränken den Vergleich stark ein, finden aber die leistungsstärksten Tarife. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Je nach Rechnerkonfiguration wird die Gliedertaxe Abfrage mit angezeigt.";
 
		/// <summary>
		/// The block with suffix 9 is the last numbered block. It ends at gliedereur9TT, and the
		/// unnumbered keys follow after it.
		/// </summary>
		public static string anz9TT => " ";
 
		public static string name9TT => " ";
 
		public static string grund9TT => "Diese Summe sollte bei etwa dem 2-3 fachen des Jahresbruttoverdienstes liegen. Je nach gewählter Progression steigt die Entschädigungsleistung bei Invalidität progressiv an. ";
 
		public static string tt9TT => " ";
 
		public static string mm9TT => " ";
 
		public static string jj9TT => " ";
 
		public static string geschlecht9TT => " ";
 
		public static string beruf_master9TT => "Geben Sie Ihre Berufsbezeichnung oder nur einen Teilbegriff ein und wählen Sie den passenden Eintrag aus der Liste. ";
 
		public static string prog9TT => "Wer vor allem im oberen Invaliditätsbereich gut abgesichert sein will sollte eine hohe Progression wählen. Empfehlen würden wir aber hier 225% oder 350%. Schauen Sie sich bitte dazu auch die Infografik an. ";
 
		public static string voll9TT => "Die max. Leistung bei 100% Invalidität. ";
 
		public static string tod9TT => "Kommt man durch einen Unfall zu Tode, wird die vereinbarte Leistung gezahlt. ";
 
		public static string ueber9TT => "Diese Leistung wird in der Regel nach 6 Monaten gezahlt, wenn die körperliche und geistige Leistungsfähigkeit mindestens 50% beeinträchtigt ist. Unserer Meinung nach ist es nicht sinnvoll diese Leistung zu versichern. ";
 
		public static string kh9TT => "Liegt man nach einem Unfall im Krankenhaus wird für jeden Tag das vereinbarte Krankenhaustagegeld gezahlt. Zusätzlich erhält man Genesungsgeld für die Tage im Krankenhaus. Das Genesungsgeld wird jedoch ab dem 10. Tag nur noch abgestuft gezahlt. ";
 
		public static string utg9TT => "Sie erhalten täglich diese Summe nach einem Unfall, unabhängig ob Sie im Krankenhaus liegen oder zu Hause krank geschrieben sind. ";
 
		public static string utgeur9TT => "Geben Sie hier die Höhe des Unfall-Krankentagegeldes ein. ";
 
		/// <summary>
		/// plz9TT is the last copy of the postcode text and its note.
		/// </summary>
		public static string plz9TT => "Die Postleitzahl Ihrer Wohnung wird für die Risikobeurteilung / Beitragsberechnung für einzelne Versicherer benötigt. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Zur Zeit benötigt für Neodigital";
 
		public static string beamte9TT => " ";
 
		public static string laufzeit9TT => "Laufzeiten von 3 Jahren führen bei einigen Versicherungen zu einem Beitragsnachlässen von 10%. ";
 
		public static string besondere_zw9TT => " ";
 
		public static string gliedertaxe_zw9TT => " ";
 
		public static string kindvorsorge9TT => "Über den Zusatzbaustein kann eine Einmalzahlung für den Eintritt bestimmte Krankheiten vereinbart werden. Ein Abschluss dieses Zusatzbausteines ist für Kinder ab der vollendeten 6. Lebenswoche bis zum Abschluss des 17. Lebensjahres möglich. (Krebs, chronisches Nierenversagen, multiple Sklerose, Organtransplantationen) <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen wenn Person jünger als 18 Jahre ist";
 
		public static string vskindvorsorge9TT => "Wählen Sie die gewünschte Versicherungssumme <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen wenn Person jünger als 18 Jahre ist und &quot;kindvorsorge&quot; auf JA steht";
 
		public static string krebs9TT => " <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		public static string schlaganfall9TT => " <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		public static string raucher9TT => "Nichtraucher ist wer in den letzten 12 Monaten vor Antragsstellung kein Nikotin aktiv zu sich genommen hat. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Ist für die Tarife mit Einschluss Schwere Krankheiten nötig (z .B. Domcura). Nur anzeigen wenn &quot;krebs&quot; oder &quot;schlaganfall&quot; auf JA steht.";
 
		public static string schwerekrankheitenvs9TT => "Diese Einmalzahlung wir geleistet bei erstmaliger Diagnose von fortgeschrittener Krebserkrankung, Schlaganfall oder Herzinfarkt. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Ist für die Tarife mit Einschluss Schwere Krankheiten nötig (z .B. Domcura). Nur anzeigen wenn &quot;krebs&quot; oder &quot;schlaganfall&quot; auf JA steht.";
 
		public static string assistance9TT => "Damit werden unter anderem, aber nicht abschließend, folgende Assistance-Leistungen mitversichert: Mahlzeitendienst; Wohnungsreinigung; Fahrdienst zu Ärzten/Behörden; 24-Stunden-Pflegenotruf; Tag- und Nachtwache für 48 Stunden; Vermittlung einer Tierbetreuung <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Nur anzeigen bei Person ab 18 Jahre";
 
		/// <summary>
		/// knoche9NTT is the final key with the NTT ending.
		/// </summary>
		public static string knoche9NTT => "Es gibt nur wenig Anbieter die nach einem Unfall bestimmte Knochenbrüche mit einer Einmalzahlung abfinden. Sie finden diese Leistungen im Berechnungsergebnis im Leistungsvergleich und noch näher beschrieben im Bedingungswerk des Anbieters. ";
 
		public static string rente9TT => "Nach einem Unfall wird die vereinbarte Rente lebenslang gezahlt, allerdings erst ab einem Invaliditätsgrad von 50 Prozent. Unserer Meinung ist diese Leistung sehr teuer zu versichern. Sie sollten statt dessen eine höhere Grundsumme versichern, da gibt es auch schon ab 1% Invalidität mehr Leistung. ";
 
		public static string gliedertaxe9TT => "Wenn Sie z .B. für die Stimme eine hohe Entschädigung eingeben, können Sie wählen wie das Ergebnis dargestellt werden soll. Entweder wird die Grundsumme erhöht bis die Leistungen erreicht werden, oder die Grundsumme bleibt gleich und die Tarife werden ausgeblendet, die Ihre Vorgaben nicht erfüllen. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Je nach Rechnerkonfiguration wird die Gliedertaxe abfrage mit angezeigt.";
 
		/// <summary>
		/// gliedereur9TT closes the numbered blocks. Any stem added to one block has to be added to
		/// all nine to keep them parallel.
		/// </summary>
		public static string gliedereur9TT => "Preiswerte Tarife beziehen ihre Leistungen meist auf die Standardleistungen. Sie sollten hier unsere Empfehlung wählen und dann je nach Beruf und Bedarf einzelne Leistungen erhöhen. Die maximalen Leistungen schränken den Vergleich stark ein, finden aber die leistungsstärksten Tarife. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Je nach Rechnerkonfiguration wird die Gliedertaxe Abfrage mit angezeigt.";
 
		/// <summary>
		/// telefonberatungTT, fehlendeadresseTT, subheader_kombirabattTT and kombirabatt_infotextTT
		/// carry no digit suffix and return a single space. They belong to the whole form rather
		/// than to one numbered block.
		/// </summary>
		public static string telefonberatungTT => " ";
 
		public static string fehlendeadresseTT => " ";
 
		public static string subheader_kombirabattTT => " ";
 
		public static string kombirabatt_infotextTT => " ";
 
		/// <summary>
		/// kombirabatteTT asks which contracts the user already holds or plans to take out, and
		/// states that more contracts with one company lower the price. The Kr keys below each hold
		/// the text for one such contract.
		/// </summary>
		public static string kombirabatteTT => "Welche Verträge haben Sie schon oder haben vor, sie zu versichern? Je mehr Verträge Sie bei einer Gesellschaft haben, umso günstiger wird der Preis. ";
 
		/// <summary>
		/// Each of the ten keys from KrPHVTT to KrRSTT returns the same "click here if you already
		/// have or want to apply for this insurance" sentence. Changing the wording means editing
		/// all ten literals. The letter groups after Kr are left as they stand.
		/// </summary>
		public static string KrPHVTT => "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
 
		public static string KrTIETT => "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
 
		public static string KrHUGTT => "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
 
		public static string KrOELTT => "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
 
		public static string KrWGTT => "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
 
		public static string KrWGGLSTT => "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
 
		public static string KrHRTT => "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
 
		public static string KrHRGLSTT => "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
 
		public static string KrUNFTT => "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
 
		/// <summary>
		/// KrRSTT is the last of the ten Kr keys and matches the other nine exactly.
		/// </summary>
		public static string KrRSTT => "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
 
		/// <summary>
		/// HauptP_addTT offers a preselection to simplify the comparison. Its note says it shows
		/// predefined company lists, is not needed in normal use and has no effect on the
		/// comparison result.
		/// </summary>
		public static string HauptP_addTT => "Wählen Sie eine Vorauswahl um den Vergleich zu vereinfachen. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> dient zur Anzeige von vordefinierte Gesellschaftslisten, nicht notwendig im normalen Gebrauch (keine Auswirkung auf Vergleichsergebnis)";
 
		/// <summary>
		/// einsTT tells the user that entering nothing yields the full result, from which matching
		/// tariffs can be chosen in the benefit comparison. An empty input here means no filter,
		/// not an error.
		/// </summary>
		public static string einsTT => "Wählen Sie hier die gewünschten Vorgaben zu Ihrem Schutz. Wenn Sie nichts eingeben, erhalten Sie das volle Ergebnis und können dann im Leistungsvergleich passende Tarife wählen. ";
 
		/// <summary>
		/// berg_vTT starts the _vTT group, one text per optional benefit inclusion. This one lists
		/// costs for search, rescue or recovery, transport to hospital, return transport home and
		/// repatriation after death abroad.
		/// </summary>
		public static string berg_vTT => "Ersatz der Kosten für Such-, Rettungs- oder Bergungseinsätze, Transport ins Krankenhaus, Kosten für Rücktransport zum Heimatort, Überführung bei Todesfall im Ausland ";
 
		/// <summary>
		/// gift_vTT states that invalidity caused by smoke poisoning is also covered.
		/// </summary>
		public static string gift_vTT => "Bei Invalidität durch Rauchvergiftungen wird auch geleistet. ";
 
		/// <summary>
		/// alk_vTT states that accidents under the influence of alcohol are covered up to a stated
		/// blood alcohol limit, traffic accidents included. The limit itself is not part of the
		/// text, so the text depends on a value shown next to it.
		/// </summary>
		public static string alk_vTT => "Unfälle durch Trunkenheit sind mitversichert bis zu angegebenen Promillegrenze. (Es wird auch bei Verkehrsunfällen geleistet) ";
 
		/// <summary>
		/// stral_vTT consists only of an example, a faulty X-ray device, and does not repeat what
		/// is covered. It relies on the field label for context.
		/// </summary>
		public static string stral_vTT => "z .B. bei einem defekten Röntgengerät. ";
 
		public static string tauch_vTT => "Wenn beim Tauchen eine Gesundheitsschädigung entsteht wird geleistet. ";
 
		public static string rett_vTT => "Wenn Sie z .B. bei einem Verkehrsunfall versuchen Menschen oder Sachen zu retten und kommen dabei zu Schaden. ";
 
		/// <summary>
		/// kgif_vTT limits the extra poisoning cover to children up to 14 years of age. The age is
		/// text only, like the other age limits here.
		/// </summary>
		public static string kgif_vTT => "In der Kinderunfall-Versicherung bei Kindern bis zu 14 Jahre ist zusätzlich die Vergiftung in Folge Einnahme fester oder flüssiger Stoffe durch den Schlund mitversichert. ";
 
		public static string schul_vTT => "Bei einer Umschulung werden diese Kosten ersetzt. ";
 
		/// <summary>
		/// sofo_vTT describes an immediate payment of the transition benefit amount after
		/// especially severe accidents, with the final compensation paid no earlier than 12 months
		/// later. The 12 months appear only in the wording.
		/// </summary>
		public static string sofo_vTT => "Bei besonders schweren Unfällen (z .B. Querschnittslähmung, wird i.d.R. der Betrag der Übergangsleistungen sofort bezahlt, die entgültige Entschädigung frühestens nach 12 Monaten) ";
 
		public static string haus_vTT => "Durch eine Invalidität benötigen Sie eine Haushalthilfe. Bis zu einer bestimmten Summe werden die Kosten erstattet. ";
 
		public static string zahn_vTT => "Zahnersatz nach einem Unfall wird bei diesem Einschluss gezahlt. ";
 
		/// <summary>
		/// insekt_vTT covers infections from insect bites and uses tick-borne Lyme disease as its
		/// example.
		/// </summary>
		public static string insekt_vTT => "Versicherungsschutz besteht auch bei Infektionskrankheiten infolge von Insektenstichen z .B. Borreliose (Zeckenbiss). ";
 
		/// <summary>
		/// leiupd_vTT describes a clause that automatically keeps older contracts at the current
		/// level of benefits.
		/// </summary>
		public static string leiupd_vTT => "Leistungen in Versicherungsverträgen entwickeln sich ständig weiter. So sind vor Jahren abgeschlossene Verträge leistungsmäßig schlechter. Mit dieser sinnvollen Klausel bleiben Sie automatisch auf dem aktuellsten Stand. ";
 
		public static string nahr_vTT => "Wenn Sie deswegen im Krankenhaus liegen, erhalten Sie auch die entsprechende Leistung (KH-Tagegeld, oder gar eine Invaliditätsleistung) ";
 
		/// <summary>
		/// gtax_vTT explains that the invalidity table assigns a percentage to each lost or
		/// unusable body part. Its example is an eye that some insurers rate at 100% instead of
		/// 50%, which doubles the invalidity degree credited for that loss.
		/// </summary>
		public static string gtax_vTT => "Hier werden Prozente festgelegt für jedes verlustige oder unbrauchbare Körperteil. Einige Versicherungen erkennen z .B. beim Verlust eines Auges nicht 50% sondern 100% Invalidität an. ";
 
		/// <summary>
		/// mitw_vTT breaks the line with a self-closing &lt;br /&gt; where other texts use
		/// &lt;br&gt;; both render as a line break in HTML. It says the benefit is reduced only
		/// when the share of a pre-existing illness exceeds the stated percentage, and gives an
		/// example of poor sight in the right eye.
		/// </summary>
		public static string mitw_vTT => "Haben bestehende Krankheiten beim Unfall mitgewirkt, mindert sich die Leistung nur dann, wenn der Mitwirkungsanteil der Krankheit mehr als die angegebenen Prozente beträgt.<br />Bsp: Wenn Sie auf dem rechten Auge schlecht sehen und von rechts angefahren werden, liegt der Mitwirkungsanteil des Auges am Unfall sehr hoch. Somit wird nur ein Teil der Leistung gezahlt. ";
 
		/// <summary>
		/// frist_vTT says invalidity usually has to be established within 12 to 15 months and that
		/// some insurers allow longer.
		/// </summary>
		public static string frist_vTT => "Die Invalidität muss normalerweise nach 12-15 Monate feststehen, einige Gesellschaften lassen Ihnen dazu mehr Zeit. ";
 
		/// <summary>
		/// kap_vTT states that for accidents after a stated age the invalidity benefit is paid as a
		/// pension instead of a lump sum. The age limit is not in the text.
		/// </summary>
		public static string kap_vTT => "Bei Unfällen nach dem angegebenen Alter wird die Invaliditätsleistung als Rente erbracht und nicht mehr als Einmalzahlung. ";
 
		/// <summary>
		/// ngeld_vTT describes a payment when a child cannot attend school after an accident. Its
		/// note says the field has no effect on the comparison result and has two spaces before the
		/// parenthesis.
		/// </summary>
		public static string ngeld_vTT => "Nach einem Unfall bei Schulunfähigkeit gibt es die vereinbarte Leistung. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font>  (keine Auswirkung auf Vergleichsergebnis)";
 
		public static string kraft_vTT => "Entsteht durch schweres Heben z .B. ein Leistenbruch wäre dies mitversichert. ";
 
		/// <summary>
		/// eigen_vTT covers accidents caused by reflexes or typical body movements. It warns that
		/// without this inclusion an accident requires a sudden external event that causes lasting
		/// harm to health against the person's will.
		/// </summary>
		public static string eigen_vTT => "Unfälle, die durch Reflexbewegung oder typische Bewegung des Körpers entstehen. ACHTUNG: Ohne diesen Einschluss liegt nur dann ein Unfall vor, wenn jemand durch ein plötzlich von außen auf den Körper wirkendes Ereignis unfreiwillig eine dauerhafte Gesundheitsschädigung erleidet. ";
 
		/// <summary>
		/// room_vTT is the last member. It describes an allowance toward a parent's overnight stay
		/// while a child is in hospital after an accident.
		/// </summary>
		public static string room_vTT => "Ist ein Kind nach einem Unfall im Krankenhaus, wird für ein Elternteil ein Zuschuß für dessen Übernachtung gezahlt. ";
	}
}
