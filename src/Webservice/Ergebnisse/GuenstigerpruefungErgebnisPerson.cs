/*
 * Holds the per-person Günstigerprüfung result: social-insurance contributions, health and care
 * insurance figures, the intermediate values of the deductible-maximum calculation, and Riester
 * and company-pension amounts. fromFinanzplanerKern fills it from the core's
 * Finanzplaner.GuenstigerpruefungErgebnisPerson by copying each field of the same name. The one
 * exception is GPDetails, a wrapper from this namespace that is filled through its own
 * fromFinanzplanerKern, which in turn fills the four law-specific parts. No value is computed
 * here, so any change to a figure belongs in the core.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class GuenstigerpruefungErgebnisPerson
    {
        /// <summary>
        /// The time and the year of pension start are copied separately. Nothing here derives the
        /// year from the date, so the two agree only as far as the core sets them consistently.
        /// </summary>
        public DateTime RentenbeginnZeitpunkt;
        public int RentenbeginnJahr;
        public string HinweisRVAnteilSelbstaendiger;
        public double Gekuerzter_Hoechstbetrag;
        public double Rentenversicherungsbeitrag;
        public double Gesamtrentenversicherungsbeitrag;
        public double Abziehbarer_Hoechstbetrag;
        /// <summary>
        /// This is the only nested object with its own wrapper. It is created in the constructor
        /// and re-created in fromFinanzplanerKern if null, so it is present after mapping.
        /// </summary>
        public GuenstigerpruefungErgebnisDetails GPDetails;
        /// <summary>
        /// Unlike GPDetails, this keeps the core type and is assigned as is; it stays null until
        /// fromFinanzplanerKern runs.
        /// </summary>
        public Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnisJahr ErgebnisJahr;
        public bool RueckzahlungKindergeld;
        public double Rentenversicherung;
        public double RentenversicherungAG;
        public double BeitragVersorgungswerk;
        public double BeitragVersorgungswerkAG;
        public double Arbeitslosenversicherung;
        public double ALV_pflichtiges_Einkommen;
        public double ALV_Satz;
        public double ZVKSteuerPflichtig;
        public double ZVKSVPflichtig;
        public double ZVKBeitragAN;
        public double ZVKBeitragKapitaldeckungAN;
        public string ArbeitslosenversicherungBeschreibung;
        public double Krankenversicherung;
        public double KrankenversicherungAN;
        /// <summary>
        /// Core enum, copied unchanged; nothing in this class branches on it.
        /// </summary>
        public Finanzplaner.eKrankenversicherung Versicherungstyp;

        #region Krankenversicherung

        /// <summary>
        /// The Krankenversicherung region also encloses pension, care and social-insurance income
        /// fields. Regions only fold code and have no effect on serialization or mapping.
        /// </summary>
        public bool SteuerfreierArbeitgeberAnteil;
        
        public double bavEinnahmen;

        /// <summary>
        /// Individueller Beitragssatz. Setzt sich zusammen aus Basissatz
        /// und Zusatzbeitrag (und auf Wunsch noch durchschnittlichem Zusatzbeitrag)
        /// </summary>
        public double kv;
        /// <summary>
        /// Individueller Beitragssatz des Privatanteils an Renten und bAV.
        /// Setzt sich zusammen aus Basissatz und Zusatzbeitrag (und auf
        /// Wunsch noch durchschnittlichem Zusatzbeitrag)
        /// </summary>
        public double kv_bAV;
        /// <summary>
        /// Stored as its own value. kv and kv_bAV are not recomputed here from it or from
        /// kvZusatzbeitrag; the core supplies all of them.
        /// </summary>
        public double kvDurchschnittsSatz;
        public double kvZusatzbeitrag;
        public double sonstigeEinnahmen;

        /// <summary>
        /// The PKV amounts are copied one by one. PKV_GesamtBeitrag is not checked against the
        /// basic-benefit and care parts.
        /// </summary>
        public double PKV_GesamtBeitrag;
        public double PKV_BeitragBasisleistungen;
        public double pv;
        public double PKV_BeitragPflege;


        public string KrankenversicherungBeschreibung;
        public string Summe_KV_BasisLeistungenBeschreibung;
        public string Summe_KV_BasisPflegeBeschreibung;
        public double Pflegeversicherung;
        public double PflegeversicherungAN;
        public double RV_pflichtiges_Einkommen;
        public double Beamtenbezuege;
        /// <summary>
        /// Several income bases (RV for Riester, SV, and KV_Pflichtiges_Einkommen further down) are
        /// kept side by side. Each is copied from the core field of the same name, and none is
        /// derived from another here.
        /// </summary>
        public double RV_pflichtiges_Einkommen_fuer_Riester;
        public double SV_Pflichtiges_Einkommen;

        #endregion Krankenversicherung

        public double KV_Pflichtiges_Einkommen;
        public double Beitrag_BasisRente;
        public double Beitraege_sonstige_Vorsorgeaufwendungen;

        public double BeitraegeLV_mit_Kapitalwahlrecht;
        public double BeitraegeLV_ohne_Kapitalwahlrecht;
        public double BeitraegeLAK;
        public double BeitraegeVersorgungswerk;

        public string BeitraegeVersorgungswerkTTT;


        #region DetailWerteBerechnung

        /// <summary>
        /// The intermediate values of the deductible calculation are separate fields that are
        /// copied, not recalculated. Changing one of them here does not change Hoechstabzugsbetrag.
        /// </summary>
        public double Einkommen_Arbeitnehmer;
        public double Summe_KV_BasisLeistungen;
        public double Summe_KV_BasisPflege;

        public double Summe_BasisAbsicherung;
        public double MaximalerBeitragBasisRente;
        public double fiktiver_RV_Beitrag;
        public double Kuerzung_16prozent_vom_Arbeitslohn;
        public double Summe_beguenstigte_Vorsorgeaufwendungen;
        public double GesetzlicheAltersrenteFreiwilligerBeitrag;
        public double BerufsstaendigeVersorgung;
        public double Hoechstabzugsbetrag_vor_2010;
        public double Hoechstabzugsbetrag;
        #endregion DetailWerteBerechnung

        public double AN_Anteil;
        /// <summary>
        /// Unlike its sibling bAV_Anteil_Steuerlich_Anrechnungsfaehig, this name contains a
        /// non-ASCII letter. The mapping relies on the core field having the identical name, so
        /// both must be renamed together.
        /// </summary>
        public double bAV_Anteil_SV_Anrechnungsfähig;
        public double bAV_Anteil_Steuerlich_Anrechnungsfaehig;
        public double summeRentenAuszahlung;
        public double summeNettoAuszahlung;
        public double beitrag120telRegelung;

        public double PKV_Zuschuss_KV;
        public double PKV_Zuschuss_Pflege;
        public double PKV_Zuschuss;
        public string PKV_ZuschussBeschreibung;
        /// <summary>
        /// Core visibility enum that pairs with the PKV_Zuschuss fields above; copied as is.
        /// </summary>
        public Finanzplaner.eVisibility ZeigePKVZuschuss;

        public double MaximalBeitrag_Direktversicherung;

        public double MaximalBeitrag_Riesterrente;
        public double Grundzulage_Riester;
        public double Kinderzulage_Riester;
        public double RiesterZulagen;

        /// <summary>
        /// Plain flags copied from the core; they are false until a mapping has run.
        /// </summary>
        public bool DV_nach_40b_vorhanden;
        public bool DV_nach_363_vorhanden;

        public double Sozialversicherungsabgaben;

        public double AGZuschussKV;
        public double AGZuschussPV;

        /// <summary>
        /// Only GPDetails is created here. ErgebnisJahr and all strings stay null, and all numbers
        /// stay 0, until fromFinanzplanerKern is called.
        /// </summary>
        public GuenstigerpruefungErgebnisPerson()
        {
            GPDetails = new GuenstigerpruefungErgebnisDetails();
        }


        /// <summary>
        /// f and f.GPDetails must both be non-null. The assignments run in order, so an exception
        /// while mapping GPDetails leaves the fields above it already overwritten and those below
        /// it with their old values.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.GuenstigerpruefungErgebnisPerson f)
        {
            this.RentenbeginnZeitpunkt = f.RentenbeginnZeitpunkt;
            this.RentenbeginnJahr = f.RentenbeginnJahr;
            this.HinweisRVAnteilSelbstaendiger = f.HinweisRVAnteilSelbstaendiger;
            this.Gekuerzter_Hoechstbetrag = f.Gekuerzter_Hoechstbetrag;
            this.Rentenversicherungsbeitrag = f.Rentenversicherungsbeitrag;
            this.Gesamtrentenversicherungsbeitrag = f.Gesamtrentenversicherungsbeitrag;
            this.Abziehbarer_Hoechstbetrag = f.Abziehbarer_Hoechstbetrag;
            // Re-created because the field is public and may have been set to null after
            // construction.
            if(this.GPDetails == null)
            {
                this.GPDetails = new GuenstigerpruefungErgebnisDetails();
            }
            this.GPDetails.fromFinanzplanerKern(f.GPDetails);
            this.ErgebnisJahr = f.ErgebnisJahr;
            this.RueckzahlungKindergeld = f.RueckzahlungKindergeld;
            this.Rentenversicherung = f.Rentenversicherung;
            this.RentenversicherungAG = f.RentenversicherungAG;
            this.BeitragVersorgungswerk = f.BeitragVersorgungswerk;
            this.BeitragVersorgungswerkAG = f.BeitragVersorgungswerkAG;
            this.Arbeitslosenversicherung = f.Arbeitslosenversicherung;
            this.ALV_pflichtiges_Einkommen = f.ALV_pflichtiges_Einkommen;
            this.ALV_Satz = f.ALV_Satz;
            this.ZVKSteuerPflichtig = f.ZVKSteuerPflichtig;
            this.ZVKSVPflichtig = f.ZVKSVPflichtig;
            this.ZVKBeitragAN = f.ZVKBeitragAN;
            this.ZVKBeitragKapitaldeckungAN = f.ZVKBeitragKapitaldeckungAN;
            this.ArbeitslosenversicherungBeschreibung = f.ArbeitslosenversicherungBeschreibung;
            this.Krankenversicherung = f.Krankenversicherung;
            this.KrankenversicherungAN = f.KrankenversicherungAN;
            this.Versicherungstyp = f.Versicherungstyp;
            this.SteuerfreierArbeitgeberAnteil = f.SteuerfreierArbeitgeberAnteil;
            this.bavEinnahmen = f.bavEinnahmen;
            this.kv = f.kv;
            this.kv_bAV = f.kv_bAV;
            this.kvDurchschnittsSatz = f.kvDurchschnittsSatz;
            this.kvZusatzbeitrag = f.kvZusatzbeitrag;
            this.sonstigeEinnahmen = f.sonstigeEinnahmen;
            this.PKV_GesamtBeitrag = f.PKV_GesamtBeitrag;
            this.PKV_BeitragBasisleistungen = f.PKV_BeitragBasisleistungen;
            this.pv = f.pv;
            this.PKV_BeitragPflege = f.PKV_BeitragPflege;


            // A field added to both classes is carried over only if a line for it is added to this
            // list; otherwise it silently keeps its default value.
            this.KrankenversicherungBeschreibung = f.KrankenversicherungBeschreibung;
            this.Summe_KV_BasisLeistungenBeschreibung = f.Summe_KV_BasisLeistungenBeschreibung;
            this.Summe_KV_BasisPflegeBeschreibung = f.Summe_KV_BasisPflegeBeschreibung;
            this.Pflegeversicherung = f.Pflegeversicherung;
            this.PflegeversicherungAN = f.PflegeversicherungAN;
            this.RV_pflichtiges_Einkommen = f.RV_pflichtiges_Einkommen;
            this.Beamtenbezuege = f.Beamtenbezuege;
            this.RV_pflichtiges_Einkommen_fuer_Riester = f.RV_pflichtiges_Einkommen_fuer_Riester;
            this.SV_Pflichtiges_Einkommen = f.SV_Pflichtiges_Einkommen;
            this.KV_Pflichtiges_Einkommen = f.KV_Pflichtiges_Einkommen;
            this.Beitrag_BasisRente = f.Beitrag_BasisRente;
            this.Beitraege_sonstige_Vorsorgeaufwendungen = f.Beitraege_sonstige_Vorsorgeaufwendungen;
            this.BeitraegeLV_mit_Kapitalwahlrecht = f.BeitraegeLV_mit_Kapitalwahlrecht;
            this.BeitraegeLV_ohne_Kapitalwahlrecht = f.BeitraegeLV_ohne_Kapitalwahlrecht;
            this.BeitraegeLAK = f.BeitraegeLAK;
            this.BeitraegeVersorgungswerk = f.BeitraegeVersorgungswerk;
            this.BeitraegeVersorgungswerkTTT = f.BeitraegeVersorgungswerkTTT;
            this.Einkommen_Arbeitnehmer = f.Einkommen_Arbeitnehmer;
            this.Summe_KV_BasisLeistungen = f.Summe_KV_BasisLeistungen;
            this.Summe_KV_BasisPflege = f.Summe_KV_BasisPflege;
            this.Summe_BasisAbsicherung = f.Summe_BasisAbsicherung;
            this.MaximalerBeitragBasisRente = f.MaximalerBeitragBasisRente;
            this.fiktiver_RV_Beitrag = f.fiktiver_RV_Beitrag;
            this.Kuerzung_16prozent_vom_Arbeitslohn = f.Kuerzung_16prozent_vom_Arbeitslohn;
            this.Summe_beguenstigte_Vorsorgeaufwendungen = f.Summe_beguenstigte_Vorsorgeaufwendungen;
            this.GesetzlicheAltersrenteFreiwilligerBeitrag = f.GesetzlicheAltersrenteFreiwilligerBeitrag;
            this.BerufsstaendigeVersorgung = f.BerufsstaendigeVersorgung;
            this.Hoechstabzugsbetrag_vor_2010 = f.Hoechstabzugsbetrag_vor_2010;
            this.Hoechstabzugsbetrag = f.Hoechstabzugsbetrag;
            this.AN_Anteil = f.AN_Anteil;
            this.bAV_Anteil_SV_Anrechnungsfähig = f.bAV_Anteil_SV_Anrechnungsfähig;
            this.bAV_Anteil_Steuerlich_Anrechnungsfaehig = f.bAV_Anteil_Steuerlich_Anrechnungsfaehig;
            this.summeRentenAuszahlung = f.summeRentenAuszahlung;
            this.summeNettoAuszahlung = f.summeNettoAuszahlung;
            this.beitrag120telRegelung = f.beitrag120telRegelung;
            this.PKV_Zuschuss_KV = f.PKV_Zuschuss_KV;
            this.PKV_Zuschuss_Pflege = f.PKV_Zuschuss_Pflege;
            this.PKV_Zuschuss = f.PKV_Zuschuss;
            this.PKV_ZuschussBeschreibung = f.PKV_ZuschussBeschreibung;
            this.ZeigePKVZuschuss = f.ZeigePKVZuschuss;
            this.MaximalBeitrag_Direktversicherung = f.MaximalBeitrag_Direktversicherung;
            this.MaximalBeitrag_Riesterrente = f.MaximalBeitrag_Riesterrente;
            this.Grundzulage_Riester = f.Grundzulage_Riester;
            this.Kinderzulage_Riester = f.Kinderzulage_Riester;
            this.RiesterZulagen = f.RiesterZulagen;
            this.DV_nach_40b_vorhanden = f.DV_nach_40b_vorhanden;
            this.DV_nach_363_vorhanden = f.DV_nach_363_vorhanden;
            this.Sozialversicherungsabgaben = f.Sozialversicherungsabgaben;
            this.AGZuschussKV = f.AGZuschussKV;
            this.AGZuschussPV = f.AGZuschussPV;
        }
    }
}
