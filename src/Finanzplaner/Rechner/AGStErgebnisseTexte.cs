/*
 * Holds the text blocks of a result report. Seven settable strings keep output that the caller has
 * already formatted, and four read-only properties return fixed German wording: a heading and a
 * body for a tax notice on fund earnings, and a heading and a body for a risk notice. Nothing is
 * computed or checked here. Each stored value comes back exactly as it was set.
 */
using System;

namespace Finanzplaner.Rechner
{
    public sealed class AGStErgebnisseTexte
    {
        /// <summary>
        /// The constructor sets nothing, so every settable property returns null until a caller
        /// assigns it, and consumers must handle that.
        /// </summary>
        public AGStErgebnisseTexte()
        {
            
        }

        //string formatierter Rückgabewert
        string _BeispielSteuerpflichtigerAnteil;
        /// <summary>
        /// Plain get/set pair with no validation, so null, empty or duplicate text is accepted and
        /// stored as is; the other six settable properties follow the same pattern.
        /// </summary>
        public String BeispielSteuerpflichtigerAnteil
        {
            get { return _BeispielSteuerpflichtigerAnteil; }
            set { _BeispielSteuerpflichtigerAnteil = value; }
        }

        //string formatierter Rückgabewert
        string _SteuerhinweisText;
        public String SteuerhinweisText
        {
            get { return _SteuerhinweisText; }
            set { _SteuerhinweisText = value; }
        }

        //string formatierter Rückgabewert
        string _Annahmen;
        public String Annahmen
        {
            get { return _Annahmen; }
            set { _Annahmen = value; }
        }

        //string formatierter Rückgabewert
        string _Hinweis_Fondspolice;
        public String Hinweis_Fondspolice
        {
            get { return _Hinweis_Fondspolice; }
            set { _Hinweis_Fondspolice = value; }
        }

        //string formatierter Rückgabewert
        string _Fazit_Text;
        public String Fazit_Text
        {
            get { return _Fazit_Text; }
            set { _Fazit_Text = value; }
        }

        //string formatierter Rückgabewert
        string _Kosten;
        public String Kosten
        {
            get { return _Kosten; }
            set { _Kosten = value; }
        }

        //string formatierter Rückgabewert
        string _KostenHTML;
        /// <summary>
        /// Kept in its own field beside Kosten, and nothing here links the two, so setting one
        /// leaves the other unchanged.
        /// </summary>
        public String KostenHTML
        {
            get { return _KostenHTML; }
            set { _KostenHTML = value; }
        }

        /// <summary>
        /// Heading that pairs with the body in WichtigerHinweis2; there is no setter, so callers
        /// cannot change the wording.
        /// </summary>
        public String WichtigerHinweis1
        {
            get {    return "Wichtiger Hinweis zur Abgeltungsteuer auf Investmentfondserträge"; }
        }

        public String WichtigerHinweis2
        {
            // The pieces are string literals joined with +, so the compiler folds them into one
            // constant, and each call returns that same text; the escaped quotes around a word are
            // part of the output.
            get {   return "Nach der Unternehmenssteuerreform 2008 gilt als Stichtag für die " +
                            "Abgeltungsteuer der 01.01.2009. Für bestimmte Fondsanlagen, die bis zum 31.12.2008 " +
                            "getätigt werden, gilt weiterhin die heute noch bestehende Steuerregelung - also auch " +
                            "die Spekulationsfrist von einem Jahr. Demnach bleiben Veräußerungsgewinne aus Wertzuwächsen " +
                            "nach Ablauf der Spekulationsfrist steuerfrei. Hier gilt der so genannte Bestandsschutz. " +
                            "Kauft ein Anleger beispielweise 2008 Wertpapiere und hält diese mindestens ein Jahr, kann er " +
                            "danach den Kursgewinn steuerfrei vereinnahmen - und sei es in 25 Jahren! Nur Zinsen und Dividenden " +
                            "sind auch bei \"Altanlagen\" ab 2009 pauschal mit 25% Abgeltungsteuer (zzgl. Soli und ggf. KiSt) zu versteuern.";
            }
        }

        public String Risikohinweis1
        {
            get {   return "Risikohinweis"; }
        }
        public String Risikohinweis2
        {
            // Each fragment after the first begins with a space, which separates the sentences
            // once the pieces are joined.
            get {   return "Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen."+
                            " Den modellhaften Darstellungen liegen keine realen Versicherungstarifdaten zu Grunde."+
                            " Renditeangaben erfolgen nur zur Berechnung der modellhaften Annahmen."+
                            " Grundsätzlich bedeuten höhere Renditen zwar höhere Anlagechancen, damit verbunden aber auch"+
                            " höhere Anlage- und Verlustrisiken."+
                            " Sämtliche Erträge und Renditen, alle steuerlichen Informationen"+
                            " sowie Investitions-, Ertrags-, und Wirtschaftlichkeitsberechnungen sind lediglich als Beispiel anzusehen"+
                            " und werden ausdrücklich nicht zugesichert."+
                            " Es erfolgt keine steuerliche Beratung. Für steuerliche Beratungen wenden Sie sich bitte an Ihren Steuerberater.";
            }
        }
    }
}
