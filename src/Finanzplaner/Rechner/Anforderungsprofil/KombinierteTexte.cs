using System.Collections.Generic;

namespace Finanzplaner.Rechner.Anforderungsprofil
{
    /// <summary>
    /// Objektklasse zum Ablegen von Texten
    /// </summary>
    public sealed class KombinierteTexte
    {
        string mTitel;
        string mFrage;
        string mSpalte1;
        string mSpalte2;
        string mSpalte3;
        string mSpalte4;
        string mSpalte5;
        string mSpalte6;
        string mHinweis;

        /// <summary>
        /// Die mit einem Text verknüpfte Antwort.
        /// </summary>
        public eAntwortAnforderungsprofil Antwort;
        /// <summary>
        /// Auswahl has no default list, and the property hands out the stored list itself, so a
        /// caller's changes to it act on this object.
        /// </summary>
        List<string> auswahl;

        /// <summary>
        /// Only Hinweis starts as an empty string; Titel, Frage, Spalte1 to Spalte6 and Auswahl
        /// stay null until set, so readers must allow for null.
        /// </summary>
        public KombinierteTexte()
        {
            Hinweis = string.Empty;
        }

        /// <summary>
        /// Titel
        /// </summary>
        public string Titel
        {
            get { return mTitel; }
            set { mTitel = value; }
        }

        /// <summary>
        /// Anforderung
        /// </summary>
        public string Frage
        {
            get { return mFrage; }
            set { mFrage = value; }
        }

        /// <summary>
        /// 1. Bewertung Anforderung zu gering ausgefüllt
        /// </summary>
        public string Spalte1
        {
            get { return mSpalte1; }
            set { mSpalte1 = value; }
        }

        /// <summary>
        /// 2. Bewertung: Anforderung zu gering ausgefüllt
        /// </summary>
        public string Spalte2
        {
            get { return mSpalte2; }
            set { mSpalte2 = value;}
        }

        /// <summary>
        /// 3. Bewertung: Anforderung und Produkt ausreichend bis mangelhaft ausgefüllt
        /// </summary>
        public string Spalte3
        {
            get { return mSpalte3; }
            set { mSpalte3 = value;}
        }

        /// <summary>
        /// 4. Bewertung: Anforderung und Produkt mangelhaft bis gut ausgefüllt
        /// </summary>
        public string Spalte4
        {
            get { return mSpalte4; }
            set { mSpalte4 = value;}
        }

        /// <summary>
        /// 5. Bewertung: Anforderung und Produkt gut bis überobligatorisch ausgefüllt
        /// </summary>
        public string Spalte5
        {
            get { return mSpalte5; }
            set { mSpalte5 = value;}
        }

        /// <summary>
        /// 6. Bewertung: Anforderung zu viel ausgefüllt
        /// </summary>
        public string Spalte6
        {
            get { return mSpalte6; }
            set { mSpalte6 = value;}
        }

        /// <summary>
        /// Hinweis
        /// </summary>
        public string Hinweis
        {
            get { return mHinweis; }
            set { mHinweis = value;}
        }

        /// <summary>
        /// Auswahl als String
        /// </summary>
        public List<string> Auswahl
        {
            get { return auswahl; }
            set { auswahl = value;}
        }
    }
}
