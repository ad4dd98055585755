using Finanzplaner.InvestitionsRechner;

namespace Finanzplaner
{
    /// <summary>
    /// Eingaben der Günstigerprüfung der Vorsorgeaufwendungen (§ 10 Abs. 4a EStG) für eine Person
    /// oder, zusammengezählt, für zusammen veranlagte Ehegatten: Gesamtbetrag der Einkünfte,
    /// Altersvorsorge- und sonstige Vorsorgeaufwendungen mit ihren Höchstbeträgen.
    /// </summary>
    public sealed class GuenstigerpruefungEingabenIntern
    {
        public int Jahr;
        public bool Verheiratet;
        public double AussergewoehnlicheBelastungen;

        public double GesamtbetragDerEinkuenfte;
        public double PauschbetragFuerMenschenMitBehinderungen;
        public double SonderausgabenPauschbetrag;

        /// <summary>Begünstigte Altersvorsorgeaufwendungen (gesetzliche Rente AN + AG, Versorgungswerke, Basisrente, Alterskassen).</summary>
        public double Altersvorsorgeaufwendungen;
        /// <summary>Davon Beiträge zur Basisrente.</summary>
        public double BeitragBasisRente;
        /// <summary>Steuerfreier Arbeitgeberanteil zur Rentenversicherung.</summary>
        public double SteuerfreierArbeitgeberanteil;
        /// <summary>Höchstbetrag der Altersvorsorgeaufwendungen, um einen fiktiven Rentenversicherungsbeitrag gekürzt.</summary>
        public double HoechstbetragAltersvorsorge;
        /// <summary>Arbeitslohn, der den Vorwegabzug um 16 % kürzt (mit Arbeitgeberanteil oder ohne eigene Beiträge).</summary>
        public double ArbeitslohnKuerzung;

        /// <summary>Sonstige Vorsorgeaufwendungen (Kranken-, Pflege-, Arbeitslosenversicherung, Lebens- und Haftpflichtversicherungen …).</summary>
        public double SonstigeVorsorgeaufwendungen;
        /// <summary>Beiträge zur Basisabsicherung in der Kranken- und Pflegeversicherung.</summary>
        public double Basisabsicherung;
        /// <summary>Höchstbetrag der sonstigen Vorsorgeaufwendungen ab 2010 (1.900 € mit steuerfreiem Zuschuss oder Beihilfe, sonst 2.800 €).</summary>
        public double HoechstbetragSonstige;
        /// <summary>Höchstbetrag der sonstigen Vorsorgeaufwendungen 2005 bis 2009 (1.500 € bzw. 2.400 €).</summary>
        public double HoechstbetragSonstigeBis2009;

        public GuenstigerpruefungEingabenIntern()
        {
        }

        /// <summary>
        /// Übernimmt die Werte der Person aus ihrem Jahresergebnis.
        /// </summary>
        public GuenstigerpruefungEingabenIntern(GuenstigerpruefungErgebnisPerson person, int jahr, bool verheiratet)
        {
            Jahr = jahr;
            Verheiratet = verheiratet;
            AussergewoehnlicheBelastungen = person.ErgebnisJahr.AussergewoehnlicheBelastung;
            GesamtbetragDerEinkuenfte = person.ErgebnisJahr.Gesamtbetrag_der_Einkuenfte;
            PauschbetragFuerMenschenMitBehinderungen = person.ErgebnisJahr.PauschbetragFuerMenschenMitBehinderungen;
            SonderausgabenPauschbetrag = person.ErgebnisJahr.Sonderausgaben_Pauschbetrag;
            Altersvorsorgeaufwendungen = person.Summe_beguenstigte_Vorsorgeaufwendungen;
            BeitragBasisRente = person.Beitrag_BasisRente;
            SteuerfreierArbeitgeberanteil = person.RentenversicherungAG;
            HoechstbetragAltersvorsorge = person.Gekuerzter_Hoechstbetrag;
            ArbeitslohnKuerzung = person.Einkommen_Arbeitnehmer;
            SonstigeVorsorgeaufwendungen = person.AN_Anteil + person.Beitraege_sonstige_Vorsorgeaufwendungen + person.BeitraegeLV_mit_Kapitalwahlrecht * 0.88;
            Basisabsicherung = person.Summe_KV_BasisLeistungen + person.Summe_KV_BasisPflege;
            bool zuschuss = person.SteuerfreierArbeitgeberAnteil || person.Versicherungstyp == eKrankenversicherung.BeihilfeMitPKV || person.Versicherungstyp == eKrankenversicherung.FamilienMitversicherung;
            HoechstbetragSonstige = zuschuss ? 1900d : 2800d;
            HoechstbetragSonstigeBis2009 = zuschuss ? 1500d : 2400d;
        }

        /// <summary>
        /// Zusammenveranlagung: Beträge und Höchstbeträge beider Ehegatten zusammen.
        /// </summary>
        public static GuenstigerpruefungEingabenIntern operator +(GuenstigerpruefungEingabenIntern a, GuenstigerpruefungEingabenIntern b)
        {
            return new GuenstigerpruefungEingabenIntern
            {
                Jahr = a.Jahr,
                Verheiratet = a.Verheiratet || b.Verheiratet,
                AussergewoehnlicheBelastungen = a.AussergewoehnlicheBelastungen + b.AussergewoehnlicheBelastungen,
                GesamtbetragDerEinkuenfte = a.GesamtbetragDerEinkuenfte + b.GesamtbetragDerEinkuenfte,
                PauschbetragFuerMenschenMitBehinderungen = a.PauschbetragFuerMenschenMitBehinderungen + b.PauschbetragFuerMenschenMitBehinderungen,
                SonderausgabenPauschbetrag = a.SonderausgabenPauschbetrag + b.SonderausgabenPauschbetrag,
                Altersvorsorgeaufwendungen = a.Altersvorsorgeaufwendungen + b.Altersvorsorgeaufwendungen,
                BeitragBasisRente = a.BeitragBasisRente + b.BeitragBasisRente,
                SteuerfreierArbeitgeberanteil = a.SteuerfreierArbeitgeberanteil + b.SteuerfreierArbeitgeberanteil,
                HoechstbetragAltersvorsorge = a.HoechstbetragAltersvorsorge + b.HoechstbetragAltersvorsorge,
                ArbeitslohnKuerzung = a.ArbeitslohnKuerzung + b.ArbeitslohnKuerzung,
                SonstigeVorsorgeaufwendungen = a.SonstigeVorsorgeaufwendungen + b.SonstigeVorsorgeaufwendungen,
                Basisabsicherung = a.Basisabsicherung + b.Basisabsicherung,
                HoechstbetragSonstige = a.HoechstbetragSonstige + b.HoechstbetragSonstige,
                HoechstbetragSonstigeBis2009 = a.HoechstbetragSonstigeBis2009 + b.HoechstbetragSonstigeBis2009,
            };
        }
    }
}
