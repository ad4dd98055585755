/*
 * Holds a DAX index series for charting, loaded from a CSV resource, together with a list of
 * market events and the German texts passed into them. The constructor reads the resource through
 * DatenreihenHelper and takes two series from it: the raw index values and a Wertzuwachs series.
 * It then builds the event list and pins each event to the index value of the first data point
 * dated after it. GetWert and GetWertZuwachs look up a single point by exact date in one of the
 * two series and fall back to 0. Range and result properties such as Von, Bis, RWert and Jahre are
 * plain settable state.
 */
namespace Finanzplaner.Data.DAX
{
	using System;
	using System.Collections.Generic;
	using Finanzplaner.Rechner;

	public sealed class DaxChartData
	{
		public DaxChartData()
		{
			// The helper lives only for this constructor. ReadResource is called first, and
			// Rohdaten and GetWertzuwachs are then read from the same helper instance.
			var helper = new DatenreihenHelper();
			helper.ReadResource("Finanzplaner.Daten.Datenreihen.DAX.csv");
			// Preset selection runs from March 2003 to March 2009. Punkte_von, Punkte_bis and the
			// other result properties are not derived from these dates here.
			Von = new DateTime(2003, 3, 1);
			Bis = new DateTime(2009, 3, 1);
			// Daten is what GetWert and the YPos loop below search.
			Daten = helper.Rohdaten();
			// DatenWertzuwachs is read only by GetWertZuwachs within this class.
			DatenWertzuwachs = helper.GetWertzuwachs();
			// Entries are not in date order (the 2007 subprime entry follows the 2008 ones), and
			// nothing below depends on their order. Each entry takes a heading and a body text as
			// its first two arguments. The last four pass literal headings because their body
			// texts have no Ü counterpart. The four trailing numbers are passed through unchanged.
			Ereignisse = new List<DAXChartErgebnisseToolTip>
			{
				new DAXChartErgebnisseToolTip(TextSchwarzerMontagÜ, TextSchwarzerMontag, new DateTime(1987, 10, 19), -25, 0, 30, 0),
				new DAXChartErgebnisseToolTip(TextGolfkriegÜ, TextGolfkrieg, new DateTime(1990, 7, 17), -50, 0, 30, 0),
				new DAXChartErgebnisseToolTip(TextPutschÜ, TextPutsch, new DateTime(1991, 8, 19), -25, 0, 30, 0),
				new DAXChartErgebnisseToolTip(TextEWSAttackeÜ, TextEWSAttacke, new DateTime(1992, 1, 1), -25, 0, 30, 0),
				new DAXChartErgebnisseToolTip(TextPesoKriseÜ, TextPesoKrise, new DateTime(1995, 1, 1), -25, 0, 30, 0),
				new DAXChartErgebnisseToolTip(TextAsienkriseÜ, TextAsienkrise, new DateTime(1997, 10, 28), 0, 0, 30, 0),
				new DAXChartErgebnisseToolTip(TextRusslandkriseÜ, TextRusslandkrise, new DateTime(1998, 8, 1), -25, 0, 50, 0),
				new DAXChartErgebnisseToolTip(TextBlaseAmNeuenMarktÜ, TextBlaseAmNeuenMarkt, new DateTime(2000, 1, 1), 0, 0, 15, 0),
				new DAXChartErgebnisseToolTip(TextAnschlagWorldTradeCenterÜ, TextAnschlagWorldTradeCenter, new DateTime(2001, 9, 11), 0, 0, 40, 0),
				new DAXChartErgebnisseToolTip(TextIrakKrieg2003Ü, TextIrakKrieg2003, new DateTime(2003, 3, 1), -10, 0, 30, 0),
				new DAXChartErgebnisseToolTip(TextIKB2008Ü, TextIKB2008, new DateTime(2008, 3, 1), 0, 20, 35, 0),
				new DAXChartErgebnisseToolTip(TextSeptember2008Ü, TextSeptember2008, new DateTime(2008, 9, 1), 0, 20, 30, 0),
				new DAXChartErgebnisseToolTip(TextSuprimekriseÜ, TextSuprimekrise, new DateTime(2007, 6, 1), 30, -10, 30, 0),
				new DAXChartErgebnisseToolTip(TextFukoshimakriseÜ, TextFukoshimakrise, new DateTime(2011, 3, 1), 60, 10, 20, 0),
				new DAXChartErgebnisseToolTip(TextEuroSuldenkriseÜ, TextEuroSuldenkrise, new DateTime(2011, 8, 1), -25, 20, 40, 0),
				new DAXChartErgebnisseToolTip(TextEZBPumpeÜ, TextEZBPumpe, new DateTime(2012, 1, 1), -30, 0, 30, 0),
				new DAXChartErgebnisseToolTip(Text201508Ü, Text201508, new DateTime(2015, 8, 24), -30, 0, 60, 0),
				new DAXChartErgebnisseToolTip(Text201606Ü, Text201606, new DateTime(2016, 6, 1), 0, 0, 30, 0),
				new DAXChartErgebnisseToolTip("Oktober 2017", Text2017, new DateTime(2017, 7, 1), 0, 0, 30, 0),
				new DAXChartErgebnisseToolTip("Dezember 2018", Text2018, new DateTime(2018, 12, 1), 0, 0, 30, 0),
				new DAXChartErgebnisseToolTip("Dezember 2019", Text2019, new DateTime(2019, 12, 1), 0, 0, 30, 0),
				new DAXChartErgebnisseToolTip("März 2020", Text2020, new DateTime(2020, 3, 1), 0, 0, 30, 0)
			};

			// For each event the series is scanned from the start, and the first point in list
			// order whose Date is later than the event date supplies YPos. In the worst case this
			// costs events times points comparisons.
			foreach (var ereignis in Ereignisse)
			{
				foreach (var punkt in Daten)
				{
					// The comparison is strict, so an event dated 2003-03-01 skips a point dated
					// exactly 2003-03-01 and takes the next one. If no point is later, the loop
					// finds nothing and YPos keeps whatever value it already had.
					if (punkt.Date > ereignis.Datum)
					{
						ereignis.YPos = punkt.Wert;
						// Stopping at the first match keeps later points from overwriting YPos.
						break;
					}
				}
			}
		}

		/// <summary>
		/// Replacing this list after construction does not move YPos values that have already been
		/// set on the events.
		/// </summary>
		public List<DatenPunktCompact> Daten { get; set; }

		public List<DatenPunktCompact> DatenWertzuwachs { get; set; }

		/// <summary>
		/// Nothing in this class checks that Von is not after Bis.
		/// </summary>
		public DateTime Von { get; set; }

		public DateTime Bis { get; set; }

		/// <summary>
		/// Punkte_von through Stand are never set by the constructor, so they start at 0, false or
		/// null until assigned.
		/// </summary>
		public double Punkte_von { get; set; }

		public double Punkte_bis { get; set; }

		public double RWert { get; set; }

		public double DWert { get; set; }

		public int Jahre { get; set; }

		public int Monate { get; set; }

		public bool IsVisible { get; set; }

		public string Stand { get; set; }

		/// <summary>
		/// Filled once in the constructor with YPos already set. Events added later get no YPos
		/// from this class.
		/// </summary>
		public List<DAXChartErgebnisseToolTip> Ereignisse { get; set; }

		/// <summary>
		/// This and the other text properties return a fixed literal on every access and hold no
		/// state.
		/// </summary>
		public string WichtigerHinweis => "Allgemein: Quelle: Deutsche Börse AG. Der Deutsche Aktienindex (DAX) der Deutsche Börse AG ist ein Performanceindex, der die Wertentwicklung eines Portefeuilles von 30 Standardwerten abbildet. Der Index wird seit Ende 1987 originär berechnet; weiter zurückliegende Werte wurden von der Deutsche Börse AG durch Verkettung mit dem Aktienindex der Börsenzeitung ermittelt, bei dem es sich ab 1981 um einen ungewogenen Performanceindex und davor um einen Kursindex handelt.";

		public string HinweisWertzuwachs1 => "Der Berechnung des durchschnittlichen und des kumulierten Wertzuwachs liegt keine reale Kapitalanlage oder Investition zu Grunde. Sie dient lediglich als Illustration der positiven wie negativen Entwicklungsperioden im Dax-Performanceindex.";

		public string HinweisWertzuwachs2 => "Bei der Berechnung des durchschnittlichen und des kumulierten Wertzuwachs wird die Punktedifferenz im Dax-Performanceindex, die zwischen zwei  beliebigen Monatsendständen liegt, umgerechnet in eine dem Effektivzins gleichende  Renditekennziffer, hier 'Wertzuwachs' genannt. In der Realität anfallende Gebühren, Kosten, Spesen sowie Steuern wurden nicht berücksichtigt.";

		/// <summary>
		/// Body texts and their Ü-suffixed headings come in pairs. The constructor passes the
		/// heading first and the body second to each DAXChartErgebnisseToolTip.
		/// </summary>
		public string TextSchwarzerMontag => "Der Crash an der Wall Street führte auch bei DAX zu einem dramatischen Rückgang: Der DAX brach von Anfang Oktober bis Mitte November um über 30% ein. Die Erholung dauerte 2 Jahre.";

		public string TextSchwarzerMontagÜ => "19.10.1987 Black Monday";

		public string TextGolfkrieg => "Als Saddam Hussein irakische Truppen in Richtung Kuwait schickte, störte das an der Börse kaum jemanden. Der DAX zeigte am Tag darauf sogar ein neues Allzeithoch. Als Hussein jedoch am 2. August seinen Truppen befiehlt, die Grenze zu überschreiten, schießt der Ölpreis in die Höhe, Dow und DAX fallen in den Keller. Es folgen Monate des Krieges, in denen die USA und ihre Verbündeten in der Operation 'Wüstensturm' ab dem 16. Januar 1991 irakische Truppen wieder auf das eigene Territorium zurückdrängen. Bis hierhin hatte der DAX 30% verloren. Bis Sommer 1991 machte das deutsche Börsenbarometer wieder 25% gut.";

		public string TextGolfkriegÜ => "17. Juli 1990 - 1991 Kuwaitkrise-Golfkrieg";

		public string TextRusslandkrise => "Zwei Hiobsbotschaften schocken die Börsen weltweit – der Zusammenbruch des Hedge-Fonds LTCM (Long-Term Capital Management) und die Währungskrise in Russland. Der DAX stürzt zwischen Juli und Oktober 1998 auf ein  Minus von fast 40%. Mitte 1999 starten die Börsen zur Rally in die nächste große Hausse.";

		public string TextRusslandkriseÜ => "August 1998 LTCM Pleite und Russlandkrise";

		public string TextEWSAttacke => "Der Finanzmarktprofi George Soros spekuliert mit Milliarden gegen das britische Pfund – und gewinnt. Die Bank von England schafft es trotz Stützungskäufen nicht, die Abwertung zu stoppen. Folge: Großbritannien verlässt das Europäische Währungssystem (EWS). Damit wackelt das gesamte Paritätengitter, das die bilateralen Wechselkurse der Mitgliedsländer untereinander festzurrt. Aus Furcht vor einem Zusammenbruch brechen die Aktienmärkte zwischen Sommer und Herbst 1992 um 20% ein.";

		public string TextEWSAttackeÜ => "1992 EWS-Attacke gegen das Pfund";

		public string TextPesoKrise => "Turbulenzen auf den mexikanischen Finanzmärkten führen zu einer Währungskrise. Der Peso fällt ins Bodenlose. Das Land gerät in einen Strudel von Kursstürzen, hohen Dollar-Transfers ins Ausland und Milliardenverlusten bei Neuinvestitionen. Die Geldknappheit trifft Verbraucher und Unternehmen gleichermaßen. Aus der Währungskrise wird ein Wirtschaftsabschwung. Der Internationale Währungsfonds (IWF) hilft mit 17,8 Milliarden Dollar, die höchste Summe, die je ein Staat bis dahin erhielt. Der DAX bricht Anfang 1995 um mehr als 10% ein.";

		public string TextPesoKriseÜ => "1995 Peso-(Tequila)-Krise";

		public string TextAnschlagWorldTradeCenter => "Am Tag der Anschläge auf das World Trade Center gehen die internationalen Indizes in die Knie, der DAX verliert innerhalb weniger Tage rund 20%.";

		public string TextAnschlagWorldTradeCenterÜ => "11.9.2001 Anschlag auf das WTC";

		/// <summary>
		/// Environment.NewLine starts the closing sentence on a new line using the platform's line
		/// break. Because of the concatenation, a new string is built on each access.
		/// </summary>
		public string TextIKB2008 => "Die Finanzkrise fordert ihr nächstes Opfer. Die Mittelstandsbank IKB muss mehrere Male von seiner Großaktionärin KfW gestützt werden. Für das Geschäftsjahr 2007/08 erwartet die IKB einen Verlust von 800 Millionen Euro. Die BayernLB muss möglicherweise ihren Abschreibungsbedarf auf vier Milliarden Euro verdoppeln, und die Gesamtbelastung für die deutschen Kreditinstitute könnte sich laut einer Schätzung der Bankenaufsicht auf 75 Milliarden bis 90 Milliarden Euro belaufen. Daneben flackert die Inflation wieder auf: Der Preisauftrieb beschleunigt sich im März wegen der Teuerung bei Benzin und Lebensmitteln spürbar, die Verbraucherpreise kletterten um 3,1% im Vergleich zum Vorjahr." + Environment.NewLine + "All dies setzt den DAX unter Druck: Der DAX sinkt im März 2008 um fast 8%.";

		public string TextIKB2008Ü => "März 2008 IKB und BayernLB";

		public string TextIrakKrieg2003 => "Kurz nach Beginn des Irakkrieges verliert der DAX an einem Tag gut 6%. Danach geht’s langsam wieder bergauf.";

		public string TextIrakKrieg2003Ü => "März 2003 Irakkrieg";

		public string TextBlaseAmNeuenMarkt => "Nach einem beispiellosen Höhenflug der Technikaktien platzt die Internetblase – Unternehmen gehen pleite, Anleger werden nervös, die teilweise grotesk hohen Bewertungen kleinster Firmen stürzen in den Keller. Der Neue Markt verliert bis zum Tiefpunkt mehr als 90% an Wert. Der Neue Markt kann sich von diesem Verfall nie mehr erholen – die Deutsche Börse beerdigt ihn im Juni 2003. ";

		public string TextBlaseAmNeuenMarktÜ => "2000 – 2003 Krise am Neuen Markt";

		public string TextPutsch => "Altkommunisten putschen in Moskau gegen den Sowjetpräsidenten Michail Gorbatschow, der DAX bricht um 9,4% ein.";

		public string TextPutschÜ => "19.8.1991 Putsch in Moskau";

		public string TextSuprimekrise => "Seit Mitte 2007 setzen die Auswirkungen der US-Hypothekenmarktkrise die internationalen Finanzmärkte unter Druck. Ausgegangen ist sie vom amerikanischen Immobilienmarkt, wo die Häuserpreise nach jahrelangem Boom eingebrochen waren. Einkommensschwache Hauskäufer, von niedrigen Zinsen und großzügiger Kreditvergabe angelockt, können die Raten nicht mehr zahlen. Banken müssen Milliardenbeträge abschreiben, gleichzeitig gerät das Geschäft mit riskanten US-Hypothekenkrediten in Schieflage. Es etablierte sich der Begriff Subprime (zweitklassig) oder Ramsch-Hypotheken. Den Banken brachen die Einnahmen weg. In der Folge darbt die komplette Finanzindustrie. In Deutschland sind vor allem die IKB und die BayernLB betroffen. Einen Höhepunkt erreichen die Auswirkungen an den Finanzmärkten im September 2008 mit der Lehman-Pleite. Nur zwei Wochen später droht gleich vier europäischen Banken der Zusammenbruch: der Münchener Hypo Real Estate, der belgischen Großbank Fortis, dem belgischen Immobilienfinanzierer Dexia und der britischen Hypothekenbank Bradford & Bingley. Nach mehreren großen Bankpleiten und Verstaatlichungen von Finanzinstituten bricht das Vertrauen der Anleger. Trotz Ankündigung von Rettungspaketen mehrerer Regierungen stürzt der DAX unter 5.000 Punkte. Die Lage beruhigt sich etwas, nachdem die großen internationalen Zentralbanken gemeinsame Zinssenkungen beschließen.";

		public string TextSuprimekriseÜ => "2007 – 2011 US-Subprime- und weltweite Bankenkrise";

		public string TextSeptember2008 => "Im September 2008 spitzt sich die Finanzkrise weiter zu. Gleich vier europäischen Banken droht der Zusammenbruch: der Münchener Hypo Real Estate, der belgischen Großbank Fortis, dem belgischen Immobilienfinanzierer Dexia und der britischen Hypothekenbank Bradford & Bingley. Doch der wirkliche Tiefschlag folgt, als nach zähen Verhandlungen der US-Kongress den 700 Milliarden Dollar schweren Rettungsplan der Regierung für den Finanzsektor ablehnt. Daraufhin brechen weltweit die Börsen ein. Der Dow-Jones verliert 770 Punkte – der höchste Tagesverlust in seiner Geschichte.";

		public string TextSeptember2008Ü => "September 2008 Europäischen Banken droht der Zusammenbruch";

		public string TextAsienkrise => "Bedingt durch massive Kreditaufnahmen und hohe Investitionen schaukelt sich die Asien-Krise auf. Die thailändische Börse kollabiert  und zieht andere ostasiatische Handelsplätze wie Malaysia mit in die Tiefe. Auf Grund der regionalen Verflechtungen wurde Japan mit in die Misere gezogen, was schließlich auch zu Kursstürzen in Westeuropa und den USA führte. Im Höhepunkt der Krise im Oktober 1997 brach der DAX innerhalb weniger Handelstage um ca. 25% ein.";

		public string TextAsienkriseÜ => "28.10.1997 Asien-Krise";

		/// <summary>
		/// The wording matches TextSeptember2008 and TextSeptember2008Ü, and these are separate
		/// literals, so editing one pair does not change the other.
		/// </summary>
		public string TextBankenkrise => "Im September 2008 spitzt sich die Finanzkrise weiter zu. Gleich vier europäischen Banken droht der Zusammenbruch: der Münchener Hypo Real Estate, der belgischen Großbank Fortis, dem belgischen Immobilienfinanzierer Dexia und der britischen Hypothekenbank Bradford & Bingley. Doch der wirkliche Tiefschlag folgt, als nach zähen Verhandlungen der US-Kongress den 700 Milliarden Dollar schweren Rettungsplan der Regierung für den Finanzsektor ablehnt. Daraufhin brechen weltweit die Börsen ein. Der Dow-Jones verliert 770 Punkte – der höchste Tagesverlust in seiner Geschichte.";

		public string TextBankenkriseÜ => "September 2008 Europäischen Banken droht der Zusammenbruch";

		public string TextFukoshimakrise => "Nach einer fast zweijährigen Börsenerholung, beginnend im Februar 2009, erreicht der DAX am 21.02.2011 mit 7.441 Punkten ein neues Jahreshoch. Am 11. März 2011 wird Japan von einem schweren Erdbeben und daraus hervorgehend von einem gewaltigen Tsunami getroffen.  Nachdem am 14. und 15. März die Meldungen über eine mögliche nukleare Katastrophe in der Region Fukushima eskalieren, verliert der DAX binnen 3 Wochen mehr als 1000 Punkte. Nur 2 Monate später erreicht er am 02.05.11 ein neues Jahreshoch bei 7.603 Punkten.";

		public string TextFukoshimakriseÜ => "März 2011 – Fukushima-Krise";

		public string TextEuroSuldenkrise => "Ausgehend von einer Bankenkrise waren die Staaten in Europa und auch die USA gezwungen, den Banken unter die Arme zu greifen. Die Folge waren und sind noch immer stark gestiegene Staatsschulden. Länder wie Griechenland, Italien, Portugal, Irland und Spanien müssen immer höher Zinsen zahlen um die überschuldeten Staatshaushalte zu finanzieren. Die USA verlieren Ihr TOP-Bonitätsrating, ebenso Griechenland und Italien. Nun sorgen die gestiegenen Staatschulden für eine Schuldenmisere,  die wiederum die großen Banken unter Druck setzen. Vom 07.07.11 bis zum 22.09.11 fällt der DAX von fast 7.500 Punkten um fast 2.300 Punkte  auf annähernd 5.200 Punkte. Ein Rückgang  von mehr als 30%. Die Analysten der DZ-Bank haben verschiedene Finanzmarktkrisen analysiert. Fazit: Es dauert durchschnittlich 55 Tage, ehe nach Beginn des Kursabschwungs der Tiefpunkt erreicht war. Aber die Statistiken machen Hoffnung: Der August und September zählen seit Jahrzehnten zu den schwächsten Monaten, ehe im schwankungsvollsten Monat Oktober die Wende nach oben einsetzen kann.";

		public string TextEuroSuldenkriseÜ => "07/2011 Euro- und Schuldenkrise";

		public string TextEZBPumpeÜ => "Dez. 2011 – Feb. 2012: Die EZB pumpt 1,02 Billionen EURO in den Markt";

		public string TextEZBPumpe => "Im Dezember 2011 hatte die EZB zum ersten Mal in ihrer Geschichte Geld für 3 Jahre zu 1% verliehen. 523 Banken liehen sich 489 Mrd. Euro. Am 29.02.12 haben sich wiederum 800 Banken weitere 529,5 Mrd. Euro zu gleich günstigen Konditionen geliehen. Das dieses Kapital nur teilweise verwendet wird um echte Finanzierungslöcher zu stopfen ist klar, denn im gleichen Zeitraum stieg der DAX um fast 18% von 5.700 auf 6.850 Punkte und nimmt Ende Februar 2012 die 7.000-Punkte-Hürde ins Visier. Eine Überhitzung kann drohen. Ähnliches passierte am Anleihemarkt: Wenn sich eine spanische Bank bei der EZB Geld für 1% leihen kann und am Anleihenmarkt 5% erhält, ist das ein lukratives Geschäft. Die EZB hat ihr kurzfristiges Etappenziel erreicht. Die Banken decken sich mit Staatsanleihen aus Spanien und Italien ein. Die EZB muss nicht mehr direkt diese Anleihen kaufen. Dabei schiebt das EZB-Geld das Problem zeitlich nach hinten. In 3 Jahren müssen die Geschäftsbanken das Geld zurückzahlen. Dann müssen neue Käufer für die Staatsanleihen gefunden werden. Auch der Edelmetall-Markt profitiert von den EZB-Geldspritzen. Der Goldpreis kletterte von 1.550 USD je Unze innerhalb von 10 Wochen auf fast 1.800 USD.";

		public string Text201508Ü => "24. August 2015: Furcht vor einer deutlichen Abkühlung der chinesischen Wirtschaft";

		public string Text201508 => "Nach einem besonders bösen Wochenstart fiel der Dax am 24. August 2015 um 476 Punkte unter die psychologisch wichtige Marke von 10.000 Punkten.  Er verlor damit binnen weniger Tage fast seinen ganzen Jahresgewinn. Die Furcht vor einer deutlichen Abkühlung der chinesischen Wirtschaft war wohl der Auslöser, da viele deutsche Dax-Unternehmen vom Export in die Schwellenländer abhängig sind.";

		public string Text201606Ü => "Juni 2016: BREXIT Entscheid";

		public string Text201606 => "Der Volksentscheid in Großbritannien besiegelt mit knapper Mehrheit und zur völligen Überraschung der EU Mitgliedsstaaten, wie auch der Briten selbst, den Austritt Großbritanniens aus der EU.";

		/// <summary>
		/// Text2017 through Text2020 have no Ü heading property. Their headings are written as
		/// literals in the constructor.
		/// </summary>
		public string Text2017 => "Dank florierender US-Märkte: DAX knackt erstmals die 13.000. Der Schritt war ein Teilverdienst der US-Geldpolitik und der damit verbunden weltweiten Spekulation über einen kommenden Wirtschaftsboom.";

		public string Text2018 => "18 Prozent: so tief fiel der DAX allein im Jahr 2018. Grund dafür waren zwei Punkte, zum einen der groß aufgezogene Handelsstreit zwischen den beiden Weltmächten USA und China, zum anderen der sichergeglaubte und so von der britischen Regierung kommunizierte Brexit im folgenden März.";

		public string Text2019 => "Nach einer scharfen Sommerkorrektur begann im August die zweite Anstiegsphase bei 11.400 Zählern. Bis Dezember sollte der Kurs auf über 13.200 ansteigen. Der starke Zuwachs ist auf Entscheidungen der EZB und der US-Notenbanken zurück zu führen, die US-Notenbanken senkten den Zins und die EZB schraubte den negativen Einlagesatz der Banken weiter nach unten.";

		public string Text2020 => "März 2020: Corona-Crash: Experten sprachen von einem 'schwarzen Montag'. Vor allem in Europa hat sich die Situation um den neuartigen Virus verschärft. In allen Ländern waren Maßnahmen nötig, um den Virus einzudämmen und die Weltwirtschaft stand unter Schockstarre. Die deutsche Regierung hat für die hiesigen Unternehmen Corona-Beihilfen beschlossen und zur Verfügung gestellt.";

		public string Bezeichnung => "Langfristiger Trend DAX 30 seit 12/1986";

		/// <summary>
		/// Linear search for a point whose Date equals datum exactly, time of day included, so
		/// asking for 2003-03-01 12:00 misses a point stored at 2003-03-01 00:00. If dates repeat,
		/// the first match wins.
		/// </summary>
		public double GetWert(DateTime datum)
		{
			foreach (var punkt in Daten)
			{
				if (punkt.Date == datum)
				{
					return punkt.Wert;
				}
			}
			// A miss returns 0, which callers cannot tell apart from a stored value of 0.
			return 0;
		}

		/// <summary>
		/// Same exact-date search and 0 fallback as GetWert, but run over DatenWertzuwachs instead
		/// of Daten.
		/// </summary>
		public double GetWertZuwachs(DateTime datum)
		{
			foreach (var punkt in DatenWertzuwachs)
			{
				if (punkt.Date == datum)
				{
					return punkt.Wert;
				}
			}
			return 0;
		}
	}
}
