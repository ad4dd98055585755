/*
 * Mirrors a core Finanzplaner.Vorsorge and its results into plain serializable classes of the
 * Webservice.Ergebnisse namespace. A caller creates or deserializes a Vorsorge and then calls
 * fromFinanzplanerKern with the core object. That method assigns the scalar fields and hands each
 * nested core object to the matching wrapper's own fromFinanzplanerKern. Nested wrappers are kept
 * and updated in place; a new one is created only when the field is null, so repeated calls keep
 * the same object graph. Wrapper lists are cleared and refilled on every call, so their contents
 * come only from the latest source.
 */
using Finanzplaner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner.Sidebar;
using System;
using System.Collections.Generic;
using Webservice.Ergebnisse;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Web-side copy of one Vorsorge: its Listtyp, two Zahlungsstrom wrappers, the insured persons,
    /// the norm assignment and the VorsorgeErgebnisse. Public fields and [Serializable] let the
    /// whole graph be serialized without custom code.
    /// </summary>
    [Serializable]
    public class Vorsorge
    {
        public VersicherungItemTyp Listtyp;
        /// <summary>
        /// fromFinanzplanerKern does not assign Vertragstyp or ListIndex. They keep whatever the
        /// caller or a deserializer set, which is null and 0 on a new instance.
        /// </summary>
        public string Vertragstyp;
        public int ListIndex;
        public VorsorgeErgebnisse Ergebnisse;
        public Zahlungsstrom ZahlungsstromEinzahlungsphase;
        public Zahlungsstrom ZahlungsstromAuszahlungsphase;
        public VersichertePersonen VersichertePersonen;
        public FinanzAnalyseNormverwendungszweck FinanzAnalyseNormZuordnung;


        /// <summary>
        /// Creates every nested wrapper up front, so a fresh instance has no null members and
        /// fromFinanzplanerKern can map straight into them. Listtyp keeps its default until it is
        /// mapped.
        /// </summary>
        public Vorsorge() 
        {
            Ergebnisse = new VorsorgeErgebnisse();
            ZahlungsstromEinzahlungsphase = new Zahlungsstrom();
            ZahlungsstromAuszahlungsphase = new Zahlungsstrom();
            VersichertePersonen = new VersichertePersonen();
            FinanzAnalyseNormZuordnung = new FinanzAnalyseNormverwendungszweck();
        }

        /// <summary>
        /// Copies f into this instance. Listtyp is assigned directly. Each nested wrapper is
        /// re-created only if it is null and is then filled by its own fromFinanzplanerKern, so
        /// existing objects are updated rather than replaced and outside references to them stay
        /// valid. f must not be null, because the first member access would throw
        /// NullReferenceException.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Vorsorge f) 
        {
            Listtyp = f.Listtyp;
            // The fields are public, so they can be set to null from outside. A serializer that
            // bypasses the constructor can also leave them null. Calling fromFinanzplanerKern on a
            // null field would throw, so each nested member below uses this same check-then-map
            // pattern.
            if (Ergebnisse == null)
            {
                Ergebnisse = new VorsorgeErgebnisse();
            }
            Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);

            if (ZahlungsstromEinzahlungsphase == null) 
            {
                ZahlungsstromEinzahlungsphase = new Zahlungsstrom();
            }
            ZahlungsstromEinzahlungsphase.fromFinanzplanerKern(f.ZahlungsstromEinzahlungsphase);

            if (ZahlungsstromAuszahlungsphase == null)
            {
                ZahlungsstromAuszahlungsphase = new Zahlungsstrom();
            }
            ZahlungsstromAuszahlungsphase.fromFinanzplanerKern(f.ZahlungsstromAuszahlungsphase);

            if (VersichertePersonen == null) 
            {
                VersichertePersonen = new VersichertePersonen();
            }

            // VersichertePersonen is refreshed in place. Code that kept a reference to this object
            // sees the new values after the call.
            VersichertePersonen.fromFinanzplanerKern(f.VersichertePersonen);

            if (FinanzAnalyseNormZuordnung == null) 
            {
                FinanzAnalyseNormZuordnung = new FinanzAnalyseNormverwendungszweck();
            }
            
            FinanzAnalyseNormZuordnung.fromFinanzplanerKern(f.FinanzAnalyseNormZuordnung);
        }
    }

    /// <summary>
    /// Flat, display-oriented result set for one Vorsorge: labels, flags, eVisibility switches,
    /// amounts, dates and person lists. Most fields are copied one to one from
    /// Finanzplaner.VorsorgeErgebnisse. FehlerListe, PersonenListe, PersonenListeKomplett and
    /// AbfindungDauerFGKV are instead converted into Webservice wrapper types.
    /// </summary>
    [Serializable]
    public class VorsorgeErgebnisse
    {
        public String VersichertePersonenObjekte;
        public bool KeineVersichertePersonErfasst;
        public List<SidebarItemFehler> FehlerListe;
        public string ZuordnungText;
        public string BeitragD;
        public string BeitragPlusZW;
        public string BeitragHeutePlusZW;
        public string EinzahlungVonBis;
        public string ZuordnungLabel;
        public string BeschriftungRente;
        public string BeschriftungRenteHochrechnung1;
        public string BeschriftungRenteHochrechnung2;
        public bool ZeigeAuszahlungRente;
        public bool ZeigeAuszahlungEinmalzahlung;
        /// <summary>
        /// fromFinanzplanerKern does not assign isBeteiligung. It keeps its current value across
        /// mappings, which is false on a new instance.
        /// </summary>
        public bool isBeteiligung;
        public bool isGeldanlage;
        public bool isAltersvorsorge;
        public bool isGesetzlicheAltersvorsorge;
        public bool isSonstigeAltersvorsorge;
        public bool isRiester;
        public eVisibility ZeigeDINEingabenGesetzlicheRente;
        public eVisibility ZeigeDINEingabenGeldanlagen;
        public eVisibility ZeigeDINSonstigeEingaben;
        public eVisibility ZeigeDINRenditeklasse;
        public eVisibility ZeigeVersichertePersonen;
        public eVisibility ZeigeFinanzAnalyseNormZuordnung;
        public eVisibility ZeigeRenteBerufsunfaehigkeit;
        public eVisibility ZeigeRenteErwerbsminderung;
        public eVisibility ZeigeRuhegehaltDienstunfaehigkeit;
        public eVisibility ZeigeRenteRenteHinterbliebenenvorsorge;
        public eVisibility ZeigeRenteWaisenrente;
        public eVisibility ZeigeHochrechnungen;
        public List<FallErgebnissePersonenListeEintrag> PersonenListe;
        public List<FallErgebnissePersonenListeEintrag> PersonenListeKomplett;
        public string VersicherungsIcon;
        public string GesellschaftsLogo;
        public string GesellschaftsLogoSmall;
        public string LeistungsText;
        public bool isbAV;
        public bool isBarvermoegen;
        public bool isKapitalAnlage;
        public VorsorgeHochrechnungMonat MonateRKWSumme;
        public eVisibility ZeigeEingabenAbfindung;
        public double AbfindungAnteilFGKV;
        public AlterErgebnis AbfindungDauerFGKV;
        public eVisibility ZeigeEingabenBausparvertrag;
        public eVisibility ZeigeVersorgungswerkeingaben;
        public eVisibility ZeigeRentenSchaetzenDRV;
        public eVisibility ZeigeRentenSchaetzenPension;
        public eVisibility ZeigeRentenSchaetzenSonstige;
        public Finanzplaner.Rechner.BesteuerungTeilauszahlungErgebnisse TeilauszahlungErgebnisse;
        public eVisibility ZeigeZusatzLeistungenEingaben;
        public eVisibility ZeigeLeibrentenAuszahlArt;
        public eVisibility ZeigeHinweisRiester;
        public eVisibility ZeigeBUAngaben;
        public eVisibility ZeigeWeitereAuszahlungen;
        public eVisibility ZeigeTodesfallAngaben;
        public eVisibility ZeigeZusatzAngaben;
        public eVisibility ZeigeBUHinweis;
        public String HinweisBUBeitrag;
        public bool BetragAuszahlungsphaseEnabled;
        public eVisibility ZeigeUebergabeAnLVRVCheck;
        public eVisibility ZeigeSummeEinzahlungen;
        public double BeitragHeute;
        public double BeitragAGHeute;
        public double BeitragBUHeute;
        public string FehlertextAuszahlungsbeginn;
        public eVisibility ZeigeDepotWert;
        public eVisibility ZeigeHinterbliebenenVersorgung;
        public eVisibility ZeigeEingaben;
        public string BeschriftungSteuerpflichtigerAnteil;
        public eVisibility ZeigeSteuerpflichtigerAnteil;
        public eVisibility ZeigeBasisZins;
        public eVisibility ZeigeFondsart;
        public double Hochrechnung;
        public double HochrechnungRKW;
        public string BeschriftungHochrechnung;
        public string BeschriftungHochrechnungRKW;
        public double SummeDerEinzahlungen;
        public double Barwert;
        public eVisibility ZeigeSteuervorschriftErgebnis;
        public eVisibility ZeigeSteuervorschriftEingaben;
        public eVisibility ZeigeAGZuschuss;
        public eVisibility ZeigeRentengarantiezeit;
        public eVisibility ZeigeRentenschaetzerAblaufleistug;
        public eVisibility ZeigeRentenschaetzer;
        public eSchicht Schicht;
        public eVisibility ZeigeVersorgungswerkBeitragButton;
        public eVisibility RentenwerteButtonVisibility;
        public eVisibility RueckkaufswertVisibility;
        public eVisibility HochrechnungRKWVisibility;
        public eVisibility ZeigeRenditeAuszahlungsPhase;
        public DateTime ZahlungsbeginnEinzahlungsphase;
        public DateTime ZahlungsendeEinzahlungsphase;
        public int Aufschub_in_Jahren;
        public double Barwert_Bei_Rentenbeginn;
        public int Bezugsdauer_in_Jahren;
        public bool EditingEnabled;
        public string BeschriftungGesellschaft;
        public string BeschriftungVertragsnummer;
        public string Beschriftung;
        public string BeschriftungOhneGesellschaft;
        public eVisibility EinzahlungVisible;
        public List<string> ZahlungsweisenAuszahlung;
        public List<string> ZahlungsweisenEinzahlung;
        public string Steuervorschrift;



        /// <summary>
        /// Pre-creates the three wrapper lists and AbfindungDauerFGKV so they are non-null before
        /// any mapping. ZahlungsweisenAuszahlung, ZahlungsweisenEinzahlung and all string fields
        /// stay null until fromFinanzplanerKern runs.
        /// </summary>
        public VorsorgeErgebnisse() 
        {
            FehlerListe = new List<SidebarItemFehler>();
            PersonenListe = new List<FallErgebnissePersonenListeEintrag>();
            PersonenListeKomplett = new List<FallErgebnissePersonenListeEintrag>();
            AbfindungDauerFGKV = new AlterErgebnis();
        }

        /// <summary>
        /// Overwrites this result set from f. Plain values are assigned field by field.
        /// FehlerListe, PersonenListe and PersonenListeKomplett are cleared and refilled with one
        /// new wrapper per source item, in source order, and AbfindungDauerFGKV is updated in
        /// place. f and its three lists must be non-null, since foreach over a null list throws
        /// NullReferenceException.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.VorsorgeErgebnisse f) 
            
        {
            VersichertePersonenObjekte = f.VersichertePersonenObjekte;
            KeineVersichertePersonErfasst = f.KeineVersichertePersonErfasst;


            // Clearing before refilling stops a second call from appending to the entries of the
            // first. For example, mapping 2 errors and then 1 error leaves 1 entry, not 3; an
            // empty source leaves an empty list.
            if (FehlerListe == null)
            {
                FehlerListe = new List<SidebarItemFehler>();
            }
            FehlerListe.Clear();

            foreach (var item in f.FehlerListe)
            {
                // A new wrapper is made per item, so entries never share state with entries from
                // earlier mappings. SidebarItemFehler does the per-item conversion itself.
                var eintrag = new SidebarItemFehler();
                eintrag.fromFinanzplanerKern(item);
                FehlerListe.Add(eintrag);
            }

            


            ZuordnungText = f.ZuordnungText;
            BeitragD = f.BeitragD;
            BeitragPlusZW = f.BeitragPlusZW;
            BeitragHeutePlusZW = f.BeitragHeutePlusZW;
            EinzahlungVonBis = f.EinzahlungVonBis;
            ZuordnungLabel = f.ZuordnungLabel;
            BeschriftungRente = f.BeschriftungRente;
            BeschriftungRenteHochrechnung1 = f.BeschriftungRenteHochrechnung1;
            BeschriftungRenteHochrechnung2 = f.BeschriftungRenteHochrechnung2;
            ZeigeAuszahlungRente = f.ZeigeAuszahlungRente;
            ZeigeAuszahlungEinmalzahlung = f.ZeigeAuszahlungEinmalzahlung;
            isGeldanlage = f.isGeldanlage;
            isAltersvorsorge = f.isAltersvorsorge;
            isGesetzlicheAltersvorsorge = f.isGesetzlicheAltersvorsorge;
            isSonstigeAltersvorsorge = f.isSonstigeAltersvorsorge;
            isRiester = f.isRiester;
            ZeigeDINEingabenGesetzlicheRente = f.ZeigeDINEingabenGesetzlicheRente;
            ZeigeDINEingabenGeldanlagen = f.ZeigeDINEingabenGeldanlagen;
            ZeigeDINSonstigeEingaben = f.ZeigeDINSonstigeEingaben;
            ZeigeDINRenditeklasse = f.ZeigeDINRenditeklasse;
            ZeigeVersichertePersonen = f.ZeigeVersichertePersonen;
            ZeigeFinanzAnalyseNormZuordnung = f.ZeigeFinanzAnalyseNormZuordnung;
            ZeigeRenteBerufsunfaehigkeit = f.ZeigeRenteBerufsunfaehigkeit;
            ZeigeRenteErwerbsminderung = f.ZeigeRenteErwerbsminderung;
            ZeigeRuhegehaltDienstunfaehigkeit = f.ZeigeRuhegehaltDienstunfaehigkeit;
            ZeigeRenteRenteHinterbliebenenvorsorge = f.ZeigeRenteRenteHinterbliebenenvorsorge;
            ZeigeRenteWaisenrente = f.ZeigeRenteWaisenrente;
            ZeigeHochrechnungen = f.ZeigeHochrechnungen;


            if (PersonenListe == null)
            {
                PersonenListe = new List<FallErgebnissePersonenListeEintrag>();
            }
            PersonenListe.Clear();

            // Each list builds its own wrappers. A person present in both PersonenListe and
            // PersonenListeKomplett of the source becomes two separate objects here, so changing
            // one does not change the other.
            foreach (var item in f.PersonenListe) 
            {
                var eintrag = new FallErgebnissePersonenListeEintrag();
                eintrag.fromFinanzplanerKern(item);
                PersonenListe.Add(eintrag);
            }

            if (PersonenListeKomplett == null)
            {
                PersonenListeKomplett = new List<FallErgebnissePersonenListeEintrag>();
            }
            PersonenListeKomplett.Clear();

            foreach (var item in f.PersonenListeKomplett)
            {
                var eintrag = new FallErgebnissePersonenListeEintrag();
                eintrag.fromFinanzplanerKern(item);
                PersonenListeKomplett.Add(eintrag);
            }

            VersicherungsIcon = f.VersicherungsIcon;
            GesellschaftsLogo = f.GesellschaftsLogo;
            GesellschaftsLogoSmall = f.GesellschaftsLogoSmall;
            LeistungsText = f.LeistungsText;
            isbAV = f.isbAV;
            isBarvermoegen = f.isBarvermoegen;
            isKapitalAnlage = f.isKapitalAnlage;
            MonateRKWSumme = f.MonateRKWSumme;
            ZeigeEingabenAbfindung = f.ZeigeEingabenAbfindung;
            AbfindungAnteilFGKV = f.AbfindungAnteilFGKV;

            // Like the nested members of Vorsorge, AbfindungDauerFGKV is recreated only when null
            // and otherwise updated in place.
            if (AbfindungDauerFGKV == null)
            {
                AbfindungDauerFGKV = new AlterErgebnis();
            }
            AbfindungDauerFGKV.fromFinanzplanerKern(f.AbfindungDauerFGKV);

            ZeigeEingabenBausparvertrag = f.ZeigeEingabenBausparvertrag;
            ZeigeVersorgungswerkeingaben = f.ZeigeVersorgungswerkeingaben;
            ZeigeRentenSchaetzenDRV = f.ZeigeRentenSchaetzenDRV;
            ZeigeRentenSchaetzenPension = f.ZeigeRentenSchaetzenPension;
            ZeigeRentenSchaetzenSonstige = f.ZeigeRentenSchaetzenSonstige;
            // Assigned directly with the core Finanzplaner.Rechner type. No Webservice wrapper is
            // built for this member, unlike the lists above.
            TeilauszahlungErgebnisse = f.TeilauszahlungErgebnisse;
            ZeigeZusatzLeistungenEingaben = f.ZeigeZusatzLeistungenEingaben;
            ZeigeLeibrentenAuszahlArt = f.ZeigeLeibrentenAuszahlArt;
            ZeigeHinweisRiester = f.ZeigeHinweisRiester;
            ZeigeBUAngaben = f.ZeigeBUAngaben;
            ZeigeWeitereAuszahlungen = f.ZeigeWeitereAuszahlungen;
            ZeigeTodesfallAngaben = f.ZeigeTodesfallAngaben;
            ZeigeZusatzAngaben = f.ZeigeZusatzAngaben;
            ZeigeBUHinweis = f.ZeigeBUHinweis;
            HinweisBUBeitrag = f.HinweisBUBeitrag;
            BetragAuszahlungsphaseEnabled = f.BetragAuszahlungsphaseEnabled;
            ZeigeUebergabeAnLVRVCheck = f.ZeigeUebergabeAnLVRVCheck;
            ZeigeSummeEinzahlungen = f.ZeigeSummeEinzahlungen;
            BeitragHeute = f.BeitragHeute;
            BeitragAGHeute = f.BeitragAGHeute;
            BeitragBUHeute = f.BeitragBUHeute;
            FehlertextAuszahlungsbeginn = f.FehlertextAuszahlungsbeginn;
            ZeigeDepotWert = f.ZeigeDepotWert;
            ZeigeHinterbliebenenVersorgung = f.ZeigeHinterbliebenenVersorgung;
            ZeigeEingaben = f.ZeigeEingaben;
            BeschriftungSteuerpflichtigerAnteil = f.BeschriftungSteuerpflichtigerAnteil;
            ZeigeSteuerpflichtigerAnteil = f.ZeigeSteuerpflichtigerAnteil;
            ZeigeBasisZins = f.ZeigeBasisZins;
            ZeigeFondsart = f.ZeigeFondsart;
            Hochrechnung = f.Hochrechnung;
            HochrechnungRKW = f.HochrechnungRKW;
            BeschriftungHochrechnung = f.BeschriftungHochrechnung;
            BeschriftungHochrechnungRKW = f.BeschriftungHochrechnungRKW;
            SummeDerEinzahlungen = f.SummeDerEinzahlungen;
            Barwert = f.Barwert;
            ZeigeSteuervorschriftErgebnis = f.ZeigeSteuervorschriftErgebnis;
            ZeigeSteuervorschriftEingaben = f.ZeigeSteuervorschriftEingaben;
            ZeigeAGZuschuss = f.ZeigeAGZuschuss;
            ZeigeRentengarantiezeit = f.ZeigeRentengarantiezeit;
            ZeigeRentenschaetzerAblaufleistug = f.ZeigeRentenschaetzerAblaufleistug;
            ZeigeRentenschaetzer = f.ZeigeRentenschaetzer;
            Schicht = f.Schicht;
            ZeigeVersorgungswerkBeitragButton = f.ZeigeVersorgungswerkBeitragButton;
            RentenwerteButtonVisibility = f.RentenwerteButtonVisibility;
            RueckkaufswertVisibility = f.RueckkaufswertVisibility;
            HochrechnungRKWVisibility = f.HochrechnungRKWVisibility;
            ZeigeRenditeAuszahlungsPhase = f.ZeigeRenditeAuszahlungsPhase;
            ZahlungsbeginnEinzahlungsphase = f.ZahlungsbeginnEinzahlungsphase;
            ZahlungsendeEinzahlungsphase = f.ZahlungsendeEinzahlungsphase;
            Aufschub_in_Jahren = f.Aufschub_in_Jahren;
            Barwert_Bei_Rentenbeginn = f.Barwert_Bei_Rentenbeginn;
            Bezugsdauer_in_Jahren = f.Bezugsdauer_in_Jahren;
            EditingEnabled = f.EditingEnabled;
            BeschriftungGesellschaft = f.BeschriftungGesellschaft;
            BeschriftungVertragsnummer = f.BeschriftungVertragsnummer;
            Beschriftung = f.Beschriftung;
            BeschriftungOhneGesellschaft = f.BeschriftungOhneGesellschaft;
            EinzahlungVisible = f.EinzahlungVisible;
            // These List<string> fields are assigned by reference, not rebuilt. Afterwards this
            // object and the source point at the same list instances, so a change made through
            // either is visible in both; if the source list is null, this field becomes null too.
            ZahlungsweisenAuszahlung = f.ZahlungsweisenAuszahlung;
            ZahlungsweisenEinzahlung = f.ZahlungsweisenEinzahlung;
            Steuervorschrift = f.Steuervorschrift;
        }

    }
}
