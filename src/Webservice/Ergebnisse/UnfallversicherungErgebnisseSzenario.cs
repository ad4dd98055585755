/*
 * Copies one accident-insurance scenario result from Finanzplaner.Rechner into a serializable
 * web-service object. The constructor creates the three GuenstigerpruefungZDetail lists, and
 * fromFinanzplanerKern fills them again on every call. It copies amounts and texts directly, while
 * each list is cleared and refilled with entries converted one by one. All amounts are taken as
 * the core computed them; nothing here recalculates or checks them, for example whether
 * Unfallrenten minus Steuern equals UnfallrentenNetto.
 */
using System.Collections.Generic;

namespace Webservice.Ergebnisse
{
    [System.Serializable]
    public class UnfallversicherungErgebnisseSzenario
    {
        public double Versorgungswunsch;
        public double GesetzlicherAnspruch;
        public double RentenAusAuszahlungen;
        public double WeitereEinnahmen;
        public double GrundSumme;
        public List<GuenstigerpruefungZDetail> WeitereEinnahmenListe;
        /// <summary>
        /// Two lists of existing private contracts, each filled from the core list of the same
        /// name. They are rebuilt independently, so one can be empty while the other is not.
        /// </summary>
        public List<GuenstigerpruefungZDetail> VorhandenePrivateVertraegeListe;
        public List<GuenstigerpruefungZDetail> VorhandenePrivateVertraegeListeNeu;
        public string WeitereEinnahmenTTT;
        public string VorhandenePrivateVertraegeTTT;
        public double Unfallrenten;
        public double Steuern;
        public double UnfallrentenNetto;
        public double Versorgungsluecke;
        public double BarwertArbeitseinkommen;
        public string HinweisBarwert;
        public double BenoetigteGesamtsumme;
        public double BenoetigteGesamtsummeTarif;
        public double VersorgungslueckeGUI;
        /// <summary>
        /// Creates the three lists so that a new instance holds empty lists instead of null and
        /// fromFinanzplanerKern can clear them at once.
        /// </summary>
        public UnfallversicherungErgebnisseSzenario()
        {
            WeitereEinnahmenListe = new List<GuenstigerpruefungZDetail>();
            VorhandenePrivateVertraegeListe = new List<GuenstigerpruefungZDetail>();
            VorhandenePrivateVertraegeListeNeu = new List<GuenstigerpruefungZDetail>();
        }

        /// <summary>
        /// f and its three lists must be non-null, because the lists are iterated without a check
        /// and a null list makes foreach throw NullReferenceException.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.UnfallversicherungErgebnisseSzenario f)
        {
            Versorgungswunsch = f.Versorgungswunsch;
            GesetzlicherAnspruch = f.GesetzlicherAnspruch;
            RentenAusAuszahlungen = f.RentenAusAuszahlungen;
            WeitereEinnahmen = f.WeitereEinnahmen;
            GrundSumme = f.GrundSumme;
            if (this.WeitereEinnahmenListe == null)
            {
                this.WeitereEinnahmenListe = new List<GuenstigerpruefungZDetail>();
            }
            // Clearing first means a second fill from a core result with 2 entries in
            // WeitereEinnahmenListe leaves exactly 2 entries, not 4.
            WeitereEinnahmenListe.Clear();
            foreach (Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail listennode in f.WeitereEinnahmenListe)
            {
                GuenstigerpruefungZDetail einErgebnis = new GuenstigerpruefungZDetail();
                einErgebnis.fromFinanzplanerKern(listennode);
                WeitereEinnahmenListe.Add(einErgebnis);
            }
            if (this.VorhandenePrivateVertraegeListe == null)
            {
                this.VorhandenePrivateVertraegeListe = new List<GuenstigerpruefungZDetail>();
            }
            VorhandenePrivateVertraegeListe.Clear();
            foreach (Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail listennode in f.VorhandenePrivateVertraegeListe)
            {
                GuenstigerpruefungZDetail einErgebnis = new GuenstigerpruefungZDetail();
                einErgebnis.fromFinanzplanerKern(listennode);
                VorhandenePrivateVertraegeListe.Add(einErgebnis);
            }
            if (this.VorhandenePrivateVertraegeListeNeu == null)
            {
                this.VorhandenePrivateVertraegeListeNeu = new List<GuenstigerpruefungZDetail>();
            }
            VorhandenePrivateVertraegeListeNeu.Clear();
            foreach (Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail listennode in f.VorhandenePrivateVertraegeListeNeu)
            {
                GuenstigerpruefungZDetail einErgebnis = new GuenstigerpruefungZDetail();
                einErgebnis.fromFinanzplanerKern(listennode);
                VorhandenePrivateVertraegeListeNeu.Add(einErgebnis);
            }

            // The remaining numbers and texts are plain assignments with no dependence on one
            // another, so their order has no effect.
            WeitereEinnahmenTTT = f.WeitereEinnahmenTTT;
            VorhandenePrivateVertraegeTTT = f.VorhandenePrivateVertraegeTTT;
            Unfallrenten = f.Unfallrenten;
            Steuern = f.Steuern;
            UnfallrentenNetto = f.UnfallrentenNetto;
            Versorgungsluecke = f.Versorgungsluecke;
            BarwertArbeitseinkommen = f.BarwertArbeitseinkommen;
            HinweisBarwert = f.HinweisBarwert;
            BenoetigteGesamtsumme = f.BenoetigteGesamtsumme;
            BenoetigteGesamtsummeTarif = f.BenoetigteGesamtsummeTarif;
            VersorgungslueckeGUI = f.VersorgungslueckeGUI;
        }
    }

}
