using System;
using System.Collections.Generic;
using Finanzplaner.Rechner;

namespace Finanzplaner.Rechner {
    /// <summary>
    /// Die Regelaltersgrenze für die Rente nach SGB VI.
    /// </summary>
    public sealed class Regelaltersgrenze {
        #region FELDER

        private List<RegelaltersgrenzeJahr> tabelle;

        #endregion

        #region KONSTRUKTOREN

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="Regelaltersgrenze"/> Klasse.
        /// </summary>
        public Regelaltersgrenze() {
            #region die Tabelle mit Inhalt füllen

            tabelle = new List<RegelaltersgrenzeJahr>();

            // für das Jahr bis 1946 haben wir hier die Inhalte
            tabelle.Add(new RegelaltersgrenzeJahr("bis 1946", "65 Jahre", "Geb. + 65 Jahre"));

            // die Jahre 1947 bis 1963 müssen für die Kalendermonate berechnet werden
            for (int temp = 1947; temp < 1964; temp++) {
                RegelaltersgrenzeJahr eintrag = new RegelaltersgrenzeJahr();
                eintrag.Geburtsjahr = temp.ToString();
                // The single age shown for the whole year is the one for a birth on 1 January.
                eintrag.Alter = Rechengroessen.ErmittleRentenbeginnAlter(new DateTime(temp, 1, 1), 0).ToString();
                // jetzt noch den Altersbereich, in dem die Regelaltersgrenze erreicht wird
                DateTime geburtsmonat = new DateTime(temp, 1, 1);
                // Start of the range: the total age in months is added to 1 January of the birth
                // year and formatted as month and year.
                eintrag.ErreichenDerRegelaltersgrenze = geburtsmonat.AddMonths(Rechengroessen.ErmittleRentenbeginnAlter(geburtsmonat, 0).MonateGesamt).ToString("MM.yyyy") + " bis ";
                // The end of the range uses December, so the text covers everyone born in that
                // year. The age is fetched again because it may differ by birth month.
                geburtsmonat = new DateTime(temp, 12, 1);
                eintrag.ErreichenDerRegelaltersgrenze += geburtsmonat.AddMonths(Rechengroessen.ErmittleRentenbeginnAlter(geburtsmonat, 0).MonateGesamt).ToString("MM.yyyy");

                tabelle.Add(eintrag);
            }

            tabelle.Add(new RegelaltersgrenzeJahr("ab 1964", "67 Jahre", "Geb. + 67 Jahre"));

            #endregion
        }

        #endregion

        #region EIGENSCHAFTEN

        /// <summary>
        /// Ruft die einzelnen Regelaltersgrenzen ab.
        /// -Setzt die Liste neu fest.
        /// </summary>
        public List<RegelaltersgrenzeJahr> Tabelle { 
            get { return tabelle; }
            // Assigning replaces the list built in the constructor.
            set { tabelle = value; }
        }

        /// <summary>
        /// Ein wichtiger Hinweis, der beim Erstellen der Ausgabe hilfreich sein kann.
        /// </summary>
        public string WichtigerHinweis {
            get { 
                // Fixed text, not derived from the table.
                return "Die Regelaltersrente wird ab dem Kalendermonat geleistet, zu dessen Beginn die Anspruchsvoraussetzungen vorliegen, sofern der Rentenantrag bis zum Ende des dritten Kalendermonats nach Ablauf des Kalendermonats gestellt wird, in dem die letzte Anspruchsvoraussetzung erfüllt wird (siehe § 99 SGB VI). Die Rente wird also frühestens ab dem Monat gezahlt, der auf den Monat folgt, in dem der Versicherte die Regelaltersgrenze erreicht hat. Bei einer späteren Antragstellung beginnt die Rente frühestens mit dem Antragsmonat.\r\n\r\nDies bedeutet, dass ein Rentner der am 02. Januar 1970 geboren ist seine Regelaltersrente erst in Februar 2037 ausgezahlt bekommt, während hingegen der am 01. Januar 1970 geborene seine Regelaltersrente in Januar 2037 erstmalig ausgezahlt bekommt.\r\n\r\nDer Versicherte hat die Möglichkeit, im Rentenantrag zu bestimmen, dass die Altersrente von einem späteren Rentenbeginn an geleistet werden soll. Sind die Anspruchsvoraussetzungen der Altersrente, abgestellt auf diesen von dem Versicherten bestimmten Rentenbeginn erfüllt, ist die Altersrente von diesem Zeitpunkt an zu leisten. Für jeden Kalendermonat, den die Rente nach Erreichen der Regelaltersgrenze nicht in Anspruch genommen wird, erhöht sie sich um 0,5 % (§ 77 Abs. 3 Satz 3 Nr. 3 SGB VI).";
            }
        }
        #endregion
    }
}
