using System;
using System.Linq;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Die Basis-Finanzanalyse für Privathaushalte nach DIN 77230 (Finanzanalyse Norm): Sie
    /// bewertet die 42 Finanzthemen für Kunde, Partner, Kinder und Haushalt, hält die Einträge
    /// in den Eingaben des Falls (analyseEingaben.Liste) und die Auswertung in Ergebnisse.
    /// Dieser Teil hält die Daten des Rechners und die Schritte, die alle Themen teilen;
    /// Berechnen steht in FinanzAnalyseNorm.Berechnen.cs.
    /// </summary>
    public sealed partial class FinanzAnalyseNorm
    {
        /// <summary>Der Fall, dessen Haushalt analysiert wird.</summary>
        private readonly Fall fall;
        /// <summary>Die Eingaben der Finanzanalyse dieses Falls.</summary>
        private readonly FinanzAnalyseNorm_Eingaben analyseEingaben;
        /// <summary>Ob der Partner in diesem Lauf berücksichtigt wird; Berechnen setzt es.</summary>
        private bool mitPartner;
        private eBerechnungsmodus berechnungsmodus;

        public FinanzAnalyseNorm(Fall fall, FinanzAnalyseNorm_Eingaben eingaben)
        {
            this.fall = fall ?? throw new ArgumentNullException(nameof(fall));
            analyseEingaben = eingaben ?? throw new ArgumentNullException(nameof(eingaben));
            Ergebnisse = new FinanzAnalyseNorm_Ergebnisse();
        }

        public FinanzAnalyseNorm_Ergebnisse Ergebnisse { get; set; }

        /// <summary>
        /// Zwei Personen im Haushalt, und der Partner soll berücksichtigt werden.
        /// </summary>
        private bool zweitperson
        {
            get { return fall.AnzahlPersonen == 2 && analyseEingaben.PartnerBeruecksichtigen; }
        }

        /// <summary>Sichtbar, wenn die Bedingung gilt, sonst ausgeblendet.</summary>
        private static eVisibility Sichtbarkeit(bool sichtbar)
        {
            return sichtbar ? eVisibility.Visible : eVisibility.Collapsed;
        }

        /// <summary>
        /// Beginnt einen Lauf: leert die Themenliste, übernimmt vorhandene Verträge und
        /// Vermögenswerte in die Eingaben und setzt die Sichtbarkeiten der gewählten Bedarfsfelder.
        /// </summary>
        private void aufgabengrupeDefinieren()
        {
            analyseEingaben.Liste.Clear();
            UebernehmeVorhandeneAngaben();
            SetzeThemenVisibilities();
        }

        /// <summary>
        /// Die Person bezieht ein Erwerbseinkommen, das bei Erwerbs- oder Berufsunfähigkeit
        /// wegfällt: weder Rentner, Pensionär, Pflegerentenbezieher noch ohne Berufsangabe.
        /// </summary>
        private static bool imBerufstätig(eBerufsgruppe berufsgruppe)
        {
            switch (berufsgruppe)
            {
                case eBerufsgruppe.keineAngabe:
                case eBerufsgruppe.Rentner:
                case eBerufsgruppe.Pensionaer:
                case eBerufsgruppe.BezieherEinerPflegerenten:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Wie imBerufstätig; Minijobber haben zudem keinen Krankengeldanspruch, der eine
        /// Arbeitsunfähigkeit überbrücken müsste, und zählen deshalb beim Krankentagegeld nicht.
        /// </summary>
        private static bool imBerufstätigKTGu18(eBerufsgruppe berufsgruppe)
        {
            if (berufsgruppe == eBerufsgruppe.Minijobber)
                return false;
            return imBerufstätig(berufsgruppe);
        }

        /// <summary>
        /// Für die Person ist noch Altersvorsorge aufzubauen: sie bezieht noch keine Rente oder
        /// Pension.
        /// </summary>
        private static bool imBecherufstätigAltersvorsorge(eBerufsgruppe berufsgruppe)
        {
            return berufsgruppe != eBerufsgruppe.Rentner
                && berufsgruppe != eBerufsgruppe.Pensionaer
                && berufsgruppe != eBerufsgruppe.BezieherEinerPflegerenten;
        }

        /// <summary>
        /// Legt einen leeren Eintrag für ein Finanzthema und eine Person an.
        /// </summary>
        private FinanzanalyseNormEintrag NeuerEintrag(eFinanzthemaNorm thema, eZuordnung zuordnung)
        {
            int rangfolge = (int)thema + 1;
            var eintrag = new FinanzanalyseNormEintrag()
            {
                FinanzThemaNorm = thema,
                FinanzThema = FinanzthemaNormConverter.Convert(thema),
                Rangfolge = rangfolge,
                Zuordnung = zuordnung,
                ZuordnungSort = (int)zuordnung,
                Person = PersonBezeichnung(zuordnung),
                Status = eFinanzthemaStatus.BetrachtetRelevant,
                Bedarfsstufe = rangfolge <= 22 ? 1 : (rangfolge <= 40 ? 2 : 3)
            };
            eintrag.BedarfsstufeText = eintrag.Bedarfsstufe == 1 ? "Sicherung des finanziellen Grundbedarfs"
                : (eintrag.Bedarfsstufe == 2 ? "Erhaltung des Lebensstandards" : "Verbesserung des Lebensstandards");
            eintrag.FilterThema = string.Join(", ", BedarfsfeldConverter.GetBedarfsfelderFromFinanzthemthema(thema).Select(BedarfsfeldConverter.ToShortString));
            return eintrag;
        }

        /// <summary>Der Vorname der Person, für den Haushalt "Haushalt".</summary>
        private string PersonBezeichnung(eZuordnung zuordnung)
        {
            switch (zuordnung)
            {
                case eZuordnung.Kunde:
                    return fall.Kunde.Vorname;
                case eZuordnung.Partner:
                    return fall.Partner.Vorname;
                default:
                    return Allgemein.FastStringEnumHelper.stringValueOf(zuordnung);
            }
        }

        /// <summary>
        /// Prüft, ob ein Finanzthema in diesem Lauf betrachtet wird. Liegt es außerhalb der
        /// gewählten Bedarfsfelder, steht es als "nicht betrachtet, möglicherweise relevant" in
        /// der Liste und wird nicht berechnet. Die besondere Tätigkeit und das Ehrenamt (RF 16)
        /// sind ohne eine solche Angabe im Haushalt betrachtet, aber nicht relevant.
        /// </summary>
        private bool setzeThemenclusterInGlobal(eFinanzthemaNorm thema, ref FinanzAnalyseNormLaufzustand laufzustand)
        {
            if (analyseEingaben.Themencluster.GetMoeglicherweiseRelevanz(thema))
            {
                var eintrag = NeuerEintrag(thema, eZuordnung.Haushalt);
                eintrag.MoeglicherweiseRelevant = true;
                eintrag.Status = eFinanzthemaStatus.NichtBetrachtetMoeglicherweiseRelevant;
                eintrag.Zielerreichung = -1;
                analyseEingaben.Liste.Add(eintrag);
                return false;
            }
            if (thema == eFinanzthemaNorm.RF16_HaftungsrisikoAusBesondereTaetigkeitUndEhrenamt && !laufzustand.BesondereTaetigkeitOderEhrenamt)
            {
                ThemenclusterAnhaken(thema, ref laufzustand);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hakt ein betrachtetes Finanzthema ab. Hat es für keine Person einen Eintrag ergeben,
        /// steht es als "betrachtet, nicht relevant" für den Haushalt in der Liste.
        /// </summary>
        private void ThemenclusterAnhaken(eFinanzthemaNorm thema, ref FinanzAnalyseNormLaufzustand laufzustand)
        {
            if (!analyseEingaben.Liste.Any(x => x.FinanzThemaNorm == thema))
            {
                var eintrag = NeuerEintrag(thema, eZuordnung.Haushalt);
                eintrag.BetrachtetNichtRelevant = true;
                eintrag.Status = eFinanzthemaStatus.BetrachtetNichtRelevant;
                eintrag.Zielerreichung = -1;
                analyseEingaben.Liste.Add(eintrag);
            }
            laufzustand.Angehakt.Add(thema);
        }

        /// <summary>
        /// Merkt sich eine besondere Tätigkeit oder ein Ehrenamt mit Haftungsrisiko im Haushalt.
        /// </summary>
        private static void setztBesondereTaetigkeitEhrenamtAufgabendeckung(HaftungsrisikoAusTaetigkeitUndEhrenamt angaben, ref FinanzAnalyseNormLaufzustand laufzustand)
        {
            if (angaben != null && angaben.isDetailJa())
                laufzustand.BesondereTaetigkeitOderEhrenamt = true;
        }

        /// <summary>
        /// Nimmt einen Eintrag in die Themenliste auf, wenn das Thema für die Person gilt.
        /// </summary>
        private void AddFinanzanalyseNormEintragInGlobal(FinanzanalyseNormEintrag eintrag, bool mitEintrag)
        {
            if (eintrag == null || !mitEintrag)
                return;
            analyseEingaben.Liste.Add(eintrag);
        }

        /// <summary>
        /// Eine Stufe ohne bewertetes Thema ist für die Person nicht vorhanden und hat keinen
        /// Score; das betrifft die individuellen Ziele (Stufe 3, Vermögensplanung) und die Kinder,
        /// für die Berechnen keine Themen einträgt.
        /// </summary>
        private static void SetzeFunktionsbereicheRisikoscore(FinanzAnalyseNormBedarfsstufe stufe)
        {
            stufe.Vorhanden = stufe.Themen.Count > 0;
            if (!stufe.Vorhanden)
                stufe.Score = 0.0;
        }
    }
}
