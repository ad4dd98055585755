using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Die Eingaben der Finanzanalyse (Norm) eines Falls: die Angaben je Person, die gewählten
    /// Bedarfsfelder, die Fragen des Haushalts und die Liste der Finanzthemen, die
    /// FinanzAnalyseNorm.Berechnen füllt.
    /// </summary>
    public sealed class FinanzAnalyseNorm_Eingaben : ViewModelBase
    {
        public FinanzAnalyseNorm_Eingaben()
        {
            Kunde = new FinanzAnalyseNorm_Eingaben_Person();
            Partner = new FinanzAnalyseNorm_Eingaben_Person();
            Liste = new List<FinanzanalyseNormEintrag>();
            Themencluster = new FinanzanalyseNormThemencluster();
            PartnerBeruecksichtigen = true;
            BesondereTaetigkeitenVorhanden = eJaNeinUnbekannt.keineAngabe;
            Jagdausuebung = eJaNeinUnbekannt.keineAngabe;
            PrivathaftpflichtVorhanden = eJaNeinUnbekannt.keineAngabe;
            RechtsschutzversicherungVorhanden = eJaNeinUnbekannt.keineAngabe;
        }

        [XMLParser(0, 1, "")]
        public FinanzAnalyseNorm_Eingaben_Person Kunde { get; set; }
        [XMLParser(0, 1, "")]
        public FinanzAnalyseNorm_Eingaben_Person Partner { get; set; }
        /// <summary>Die Finanzthemen des letzten Berechnungslaufs.</summary>
        public List<FinanzanalyseNormEintrag> Liste { get; set; }
        [XMLParser(0, 1, "")]
        public FinanzanalyseNormThemencluster Themencluster { get; set; }

        /// <summary>Ob der Partner in der Analyse berücksichtigt wird (nur bei zwei Personen wirksam).</summary>
        [XMLParser(0, 1, "")]
        public bool PartnerBeruecksichtigen { get; set; }
        /// <summary>Ergebnisliste nur für den Partner filtern.</summary>
        public bool FilterPersonPartner { get; set; }
        /// <summary>Ergebnisliste nur für die Kinder filtern.</summary>
        public bool FilterPersonKinder { get; set; }

        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt BesondereTaetigkeitenVorhanden { get; set; }
        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt Jagdausuebung { get; set; }
        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt PrivathaftpflichtVorhanden { get; set; }
        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt RechtsschutzversicherungVorhanden { get; set; }

        /// <summary>
        /// Gruppiert eine nach Rangfolge sortierte Liste: jedes Thema bekommt eine laufende
        /// Position ab 1, die erste Zeile eines Themas ist die Kopfzeile, jede weitere Zeile
        /// desselben Themas ist eine Detailzeile.
        /// </summary>
        public void SetzteGruppierung(List<FinanzanalyseNormEintrag> liste)
        {
            int position = 0;
            int letzteRangfolge = int.MinValue;
            foreach (FinanzanalyseNormEintrag eintrag in liste)
            {
                if (eintrag.Rangfolge != letzteRangfolge)
                {
                    position++;
                    letzteRangfolge = eintrag.Rangfolge;
                    eintrag.IsDetail = false;
                }
                else
                {
                    eintrag.IsDetail = true;
                }
                eintrag.Position = position;
            }
        }
    }
}
