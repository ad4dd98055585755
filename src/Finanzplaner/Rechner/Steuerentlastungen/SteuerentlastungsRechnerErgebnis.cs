/*
 * Holds the result of a tax-relief calculation: three SteuerentlastungsRechnerDetail objects named
 * Jahr1, Jahr2 and Differenz, plus fixed German explanatory texts. The constructor creates the
 * three detail objects and fills most of the texts. The class itself computes nothing, so the
 * figures in the three detail objects must be written by whoever uses it. Every member is a public
 * get/set property over a private field with no checks.
 */
namespace Finanzplaner.Rechner.Steuerentlastungen
{
    public sealed class SteuerentlastungsRechnerErgebnis
    {
        /// <summary>
        /// Three separate instances, so filling Jahr1 never touches Jahr2 or Differenz; nothing in
        /// this class derives Differenz from the other two.
        /// </summary>
        private SteuerentlastungsRechnerDetail _jahr1;
        private SteuerentlastungsRechnerDetail _jahr2;
        private SteuerentlastungsRechnerDetail _differenz;

        /// <summary>
        /// Eleven numbered note texts plus two conclusion texts; the constructor assigns the eleven
        /// numbered ones and _hinweisFazit1.
        /// </summary>
        private string _hinweis1;
        private string _hinweis2;
        private string _hinweis3;
        private string _hinweis4;
        private string _hinweis5;
        private string _hinweis6;
        private string _hinweis7;
        private string _hinweis8;
        private string _hinweis9;
        private string _hinweis10;
        private string _hinweis11;
        /// <summary>
        /// _hinweisFazit gets no value in the constructor and stays null until a caller assigns
        /// Hinweis_Fazit.
        /// </summary>
        private string _hinweisFazit;
        private string _hinweisFazit1;

        public SteuerentlastungsRechnerErgebnis()
        {
            // Created before the texts, so an instance never exposes a null detail object unless a
            // caller later sets one.
            Jahr1 = new SteuerentlastungsRechnerDetail();
            Jahr2 = new SteuerentlastungsRechnerDetail();
            Differenz = new SteuerentlastungsRechnerDetail();

            // Hinweis_1, Hinweis_5 and Hinweis_10 are short one-line texts between longer
            // paragraphs; the property numbers are the only ordering these texts carry.
            Hinweis_1 = "Wichtiger Hinweis und Erläuterungen zum Bürgerentlastungsgesetz";
            Hinweis_2 = "Steuerliche Berücksichtigung von Beiträgen zur Kranken- und Pflegeversicherung bis 31.12.2009";
            // The limits here and in Hinweis_4 must agree with Hinweis_7 and Hinweis_8: 2.400 € +
            // 400 € = 2.800 € and 1.500 € + 400 € = 1.900 €, and Hinweis_8 repeats both results,
            // so the four strings stay consistent only by hand.
            Hinweis_3 = "Bisher können privat und gesetzlich Versicherte Beiträge zur Kranken- und Pflegeversicherung zusammen mit den sonstigen Vorsorgeaufwendungen (z. B. Beiträge zur Arbeitslosenversicherung, Lebensversicherungen die bis einschl. 2004 abgeschlossen wurden, Unfall- oder Haftpflichtversicherung) nur bis zu einer Höhe von insgesamt 2.400 € oder 1.500 € als Sonderausgaben steuerlich berücksichtigen.";
            Hinweis_4 = "Die Höchstgrenze von 2.400 € gilt dabei für Steuerpflichtige, die ihre Krankenversicherung alleine finanzieren, zum Beispiel Selbständige. Die Grenze von 1.500 € gilt für Arbeitnehmer, die einen steuerfreien Zuschuss zu ihrer Krankenversicherung erhalten oder Versicherte mit Anspruch auf Kostenerstattung, wie z .B. Beihilfeberechtigte.";
            Hinweis_5 = "Die neue Regelung aus dem Bürgerentlastungsgesetz ab 01.01.2010";
            Hinweis_6 = "Ab dem 01.01.2010 sind die Beiträge zur Basiskrankenversicherung (Art, Höhe und Umfang entsprechen den gesetzlichen Pflichtleistungen nach SGB V) und zur Pflegeversicherung in voller Höhe als Sonderausgaben abziehbar. Aufwendungen für KV-Komfortleistungen, z. B. Chefarztbehandlung, Einbettzimmer oder Krankentagegeld gehören zu den sonstigen Vorsorgeaufwendungen.";
            Hinweis_7 = "Für die sonstigen Vorsorgeaufwendungen (z. B. Beiträge zu KV-Komfortleistungen,  Arbeitslosenversicherung, Lebensversicherungen bis einschl. 2004 abgeschlossen, Unfall- oder Haftpflichtversicherung) steigen die Abzugsvolumina ab dem 01.01.2010 um je 400 €, also für Selbständige auf 2.800 € und für Arbeitnehmer und Beihilfeberechtigte auf 1.900 €.";
            Hinweis_8 = "Eine steuerliche Abzugsfähigkeit dieser sonstigen Vorsorgeaufwendungen  ist nur noch dann gegeben, wenn die neu festgelegten Höchstbeträge von 2.800 € bzw. 1.900 € von den Beiträgen zur Basiskrankenversicherung und Pflegeversicherung noch nicht voll ausgeschöpft werden. Übersteigen die Beiträge jedoch die v. g.  Höchstgrenzen, entfällt ein weiterer Abzug der sonstigen Vorsorgeaufwendungen.";
            Hinweis_9 = "Weiterhin wird eine Günstigerprüfung durch das Finanzamt durchgeführt. Hier werden sämtliche Vorsorgeaufwendungen in den Grenzen der bis 2004 geltenden Höchstbeträge angesetzt, auch diejenigen zur Altersvorsorge der bestehenden Basisvorsorge nach § 10 Abs. 1 Nr. 2 a, b EStG (Schicht1), wenn dies gegenüber der Neuregelung vorteilhaft sein sollte.";
            Hinweis_10 = "Wichtiger Hinweis:";
            // General disclaimer introduced by the short label in Hinweis_10.
            Hinweis_11 = "Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen. Renditeangaben erfolgen nur zur Berechnung der modellhaften Annahmen. Für Renditeangaben wird daher keine Gewähr übernommen. Es erfolgt keine steuerliche Beratung. Für steuerliche Beratungen wenden Sie sich bitte an Ihren Steuerberater.";
            // Begins by referring back to a benefit it does not state itself; the only other
            // conclusion text, Hinweis_Fazit, is left unset here.
            Hinweis_Fazit1 = "Dieser Vorteil resultiert aus dem Alterseinkünftegesetz (steigende Abzugsfähigkeit der Altersvorsorgeaufwendungen), dem Konjunkturpaket II (Absenkung des Eingangssteuersatzes von 15 % auf 14 %, Anhebung des Grundfreibetrages in 2010 und der Verschiebung des Steuertarifs) und dem Bürgerentlastungsgesetz (volle Abzugsfähigkeit der Beiträge zur Basis-KV und Pflege).";
        }

        /// <summary>
        /// Jahr1, Jahr2 and Differenz return the held object itself, so callers fill its fields in
        /// place; assigning a new object or null replaces the one the constructor made.
        /// </summary>
        public SteuerentlastungsRechnerDetail Jahr1 
        { 
            get 
            {
                return _jahr1;
            }
            set
            {
                _jahr1 = value;
            } 
        }

        public SteuerentlastungsRechnerDetail Jahr2 
        { 
            get 
            {
                return _jahr2;
            } 
            set 
            {
                _jahr2 = value;
            }
        }

        public SteuerentlastungsRechnerDetail Differenz 
        { 
            get
            {
                return _differenz;
            } 
            set
            {
                _differenz = value;
            }
        }

        /// <summary>
        /// Like every note property, accepts any string, including null, with no validation.
        /// </summary>
        public string Hinweis_1
        {
            get
            {
                return _hinweis1;
            }
            set
            {
                _hinweis1 = value;
            }
        }

        public string Hinweis_2
        {
            get
            {
                return _hinweis2;
            }
            set
            {
                _hinweis2 = value;
            }
        }

        public string Hinweis_3
        {
            get
            {
                return _hinweis3;
            }
            set
            {
                _hinweis3 = value;
            }
        }

        public string Hinweis_4
        {
            get
            {
                return _hinweis4;
            }
            set
            {
                _hinweis4 = value;
            }
        }

        public string Hinweis_5
        {
            get
            {
                return _hinweis5;
            }
            set
            {
                _hinweis5 = value;
            }
        }

        public string Hinweis_6
        {
            get
            {
                return _hinweis6;
            }
            set
            {
                _hinweis6 = value;
            }
        }

        public string Hinweis_7
        {
            get
            {
                return _hinweis7;
            }
            set
            {
                _hinweis7 = value;
            }
        }

        public string Hinweis_8
        {
            get
            {
                return _hinweis8;
            }
            set
            {
                _hinweis8 = value;
            }
        }

        public string Hinweis_9
        {
            get
            {
                return _hinweis9;
            }
            set
            {
                _hinweis9 = value;
            }
        }

        public string Hinweis_10
        {
            get
            {
                return _hinweis10;
            }
            set
            {
                _hinweis10 = value;
            }
        }

        public string Hinweis_11
        {
            get
            {
                return _hinweis11;
            }
            set
            {
                _hinweis11 = value;
            }
        }

        /// <summary>
        /// Starts as null because the constructor never assigns it, so readers must handle null
        /// until a caller sets it.
        /// </summary>
        public string Hinweis_Fazit
        {
            get
            {
                return _hinweisFazit;
            }
            set
            {
                _hinweisFazit = value;
            }
        }

        public string Hinweis_Fazit1
        {
            get
            {
                return _hinweisFazit1;
            }
            set
            {
                _hinweisFazit1 = value;
            }
        }
    }
}
