/*
 * Converts the Versorgungsstatus result of Finanzplaner.Rechner into one serializable web-service
 * class. It holds visibility flags, labels and hint texts, five stationary and five ambulant
 * amounts (PG1 to PG5), layout values and a set of detail results. fromFinanzplanerKern copies
 * everything in one pass. Only the two AlterErgebnis members are converted, by filling the
 * instances the constructor created. KrankenTageGelder and the VersorgungsstatusErgebnisDetail
 * members keep the core types and are assigned directly. Before the copy runs, every member except
 * the two AlterErgebnis objects is at its default.
 */
using System;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class VersorgungsstatusErgebnis
    {
        public eVisibility ZeigeTabelle1;
        public eVisibility ZeigeTabelle2;
        public eVisibility ZeigePflegeStufen;
        public eVisibility ZeigePflegegrade;
        public eVisibility ZeigeHinterbliebenenRenteErgebnisEingabe;

        public string BeschriftungPflegeLeistungen;
        public string BeschriftungPflegeDauer;

        public string AusgabeTM;

        /// <summary>
        /// Keeps the core's own type; fromFinanzplanerKern assigns it directly instead of
        /// converting it.
        /// </summary>
        public Finanzplaner.Kundenverwaltung.KrankenTageGelder KrankenTageGelder;

        /// <summary>
        /// One stationary amount per PG number, each copied from the field with the same name on
        /// the source. The ambulant group below follows the same pattern.
        /// </summary>
        public double LeistungStationaerPG1;
        public double LeistungStationaerPG2;
        public double LeistungStationaerPG3;
        public double LeistungStationaerPG4;
        public double LeistungStationaerPG5;

        public double LeistungAmbulantPG1;
        public double LeistungAmbulantPG2;
        public double LeistungAmbulantPG3;
        public double LeistungAmbulantPG4;
        public double LeistungAmbulantPG5;


        /// <summary>
        /// The amount and its visibility flag ZeigeNettoNachKV are copied independently, and
        /// nothing in this class ties one to the other.
        /// </summary>
        public double NettoNachKV;

        public eVisibility ZeigeNettoNachKV;

        public eVisibility ZeigeKTGEingabe;
        public eVisibility ZeigeDU;
        public eVisibility ZeigeEUBU;

        public double Invaliditaetsgrundsummen;

        public double UnfallversicherungenBerufUnfallRente;
        public double UnfallversicherungenFreizeitUnfallRente;

        public double UnfallversicherungenBerufRente;
        public double UnfallversicherungenFreizeitRente;

        public int RentenBeginnJahr;
        public int LetztesJahr;

        public string BeschriftungBerufsunfall;

        public string HinweisInflation;
        public string HinweisMAximalesRisiko;
        public string HinweisMAximalesRisikoTTT;
        public string Risikohinweis;
        public string LeistungenPflegeStationaerText;
        public string LeistungenPflegeAmbulantText;
        public eVisibility ZeigeVergleich;
        public eVisibility ZeigeBerufsgruppeWarnung;
        public string Berufswarnung;

        /// <summary>
        /// These are flags only: the HinweisBeamter texts below are copied whatever value
        /// ZeigeHinweiseBeamter has.
        /// </summary>
        public eVisibility ZeigeHinweiseBeamter;
        public eVisibility ZeigeHinweiseSonstige;

        public eVisibility ZeigeUnfallEingaben;
        public eVisibility ZeigePflegeEingaben;
        public eVisibility ZeigeBUEingaben;
        public eVisibility ZeigeGrundfaehigkeitEingaben;
        public eVisibility ZeigeAltersrenteEingaben;
        public eVisibility ZeigeEW;
        public eVisibility ZeigeBU;

        public eVisibility ZeigeAltersrenteErgebnisEingabe;

        public eVisibility ZeigeUebersichtDetails;

        public eVisibility ZeigeUebersichtZusammenfassung;

        public eVisibility ZeigeErwerbsminderungsrenteErgebnisEingabe;

        public string HinweisBeamter;
        public string HinweisBeamter2;
        public string HinweisBeamter3;
        public string HinweisBeamter4;

        public double NettoHeute;
        public double NettoPartnerHeute;
        public double BruttoHeute;
        public double AbgabenHeute;
        /// <summary>
        /// SpaltenAnzahl, RechnerLeft and the two width fields are carried over unchanged from the
        /// core result, not computed here.
        /// </summary>
        public int SpaltenAnzahl;
        public double RechnerLeft;
        public double Spaltenbreite;
        public double Spaltenbreite2;
        public double Lebensarbeitseinkommen;
        public double Todesfallleistungen;
        public double RentenausTodesfallleistungen;
        public string RentenausTodesfallleistungenTTT;
        /// <summary>
        /// Stays default(DateTime) until fromFinanzplanerKern assigns it.
        /// </summary>
        public DateTime TodesZeitpunkt;
        public string BeschriftungAlterBeiTodPartner;
        /// <summary>
        /// Converted into Webservice AlterErgebnis objects and filled in place, unlike the detail
        /// members below, which keep the core type.
        /// </summary>
        public AlterErgebnis AlterPartnerZumTodesZeitpunkt;
        public AlterErgebnis AlterPartnerZumTodesZeitpunkt2;

        /// <summary>
        /// These members are assigned directly from the source without conversion. The constructor
        /// does not create them, so they stay at their defaults until the copy runs.
        /// </summary>
        public Finanzplaner.Rechner.VersorgungsstatusErgebnisDetail KTG;
        public Finanzplaner.Rechner.VersorgungsstatusErgebnisDetail EWR_Voll;
        public Finanzplaner.Rechner.VersorgungsstatusErgebnisDetail EWR_Halb;
        public Finanzplaner.Rechner.VersorgungsstatusErgebnisDetail BU;
        public Finanzplaner.Rechner.VersorgungsstatusErgebnisDetail BUohneAnspruch;
        public Finanzplaner.Rechner.VersorgungsstatusErgebnisDetail Grundfaehigkeit;
        public Finanzplaner.Rechner.VersorgungsstatusErgebnisDetail DreadDisease;
        public Finanzplaner.Rechner.VersorgungsstatusErgebnisDetail PflegeStationaer;
        public Finanzplaner.Rechner.VersorgungsstatusErgebnisDetail PflegeAmbulant;
        public Finanzplaner.Rechner.VersorgungsstatusErgebnisDetail Rente;
        public Finanzplaner.Rechner.VersorgungsstatusErgebnisDetail WitwenR;
        public Finanzplaner.Rechner.VersorgungsstatusErgebnisDetail BerufsUnfall;
        public Finanzplaner.Rechner.VersorgungsstatusErgebnisDetail BerufsUnfallNeu;
        public Finanzplaner.Rechner.VersorgungsstatusErgebnisDetail FreizeitUnfall;
        public Finanzplaner.Rechner.VersorgungsstatusErgebnisDetail FreizeitUnfallNeu;

       

        /// <summary>
        /// Creates only the two AlterErgebnis members, which fromFinanzplanerKern then fills in
        /// place.
        /// </summary>
        public VersorgungsstatusErgebnis()
        {
            AlterPartnerZumTodesZeitpunkt = new AlterErgebnis();
            AlterPartnerZumTodesZeitpunkt2 = new AlterErgebnis();
        }

       
        /// <summary>
        /// f must not be null. Scalars, strings and flags are copied first, then the two ages are
        /// filled in place, then the detail members are assigned. An exception while filling an age
        /// therefore leaves the detail members as they were before the call.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.VersorgungsstatusErgebnis f)
        {
            this.ZeigeTabelle1 = f.ZeigeTabelle1;
            this.ZeigeTabelle2 = f.ZeigeTabelle2;
            this.ZeigePflegeStufen = f.ZeigePflegeStufen;
            this.ZeigePflegegrade = f.ZeigePflegegrade;
            this.ZeigeHinterbliebenenRenteErgebnisEingabe = f.ZeigeHinterbliebenenRenteErgebnisEingabe;
            this.BeschriftungPflegeLeistungen = f.BeschriftungPflegeLeistungen;
            this.BeschriftungPflegeDauer = f.BeschriftungPflegeDauer;
            this.AusgabeTM = f.AusgabeTM;
            // Assigned directly, like the detail members at the end. If KrankenTageGelder is a
            // reference type, this object and f share the same instance.
            this.KrankenTageGelder = f.KrankenTageGelder;
            this.LeistungStationaerPG1 = f.LeistungStationaerPG1;
            this.LeistungStationaerPG2 = f.LeistungStationaerPG2;
            this.LeistungStationaerPG3 = f.LeistungStationaerPG3;
            this.LeistungStationaerPG4 = f.LeistungStationaerPG4;
            this.LeistungStationaerPG5 = f.LeistungStationaerPG5;
            this.LeistungAmbulantPG1 = f.LeistungAmbulantPG1;
            this.LeistungAmbulantPG2 = f.LeistungAmbulantPG2;
            this.LeistungAmbulantPG3 = f.LeistungAmbulantPG3;
            this.LeistungAmbulantPG4 = f.LeistungAmbulantPG4;
            this.LeistungAmbulantPG5 = f.LeistungAmbulantPG5;
            this.NettoNachKV = f.NettoNachKV;
            this.ZeigeNettoNachKV = f.ZeigeNettoNachKV;
            this.ZeigeKTGEingabe = f.ZeigeKTGEingabe;
            this.ZeigeDU = f.ZeigeDU;
            this.ZeigeEUBU = f.ZeigeEUBU;
            this.Invaliditaetsgrundsummen = f.Invaliditaetsgrundsummen;
            this.UnfallversicherungenBerufUnfallRente = f.UnfallversicherungenBerufUnfallRente;
            this.UnfallversicherungenFreizeitUnfallRente = f.UnfallversicherungenFreizeitUnfallRente;
            this.UnfallversicherungenBerufRente = f.UnfallversicherungenBerufRente;
            this.UnfallversicherungenFreizeitRente = f.UnfallversicherungenFreizeitRente;
            this.RentenBeginnJahr = f.RentenBeginnJahr;
            this.LetztesJahr = f.LetztesJahr;
            this.BeschriftungBerufsunfall = f.BeschriftungBerufsunfall;
            this.HinweisInflation = f.HinweisInflation;
            this.HinweisMAximalesRisiko = f.HinweisMAximalesRisiko;
            this.HinweisMAximalesRisikoTTT = f.HinweisMAximalesRisikoTTT;
            this.Risikohinweis = f.Risikohinweis;
            this.LeistungenPflegeStationaerText = f.LeistungenPflegeStationaerText;
            this.LeistungenPflegeAmbulantText = f.LeistungenPflegeAmbulantText;
            this.ZeigeVergleich = f.ZeigeVergleich;
            this.ZeigeBerufsgruppeWarnung = f.ZeigeBerufsgruppeWarnung;
            this.Berufswarnung = f.Berufswarnung;
            this.ZeigeHinweiseBeamter = f.ZeigeHinweiseBeamter;
            this.ZeigeHinweiseSonstige = f.ZeigeHinweiseSonstige;
            this.ZeigeUnfallEingaben = f.ZeigeUnfallEingaben;
            this.ZeigePflegeEingaben = f.ZeigePflegeEingaben;
            this.ZeigeBUEingaben = f.ZeigeBUEingaben;
            this.ZeigeGrundfaehigkeitEingaben = f.ZeigeGrundfaehigkeitEingaben;
            this.ZeigeAltersrenteEingaben = f.ZeigeAltersrenteEingaben;
            this.ZeigeEW = f.ZeigeEW;
            this.ZeigeBU = f.ZeigeBU;
            this.ZeigeAltersrenteErgebnisEingabe = f.ZeigeAltersrenteErgebnisEingabe;
            this.ZeigeUebersichtDetails = f.ZeigeUebersichtDetails;
            this.ZeigeUebersichtZusammenfassung = f.ZeigeUebersichtZusammenfassung;
            this.ZeigeErwerbsminderungsrenteErgebnisEingabe = f.ZeigeErwerbsminderungsrenteErgebnisEingabe;
            this.HinweisBeamter = f.HinweisBeamter;
            this.HinweisBeamter2 = f.HinweisBeamter2;
            this.HinweisBeamter3 = f.HinweisBeamter3;
            this.HinweisBeamter4 = f.HinweisBeamter4;
            this.NettoHeute = f.NettoHeute;
            this.NettoPartnerHeute = f.NettoPartnerHeute;
            this.BruttoHeute = f.BruttoHeute;
            this.AbgabenHeute = f.AbgabenHeute;
            this.SpaltenAnzahl = f.SpaltenAnzahl;
            this.RechnerLeft = f.RechnerLeft;
            this.Spaltenbreite = f.Spaltenbreite;
            this.Spaltenbreite2 = f.Spaltenbreite2;
            this.Lebensarbeitseinkommen = f.Lebensarbeitseinkommen;
            this.Todesfallleistungen = f.Todesfallleistungen;
            this.RentenausTodesfallleistungen = f.RentenausTodesfallleistungen;
            this.RentenausTodesfallleistungenTTT = f.RentenausTodesfallleistungenTTT;
            this.TodesZeitpunkt = f.TodesZeitpunkt;
            this.BeschriftungAlterBeiTodPartner = f.BeschriftungAlterBeiTodPartner;

            // Recreated only if the public field was set to null. Otherwise the instance from the
            // constructor or from an earlier call is overwritten in place.
            if (this.AlterPartnerZumTodesZeitpunkt == null)
            {
                this.AlterPartnerZumTodesZeitpunkt = new AlterErgebnis();
            }
            this.AlterPartnerZumTodesZeitpunkt.fromFinanzplanerKern(f.AlterPartnerZumTodesZeitpunkt);


            if (this.AlterPartnerZumTodesZeitpunkt2 == null)
            {
                this.AlterPartnerZumTodesZeitpunkt2 = new AlterErgebnis();
            }
            // The second age goes through the same null check and in-place fill as the first.
            this.AlterPartnerZumTodesZeitpunkt2.fromFinanzplanerKern(f.AlterPartnerZumTodesZeitpunkt2);


            // This is the last step. Each detail member is replaced by the source's value as-is,
            // so nothing from an earlier call survives here.
            this.KTG = f.KTG;
            this.EWR_Voll = f.EWR_Voll;
            this.EWR_Halb = f.EWR_Halb;
            this.BU = f.BU;
            this.BUohneAnspruch = f.BUohneAnspruch;
            this.Grundfaehigkeit = f.Grundfaehigkeit;
            this.DreadDisease = f.DreadDisease;
            this.PflegeStationaer = f.PflegeStationaer;
            this.PflegeAmbulant = f.PflegeAmbulant;
            this.Rente = f.Rente;
            this.WitwenR = f.WitwenR;
            this.BerufsUnfall = f.BerufsUnfall;
            this.BerufsUnfallNeu = f.BerufsUnfallNeu;
            this.FreizeitUnfall = f.FreizeitUnfall;
            this.FreizeitUnfallNeu = f.FreizeitUnfallNeu;
        }
    }
}
