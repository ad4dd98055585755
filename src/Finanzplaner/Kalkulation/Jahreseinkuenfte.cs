namespace Finanzplaner.Kalkulation
{
    /// <summary>
    /// One person's incomes of one year, booked by kind (Einnahmen.SetJahreswerte). Each field is
    /// a yearly amount in euros; Zeitmonate collects the amounts that count as time in work.
    /// </summary>
    public sealed class Jahreseinkuenfte
    {
        public double AbfindungAusserordentlichEinkuenfte;
        public double Zeitmonate;
        public double BruttogehaltAN;
        public double BruttoGehalt_An_Kammerberuf;
        public double Beamtenbezuege;
        public double Wehrsold;
        public double BerufssoldatenGehalt;
        public double Richtersold;
        public double EinkuenfteSelbststaendig;
        public double Freiwilliges_letztes_Beschäftigungsjahr;
        public double Einkuenfte_aus_selbststaendiger_Taetigkeit_RVp;
        public double Einkuenfte_aus_selbststaendiger_Taetigkeit_RVP_halberRegelBeitrag;
        public double Einkuenfte_aus_selbststaendiger_Taetigkeit_RVP_vollerRegelBeitrag;
        public double Minijobgehalt;
        public double Minijobgehalt_RV_Pflichtig;
        public double Mieteinnahmen;
        public double Kapitalvermoegen;
        public double Land_und_Forstwirtschaft;
        public double JahrsbruttogehaltGGF;
        public double Fremdgeschaeftsfuehrergehalt;
        public double Aufsichtsratgehalt;
        public double Beiratgehalt;
        public double JahrsbruttogehaltGGFmitbAV;
        public double BruttogehaltAusbildung;
        public double BruttogehaltVorstandSVPflichtig;
        public double BruttogehaltVorstandSVFrei;
        public double BruttogehaltVorstandRVpflichtig;
        public double BruttogehaltVorstandAVpflichtig;
        public double Einkommensersatzleistungen_ALG;
        public double Werbungskosten;
        public double Nichtumlagefaehige_Vermieterkosten;
        public double Sonderausgabe;
        public double Abschreibung;
        public double steuerpflichtig;
        public double SVpflichtig;
        public double BruttoErhoehung;
        public double Pauschalversteuert_20_Prozent;
        public double Pauschalversteuer20Prozent_SVfrei;
        public double Pauschalversteuer20Prozent_SVpflichtig;
        public double ZVKSteuerUndSVpflichtig;
        public double ZVKSVpflichtig;
        public double Nettoeinkuenfte;
        public double halberRentenAnteil;

        /// <summary>
        /// Sets every amount back to zero before a year is booked.
        /// </summary>
        public void ClearWerte()
        {
            AbfindungAusserordentlichEinkuenfte = 0;
            Zeitmonate = 0;
            BruttogehaltAN = 0;
            BruttoGehalt_An_Kammerberuf = 0;
            Beamtenbezuege = 0;
            Wehrsold = 0;
            BerufssoldatenGehalt = 0;
            Richtersold = 0;
            EinkuenfteSelbststaendig = 0;
            Freiwilliges_letztes_Beschäftigungsjahr = 0;
            Einkuenfte_aus_selbststaendiger_Taetigkeit_RVp = 0;
            Einkuenfte_aus_selbststaendiger_Taetigkeit_RVP_halberRegelBeitrag = 0;
            Einkuenfte_aus_selbststaendiger_Taetigkeit_RVP_vollerRegelBeitrag = 0;
            Minijobgehalt = 0;
            Minijobgehalt_RV_Pflichtig = 0;
            Mieteinnahmen = 0;
            Kapitalvermoegen = 0;
            Land_und_Forstwirtschaft = 0;
            JahrsbruttogehaltGGF = 0;
            Fremdgeschaeftsfuehrergehalt = 0;
            Aufsichtsratgehalt = 0;
            Beiratgehalt = 0;
            JahrsbruttogehaltGGFmitbAV = 0;
            BruttogehaltAusbildung = 0;
            BruttogehaltVorstandSVPflichtig = 0;
            BruttogehaltVorstandSVFrei = 0;
            BruttogehaltVorstandRVpflichtig = 0;
            BruttogehaltVorstandAVpflichtig = 0;
            Einkommensersatzleistungen_ALG = 0;
            Werbungskosten = 0;
            Nichtumlagefaehige_Vermieterkosten = 0;
            Sonderausgabe = 0;
            Abschreibung = 0;
            steuerpflichtig = 0;
            SVpflichtig = 0;
            BruttoErhoehung = 0;
            Pauschalversteuert_20_Prozent = 0;
            Pauschalversteuer20Prozent_SVfrei = 0;
            Pauschalversteuer20Prozent_SVpflichtig = 0;
            ZVKSteuerUndSVpflichtig = 0;
            ZVKSVpflichtig = 0;
            Nettoeinkuenfte = 0;
            halberRentenAnteil = 0;
        }

        public Jahreseinkuenfte Copy()
        {
            return (Jahreseinkuenfte)this.MemberwiseClone();
        }

        // Summen einzelner Einkunftsarten, die die Günstigerprüfung liest.

        /// <summary>Weitere sozialversicherungspflichtige Entgeltbestandteile (SV-pflichtige Zuflüsse, Bruttoerhöhung, freiwilliges letztes Beschäftigungsjahr).</summary>
        public double WeitereSVpflichtigeEntgelte => SVpflichtig + BruttoErhoehung + Freiwilliges_letztes_Beschäftigungsjahr;

        /// <summary>Weitere sozialversicherungspflichtige Gehälter (Fremdgeschäftsführer, Vorstand sv-pflichtig).</summary>
        public double WeitereSVpflichtigeGehaelter => Fremdgeschaeftsfuehrergehalt + BruttogehaltVorstandSVPflichtig;

        /// <summary>Steuer- und sozialversicherungspflichtige Sonderzahlungen (pauschal versteuert sv-pflichtig, ZVK steuer- und sv-pflichtig).</summary>
        public double SVpflichtigeSonderzahlungen => Pauschalversteuer20Prozent_SVpflichtig + ZVKSteuerUndSVpflichtig;

        /// <summary>Bruttogehalt als Vorstand, soweit nicht voll sv-pflichtig (KV-Bemessung nur mit Arbeitgeberzuschuss).</summary>
        public double BruttogehaltVorstandNichtVollSVpflichtig => BruttogehaltVorstandSVFrei + BruttogehaltVorstandRVpflichtig + BruttogehaltVorstandAVpflichtig;

        /// <summary>Übriger Arbeitslohn neben dem Bruttogehalt als Arbeitnehmer (Altersentlastungsbetrag).</summary>
        public double UebrigerArbeitslohn => BruttoGehalt_An_Kammerberuf + Beamtenbezuege + Wehrsold + BerufssoldatenGehalt + Richtersold + JahrsbruttogehaltGGF + JahrsbruttogehaltGGFmitbAV + Fremdgeschaeftsfuehrergehalt + Aufsichtsratgehalt + Beiratgehalt + BruttogehaltAusbildung + BruttogehaltVorstandSVPflichtig + BruttogehaltVorstandSVFrei + BruttogehaltVorstandRVpflichtig + BruttogehaltVorstandAVpflichtig;

        /// <summary>Einkünfte aus selbständiger Tätigkeit, mit und ohne Rentenversicherungspflicht (Altersentlastungsbetrag).</summary>
        public double EinkuenfteSelbststaendigGesamt => EinkuenfteSelbststaendig + Einkuenfte_aus_selbststaendiger_Taetigkeit_RVp + Einkuenfte_aus_selbststaendiger_Taetigkeit_RVP_halberRegelBeitrag + Einkuenfte_aus_selbststaendiger_Taetigkeit_RVP_vollerRegelBeitrag;

        /// <summary>Miet-, Kapital- und land- und forstwirtschaftliche Einkünfte (Altersentlastungsbetrag).</summary>
        public double MietKapitalLandForstEinkuenfte => Mieteinnahmen + Kapitalvermoegen + Land_und_Forstwirtschaft;

        /// <summary>Pauschal mit 20 % versteuerte, sozialversicherungsfreie Zuflüsse.</summary>
        public double PauschalversteuertSVfrei => Pauschalversteuert_20_Prozent + Pauschalversteuer20Prozent_SVfrei;

        /// <summary>
        /// Steuerpflichtige Zuflüsse, die nicht in Zeitmonate stehen: Bruttoerhöhung und ZVK
        /// (steuer- und sv-pflichtig); mit Zeitmonate die Summe aus allen Einkunftsarten.
        /// </summary>
        public double WeitereSteuerpflichtigeZufluesse => BruttoErhoehung + ZVKSteuerUndSVpflichtig;

        /// <summary>
        /// Arbeitsentgelt aus Beschäftigung, nach dem die Insolvenzgeldumlage und die
        /// Krankenversicherung bemessen werden (Bruttogehalt als Arbeitnehmer, auch im Kammerberuf, die
        /// weiteren SV-pflichtigen Entgelte, Gehälter und Sonderzahlungen und das Ausbildungsgehalt); ohne es
        /// hat ein privat Versicherter keinen Arbeitgeber, der einen Zuschuss zahlt.
        /// </summary>
        public double ArbeitsentgeltAusBeschaeftigung() => BruttogehaltAN + BruttoGehalt_An_Kammerberuf + WeitereSVpflichtigeEntgelte + WeitereSVpflichtigeGehaelter + SVpflichtigeSonderzahlungen + BruttogehaltAusbildung;
    }
}
