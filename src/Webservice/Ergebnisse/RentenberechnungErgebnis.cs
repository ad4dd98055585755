using System;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer copy of the old-age pension forecast: earnings points, pension value, gross and net
    /// pension and the formula text (the Günstigerprüfung details and the chart are not carried
    /// over).
    /// </summary>
    [Serializable]
    public class RentenberechnungErgebnis
    {
        public double Entgeltpunkte;
        public double Rentenwert;
        public double Zugangsfaktor;
        public double Steigerungsfaktor;
        public double AltersRente;
        public double Regelaltersrente;
        public double Steuern;
        public double KVdR;
        public double NettoRente;
        public double NettoRenteHeutigeKaufkraft;
        public string Rentenformel;

        public RentenberechnungErgebnis()
        {

        }

        /// <summary>
        /// Copies the results of f (which must not be null).
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.RentenberechnungErgebnis f)
        {
            Entgeltpunkte = f.Entgeltpunkte;
            Rentenwert = f.Rentenwert;
            Zugangsfaktor = f.Zugangsfaktor;
            Steigerungsfaktor = f.Steigerungsfaktor;
            AltersRente = f.AltersRente;
            Regelaltersrente = f.Regelaltersrente;
            Steuern = f.Steuern;
            KVdR = f.KVdR;
            NettoRente = f.NettoRente;
            NettoRenteHeutigeKaufkraft = f.NettoRenteHeutigeKaufkraft;
            Rentenformel = f.Rentenformel;
        }
    }
}
