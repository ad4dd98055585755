/*
 * Holds a serializable set of input values that mirrors Finanzplaner.baVVorgaben and copies its 13
 * fields in both directions. fromFinanzplanerKern takes all of them unconditionally.
 * toFinanzplanerKern writes a field to the target only when force_overwrite is set or the value
 * differs from a baseline core object, so unchanged fields keep the target's own values.
 */
using Finanzplaner;
using System;

namespace Webservice.Eingaben
{
    /// <summary>
    /// A new public field must also be added to both copy methods, or it will not move between this
    /// class and the core object.
    /// </summary>
    [Serializable()]
    public class baVVorgaben
    {
        public eDurchfuehrungsweg_bAV Durchfuehrungsweg;
        public bool EStG100;
        public eZahlungsweise Zahlweise;
        public bool BRSGAnwenden;
        public bool BRSGZuschussFuerAGVerrechnen;
        public bool AusSonderzahlung;
        public double bAV_AGAnteil;
        public double bAV_ANAnteil;
        public eVWLUmschichtung bAV_VWL_Umschichten;
        public bool bAV_VWL_Umschichten_AGZuschuss;
        public eAGZuschussProzent AGZuschussProzentAuswahl;
        public double AGZuschussProzent;

        public string Beschreibung;

        public baVVorgaben()
        {
            init();
        }

        public void init()
        {
        }

        /// <summary>
        /// When force_overwrite is false, only values differing from kopie reach f. For example,
        /// with kopie.bAV_ANAnteil = 100 and this.bAV_ANAnteil = 120, f receives 120. If both were
        /// 100, f keeps its own value. Short-circuiting means kopie is not read, and may be null,
        /// when force_overwrite is true.
        /// </summary>
        public void toFinanzplanerKern(Finanzplaner.baVVorgaben f, Finanzplaner.baVVorgaben kopie, bool force_overwrite)
        {
            if (force_overwrite || kopie.Durchfuehrungsweg != Durchfuehrungsweg) { f.Durchfuehrungsweg = Durchfuehrungsweg; }

            if (force_overwrite || kopie.EStG100 != EStG100) { f.EStG100 = EStG100; }

            if (force_overwrite || kopie.Zahlweise != Zahlweise) { f.Zahlweise = Zahlweise; }

            if (force_overwrite || kopie.BRSGAnwenden != BRSGAnwenden) { f.BRSGAnwenden = BRSGAnwenden; }

            if (force_overwrite || kopie.BRSGZuschussFuerAGVerrechnen != BRSGZuschussFuerAGVerrechnen) { f.BRSGZuschussFuerAGVerrechnen = BRSGZuschussFuerAGVerrechnen; }

            if (force_overwrite || kopie.AusSonderzahlung != AusSonderzahlung) { f.AusSonderzahlung = AusSonderzahlung; }

            if (force_overwrite || kopie.bAV_AGAnteil != bAV_AGAnteil) { f.bAV_AGAnteil = bAV_AGAnteil; }

            if (force_overwrite || kopie.bAV_ANAnteil != bAV_ANAnteil) { f.bAV_ANAnteil = bAV_ANAnteil; }

            if (force_overwrite || kopie.bAV_VWL_Umschichten != bAV_VWL_Umschichten) { f.bAV_VWL_Umschichten = bAV_VWL_Umschichten; }

            if (force_overwrite || kopie.bAV_VWL_Umschichten_AGZuschuss != bAV_VWL_Umschichten_AGZuschuss) { f.bAV_VWL_Umschichten_AGZuschuss = bAV_VWL_Umschichten_AGZuschuss; }

            if (force_overwrite || kopie.AGZuschussProzentAuswahl != AGZuschussProzentAuswahl) { f.AGZuschussProzentAuswahl = AGZuschussProzentAuswahl; }

            // AGZuschussProzentAuswahl and AGZuschussProzent are compared and written
            // independently, so one can reach f without the other.
            if (force_overwrite || kopie.AGZuschussProzent != AGZuschussProzent) { f.AGZuschussProzent = AGZuschussProzent; }

            if (force_overwrite || kopie.Beschreibung != Beschreibung) { f.Beschreibung = Beschreibung; }

        }

        /// <summary>
        /// Overwrites every field from f without comparison. A null f throws before any field
        /// changes.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.baVVorgaben f)
        {
            this.Durchfuehrungsweg = f.Durchfuehrungsweg;
            this.EStG100 = f.EStG100;
            this.Zahlweise = f.Zahlweise;
            this.BRSGAnwenden = f.BRSGAnwenden;
            this.BRSGZuschussFuerAGVerrechnen = f.BRSGZuschussFuerAGVerrechnen;
            this.AusSonderzahlung = f.AusSonderzahlung;
            this.bAV_AGAnteil = f.bAV_AGAnteil;
            this.bAV_ANAnteil = f.bAV_ANAnteil;
            this.bAV_VWL_Umschichten = f.bAV_VWL_Umschichten;
            this.bAV_VWL_Umschichten_AGZuschuss = f.bAV_VWL_Umschichten_AGZuschuss;
            this.AGZuschussProzentAuswahl = f.AGZuschussProzentAuswahl;
            this.AGZuschussProzent = f.AGZuschussProzent;
            this.Beschreibung = f.Beschreibung;
        }
    }
}
