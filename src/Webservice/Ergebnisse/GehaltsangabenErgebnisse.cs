/*
 * Carries computed salary values together with the settings that go with them: eVisibility flags,
 * text fields, four string lists and numeric amounts, plus ZVK-related amounts and one bool.
 * fromFinanzplanerKern assigns every field one to one from the matching
 * Finanzplaner.Kundenverwaltung.GehaltsangabenErgebnisse, with no calculation, no checks and no
 * nested mapping. There is no constructor, so every field keeps its type default until that method
 * runs.
 */
using System;
using System.Collections.Generic;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class GehaltsangabenErgebnisse
    {
        #region Felder

        /// <summary>
        /// Fields typed Finanzplaner.eVisibility hold visibility settings as computed by the
        /// source. Nothing here derives or changes them.
        /// </summary>
        public Finanzplaner.eVisibility ZeigeZVKPflichtigesBrutto;
        public Finanzplaner.eVisibility ZeigeSonderzahlung2;
        public Finanzplaner.eVisibility ZeigeSonderzahlung3;
        public double Stundenlohn;
        public string BeschriftungSteuerklasse;
        public double BreiteSteuerklasseEingabe;
        public Finanzplaner.eVisibility ZeigeRVAnteil;
        public Finanzplaner.eVisibility ZeigeBesoldungsStufe;
        public Finanzplaner.eVisibility ZeigeBesoldungsStufeRuhestand;
        /// <summary>
        /// No constructor allocates these four lists, so they stay null until fromFinanzplanerKern
        /// assigns them from f. After mapping they are whatever f held, including null.
        /// </summary>
        public List<string> Besoldungsgruppen;
        public List<string> BesoldungsgruppenRuhestand;
        public List<string> Besoldungsstufen;
        public List<string> BesoldungsstufenRuhestand;
        public string HinweisStunden;
        public string HinweisBrutto;
        public string HinweisVersorgungswerk;
        public string HinweisFreibetrag;
        public string HinweisGeltwerterVorteil;
        public string HinweisNettoEK;
        public string HinweisFaktorverfahren;
        /// <summary>
        /// These amounts are results computed elsewhere and stored as received. Nothing here
        /// recomputes them or checks that they agree with each other.
        /// </summary>
        public double RV_pflichtigesJahresgehalt;
        public double NettoGehalt_ohne_Sonderzahlungen;
        public double SV_pflichtigesBruttogehalt;
        public double PKVZuschuesseAG;
        public double Bruttogehalt_ohne_Sonderzahlungen;
        public double Kinderfreibetrag;
        public Finanzplaner.eVisibility ZeigeKinderFreibetragEingabe;
        public Finanzplaner.eVisibility ZeigeKinderFreibetragErgebnis;
        public Finanzplaner.eVisibility ZeigeHinweisBruttogehalt;
        public Finanzplaner.eVisibility ZeigeHinweisBruttogehaltEingaben;
        public Finanzplaner.eVisibility ZeigeFaktorSteuerklasse4;
        public Finanzplaner.eVisibility ZeigeVWLUmschichtung;
        public Finanzplaner.eVisibility ZeigeVL;
        public Finanzplaner.eVisibility ZeigeHinweisVWL;
        public Finanzplaner.eVisibility ZeigeHinweisSteuerklasse2;
        /// <summary>
        /// Jahresbrutto and JahresBruttoGehalt are separate fields, each copied from its own source
        /// member, so code using them must not assume they are equal.
        /// </summary>
        public double Jahresbrutto;
        public double JahresBruttoGehalt;
        public string TextHinweisNetto;
        public double ZVKUmlage;
        public double ZVKBeitragKapitaldeckung;
        /// <summary>
        /// ZVKEingabenEnabled is a plain bool, unlike the eVisibility flags around it.
        /// </summary>
        public bool ZVKEingabenEnabled;
        public double ZVKMaxPauschalversteuert;

        #endregion

        #region Methoden
        
        /// <summary>
        /// f must not be null. No field depends on another, so the order of the assignments does
        /// not matter. A field added to this class also needs a line here, or it keeps its default
        /// after mapping.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.GehaltsangabenErgebnisse f)
        {
            ZeigeZVKPflichtigesBrutto = f.ZeigeZVKPflichtigesBrutto;
            ZeigeSonderzahlung2 = f.ZeigeSonderzahlung2;
            ZeigeSonderzahlung3 = f.ZeigeSonderzahlung3;
            Stundenlohn = f.Stundenlohn;
            BeschriftungSteuerklasse = f.BeschriftungSteuerklasse;
            BreiteSteuerklasseEingabe = f.BreiteSteuerklasseEingabe;
            ZeigeRVAnteil = f.ZeigeRVAnteil;
            ZeigeBesoldungsStufe = f.ZeigeBesoldungsStufe;
            ZeigeBesoldungsStufeRuhestand = f.ZeigeBesoldungsStufeRuhestand;
            Besoldungsgruppen = f.Besoldungsgruppen;
            BesoldungsgruppenRuhestand = f.BesoldungsgruppenRuhestand;
            Besoldungsstufen = f.Besoldungsstufen;
            BesoldungsstufenRuhestand = f.BesoldungsstufenRuhestand;
            HinweisStunden = f.HinweisStunden;
            HinweisBrutto = f.HinweisBrutto;
            HinweisVersorgungswerk = f.HinweisVersorgungswerk;
            HinweisFreibetrag = f.HinweisFreibetrag;
            HinweisGeltwerterVorteil = f.HinweisGeltwerterVorteil;
            HinweisNettoEK = f.HinweisNettoEK;
            HinweisFaktorverfahren = f.HinweisFaktorverfahren;
            RV_pflichtigesJahresgehalt = f.RV_pflichtigesJahresgehalt;
            NettoGehalt_ohne_Sonderzahlungen = f.NettoGehalt_ohne_Sonderzahlungen;
            SV_pflichtigesBruttogehalt = f.SV_pflichtigesBruttogehalt;
            PKVZuschuesseAG = f.PKVZuschuesseAG;
            Bruttogehalt_ohne_Sonderzahlungen = f.Bruttogehalt_ohne_Sonderzahlungen;
            Kinderfreibetrag = f.Kinderfreibetrag;
            ZeigeKinderFreibetragEingabe = f.ZeigeKinderFreibetragEingabe;
            ZeigeKinderFreibetragErgebnis = f.ZeigeKinderFreibetragErgebnis;
            ZeigeHinweisBruttogehalt = f.ZeigeHinweisBruttogehalt;
            ZeigeHinweisBruttogehaltEingaben = f.ZeigeHinweisBruttogehaltEingaben;
            ZeigeFaktorSteuerklasse4 = f.ZeigeFaktorSteuerklasse4;
            ZeigeVWLUmschichtung = f.ZeigeVWLUmschichtung;
            ZeigeVL = f.ZeigeVL;
            ZeigeHinweisVWL = f.ZeigeHinweisVWL;
            ZeigeHinweisSteuerklasse2 = f.ZeigeHinweisSteuerklasse2;
            Jahresbrutto = f.Jahresbrutto;
            JahresBruttoGehalt = f.JahresBruttoGehalt;
            TextHinweisNetto = f.TextHinweisNetto;
            ZVKUmlage = f.ZVKUmlage;
            ZVKBeitragKapitaldeckung = f.ZVKBeitragKapitaldeckung;
            ZVKEingabenEnabled = f.ZVKEingabenEnabled;
            ZVKMaxPauschalversteuert = f.ZVKMaxPauschalversteuert;
        }

        #endregion
    }
}
