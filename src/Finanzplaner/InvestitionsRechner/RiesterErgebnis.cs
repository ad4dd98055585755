namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Ergebnis des Riester-Rechners für ein Jahr: Zulagen je Person und gesamt, Günstigerprüfung
    /// Zulage gegen Sonderausgabenabzug und die Steuerwerte.
    /// </summary>
    public sealed class RiesterErgebnis
    {
        public int Jahr;
        public bool RiesterMöglich;

        public RiesterErgebnisPerson Kunde = new RiesterErgebnisPerson();
        public RiesterErgebnisPerson Partner = new RiesterErgebnisPerson();
        public RiesterErgebnisPerson Gesamt = new RiesterErgebnisPerson();

        /// <summary>Steuerersparnis allein aus dem Sonderausgabenabzug (§ 10a EStG).</summary>
        public double SteuerersparnisAusSonderausgabe;

        /// <summary>Über die Zulagen hinausgehende Steuerersparnis, wenn der Abzug günstiger ist.</summary>
        public double Steuerersparnis;
        public bool AbzugBeiEinkommensteuer;
        public string HinweisGuenstigerpruefung = string.Empty;

        /// <summary>Förderquote in Prozent.</summary>
        public double Förderquote;

        public double EinkommenVorAbzug;
        public double Einkommen;
        public double zu_versteuerndes_Einkommen;
        public double Einkommensteuer;
        public double Einkommensteuer5telR;
        public double Durchschnittssteuersatz;
        public double Grenzsteuersatz;
        public eSteuerTabelle SteuerTabelle;
        public double Soli;
        public double KiSt;
        public double Kindergeld;
        public bool RueckzahlungKindergeld;
        public double KinderFreibetragInEuro;
        public string ErgebnisGPKindergeldText = string.Empty;
    }
}
