/*
 * Mirrors the core planner's result for a single asset entry in a serializable web-service class.
 * fromFinanzplanerKern copies visibility flags, type flags, the projected value and the Zuordnung
 * texts one to one. It rebuilds the error list and the person list with new mirror objects on
 * every call.
 */
using Finanzplaner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner.Sidebar;
using System;
using System.Collections.Generic;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class VermoegenswertErgebnis
    {
        /// <summary>
        /// Creates both lists up front, so a new instance exposes no null collections.
        /// </summary>
        public VermoegenswertErgebnis()
        {
            FehlerListe = new List<SidebarItemFehler>();
            PersonenListe = new List<FallErgebnissePersonenListeEintrag>();
        }

        public eVisibility ZeigeFrageHaftpflicht;
        public List<SidebarItemFehler> FehlerListe;
        public List<FallErgebnissePersonenListeEintrag> PersonenListe;
        public string VersicherungsIcon;

        public eVisibility ZeigeFinanzAnalyseNormZuordnung;
        public string ZuordnungText;
        public string ZuordnungLabel;

        /// <summary>
        /// Type flags copied unchanged from the source. Nothing here makes them mutually exclusive.
        /// </summary>
        public bool isVermoegenswert;
        public bool isKFZ;
        public bool isWasserfahrzeug;
        public bool isLuftfahrzeug;
        public bool isSonstigesLandfahrzeug;
        public bool isTier;

        public double WertHochrechnung;
        public eVisibility ZeigeWertHochrechnung;
        public eVisibility ZeigeWiederbeschaffungswertAbgesichert;

        public eVisibility ZeigeEingabenHund;
        public eVisibility ZeigeEingabenPferd;
        public eVisibility ZeigeEingabenTier;
        public eVisibility ZeigeEingabenWert;

        /// <summary>
        /// Fills this instance from the core result. f, f.FehlerListe and f.PersonenListe must be
        /// non-null, or the loops throw NullReferenceException.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.VermoegenswertErgebnis f)
        {
            ZeigeFrageHaftpflicht = f.ZeigeFrageHaftpflicht;

            if (FehlerListe == null)
            {
                FehlerListe = new List<SidebarItemFehler>();
            }
            // Clearing before refilling keeps each list's count equal to its source's, even when
            // the method is called again on the same instance.
            FehlerListe.Clear();
            foreach (Finanzplaner.Rechner.Sidebar.SidebarItemFehler fehlerIn in f.FehlerListe)
            {
                SidebarItemFehler fehler = new SidebarItemFehler();
                fehler.fromFinanzplanerKern(fehlerIn);
                FehlerListe.Add(fehler);
            }

            if (PersonenListe == null)
            {
                PersonenListe = new List<FallErgebnissePersonenListeEintrag>();
            }
            PersonenListe.Clear();
            // Each person entry is converted one at a time, in source order, through its own
            // fromFinanzplanerKern.
            foreach (Finanzplaner.Kundenverwaltung.FallErgebnissePersonenListeEintrag pIn in f.PersonenListe)
            {
                FallErgebnissePersonenListeEintrag eintrag = new FallErgebnissePersonenListeEintrag();
                eintrag.fromFinanzplanerKern(pIn);
                PersonenListe.Add(eintrag);
            }

            VersicherungsIcon = f.VersicherungsIcon;

            ZeigeFinanzAnalyseNormZuordnung = f.ZeigeFinanzAnalyseNormZuordnung;
            ZuordnungText = f.ZuordnungText;
            ZuordnungLabel = f.ZuordnungLabel;

            isVermoegenswert = f.isVermoegenswert;
            isKFZ = f.isKFZ;
            isWasserfahrzeug = f.isWasserfahrzeug;
            isLuftfahrzeug = f.isLuftfahrzeug;
            isSonstigesLandfahrzeug = f.isSonstigesLandfahrzeug;
            isTier = f.isTier;

            WertHochrechnung = f.WertHochrechnung;
            ZeigeWertHochrechnung = f.ZeigeWertHochrechnung;
            ZeigeWiederbeschaffungswertAbgesichert = f.ZeigeWiederbeschaffungswertAbgesichert;

            ZeigeEingabenHund = f.ZeigeEingabenHund;
            ZeigeEingabenPferd = f.ZeigeEingabenPferd;
            ZeigeEingabenTier = f.ZeigeEingabenTier;
            ZeigeEingabenWert = f.ZeigeEingabenWert;
        }
    }
}
