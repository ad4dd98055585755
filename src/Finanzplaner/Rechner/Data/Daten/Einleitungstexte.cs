/*
 * Supplies a fixed German introduction as HTML and a view model that holds two editable text
 * settings. The static property builds the introduction by joining string literals into one HTML
 * block. A private heading constant is spliced between the section that states the assignment and
 * the section that describes how the analysis was done. The view model stores each setting in a
 * backing field and raises a change notification from every setter, so bound views pick up new
 * values. Both settings start with preset text.
 */
using System;
using Finanzplaner.Allgemein;
using System.Xml.Serialization;

namespace Finanzplaner.Rechner.Data.Daten
{
    public class Einleitungstexte
    {

        #region Attribute

        /// <summary>
        /// Private, so only this class uses this heading. It is inserted once, between the opening
        /// section and the methodology section, so editing it changes only that one heading in the
        /// generated HTML.
        /// </summary>
        private const string _anker_str = "<h2>So haben wir gearbeitet</h2>";

        #endregion


        #region Properties

        public static string Gehaltsrechner
        {
            get
            {
                // Every read evaluates this whole concatenation again and returns a new string;
                // nothing is cached. The headings and the list sit inside an outer p element, so
                // whatever renders the result has to tolerate block elements nested in a
                // paragraph.
                return "<p>" +
                         "<h2>Unser Auftrag</h2>" +
                             "<p>Steuern sind die Basis unseres Gemeinwesens. " +
                             "Und dennoch – oder gerade deswegen – ist es geboten und klug, " + 
                             "die persönliche steuerliche Situation kritisch zu hinterfragen und mit Hilfe sinnvoller Maßnahmen zu optimieren. " + 
                             "Und wenn dadurch gleichzeitig die eigene Versorgung verbessern kann, hat man zwei Fliegen mit einer Klappe geschlagen.</p>" +

                             "<p>Die Wechselwirkungen von Gehaltszahlung, Vorsorgeaufwendungen, Steuern und Rentengesetzgebung sind eine komplizierte Materie, " + 
                             "die den Normalbürger oft überfordern. " + 
                             "Wir haben gern den Auftrag übernommen, Ihren persönlichen Gehaltszettel zu analysieren und Ihnen einen Vorschlag auszuarbeiten, " + 
                             "der zentrale Fragen beantwortet:</p>" +
                             
                             "<p>" +
                             "<ul>" +
                                "<li>Wie wirkt sich eine anstehende Gehaltserhöhung aus, wenn ich sie (mindestens teilweise) in meine Altersversorgung investiere?</li>" +
                                "<li>Welche Auswirkung hat die Inanspruchnahme eines Dienstwagens?</li>" +
                                "<li>Lohnt sich die Einrichtung eines Zeitwertkontos?</li>" +
                                "<li>Welche Altersversorgung habe ich mit und ohne Betriebliche Altersversorgung zu erwarten?</li>" +
                                "<li>Welche Optionen gibt es für mich, gleichzeitig Steuern zu sparen und für später vorzusorgen?</li>" +
                                "<li>Habe ich alle Möglichkeiten in Bereich vermögenswirksamer Leistungen ausgeschöpft?</li>" +
                              "</ul>" +
                              "Wenn Sie gemeinsam mit uns alle Aspekte betrachten, kann man im Laufe eines Berufslebens leicht nennenswerte Beträge ansammeln – steueroptimiert.</p>" +
                    
                    _anker_str + 

                            "<p>Wir haben Ihre Steuer- und Abgabesituation auf Basis Ihrer Gehaltsabrechnung und Auskünfte analysiert. " +
                            "Bei der Berechnung von Abzügen einerseits und Anwartschaften andererseits haben wir Ihre Ansprüche aus der gesetzlichen Rentenversicherung, " + 
                            "beruflichen Versorgungswerken (ZVK) und bestehenden betrieblichen Versorgungsmaßnahmen berücksichtigt.</p>" +
                    
                            "<p>Aus gezielten Anpassungen und vorhandenen Optionen (z.B. Gehaltserhöhungen, ergänzenden betrieblichen Altersversorgungen) haben wir ein Zielszenario entwickelt, " + 
                            "das Ihrer Bedarfslage und Ihren Wünschen steuer- und versorgungstechnisch optimal Rechnung trägt.</p>" +
                    
                            "<p>In der nachfolgenden Ausarbeitung finde Sie unter anderem verschiedene Simulationen, " +
                            "die denkbare und sinnvolle Kombinationen von Optimierungsmaßnahmen quasi als Ihre „optimierte Gehaltsabrechnung“ darstellt. " +
                            "Gern besprechen wir unsere Vorschläge mit Ihnen und Ihrem Steuerberater.</p>" +
                    
                            "<p>Zum guten Schluss richten wir gern die zusätzlichen privaten und ggf. betrieblichen Versorgungsmaßnahmen für Sie ein, auch im partnerschaftlichen Dialog mit Ihrem Arbeitgeber und Ihrem Steuerberater.</p>" +
                    
                    "</p>";
            }
        }

        #endregion

    }

    /// <summary>
    /// Inherits OnPropertyChanged from ViewModelBase. The constructor sets nothing, so the field
    /// initializers below are the only defaults.
    /// </summary>
    public class EntgeldoptimierungsOptionen: ViewModel.ViewModelBase
    {

        #region Constructors

        public EntgeldoptimierungsOptionen()
        {
            
        }

        #endregion
    


        #region Properties

        [XMLParser(0,1,"")]
        public string Berater
        {
            get
            {
                return _berater;
            }
            set
            {
                _berater = value;
                // The literal must match the property name exactly, or listeners bound to Berater
                // are told about a different property and do not refresh. There is no equality
                // check, so assigning the current value still raises the notification.
                OnPropertyChanged("Berater");
            }
        }
        /// <summary>
        /// The preset value a new instance reports until the setter assigns another; nothing in
        /// this class resets it.
        /// </summary>
        private string _berater = "Erika Musterfrau";



        [XMLParser(0, 1, "")]
        public string AdresseWiderruf
        {
            get
            {
                return _adresseWiderruf;
            }
            set
            {
                _adresseWiderruf = value;
                // Same rule as for Berater: the literal has to stay equal to the property name,
                // and the notification fires on every assignment.
                OnPropertyChanged("AdresseWiderruf");
            }
        }
        private string _adresseWiderruf = "Beispiel Beratung GbR, Musterweg 1, 12345 Musterstadt - HOTLINE: 00000 – 00 00 00 00";

        #endregion
    }
}
