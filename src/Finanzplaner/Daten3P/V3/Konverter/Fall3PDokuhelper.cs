/*
 * Builds an HTML reference page for the 3P V3 data types by reading the Fall3PPropAttribute on
 * each public property through reflection. GetDokuHtmlString writes a fixed style block and then
 * adds one table per listed type, each made by GetDokuTable. It then runs a chain of text
 * replacements over the whole page so that long names get soft hyphens. WriteToTemp is the outward
 * entry: it saves that string to a fixed file and opens the folder. No state is kept between
 * calls, so every call builds the page again from the types' metadata.
 */
using System;
using System.IO;

namespace Finanzplaner.Daten3P.V3.Konverter
{
    public class Fall3PDokuhelper
    {

        /// <summary>
        /// Schreibt das Dokumentations-HTML nach C:\temp\fall3P_V3.html und öffnet den Ordner.
        /// </summary>
        public static void WriteToTemp()
        {
            // The page is built in full before anything touches the file system, so a failure in
            // reflection leaves any earlier file as it was.
            string txt = GetDokuHtmlString();
            // WriteAllText replaces an existing file of that name and throws
            // DirectoryNotFoundException if C:\temp does not exist.
            File.WriteAllText(@"C:\temp\fall3P_V3.html", txt);
            // A folder path rather than a file is passed, so the folder is opened for the user
            // instead of the page itself.
            System.Diagnostics.Process.Start(@"C:\temp\");
        }

        /// <summary>
        /// Gibt den HTML-Text für die Dokumentation des 3P-Standard raus.
        /// </summary>
        internal static string GetDokuHtmlString()
        {
            // Kept in one local variable because the Replace function further down captures it and
            // changes it in place.
            string dokuTxt = "";
            dokuTxt += "<html><head>\r\n";
            dokuTxt += "<style>\r\n";
            dokuTxt += "body {\r\nfont-family: Arial, Helvetica, sans-serif;\r\nbackground-color: #202020;\r\npadding:15px;\r\ncolor: #eeeeee; \r\n-moz-hyphens: auto;\r\n-o-hyphens: auto;\r\n-webkit-hyphens: auto;\r\n-ms-hyphens: auto;\r\nhyphens: auto;\r\n}\r\n";
            // table-layout fixed, together with width 100%, makes the browser keep the per-column
            // percentages set in GetDokuTable instead of sizing columns by their content. That is
            // why long names need the soft hyphens added below.
            dokuTxt += "table {\r\nfont-family: Arial, Helvetica, sans-serif;\r\nborder-collapse: collapse;\r\ntable-layout: fixed;\r\nwidth:100%;\r\nmargin-bottom: 50px;\r\n-moz-hyphens: auto;\r\n-o-hyphens: auto;\r\n-webkit-hyphens: auto;\r\n-ms-hyphens: auto;\r\nhyphens: auto;\r\n}\r\n\r\n";
            // Stripes every second row, and row hover below highlights the row under the pointer,
            // to make the wide tables easier to read.
            dokuTxt += "table tr:nth-child(even){background-color: #323232;}\r\n\r\n";
            dokuTxt += "table tr:hover {background-color: #aaa;}\r\n\r\n";
            dokuTxt += "table th {\r\npadding-top: 12px;\r\npadding-bottom: 12px;\r\ntext-align: left;\r\nbackground-color: #4CAF50;\r\ncolor: white;\r\n}\r\n";
            dokuTxt += "</style>\r\n";
            dokuTxt += "</head>\r\n";
            dokuTxt += "<body>\r\n";

            // Each call creates a default instance only so that GetDokuTable can take its runtime
            // type; the property values of these objects are never read. Only the types listed
            // here get a section, and they appear in this order.
            dokuTxt += (GetDokuTable(new Fall3P_V3()));
            dokuTxt += (GetDokuTable(new Erwachsener3P_V3()));
            dokuTxt += (GetDokuTable(new Gehaltsangaben3P_V3()));
            dokuTxt += (GetDokuTable(new Sonderzahlung3P_V3()));
            dokuTxt += (GetDokuTable(new Zusatzangaben3P_V3()));
            dokuTxt += (GetDokuTable(new Kontaktdaten3P_V3()));
            dokuTxt += (GetDokuTable(new Anschrift3P_V3()));
            dokuTxt += (GetDokuTable(new HaftungsrisikoAusTaetigkeitUndEhrenamt3P_V3()));
            dokuTxt += (GetDokuTable(new NettoeinnahmenVerbindlichkeitenDIN3P_V3()));
            dokuTxt += (GetDokuTable(new Arbeitgeberangaben3P_V3()));
            dokuTxt += (GetDokuTable(new Kind3P_V3()));
            dokuTxt += (GetDokuTable(new Altersvorsorge3P_V3()));
            dokuTxt += (GetDokuTable(new Sachversicherung3P_V3()));
            dokuTxt += (GetDokuTable(new LeistungenHaftpflicht3P_V3()));
            dokuTxt += (GetDokuTable(new LeistungenRechtsschutz3P_V3()));
            dokuTxt += (GetDokuTable(new Personenversicherung3P_V3()));
            dokuTxt += (GetDokuTable(new LeistungenEUBU3P_V3()));
            dokuTxt += (GetDokuTable(new LeistungenGrundfaehigkeit3P_V3()));
            dokuTxt += (GetDokuTable(new LeistungenPflege3P_V3()));
            dokuTxt += (GetDokuTable(new LeistungenPflegeDetails3P_V3()));
            dokuTxt += (GetDokuTable(new Geldanlage3P_V3()));
            dokuTxt += (GetDokuTable(new Beteiligung3P_V3()));
            dokuTxt += (GetDokuTable(new Immobilie3P_V3()));
            dokuTxt += (GetDokuTable(new Darlehen3P_V3()));
            dokuTxt += (GetDokuTable(new Fahrzeug3P_V3()));


            // The closing tags are added before the replacements, so those replacements act on the
            // finished document, including headings and attribute comment text, not only on field
            // names.
            dokuTxt += "\r\n</body>\r\n";
            dokuTxt += "</html>";

            // Inserts &shy; (soft hyphen) into long camel-case names so the browser may break them
            // inside the fixed 10% columns. Without it these words run past their cells.
            void Replace(string find, string replace)
            {
                // String.Replace with no match would leave the text unchanged anyway, so the
                // Contains check only skips that call when the name does not occur.
                if (dokuTxt.Contains(find))
                {
                    dokuTxt = dokuTxt.Replace(find, replace);
                }
            }

            // The replacements run in order, and each one acts on the text left by the ones before
            // it. After a name has been split by &shy;, a later pattern that would span the split
            // no longer matches there.
            Replace("NettoeinnahmenVerbindlichkeitenDIN", "Nettoeinnahmen&shy;Verbindlichkeiten&shy;DIN");
            Replace("Beitragsbemessungsgrenze", "Beitrags&shy;bemessungs&shy;grenze");
            Replace("FreiHinzurechnungsBetrag", "FreiHinzurechnungs&shy;Betrag");
            Replace("FreiHinzurechnungsBetrag", "FreiHinzurechnungs&shy;Betrag");
            Replace("HaftungsrisikoAusTaetigkeitUndEhrenamt", "HaftungsrisikoAus&shy;Taetigkeit&shy;UndEhrenamt&shy;Betrag");
            Replace("AuslandsaufenthaltAusgeschlossen", "Auslandsaufenthalt&shy;Ausgeschlossen");
            Replace("AngestellterMitBesonderenAufgaben", "AngestellterMit&shy;Besonderen&shy;Aufgaben");
            Replace("OrganEinerJuristichenPerson", "OrganEiner&shy;Juristichen&shy;Person");
            Replace("OeffentlicherDienstBeamter", "Oeffentlicher&shy;Dienst&shy;Beamter");
            Replace("SyndikusanwaltAngestellterArzt", "Syndikusanwalt&shy;Angestellter&shy;Arzt");
            Replace("AbweichendesNettogehalt", "Abweichendes&shy;Nettogehalt");
            Replace("Kirchensteuerpflichtig", "Kirchensteuer&shy;pflichtig");
            Replace("GesetzlicheAltersvorsorgen", "Gesetzliche&shy;Alters&shy;vorsorgen");
            Replace("Personenversicherungen", "Personen&shy;versicherungen");
            Replace("Nettovermoegenseinkommen", "Nettovermoegens&shy;einkommen");
            Replace("Nettoerwerbseinkommen", "Netto&shy;erwerbs&shy;einkommen");
            Replace("Nettorenteneinkommen", "Nettorenten&shy;einkommen");
            // The longer name is handled before its prefix on the next line. After this call the
            // full name contains "&shy;" inside "VermietungVerpachtung", so the next call only
            // splits places where the shorter name stands on its own.
            Replace("NettoeinkommenVermietungVerpachtungImRuhestand", "NettoeinkommenVermietung&shy;VerpachtungIm&shy;Ruhestand");
            Replace("NettoeinkommenVermietungVerpachtung", "Nettoeinkommen&shy;Vermietung&shy;Verpachtung");
            Replace("NettovermoegenseinkommenBetrieb", "Nettovermoegens&shy;einkommen&shy;Betrieb");
            Replace("NettovermoegenseinkommenBetriebWegfall", "Nettovermoegen&shy;seinkommen&shy;Betrieb&shy;Wegfall");
            Replace("NettovermoegenseinkommenSonstige", "Netto&shy;vermoegenseinkommen&shy;Sonstige");
            Replace("ZugesagteDispositionskredite", "Zugesagte&shy;Dispositions&shy;kredite");
            Replace("InanspruchgenommeneDispositionskredite", "Inanspruchgenommene&shy;Dispositionskredite");
            Replace("AuslandsaufenthaltAusgeschlossen", "Auslandsaufenthalt&shy;Ausgeschlossen");
            Replace("HaftungsrisikoAusTaetigkeitUndEhrenamt", "Haftungsrisiko&shy;Aus&shy;Taetigkeit&shy;Und&shy;Ehrenamt");
            Replace("LeistungenHinterbliebenenabsicherung", "Leistungen&shy;Hinterbliebenen&shy;absicherung");
            Replace("DeckungssummePersonenschaeden", "Deckungssumme&shy;Personen&shy;schaeden");
            Replace("DeckungssummeSachschaeden", "Deckungssumme&shy;Sachschaeden");
            Replace("DeckungssummeVermoegensschaeden", "Deckungssumme&shy;Vermoegens&shy;schaeden");
            Replace("WohnungGrundstueckRechtsschutz", "Wohnung&shy;Grundstueck&shy;Rechtsschutz");
            Replace("AbstrakterVerweisungsverzicht", "Abstrakter&shy;Verweisungs&shy;verzicht");
            Replace("BeitragsfreiheitImPflegefallPG", "Beitragsfreiheit&shy;Im&shy;PflegefallPG");
            Replace("WertZumAblaufAlternative", "WertZum&shy;Ablauf&shy;Alternative");
            Replace("ImmobilieImRuhestandEntschuldet", "Immobilie&shy;Im&shy;Ruhestand&shy;Entschuldet");
            Replace("PhotovoltaikanlageVorhanden", "Photovoltaikanlage&shy;Vorhanden");
            Replace("ErsatzinvestitionNotwendig", "Ersatzinvestition&shy;Notwendig");
            Replace("ErsatzinvestitionZeitpunkt", "Ersatzinvestition&shy;Zeitpunkt");
            Replace("ErsatzinvestitionBetrag", "Ersatzinvestition&shy;Betrag");
            Replace("JahrDerLetztenSanierung", "JahrDer&shy;Letzten&shy;Sanierung");
            Replace("BeitragsbefreiungImLeistungsfall", "Beitrags&shy;befreiungIm&shy;Leistungsfall");
            Replace("Eigentumsverhaeltnis", "Eigentums&shy;verhaeltnis");
            Replace("LeistungenBausparvertrag", "Leistungen&shy;Bauspar&shy;vertrag");
            Replace("AmbulantPflegedienst", "Ambulant&shy;Pflegedienst");
            Replace("EingabeProzentWerte", "Eingabe&shy;ProzentWerte");
            Replace("BeitragsbefreiungImLeistungsfall", "Beitrags&shy;befreiung&shy;Im&shy;Leistungs&shy;fall");
            Replace("Dienstunfaehigkeitsklausel", "Dienstunfaehigkeits&shy;klausel");
            Replace("SteigerungImLeistungsfall", "Steigerung&shy;Im&shy;Leistungs&shy;fall");
            Replace("LeistungBeiFreizeitunfall", "Leistung&shy;Bei&shy;Freizeitunfall");
            Replace("LeistungBeiBerufsunfall", "Leistung&shy;Bei&shy;Berufsunfall");
            Replace("LeistungAbPflegeGrad", "Leistung&shy;Ab&shy;PflegeGrad");
            Replace("Versicherungsbeginn", "Versicherungs&shy;beginn");
            Replace("LeistungenGrundfaehigkeit", "Leistungen&shy;Grundfaehigkeit");
            Replace("LeistungenInvaliditaet", "Leistungen&shy;Invaliditaet");
            Replace("VersichertePersonen", "Versicherte&shy;Personen");
            Replace("MieterRechtsschutz", "Mieter&shy;Rechtsschutz");
            Replace("FamilienRechtsschutz", "Familien&shy;Rechtsschutz");
            Replace("VermieterRechtsschutz", "Vermieter&shy;Rechtsschutz");
            Replace("VerkehrsRechtsschutz", "Verkehrs&shy;Rechtsschutz");
            Replace("UnbegrenzteDeckung", "Unbegrenzte&shy;Deckung");
            Replace("DeckungssummePauschal", "Deckungssumme&shy;Pauschal");
            Replace("ArbeitsRechtsschutz", "Arbeits&shy;Rechtsschutz");
            Replace("DeckungssummeArt", "Deckungssumme&shy;Art");
            Replace("AlleFelderUeberschreibbar", "AlleFelder&shy;Ueberschreibbar");
            Replace("LeistungenHaftpflicht", "Leistungen&shy;Haftpflicht");
            Replace("LeistungenWohngebaeude", "Leistungen&shy;Wohngebaeude");
            Replace("LeistungenRechtsschutz", "Leistungen&shy;Rechtsschutz");
            Replace("Versicherungsnehmer", "Versicherungs&shy;nehmer");
            Replace("RenteHochrechnung", "Rente&shy;Hochrechnung");
            Replace("SonstigeNettoeinkommen", "Sonstige&shy;Netto&shy;einkommen");
            Replace("SteuerklasseIVFaktor", "SteuerklasseIV&shy;Faktor");
            return dokuTxt;
        }


        /// <summary>
        /// Returns one h1 heading and one table for the runtime type of obj. Each public property
        /// gives one row, and the cells come from its Fall3PPropAttribute values.
        /// </summary>
        internal static string GetDokuTable(object obj)
        {
            // ToString on a Type gives the namespace-qualified name, so the heading shows the full
            // type name.
            var property = obj.GetType().ToString();
            var txt = "<h1>" + property + "</h1>";
            // The seven column widths add up to 100% (4 × 10 + 30 + 15 + 15). The comment column
            // gets the most space.
            txt += "<table><thead><tr><th style='width:10%'>Feldname</th><th style='width:10%'>Datentyp</th><th style='width:10%'>Min</th><th style='width:10%'>Max</th><th style='width:30%'>Kommentar</th><th style='width:15%'>Pfad (GUI)</th><th style='width:15%'>Name (GUI)</th></tr></thead><tbody>";
            // GetProperties returns public instance and static properties in no guaranteed order,
            // so the row order is not defined by this code.
            foreach (var item in obj.GetType().GetProperties())
            {
                Type attType = typeof(Fall3PPropAttribute);
                // inherit: true also collects the attribute from a base-class declaration of an
                // overridden property.
                var attr = item.GetCustomAttributes(attType, inherit: true);
                // A property without the attribute still gets a row, but only its name is filled
                // in and every other cell stays empty.
                string kommentar = "", pfadGui = "", nameGui = "", datentyp = "", minValue = "", maxValue = "";
                // If a property has more than one matching attribute, they are merged field by
                // field. An empty value never clears a field, and a later non-empty value replaces
                // an earlier one.
                foreach (Fall3PPropAttribute a in attr)
                {
                    if (!string.IsNullOrEmpty(a.Kommentar))
                    {
                        kommentar = a.Kommentar;
                    }
                    if (!string.IsNullOrEmpty(a.PfadGUI))
                    {
                        pfadGui = a.PfadGUI;
                    }
                    if (!string.IsNullOrEmpty(a.DatenTyp))
                    {
                        datentyp = a.DatenTyp;
                    }
                    if (!string.IsNullOrEmpty(a.NameGUI))
                    {
                        nameGui = a.NameGUI;
                    }
                    if (!string.IsNullOrEmpty(a.MinValue))
                    {
                        minValue = a.MinValue;
                    }
                    if (!string.IsNullOrEmpty(a.MaxValue))
                    {
                        maxValue = a.MaxValue;
                    }
                }
                // All values are joined into the HTML as they are, without escaping, so markup or
                // & inside an attribute text is read by the browser as HTML.
                txt += "<tr><td>" + item.Name + "</td><td>" + datentyp + "</td><td>" + minValue + "</td><td>" + maxValue + "</td><td>" + kommentar + "</td><td>" + pfadGui + "</td><td>" + nameGui + "</td></tr>";
            }
            txt += "</tbody>";
            // The line break after each table only keeps the raw HTML readable; the browser does
            // not show it.
            txt += "</table>\r\n";
            return txt;
        }

    }
}
