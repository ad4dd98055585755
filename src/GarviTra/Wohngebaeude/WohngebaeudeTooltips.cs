namespace GarviTra.Wohngebaeude
{
    /// <summary>
    /// hier stehen alle Tooltips für das Eingabefeld wohngebaeude2
    /// </summary>
    public static class WohngebaeudeTooltips
    {
        #region text aus wohngebaeude2.cshtml: 

        // zu tabellenkopf_1 gehört:

        public static string tabellenkopf_1TT
        { get { return " <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Dient nur als Überschrift für die getrennten Eingabemasken siehe vergleichsrechner.example. Diese Feld hat keine Bedeutung für die Berechnung."; } }

        // zu versicherungsschutz gehört:
        public static string versicherungsschutzTT
        { get { return "Wählen Sie die Art des gewünschten Versicherungsschutzes. Wohngebäude für ein bestehendes Haus und Feuerrohbau für einen Neubau. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> bei \"wg\" wird der Wohngebäude-Rechner ganz normal angezeigt, bei \"feu\" werden folgende Felder ausgeblendet und dürfen auch nicht mit übertragen werden: baujahr, san_d, san_h, san_w, san_e, san_k, vorvers5, schaeden5"; } }

        // zu neubau gehört:
        public static string neubauTT
        { get { return "Falls es sich bei dem Gebäude um einen Neubau handelt verwenden Sie bitte den Feuerrohbau-Rechner. "; } }

        // zu neubau_text1 gehört:
        public static string neubau_text1TT
        { get { return " "; } }

        // zu beginn gehört:
        public static string beginnTT
        { get { return "Um die richtige Prämie zu errechnen müssen Sie hier bitte das Jahr des Vertragsbeginn eingeben. <br><span style=\"color:#ff0000; font-weight: bold\">Hinweis zur Prüfung auf Richtigkeit:</span> 4 stellige Zahl, dieses Jahr oder nächstes Jahr"; } }

        // zu plz gehört:
        public static string plzTT
        { get { return "Die PLZ des Risikoortes wird zur genauen Einstufung / Berechnung unbedingt benötigt. <br><span style=\"color:#ff0000; font-weight: bold\">Hinweis zur Prüfung auf Richtigkeit:</span> 5 stellige Zahl"; } }

        // zu gebaeude gehört:
        public static string gebaeudeTT
        { get { return "Füllen Sie die Eingabemaske bitte korrekt aus. Der Rechner wird dann für jede Gesellschaft entweder den benötigten Wert 1914 oder die Wohnfläche je nach Berechnungsvorschrift ermitteln. "; } }

        // zu bauart gehört:
        public static string bauartTT
        { get { return "Die Einstufung ist sehr wichtig. Die meisten Häuser haben BAK 1. Sollten Sie ein Fertigteil- oder Fachwerkhaus haben, achten Sie bitte genau auf die richtige Einstufung. Unter weiche Dachung fällt zB: Schilf, Reed, Stroh. "; } }

        // zu bauart_text_link gehört:
        public static string bauart_text_linkTT
        { get { return " "; } }

        // zu bauart_link gehört:
        public static string bauart_linkTT
        { get { return " "; } }

        // zu Selbstgenutzt gehört:
        public static string SelbstgenutztTT
        { get { return "Wird das Haus selbst bewohnt oder ist es vermietet? "; } }

        // zu baujahr gehört:
        public static string baujahrTT
        { get { return "Das Jahr der Fertigstellung des Hauses. <br><span style=\"color:#ff0000; font-weight: bold\">Hinweis zur Prüfung auf Richtigkeit:</span> 4 stellige Zahl von 1500 bis nächstes Jahr"; } }

        // zu sanierung gehört:
        public static string sanierungTT
        { get { return " "; } }

        // zu san_h gehört:
        public static string san_hTT
        { get { return "Geben Sie hier nur ein Jahr ein, wenn die Heizung wirklich komplett erneuert wurde. <br><span style=\"color:#ff0000; font-weight: bold\">Hinweis zur Prüfung auf Richtigkeit:</span> 4 stellige Zahl (zwischen 1800 und dieses Jahr) oder leer<br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Wenn \"versicherungsschutz\" auf \"feu\" steht, dann nicht mit anzeigen und nicht übermitteln"; } }

        // zu san_w gehört:
        public static string san_wTT
        { get { return "Geben Sie hier nur ein Jahr ein, wenn die Wasserrohre wirklich komplett erneuert wurde. <br><span style=\"color:#ff0000; font-weight: bold\">Hinweis zur Prüfung auf Richtigkeit:</span> 4 stellige Zahl (zwischen 1800 und dieses Jahr) oder leer<br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Wenn \"versicherungsschutz\" auf \"feu\" steht, dann nicht mit anzeigen und nicht übermitteln"; } }

        // zu san_d gehört:
        public static string san_dTT
        { get { return "Geben Sie hier nur ein Jahr ein, wenn das Dach wirklich komplett neu gedeckt wurde. <br><span style=\"color:#ff0000; font-weight: bold\">Hinweis zur Prüfung auf Richtigkeit:</span> 4 stellige Zahl (zwischen 1800 und dieses Jahr) oder leer<br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Wenn \"versicherungsschutz\" auf \"feu\" steht, dann nicht mit anzeigen und nicht übermitteln"; } }

        // zu san_e gehört:
        public static string san_eTT
        { get { return "Geben Sie hier nur ein Jahr ein, wenn die gesamte Elektroanlage wirklich komplett erneuert wurde. <br><span style=\"color:#ff0000; font-weight: bold\">Hinweis zur Prüfung auf Richtigkeit:</span> 4 stellige Zahl (zwischen 1800 und dieses Jahr) oder leer<br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Wenn \"versicherungsschutz\" auf \"feu\" steht, dann nicht mit anzeigen und nicht übermitteln"; } }

        // zu sanierung_speziell gehört:
        public static string sanierung_speziellTT
        { get { return " "; } }

        // zu san_k gehört:
        public static string san_kTT
        { get { return "Kernsanierung bedeutet, dass Dachstuhl, Mauern, Decken, Böden, Putz, Fenster und Türen in einem neuwertigen Zustand versetzt wurden. Grundvoraussetzung ist zudem die komplette Erneuerung des Rohrleitungssystems (Zu- und Ableitungen), der Heizungseinrichtungen, der sanitären Anlagen, der elektrischen Leitungen und der Dacheindeckung. Falls der Sanierungszustand nicht diesen Vorgaben entspricht, besteht für darauf zurückzuführende Schäden kein Versicherungsschutz.) <br><span style=\"color:#ff0000; font-weight: bold\">Hinweis zur Prüfung auf Richtigkeit:</span> 4 stellige Zahl (zwischen 1800 und dieses Jahr) oder leer<br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Wenn \"versicherungsschutz\" auf \"feu\" steht, dann nicht mit anzeigen und nicht übermitteln"; } }

        // zu flaechenangaben gehört:
        public static string flaechenangabenTT
        { get { return " "; } }

        // zu dachart gehört:
        public static string dachartTT
        { get { return "Art des Daches "; } }

        // zu dachgeschoss gehört:
        public static string dachgeschossTT
        { get { return "Welche Aussage trifft am ehesten auf Ihr Dachgeschoss zu. <br><span style=\"color:#ff0000; font-weight: bold\">Hinweis zur Prüfung auf Richtigkeit:</span> wenn \"nicht ausgebaut\" oder \"kein dachgeschoss\" -  muss Wohnfläche Dachgeschoss = 0 sein, wenn \"ausgebaut\" oder \"teilweise ausgebaut\" muss Wohnfläche Dachgeschoss > 0 sein, <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Wird für R+V benötigt."; } }

        // zu geschosse gehört:
        public static string geschosseTT
        { get { return "Wählen Sie die Anzahl Voll-Geschosse über dem Keller bis unters Dach. Keller und Dach zählen nicht mit als Geschoss. <br><span style=\"color:#ff0000; font-weight: bold\">Hinweis zur Prüfung auf Richtigkeit:</span> Muss eine Zahl sein<br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Wird für R+V benötigt."; } }

        // zu wohneh gehört:
        public static string wohnehTT
        { get { return "Eine Wohneinheit ist eine Wohnung mit eigener Eingangstür. <br><span style=\"color:#ff0000; font-weight: bold\">Hinweis zur Prüfung auf Richtigkeit:</span> Muss eine Zahl sein; Gültige Werte: Einfamilienhaus: 1 WE, Zweifamilienhaus: 2 WE, Doppelhaushälfte: 1 WE, Reihenhaus: keine Einschränkung der WE, Doppelhaus: 1 oder 2 WE, Mehrfamilienhaus: 3 WE oder mehr"; } }

        // zu wohnfl_dg gehört:
        public static string wohnfl_dgTT
        { get { return "Definition: Die zu Wohnzwecken genutzte Fläche im Dachgeschoss, einschließlich Wintergarten, Partyräume, Schwimmbad im Haus und Hobbyraum, nicht jedoch Heizungsraum, Vorratsraum und Waschküche. Eine Mischnutzung der vorgenannten Raumflächen wird vollumfänglich der Wohnfläche zugerechnet. <br><span style=\"color:#ff0000; font-weight: bold\">Hinweis zur Prüfung auf Richtigkeit:</span> Muss eine Zahl sein, Wenn > 0 dann muss Dachgeschoss = \"ausgebaut\" oder \"teilweise ausgebaut\" sein, sonst muss Dachgeschoss = \"kein Dachgeschoss\" oder \"nicht ausgebaut\" sein"; } }

        // zu wohnfl_og gehört:
        public static string wohnfl_ogTT
        { get { return "Definition: Die zu Wohnzwecken genutzte Fläche im Erdgeschoss und allen Obergeschossen, einschließlich Wintergarten, Partyräume, Schwimmbad im Haus und Hobbyraum, nicht jedoch Heizungsraum, Vorratsraum und Waschküche. Eine Mischnutzung der vorgenannten Raumflächen wird vollumfänglich der Wohnfläche zugerechnet. <br><span style=\"color:#ff0000; font-weight: bold\">Hinweis zur Prüfung auf Richtigkeit:</span> Muss eine Zahl sein"; } }

        // zu kellerfl gehört:
        public static string kellerflTT
        { get { return "Geben Sie hier die Grundfläche (Länge x Breite) Ihres Kellers an. <br><span style=\"color:#ff0000; font-weight: bold\">Hinweis zur Prüfung auf Richtigkeit:</span> Muss eine Zahl sein, darf nicht 0 sein wenn Wohnfläche Kellergeschoss > 0"; } }

        // zu wohnfl_kg gehört:
        public static string wohnfl_kgTT
        { get { return "Definition: Die zu Wohnzwecken genutzte Fläche in Keller, einschließlich Partykeller, Schwimmbad im Haus und Hobbyraum, nicht jedoch Heizungskeller, Vorratsraum und Waschküche. Eine Mischnutzung der vorgenannten Raumflächen wird vollumfänglich der Wohnfläche zugerechnet. <br><span style=\"color:#ff0000; font-weight: bold\">Hinweis zur Prüfung auf Richtigkeit:</span> Muss eine Zahl sein, darf nicht größer sein als Kellerfläche (Länge x Breite)"; } }

        // zu gewerbefl gehört:
        public static string gewerbeflTT
        { get { return "Zu gewerblichen Zwecken genutzte Gebäudefläche. Die Fläche muss zusätzlich zur Wohnfläche angegeben werden.<br><br>Bei verschiedenen Gewerben (z .B. holzverarbeitende Betriebe) kann es einen zusätzlichen Aufschlag oder zu einer Ablehnung kommen. <br><span style=\"color:#ff0000; font-weight: bold\">Hinweis zur Prüfung auf Richtigkeit:</span> Muss eine Zahl sein"; } }

        // zu Garagen gehört:
        public static string GaragenTT
        { get { return "Doppelgaragen werden als 2 Garagen gezählt. Es müssen alle Garagen angegeben werden die nicht im Gebäude enthalten sind. Pro Garage wird je nach Gesellschaft der Wert 1914 von 700-800 Mark berechnet. <br><span style=\"color:#ff0000; font-weight: bold\">Hinweis zur Prüfung auf Richtigkeit:</span> Muss eine Zahl sein"; } }

        // zu Carports gehört:
        public static string CarportsTT
        { get { return "Geben Sie hier bitte alle Carport an, die sich auf Ihrem Grundstück befinden und Ihnen gehören. <br><span style=\"color:#ff0000; font-weight: bold\">Hinweis zur Prüfung auf Richtigkeit:</span> Muss eine Zahl sein"; } }

        // zu Nebengebaeude gehört:
        public static string NebengebaeudeTT
        { get { return "Freistehende Nebengebäude sind normalerweise extra zu versichern. Einige Tarife erlauben durch Angabe der qm Grundfläche den pauschalen Einschluss. Andere Tarife rechnen mit einem Zuschlag von 100 Mark (Wert 1914) pro qm Nutzfläche. Wenn Nebengebäude aus Holz sind, müssen diese extra angefragt werden! <br><span style=\"color:#ff0000; font-weight: bold\">Hinweis zur Prüfung auf Richtigkeit:</span> Muss eine Zahl sein, Wenn > 0: darf nicht mehr als 50% der Summe aus Wohnfläche Dachgeschoss, Obergeschosse und Kellergeschoss sein"; } }

        // zu w14_selbst gehört:
        public static string w14_selbstTT
        { get { return " <br><span style=\"color:#ff0000; font-weight: bold\">Hinweis zur Prüfung auf Richtigkeit:</span> Wenn angewählt, muss \"wert\" änderbar sein, \"grund\" nicht änderbar und auf \"Wert 1914\" gesetzt sein"; } }

        // zu grund gehört:
        public static string grundTT
        { get { return "Einige Tarife rechnen nach Wert 1914, andere nach Wohn- und Nutzfläche oder nach Wohneinheiten. Um ein korrektes Ergebnis für alle Gesellschaften zu erhalten, wird der Wert 1914 automatisch von unserem Rechner ermitteln. Dabei werden auch Garagen, Nebengebäude und Photovoltaik Anlagen mit beachtet. "; } }

        // zu wert gehört:
        public static string wertTT
        { get { return " <br><span style=\"color:#ff0000; font-weight: bold\">Hinweis zur Prüfung auf Richtigkeit:</span> Muss eine Zahl und > 0 sein"; } }

        // zu tabellenkopf_2 gehört:

        public static string tabellenkopf_2TT
        { get { return " <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Dient nur als Überschrift für die getrennten Eingabemasken siehe vergleichsrechner.example. Diese Feld hat keine Bedeutung für die Berechnung."; } }

        // zu w14_show gehört:
        public static string w14_showTT
        { get { return " <br><span style=\"color:#ff0000; font-weight: bold\">Hinweis zur Prüfung auf Richtigkeit:</span> Enthält immer den gleichen Wert wie \"wert\"<br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Dient nur der Anzeige auf der 2. Eingabeseite siehe vergleichsrechner.example. Diese Feld ist nur eine Kopie von \"wert\" und hat keine Bedeutung für die Berechnung."; } }

        // zu Zuschlaege gehört:
        public static string ZuschlaegeTT
        { get { return " "; } }

        // zu Dach gehört:
        public static string DachTT
        { get { return " "; } }

        // zu Aussenwaende gehört:
        public static string AussenwaendeTT
        { get { return " "; } }

        // zu DeckenWaende gehört:
        public static string DeckenWaendeTT
        { get { return " "; } }

        // zu Fussboeden gehört:
        public static string FussboedenTT
        { get { return " "; } }

        // zu Fenster gehört:
        public static string FensterTT
        { get { return " "; } }

        // zu Tueren gehört:
        public static string TuerenTT
        { get { return " "; } }

        // zu Sanitaer gehört:
        public static string SanitaerTT
        { get { return " "; } }

        // zu Waermepumpe gehört:
        public static string WaermepumpeTT
        { get { return " "; } }

        // zu Solaranlage gehört:
        public static string SolaranlageTT
        { get { return " "; } }

        // zu solarVs gehört:
        public static string solarVsTT
        { get { return "Geben Sie die Versicherungssumme für die Solaranlage an. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Die Eingabe ist nur notwendig wenn eine Solaranlage vorhanden ist."; } }

        // zu Fussbodenheizung gehört:
        public static string FussbodenheizungTT
        { get { return " "; } }

        // zu Photovoltaikanlagen gehört:
        public static string PhotovoltaikanlagenTT
        { get { return " "; } }

        // zu phoKwp gehört:
        public static string phoKwpTT
        { get { return "kWp ist diese Maßeinheit der elektrischen Leistung einer Solarzelle. Es handelt sich dabei um die abgegebene elektrische Leistung bei standardisierten Testbedingungen, die im Alltagsbetrieb meistens nicht erreicht werden. Die Testbedingungen dienen zur Normierung und zum Vergleich verschiedener Solarmodule. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Die Eingabe ist nur notwendig wenn eine Photovoltaik-Anlage vorhanden ist."; } }

        // zu phoVs gehört:
        public static string phoVsTT
        { get { return "Geben Sie die Versicherungssumme für die Photovoltaikanlage an. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Die Eingabe ist nur notwendig wenn eine Photovoltaik-Anlage vorhanden ist."; } }

        // zu Schwimmbad gehört:
        public static string SchwimmbadTT
        { get { return " "; } }

        // zu Whirlpool gehört:
        public static string WhirlpoolTT
        { get { return " "; } }

        // zu Sauna gehört:
        public static string SaunaTT
        { get { return " "; } }

        // zu Abschlaege gehört:
        public static string AbschlaegeTT
        { get { return " "; } }

        // zu Fussboeden1 gehört:
        public static string Fussboeden1TT
        { get { return " "; } }

        // zu Fenster1 gehört:
        public static string Fenster1TT
        { get { return " "; } }

        // zu Sanitaer1 gehört:
        public static string Sanitaer1TT
        { get { return " "; } }

        // zu Heizung1 gehört:
        public static string Heizung1TT
        { get { return " "; } }

        // zu tabellenkopf_3 gehört:

        public static string tabellenkopf_3TT
        { get { return " <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Dient nur als Überschrift für die getrennten Eingabemasken siehe vergleichsrechner.example. Diese Feld hat keine Bedeutung für die Berechnung."; } }

        // zu zusatzeinschluesse gehört:
        public static string zusatzeinschluesseTT
        { get { return " "; } }

        // zu zusatzeinschluesseInfo gehört:
        public static string zusatzeinschluesseInfoTT
        { get { return " "; } }

        // zu Feuerschutz gehört:
        public static string FeuerschutzTT
        { get { return "Wählen Sie hier die zu versichernden Gefahren "; } }

        // zu Feuerschutz_bsp gehört:
        public static string Feuerschutz_bspTT
        { get { return " "; } }

        // zu Leitungswasser gehört:
        public static string LeitungswasserTT
        { get { return "Wählen Sie hier die zu versichernden Gefahren "; } }

        // zu Leitungswasser_bsp gehört:
        public static string Leitungswasser_bspTT
        { get { return " "; } }

        // zu SturmHagel gehört:
        public static string SturmHagelTT
        { get { return "Wählen Sie hier die zu versichernden Gefahren "; } }

        // zu SturmHagel_bsp gehört:
        public static string SturmHagel_bspTT
        { get { return " "; } }

        // zu elementar gehört:
        public static string elementarTT
        { get { return "Dazu gehören Überschwemmung durch Witterungsniederschläge, oder Ausuferung von oberirdischen Gewässern, Schneedruck, Lawinen, Erdrutsch, Erdfall, Erdbeben. Sturm oder Hagelschäden sind schon in der normalen Versicherung enthalten! "; } }

        // zu elementar_bsp gehört:
        public static string elementar_bspTT
        { get { return " "; } }

        // zu ueberschwemmung gehört:
        public static string ueberschwemmungTT
        { get { return "Überschwemmung durch Ausuferung von oberirdischen Gewässern können z .B. in nicht versicherbaren Gebieten ausgeschlossen werden, um zumindest einen Teil des Versicherungsschutzes zu erhalten. "; } }

        // zu ueberschwemmung_bsp gehört:
        public static string ueberschwemmung_bspTT
        { get { return " "; } }

        // zu PLZ_show gehört:
        public static string PLZ_showTT
        { get { return " <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Dient nur der Anzeige auf der 2. Eingabeseite siehe vergleichsrechner.example. Diese Feld ist nur eine Kopie von \"plz\" und hat keine Bedeutung für die Berechnung."; } }

        // zu ort gehört:
        public static string ortTT
        { get { return "Der Ort des zu versichernden Hauses. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Wird etwa Ende 2009 benötigt für die Ermittlung der Zone für Elementarversicherung."; } }

        // zu strasse gehört:
        public static string strasseTT
        { get { return "Die Straße des zu versichernden Hauses. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Wird etwa Ende 2009 benötigt für die Ermittlung der Zone für Elementarversicherung."; } }

        // zu hnr gehört:
        public static string hnrTT
        { get { return "Die Hausnummer des zu versichernden Hauses. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Wird etwa Ende 2009 benötigt für die Ermittlung der Zone für Elementarversicherung."; } }

        // zu glas gehört:
        public static string glasTT
        { get { return "Gedeckt wird einfacher Glasbruch an Türen, Fenstern, Einrichtung; egal aus welchem Grunde. Die Außenverglasung des Gebäudes ist bei diesem Einschluß immer versichert, die Innenverglasung nur im Einfamilienhaus. "; } }

        // zu glas_bsp gehört:
        public static string glas_bspTT
        { get { return " "; } }

        // zu einliegerwhg gehört:
        public static string einliegerwhgTT
        { get { return "Geben Sie an ob eine Einliegerwohnung in dem Gebäude vorhanden ist. "; } }

        // zu grob gehört:
        public static string grobTT
        { get { return "Diesen Einschluß sollten Sie wählen, denn nur dann wird z .B. der Schaden bezahlt, wenn Sie den offenen Kamin in Abwesendheit brennen lassen. "; } }

        // zu rabattangaben gehört:
        public static string rabattangabenTT
        { get { return " "; } }

        // zu selbst gehört:
        public static string selbstTT
        { get { return "Im Schadenfall zahlen Sie diesen Betrag selbst. Eine SB lohnt sich aber meist nur bei teuren Versicherungsprämien. "; } }

        // zu vorvers5 gehört:
        public static string vorvers5TT
        { get { return "Bei einigen Versicherungen gibt es bis zu 30% Rabatt, wenn Sie einen Vertrag hatten, der schadenfrei lief. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Wenn \"versicherungsschutz\" auf \"feu\" steht, dann nicht mit anzeigen und nicht übermitteln"; } }

        // zu schaeden5 gehört:
        public static string schaeden5TT
        { get { return "Bei Schadenfreiheit gibt es bei einigen Tarifen einen Nachlass. Beachten Sie, dass bei gewünschtem Elementar Schutz diese Vorschäden im Antrag noch einmal gesondert anzugeben sind. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Wenn \"versicherungsschutz\" auf \"feu\" steht, dann nicht mit anzeigen und nicht übermitteln"; } }

        // zu laufzeit gehört:
        public static string laufzeitTT
        { get { return "Einige Tarife werden dadurch 5%-10% billiger. "; } }

        // zu beamte gehört:
        public static string beamteTT
        { get { return "Die Einstufung ist der KFZ Versicherung angeglichen, d. h. bekommen Sie bei Ihrem Auto / Motorrad den B-Tarif, so gilt dieser auch hier. "; } }

        // zu telefonberatung gehört:
        public static string telefonberatungTT
        { get { return " "; } }

        // zu fehlendeadresse gehört:
        public static string fehlendeadresseTT
        { get { return " "; } }

        // zu subheader_kombirabatt gehört:
        public static string subheader_kombirabattTT
        { get { return " "; } }

        // zu kombirabatt_infotext gehört:
        public static string kombirabatt_infotextTT
        { get { return " "; } }

        // zu kombirabatte gehört:
        public static string kombirabatteTT
        { get { return "Welche Verträge haben Sie schon oder haben vor, sie zu versichern? Je mehr Verträge Sie bei einer Gesellschaft haben, umso günstiger wird der Preis. "; } }

        // zu KrPHV gehört:
        public static string KrPHVTT
        { get { return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }

        // zu KrTIE gehört:
        public static string KrTIETT
        { get { return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }

        // zu KrHUG gehört:
        public static string KrHUGTT
        { get { return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }

        // zu KrOEL gehört:
        public static string KrOELTT
        { get { return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }

        // zu KrWG gehört:
        public static string KrWGTT
        { get { return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }

        // zu KrWGGLS gehört:
        public static string KrWGGLSTT
        { get { return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }

        // zu KrHR gehört:
        public static string KrHRTT
        { get { return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }

        // zu KrHRGLS gehört:
        public static string KrHRGLSTT
        { get { return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }

        // zu KrUNF gehört:
        public static string KrUNFTT
        { get { return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }

        // zu KrRS gehört:
        public static string KrRSTT
        { get { return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }

        // zu HauptP_add gehört:
        public static string HauptP_addTT
        { get { return "Wählen Sie eine Vorauswahl um den Vergleich zu vereinfachen. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> dient zur Anzeige von vordefinierte Gesellschaftslisten, nicht notwendig im normalen Gebrauch (keine Auswirkung auf Vergleichsergebnis)"; } }

        // zu aufr_v gehört:
        public static string aufr_vTT
        { get { return "Es ist z. B. der Abtransport von Schutt nach einem Brand mitversichert. "; } }

        // zu ues_v gehört:
        public static string ues_vTT
        { get { return "Geht z .B. Ihre Heizungsanlage durch ein Gewitter kaputt, wird der Schaden bis zur angegebenen Summe erstattet. "; } }

        // zu nutz_v gehört:
        public static string nutz_vTT
        { get { return "Im Wäschetrockner entzündet sich die Kleidung beim Trocknen. Die Schäden die dadurch am Gebäude entstehen sind versichert, genau wie Folgeschäden. "; } }

        // zu bewo_v gehört:
        public static string bewo_vTT
        { get { return "Das Gebäude ist nur versichert wenn es ständig bewohnt wird. Auch teilweise Leerstände sind der Versicherung mitzuteilen. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Frage dient nur laut EU Richtlinie zur Protokollierung. Ergebnis wird trotzdem komplett berechnet. (keine Auswirkung auf Vergleichsergebnis)"; } }

        // zu feu_v gehört:
        public static string feu_vTT
        { get { return "Es ist möglich, dass Versicherer bei erhöhtem Risiko den Vertrag ablehnen. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Frage dient zur Kundeninformation. Ergebnis wird trotzdem komplett berechnet. (keine Auswirkung auf Vergleichsergebnis)"; } }

        // zu denk_v gehört:
        public static string denk_vTT
        { get { return "Gebäude unter Denkmalschutz müssen besonders versichert werden. Meist ist ein Wertgutachten erforderlich. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Denkmalgeschützte Häuser müssen mit dem Versicherer verhandelt werden. Daher erscheint kein Ergebnis im Vergleich."; } }

        // zu sons_v gehört:
        public static string sons_vTT
        { get { return "Je nach Anbieter unterschiedlich versichert - Siehe Leistungsvergleich. "; } }

        // zu rueck_v gehört:
        public static string rueck_vTT
        { get { return "Schäden werden nur bei funktionsfähigen Rückstauventil erstattet. "; } }

        // zu kost_v gehört:
        public static string kost_vTT
        { get { return "Entschädigt werden Mehrkosten infolge behördlicher Auflagen bis zur vereinbarten Entschädigungsgrenze. "; } }

        // zu zui_v gehört:
        public static string zui_vTT
        { get { return "Mitversichert sind Frost- und sonstige Bruchschäden an Wasserzuleitungs- und Heizungsrohren, die auf dem Versicherungsgrundstück verlegt sind und die nicht der Versorgung des versicherten Gebäudes dienen. Dies gilt nicht für Rohre, die ausschließlich gewerblichen Zwecken dienen. "; } }

        // zu zua_v gehört:
        public static string zua_vTT
        { get { return "Versichert sind Frost- und sonstige Bruchschäden an Wasserzuleitungs- und Heizungsrohren, die außerhalb des Versicherungsgrundstücks verlegt sind und der Versorgung versicherter Gebäude oder Anlagen dienen, soweit der Versicherungsnehmer dafür die Gefahr trägt. Dies gilt nicht für Rohre, die ausschließlich gewerblichen Zwecken dienen. "; } }

        // zu abi_v gehört:
        public static string abi_vTT
        { get { return "Dieser Einschluß ist in guten Tarifen kostenfrei enthalten. "; } }

        // zu aba_v gehört:
        public static string aba_vTT
        { get { return "Dieser Einschluss hat meist eine Höchstentschädigung und Sie müssen dafür teilweise Prüfberichte vorlegen. "; } }

        // zu rohr_v gehört:
        public static string rohr_vTT
        { get { return "Es sind Kosten für die Beseitigung von Rohrverstopfungen innerhalb des versicherten Rohrsystems mitversichert. "; } }

        // zu wave_v gehört:
        public static string wave_vTT
        { get { return "Mitversichert gilt ein Flüssigkeitsverlust anläßlich eines ersatzpflichtigen Schadens. "; } }

        // zu kfz_v gehört:
        public static string kfz_vTT
        { get { return "Fährt ein KFZ gegen Ihr Haus und es entsteht ein Schaden am Haus, wird dieser ersetzt. "; } }

        // zu graf_v gehört:
        public static string graf_vTT
        { get { return "Unbekannte besprühen Ihr Gebäude mit Farbe. Die Kosten für die Beseitigung wird erstattet. "; } }

        // zu einb_v gehört:
        public static string einb_vTT
        { get { return "Einbrecher beschädigen Teile Ihres Gebäudes. "; } }

        // zu gart_v gehört:
        public static string gart_vTT
        { get { return "Durch Sturm werden Gartenanlagen (z .B. Beete) zerstört. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font>  (keine Auswirkung auf Vergleichsergebnis)"; } }

        // zu urla_v gehört:
        public static string urla_vTT
        { get { return "Wenn ein erheblicher Versicherungsfall eintritt werden Fahrtmehrkosten aus dem Urlaub ersetzt. "; } }

        // zu baum_v gehört:
        public static string baum_vTT
        { get { return "Der Versicherer ersetzt die notwendigen Kosten für das Entfernen, den Abtransport und die  Entsorgung durch Blitzschlag oder Sturm umgestürzter Bäume auf dem Versicherungsgrundstück, soweit eine natürliche Regeneration nicht zu erwarten ist. Bereits abgestorbene Bäume sind von der Versicherung ausgeschlossen. "; } }

        // zu sachv_v gehört:
        public static string sachv_vTT
        { get { return "Wenn Schäden von Sachverständigen begutachtet werden, sind diese Kosten mitversichert. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font>  (keine Auswirkung auf Vergleichsergebnis)"; } }

        // zu erd_v gehört:
        public static string erd_vTT
        { get { return "Wenn nach einem Schaden Erdreich verseucht ist und gereinigt / entsorgt werden muss. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font>  (keine Auswirkung auf Vergleichsergebnis)"; } }

        // zu all_v gehört:
        public static string all_vTT
        { get { return "Bei der Allgefahrendeckung handelt es sich um einen weitreichenden, über die Leistungen einer klassischen Versicherung hinausgehenden Versicherungsschutz. Auf die gewohnte Aufzählung von versicherten Gefahren, z. B. Feuer, Leitungswasser oder Sturm, wird verzichtet: Schäden – Zerstörung, Beschädigung und Abhandenkommen von versicherten Gegenständen – gelten als Folge aller Gefahren als versichert, soweit diese nicht explizit vom Versicherungsschutz ausgenommen sind. "; } }


        #endregion


    }



}
