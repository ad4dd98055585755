/*
 * Mirrors input and result types from the Finanzplaner core as serializable web service classes.
 * Each class is filled by a fromFinanzplanerKern method that copies the matching fields from a
 * core object. Zusatzangaben owns a ZusatzangabenErgebnisse and hands its source's Ergebnisse down
 * to it, so that fill runs on two levels.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class Zusatzangaben
    {
        public ZusatzangabenErgebnisse Ergebnisse;
        public Zusatzangaben()
        {
            Ergebnisse = new ZusatzangabenErgebnisse();
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.Zusatzangaben f)
        {
            // The public field can be set to null after construction; recreating it here gives the
            // delegated copy a target instead of throwing a NullReferenceException.
            if(Ergebnisse==null)
                Ergebnisse = new ZusatzangabenErgebnisse();
            Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
        }
    }

    [Serializable]
    public class ZusatzangabenErgebnisse
    {
        public double BMI;
        public string BMIText;
        public string BMITTT;

        public ZusatzangabenErgebnisse()
        {}

        /// <summary>
        /// The BMI value and both texts are assigned as they stand, with no check or recalculation.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.ZusatzangabenErgebnisse f)
        {
            BMI = f.BMI;
            BMIText = f.BMIText;
            BMITTT = f.BMITTT;
        }
    }

    [Serializable]
    public class LVRechnerEingaben
    {
        //--Visibility-----------------------
        public Finanzplaner.eVisibility ZeigeDynamik;
        public Finanzplaner.eVisibility Zeige_zvE_Eingaben;
        public Finanzplaner.eVisibility Zeige_Steuereingaben;

        public LVRechnerEingaben()
        { }

        /// <summary>
        /// Takes over the core's three visibility flags unchanged.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.LVRechnerEingaben f)
        {
            ZeigeDynamik = f.ZeigeDynamik;
            Zeige_zvE_Eingaben = f.Zeige_zvE_Eingaben;
            Zeige_Steuereingaben = f.Zeige_Steuereingaben;
        }
    }

    [Serializable]
    public class BruttoBezug
    {
        public BruttoBezug()
        {}

        public void fromFinanzplanerKern(Finanzplaner.Rechner.BruttoBezug f)
        {}
    }

    [Serializable]
    public class NettoBezug
    {
        public NettoBezug()
        {}

        public void fromFinanzplanerKern(Finanzplaner.Rechner.NettoBezug f)
        {}
    }
}
