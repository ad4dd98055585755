/*
 * Keeps a list of advice processes and builds new ones from fixed templates. AddBeratung picks a
 * template by eBeratungsanlass, creates a Beratungsprozess starting today, fills its Themen with
 * numbered BeratungsprozessAufgabe entries carrying fixed German titles, descriptions and a
 * category, and appends the process to Liste. Only the Heirat and Kauf_eines_KFZ occasions have
 * templates; any other value leaves the list unchanged. The append goes through the list object
 * itself, so no PropertyChanged for Liste is raised by it.
 */
using Finanzplaner.ViewModel;
using System.Collections.Generic;

namespace Finanzplaner.Kundenverwaltung
{
    public sealed class Beratungsprozesse:ViewModelBase
    {
        #region Felder
        /// <summary>
        /// The capacity of 5 only presizes the list; it grows as processes are added.
        /// </summary>
        private List<Beratungsprozess> liste = new List<Beratungsprozess>(5);
        #endregion Felder

        #region Konstruktor
        /// <summary>
        /// Nothing to set up, since the field initializer already creates the empty list.
        /// </summary>
        public Beratungsprozesse()
        {

        }
        #endregion Konstruktor

        #region Properties
        [Allgemein.XMLParser(0, 1)]
        public List<Beratungsprozess> Liste
        {
            // Returns the live list, so callers that add or remove entries change this object's
            // state directly.
            get { return this.liste; }
            set
            {
                // Compares references, so only assigning another list instance notifies; adds and
                // removes on the current list do not.
                if (value != this.liste)
                {
                    this.liste = value;
                    OnPropertyChanged("Liste");
                }
            }
        }
        #endregion Properties

        #region Methoden
        /// <summary>
        /// Calling it twice with the same occasion appends two independent processes, as no check
        /// for an existing one is made. An occasion without a branch returns without error and
        /// without adding anything.
        /// </summary>
        public void AddBeratung(eBeratungsanlass anlass)
        {
            // Branches compare the occasion value directly; a new occasion needs its own else-if
            // branch, otherwise it falls through and nothing is added.
            if (anlass == eBeratungsanlass.Heirat)
            {
                // StartDatum is set to today's date with no time part, while EndDatum keeps
                // DateTime.MinValue. The object initializer runs the property setters, so their
                // change events fire on an object nobody can be subscribed to yet.
                Beratungsprozess p = new Beratungsprozess() { Titel = "Auftrag zur Klärung des Beratungsumfangs für den Versicherungsbe-reich und den Vermögensaufbau anlässlich einer Heirat", Beschreibung = "Sie haben den Wunsch geäußert, sich anlässlich einer Heirat von uns beraten zu lassen. Nachfol-gend wollen wir mit Ihnen klären, auf welche Bereiche sich die künftige Beratung erstrecken soll.", StartDatum = System.DateTime.Today };
                // The Heirat template holds 13 topics with IDs 1 to 13: IDs 1 to 8 are
                // Risikoabsicherung, IDs 9 to 13 Vermoegensaufbau. Every topic keeps Status 0, so
                // Status() of the new process is 0; once two topics are set to 2 it gives 200 /
                // 1300 * 100, about 15.38.
                p.Themen.Add(new BeratungsprozessAufgabe() { ID = 1, Titel = "Haftungsrisiken", Beschreibung = "Schadensersatz kann teuer werden. Deshalb sind Haftungsrisiken vorrangig und umfassend abzusichern. Wer heiratet, sollte prüfen, ob für beide Partner Versicherungsschutz besteht. Singlepolicen können auf eine Familienpolice umgestellt werden, etwaige Doppelversicherungen können gekündigt werden, sofern dadurch der bisher bestehende Versicherungsschutz nicht beeinträchtigt wird.", Kategorie = eBeratungsManagerKategorie.Risikoabsicherung });
                p.Themen.Add(new BeratungsprozessAufgabe() { ID = 2, Titel = "Übernahme Krankheitskosten", Beschreibung = "Durch eine Heirat ergibt sich unter Umständen Änderungs- und Beratungsbedarf, z. B. in Bezug auf Beihilfevorschriften für Beamte, Ehegatten-Nachversicherung in der privaten Krankenversicherung oder die Mitversicherung von Ehepartnern oder Kindern.", Kategorie = eBeratungsManagerKategorie.Risikoabsicherung });
                p.Themen.Add(new BeratungsprozessAufgabe() { ID = 3, Titel = "Krankheits- oder unfallbedingte Einkommensausfälle", Beschreibung = "Es sollte geklärt werden, ob bei der Bedarfsermittlung das Einkommen/Vermögen beider Partner gemeinsam oder getrennt betrachtet werden soll. Entsprechend sollte eine bestehende Versorgung angepasst oder eine neue eingerichtet werden.", Kategorie = eBeratungsManagerKategorie.Risikoabsicherung });
                p.Themen.Add(new BeratungsprozessAufgabe() { ID = 4, Titel = "Pflegefallrisiko", Beschreibung = "Es sollte geklärt werden, ob bei der Bedarfsermittlung das Einkommen/Vermögen beider Partner gemeinsam oder getrennt betrachtet und eventuelle Pflegeleistungen des jeweils Anderen berück-sichtigt werden sollen. Entsprechend sollte eine bestehende Versorgung angepasst oder eine neue eingerichtet werden. Der Schutz des Ehepartners (und ggf. der Kinder) im Falle der eigenen Pflegebedürftigkeit ist ebenfalls zu berücksichtigen.", Kategorie = eBeratungsManagerKategorie.Risikoabsicherung });
                p.Themen.Add(new BeratungsprozessAufgabe() { ID = 5, Titel = "Langlebigkeitsrisiko", Beschreibung = "Bei einer Heirat entstehen gegenseitige Versorgungsverpflichtungen – gesetzlich oder vertraglich. Daher sollte die Altersvorsorge beider Ehepartner komplett analysiert werden, zum Beispiel hinsicht-lich der Höhe der Absicherung, der Bezugsrechte und der Garantiezeiten.", Kategorie = eBeratungsManagerKategorie.Risikoabsicherung });
                p.Themen.Add(new BeratungsprozessAufgabe() { ID = 6, Titel = "Todesfallrisiko", Beschreibung = "Anlässlich einer Heirat stellt sich die Frage, ob (zusätzlicher) Absicherungsbedarf bei Tod eines Ehepartners besteht. Daher sollte dieser Bereich für beide Ehepartner analysiert werden. Hierzu gehört auch, bestehende Versorgungen zum Beispiel hinsichtlich der Höhe der Absicherung, der Bezugsrechte und der Garantiezeiten zu überprüfen und bei Bedarf zu ändern.", Kategorie = eBeratungsManagerKategorie.Risikoabsicherung });
                p.Themen.Add(new BeratungsprozessAufgabe() { ID = 7, Titel = "Sonstige Risiken", Beschreibung = "Singlepolicen (Rechtsschutz, Assistance) können auf eine Familienpolice umgestellt und etwaige Doppelversicherungen gekündigt werden, sofern dadurch der bisher bestehende Versicherungs-schutz nicht beeinträchtigt wird.", Kategorie = eBeratungsManagerKategorie.Risikoabsicherung });
                p.Themen.Add(new BeratungsprozessAufgabe() { ID = 8, Titel = "Sachwertrisiken", Beschreibung = "Die Höhe der Sachwerte wird in der Regel durch die Heirat selbst nicht verändert, ausgenommen durch Geschenke.", Kategorie = eBeratungsManagerKategorie.Risikoabsicherung });
                // From here on the Heirat topics belong to the Vermoegensaufbau category.
                p.Themen.Add(new BeratungsprozessAufgabe() { ID = 9, Titel = "Kurzfristige Verbindlichkeiten", Beschreibung = "Eine sinnvolle Strukturierung der Verbindlichkeiten sollte je nach Lebensform und finanzieller Absprache bzw. Güterstand unbedingt gewährleistet werden. Sind Dispositionskredite (Kontokorrent-kredite) vorhanden oder durch die Heirat entstanden, ist eine schnelle Tilgung oder mittelfristige Um-finanzierung sinnvoll.", Kategorie = eBeratungsManagerKategorie.Vermoegensaufbau });
                p.Themen.Add(new BeratungsprozessAufgabe() { ID = 10, Titel = "Mittelfristige Verbindlichkeiten", Beschreibung = "Durch eine Heirat kann sich die Liquidität der Partner ändern. Dieses sollte zum Beispiel bei der Ver-längerung eines Darlehens berücksichtigt werden. Die aktuelle Liquidität steckt auch den Rahmen für die maximale laufende Belastung aus einer neuen Finanzierung ab. Dabei sind der aktuelle Orientierungszins und/oder die Option auf Sondertilgungen zu berücksichtigen. Wichtig ist ferner, die Restlaufzeit am Alter des/der Kreditnehmer sowie der Lebensplanung auszurichten. Anhand einer Liquiditätsprognose (z.B. laufende Einnahmen und Ausgaben sowie zusätzliche dauerhafte Verpflichtungen) sollte die Struktur der Verbindlichkeiten bei Bedarf optimiert werden.", Kategorie = eBeratungsManagerKategorie.Vermoegensaufbau });
                p.Themen.Add(new BeratungsprozessAufgabe() { ID = 11, Titel = "Mittelfristige Anlagen", Beschreibung = "Die Sparraten sollten an die veränderte Liquiditätssituation und die veränderte Risikotragfähigkeit des Haushalts (Stichworte Kern- oder Patchwork Familie; ein oder mehrere Einkommen) angepasst werden. Wird ein Dispositionskredit in Anspruch genommen, ist ggf. die Auflösung von Vermögens-werten zur Ablösung der Verbindlichkeiten zu prüfen.", Kategorie = eBeratungsManagerKategorie.Vermoegensaufbau });
                p.Themen.Add(new BeratungsprozessAufgabe() { ID = 12, Titel = "Langfristige Verbindlichkeiten", Beschreibung = "Nach einer Heirat ist eine detaillierte Analyse der Verbindlichkeiten empfehlenswert. Der aktuelle Orientierungszins und/oder die Option auf Sondertilgungen sollten berücksichtigt werden. Wichtig ist, die Restlaufzeit der Verbindlichkeiten am Alter des/der Kreditnehmer sowie der Lebensplanung aus-zurichten. Anhand einer Liquiditätsprognose (z.B. laufende Einnahmen und Ausgaben sowie zusätzliche dauerhafte Verpflichtungen) ist bei Bedarf die Strukturierung der Verbindlichkeiten empfehlenswert.", Kategorie = eBeratungsManagerKategorie.Vermoegensaufbau });
                p.Themen.Add(new BeratungsprozessAufgabe() { ID = 13, Titel = "Langfristige Anlagen ", Beschreibung = "Die Sparraten sollten an die veränderte Liquiditätssituation und die veränderte Risikotragfähigkeit des Haushalts (Stichworte Kern- oder Patchwork Familie; ein oder mehrere Einkommen) angepasst werden. Wird ein Dispositionskredit in Anspruch genommen, ist ggf. die Auflösung von Vermögens-werten zur Ablösung der Verbindlichkeiten angebracht. Dies kann die Zinsbelastung im Einzelfall erheblich reduzieren.", Kategorie = eBeratungsManagerKategorie.Vermoegensaufbau });


                // Added through the Liste getter, which returns the same list held in the field;
                // the process is appended only after all its topics are in place.
                this.Liste.Add(p);
            }
            else if (anlass == eBeratungsanlass.Kauf_eines_KFZ)
            {
                // Same layout as the Heirat branch, with texts for buying a motor vehicle;
                // StartDatum is again today's date.
                Beratungsprozess p = new Beratungsprozess() { Titel = "Auftrag zur Klärung des Beratungsumfangs für den Versicherungsbereich und den Vermögensaufbau anlässlich eines Kfz-Erwerbs", Beschreibung = "Sie haben den Wunsch geäußert, sich anlässlich des Erwerbs eines Kraftfahrzeugs von uns beraten zu lassen. Nachfolgend wollen wir mit Ihnen klären, auf welche Bereiche sich die künftige Beratung erstrecken soll.", StartDatum = System.DateTime.Today };
                // The Kfz template holds 7 topics with IDs 1 to 7: IDs 1 to 3 are
                // Risikoabsicherung, IDs 4 to 7 Vermoegensaufbau. With one topic at Status 2 and
                // another at 1, Status() gives (100 + 25) / 700 * 100, about 17.86.
                p.Themen.Add(new BeratungsprozessAufgabe() { ID = 1, Titel = "Haftungsrisiken", Beschreibung = "Der Halter eines Kraftfahrzeuges ist gesetzlich verpflichtet, eine Kfz-Haftpflichtversicherung abzuschließen. Die Haftung ist der Höhe nach nicht begrenzt.", Kategorie = eBeratungsManagerKategorie.Risikoabsicherung });
                p.Themen.Add(new BeratungsprozessAufgabe() { ID = 2, Titel = "Sachwertrisiken", Beschreibung = "Ein Kraftfahrzeug kann einen erheblichen Vermögenswert darstellen. Der Abschluss einer Teilkasko- bzw. Vollkaskoversicherung kann daher insbesondere bei relativ neuen und/oder teuren Fahrzeugen sinnvoll sein. Geprüft werden sollte in diesem Zusammenhang, ob und wie der Inhalt im Kraftfahrzeug versichert ist. ", Kategorie = eBeratungsManagerKategorie.Risikoabsicherung });
                p.Themen.Add(new BeratungsprozessAufgabe() { ID = 3, Titel = "Einkommensausfall", Beschreibung = "Die Anschaffung eines Kfz kann zu steigenden Haushaltsausgaben führen (z.B. Kreditrate bei Finanzierung, laufende Betriebskosten). Dadurch kann sich der Bedarf im Hinblick auf die Absicherung von Einkommensausfall bei Krankheit/Unfall oder im Todesfall verändern.", Kategorie = eBeratungsManagerKategorie.Risikoabsicherung });
                // Switches to the Vermoegensaufbau category for the remaining Kfz topics.
                p.Themen.Add(new BeratungsprozessAufgabe() { ID = 4, Titel = "Kurzfristige Verbindlichkeiten", Beschreibung = "Wird der Kfz-Kauf mit einem Dispositionskredit (Kontokorrentkredit) finanziert, sollte dieser zeitnah getilgt oder in ein zinsgünstigeres Tilgungsdarlehen umgeschuldet werden. Bei der Umschuldung ist eine Vereinbarung von Sondertilgungsrechten sinnvoll.", Kategorie = eBeratungsManagerKategorie.Vermoegensaufbau });
                // The description contains \r\n pairs that separate its paragraphs, so a display
                // shows them as line breaks only if it renders them.
                p.Themen.Add(new BeratungsprozessAufgabe() { ID = 5, Titel = "Kurzfristige Anlagen", Beschreibung = "Der Kauf eines Kraftfahrzeuges erhöht unter Umständen die monatlichen Fixkosten, aber auch den Bedarf an kurzfristig verfügbaren Rücklagen (z.B. für kleinere Reparaturen oder Sondertilgungen). Generell sollten 2-3 Monatsnettogehälter auf einem Tagesgeldkonto oder Sparbuch kurzfristig verfügbar sein. Diese Strukturierung des Vermögens sollte unbedingt besprochen und gewährleistet werden.\r\n\r\num Zinsverluste zu vermeiden, sollte der Kaufpreis des Kfz wenn möglich aus kurzlaufenden Anlagen aufgebracht werden", Kategorie = eBeratungsManagerKategorie.Vermoegensaufbau });
                p.Themen.Add(new BeratungsprozessAufgabe() { ID = 6, Titel = "Mittelfristige Verbindlichkeiten", Beschreibung = "Es wird empfohlen, den Kauf eines Kfz maximal mittelfristig zu finanzieren.", Kategorie = eBeratungsManagerKategorie.Vermoegensaufbau });
                p.Themen.Add(new BeratungsprozessAufgabe() { ID = 7, Titel = "Mittelfristige Verbindlichkeiten", Beschreibung = "Ein Kfz zählt zu den langfristigen Konsumgütern, stellt aber in der Regel kein Vermögen dar und unterliegt einem Wertverlust.\r\n\r\nUnter der Voraussetzung ausreichender Liquidität ist es empfehlenswert, den Ansparvorgang für den Erwerb eines Autos bereits einige Jahre vor dem Kauf zu beginnen.\r\nDer Kaufpreis für ein Kfz ist möglicherweise aus den mittelfristigen Anlagen zu bedienen.", Kategorie = eBeratungsManagerKategorie.Vermoegensaufbau });


                // As in the Heirat branch, the finished process with all seven topics is appended
                // in one step.
                this.Liste.Add(p);
            }
        }
        #endregion Methoden
    }
}
