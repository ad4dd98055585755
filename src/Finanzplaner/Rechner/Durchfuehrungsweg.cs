using System;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ein Durchführungsweg der betrieblichen Altersversorgung in der Gehaltsrechnung (GehaltsrechnungIntern), mit
    /// den Beiträgen von Arbeitnehmer und Arbeitgeber je Zahlung.
    /// </summary>
    public sealed class Durchfuehrungsweg : IDeepCopy<Durchfuehrungsweg>
    {
        public Durchfuehrungsweg()
        {
            Aktiv = true;
            DurchfuehrungswegbAV = eDurchfuehrungsweg_bAV.keiner;
            Zahlweise = eZahlungsweise.Monat;
            Ergebnis = new DurchfuehrungswegBeitragsErgebnis(this);
        }

        public Durchfuehrungsweg(eDurchfuehrungsweg_bAV durchfuehrungsweg, eZahlungsweise zahlweise, double beitragAN, double beitragAG)
            : this(durchfuehrungsweg, zahlweise, beitragAN, beitragAG, false)
        {
        }

        public Durchfuehrungsweg(eDurchfuehrungsweg_bAV durchfuehrungsweg, eZahlungsweise zahlweise, double beitragAN, double beitragAG, bool ausSonderzahlung)
            : this()
        {
            DurchfuehrungswegbAV = durchfuehrungsweg;
            Zahlweise = zahlweise;
            BeitragAN = beitragAN;
            BeitragAG = beitragAG;
            AusSonderzahlung = ausSonderzahlung;
        }

        public bool Aktiv { get; set; }

        public eDurchfuehrungsweg_bAV DurchfuehrungswegbAV { get; set; }

        public eZahlungsweise Zahlweise { get; set; }

        public double BeitragAN { get; set; }

        public double BeitragAG { get; set; }

        /// <summary>
        /// Der Beitrag wird aus einer Sonderzahlung statt aus dem laufenden Gehalt umgewandelt.
        /// </summary>
        public bool AusSonderzahlung { get; set; }

        /// <summary>
        /// Liest die Beiträge dieses Wegs beim Zugriff, gibt also nach der Gehaltsrechnung die dort
        /// angepassten Beiträge wieder.
        /// </summary>
        public DurchfuehrungswegBeitragsErgebnis Ergebnis { get; private set; }

        public Durchfuehrungsweg DeepCopy()
        {
            Durchfuehrungsweg kopie = (Durchfuehrungsweg)MemberwiseClone();
            kopie.Ergebnis = new DurchfuehrungswegBeitragsErgebnis(kopie);
            return kopie;
        }
    }
}
