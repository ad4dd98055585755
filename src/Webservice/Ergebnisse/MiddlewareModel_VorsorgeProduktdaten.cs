/*
 * Serializable Webservice mirrors of the core Immobilien, Immobilie, ImmobilieErgebnisse,
 * loan-row, VermoegensWerte and VermoegensWert objects. Each constructor pre-creates its nested
 * members. Each fromFinanzplanerKern copies scalar fields, recreates any nested member that has
 * become null and delegates to that member's own fromFinanzplanerKern. Collections are cleared and
 * rebuilt with a new wrapper per source entry, so repeated mapping replaces list contents while
 * the outer and nested objects keep their identity.
 */
using System;
using System.Collections.Generic;
using Finanzplaner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner.Sidebar;
using Webservice.Mittel;

namespace Webservice.Ergebnisse {
    /// <summary>
    /// Holds a list of Immobilie wrappers plus a separately stored SelectedImmobilie.
    /// </summary>
    [Serializable]
    public class Immobilien
    {
        public Immobilie SelectedImmobilie;
        public List<Immobilie> Liste;

        public Immobilien() 
        {
            SelectedImmobilie = new Immobilie();
            Liste = new List<Immobilie>();
        }

        /// <summary>
        /// SelectedImmobilie is mapped into its own object and is never one of the objects in
        /// Liste, even when the source's selected item is also in the source list. A reference
        /// comparison between SelectedImmobilie and the Liste entries therefore finds no match. f
        /// must be non-null.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Immobilien f) 
        {
            if (SelectedImmobilie == null) 
            {
                SelectedImmobilie = new Immobilie();
            }

            SelectedImmobilie.fromFinanzplanerKern(f.SelectedImmobilie);

            if (Liste == null) 
            {
                Liste = new List<Immobilie>();
            }

            // Clearing first keeps Liste equal to the source entries, in source order, instead of
            // growing on every call. An empty source list yields an empty Liste.
            Liste.Clear();

            foreach (Finanzplaner.Immobilie item in f.Liste)
            {
                Immobilie eintrag = new Immobilie();
                eintrag.fromFinanzplanerKern(item);
                Liste.Add(eintrag);
            }
        }
    }

    [Serializable]
    public class Immobilie 
    {
        public FinanzAnalyseNormverwendungszweck FinanzAnalyseNormZuordnung;
        public ImmobilieErgebnisse Ergebnisse;
        public Anschrift Anschrift;

        public Immobilie() 
        {
            FinanzAnalyseNormZuordnung = new FinanzAnalyseNormverwendungszweck();
            Ergebnisse = new ImmobilieErgebnisse();
            Anschrift = new Anschrift();
        }

        /// <summary>
        /// Maps FinanzAnalyseNormZuordnung, Ergebnisse and Anschrift in that order. Each existing
        /// object is reused, and one is created only when the field is null.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Immobilie f) {

            

            if (FinanzAnalyseNormZuordnung == null) 
            {
                FinanzAnalyseNormZuordnung = new FinanzAnalyseNormverwendungszweck();
            }

            FinanzAnalyseNormZuordnung.fromFinanzplanerKern(f.FinanzAnalyseNormZuordnung);


            if (Ergebnisse == null)
            {
                Ergebnisse = new ImmobilieErgebnisse();
            }
            Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);

            if (Anschrift == null) {
                Anschrift = new Anschrift();
            }
            Anschrift.fromFinanzplanerKern(f.Anschrift);
        }
    }

    /// <summary>
    /// Display state for one property: labels, eVisibility switches for input sections, shares, a
    /// loan list with a separate sum row, and the error list.
    /// </summary>
    [Serializable]
    public class ImmobilieErgebnisse
    {
        public string ZuordnungText;
        public string Wohnflaeche;
        public List<SidebarItemFehler> FehlerListe;
        public eVisibility ZeigeEingabeGebaudewert;
        public eVisibility ZeigeFinanzAnalyseNormZuordnung;
        public eVisibility ZeigeBaumassnahmen;
        public eVisibility ZeigeDarlehen;
        public List<ImmomilieErgebnisseDarlehen> DarlehenListe;
        public ImmomilieErgebnisseDarlehen DarlehenSumme;
        public double Verkaufswert;
        public eVisibility ZeigeVerkaufsangaben;
        public eVisibility ZeigeWohnungen;
        public eVisibility ZeigeAnzahlWohnungen;
        public eVisibility ZeigeVerkehrswert;
        public eVisibility ZeigeWohnflaeche;
        public eVisibility ZeigeEingabenEigentum;
        public eVisibility ZeigeEingabenMietobjekt;
        public eVisibility ZeigeEingabenWohngebaude;
        public eVisibility ZeigeEingabenEigenesWohneigentum;
        public eVisibility ZeigeEingabenEigenesGrundstueck;
        public double AnteilFremdgenutzt;
        public double AnteilEigengenutzt;
        public string Typ;
        public eVisibility ZeigeEingabenFremdgenutzteImmobilie;
        public eVisibility ZeigeEingabenEigengenutzteImmobilie;
        public int BreiteOeltank;
        public eVisibility ZeigeFassungsvermoegenOeltank;
        public eVisibility ZeigeEingabenPhotovoltaik;


        public ImmobilieErgebnisse() 
        {
            FehlerListe = new List<SidebarItemFehler>();
            DarlehenListe = new List<ImmomilieErgebnisseDarlehen>();
            DarlehenSumme = new ImmomilieErgebnisseDarlehen();
        }

        /// <summary>
        /// f, f.FehlerListe and f.DarlehenListe must be non-null, since each list is walked with
        /// foreach. Both wrapper lists are cleared and rebuilt with one new wrapper per source
        /// entry, in source order.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.ImmobilieErgebnisse f) 
        {
            ZuordnungText = f.ZuordnungText;
            Wohnflaeche = f.Wohnflaeche;


            if (FehlerListe == null)
            {
                FehlerListe = new List<SidebarItemFehler>();
            }
            FehlerListe.Clear();

            foreach (var item in f.FehlerListe)
            {
                var eintrag = new SidebarItemFehler();
                eintrag.fromFinanzplanerKern(item);
                FehlerListe.Add(eintrag);
            }

            ZeigeEingabeGebaudewert = f.ZeigeEingabeGebaudewert;
            ZeigeFinanzAnalyseNormZuordnung = f.ZeigeFinanzAnalyseNormZuordnung;
            ZeigeBaumassnahmen = f.ZeigeBaumassnahmen;
            ZeigeDarlehen = f.ZeigeDarlehen;
            if (DarlehenListe == null)
            {
                DarlehenListe = new List<ImmomilieErgebnisseDarlehen>();
            }

            DarlehenListe.Clear();

            foreach (var item in f.DarlehenListe) 
            {
                var eintrag = new ImmomilieErgebnisseDarlehen();
                eintrag.fromFinanzplanerKern(item);
                DarlehenListe.Add(eintrag);
            }

            // DarlehenSumme is a separate object from the DarlehenListe entries. It is filled from
            // the source's own DarlehenSumme and is not summed from the list here.
            if (DarlehenSumme == null) 
            {
                DarlehenSumme = new ImmomilieErgebnisseDarlehen();
            }

            DarlehenSumme.fromFinanzplanerKern(f.DarlehenSumme);

            Verkaufswert = f.Verkaufswert;
            ZeigeVerkaufsangaben = f.ZeigeVerkaufsangaben;
            ZeigeWohnungen = f.ZeigeWohnungen;
            ZeigeAnzahlWohnungen = f.ZeigeAnzahlWohnungen;
            ZeigeVerkehrswert = f.ZeigeVerkehrswert;
            ZeigeWohnflaeche = f.ZeigeWohnflaeche;
            ZeigeEingabenEigentum = f.ZeigeEingabenEigentum;
            ZeigeEingabenMietobjekt = f.ZeigeEingabenMietobjekt;
            ZeigeEingabenWohngebaude = f.ZeigeEingabenWohngebaude;
            ZeigeEingabenEigenesWohneigentum = f.ZeigeEingabenEigenesWohneigentum;
            ZeigeEingabenEigenesGrundstueck = f.ZeigeEingabenEigenesGrundstueck;
            AnteilFremdgenutzt = f.AnteilFremdgenutzt;
            AnteilEigengenutzt = f.AnteilEigengenutzt;
            Typ = f.Typ;
            ZeigeEingabenFremdgenutzteImmobilie = f.ZeigeEingabenFremdgenutzteImmobilie;
            ZeigeEingabenEigengenutzteImmobilie = f.ZeigeEingabenEigengenutzteImmobilie;
            BreiteOeltank = f.BreiteOeltank;
            ZeigeFassungsvermoegenOeltank = f.ZeigeFassungsvermoegenOeltank;
            ZeigeEingabenPhotovoltaik = f.ZeigeEingabenPhotovoltaik;

        }




    }

    /// <summary>
    /// One loan row: ID, Restschuld, Rate and the end date Bis as a Webservice Date wrapper.
    /// </summary>
    [Serializable]
    public class ImmomilieErgebnisseDarlehen 
    {
        public int ID;
        public double Restschuld;
        public double Rate;
        public Date Bis;

        public ImmomilieErgebnisseDarlehen() 
        {
            Bis = new Date();
        }

        public void fromFinanzplanerKern(Finanzplaner.ImmomilieErgebnisseDarlehen f) 
        {
            ID = f.ID;
            Restschuld = f.Restschuld;
            Rate = f.Rate;


            // Bis is recreated only if null and then updated in place through its own
            // fromFinanzplanerKern.
            if (Bis == null) 
            {
                Bis = new Date();
            }

            Bis.fromFinanzplanerKern(f.Bis);
        }
    }

    /// <summary>
    /// A labelled list of VermoegensWert wrappers, filled from the core
    /// InvestitionsRechner.VermoegensWerte.
    /// </summary>
    [Serializable]
    public class VermoegensWerte {
        public string Beschriftung;
        public List<VermoegensWert> Liste;

        public VermoegensWerte() 
        {
            Liste = new List<VermoegensWert>();
        }

        /// <summary>
        /// The explicit element type in the foreach converts each entry to
        /// Finanzplaner.VermoegensWert. An entry of another type would fail with
        /// InvalidCastException. The list is cleared first, so repeated calls do not accumulate
        /// entries.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.InvestitionsRechner.VermoegensWerte f) 
        {
            Beschriftung = f.Beschriftung;

            if (Liste == null) 
            {
                Liste = new List<VermoegensWert>();
            }

            Liste.Clear();

            foreach (Finanzplaner.VermoegensWert item in f.Liste)
            {
                VermoegensWert v = new VermoegensWert();
                v.fromFinanzplanerKern(item);
                Liste.Add(v);
            }
        }

    }

    [Serializable]
    public class VermoegensWert 
    {
        public FinanzAnalyseNormverwendungszweck FinanzAnalyseNormZuordnung;
        public VermoegenswertErgebnis Ergebnisse;
        public FinanzAnalyseNormHaftplichtAngaben Haftpflichtversicherung;

        public VermoegensWert() 
        {
            FinanzAnalyseNormZuordnung = new FinanzAnalyseNormverwendungszweck();
            Ergebnisse = new VermoegenswertErgebnis();
            Haftpflichtversicherung = new FinanzAnalyseNormHaftplichtAngaben();
        }

        /// <summary>
        /// Maps FinanzAnalyseNormZuordnung, Ergebnisse and Haftpflichtversicherung. Each is
        /// recreated only when null and otherwise updated in place, so references held elsewhere
        /// stay valid. f must be non-null.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.VermoegensWert f) 
        {
            if (FinanzAnalyseNormZuordnung == null) 
            {
                FinanzAnalyseNormZuordnung = new FinanzAnalyseNormverwendungszweck();
            }

            FinanzAnalyseNormZuordnung.fromFinanzplanerKern(f.FinanzAnalyseNormZuordnung);
            if (Ergebnisse == null) 
            {
                Ergebnisse = new VermoegenswertErgebnis();
            }

            Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
            if (Haftpflichtversicherung == null) 
            {
                Haftpflichtversicherung = new FinanzAnalyseNormHaftplichtAngaben();
            }

            Haftpflichtversicherung.fromFinanzplanerKern(f.Haftpflichtversicherung);
        }
    }

}
