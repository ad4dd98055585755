/*
 * Bundles the results of one check run: seven LVCheckErgebnisseDetails, tax settings, visibility
 * flags and two AlterErgebnis values. The constructor creates every part, so the other members can
 * use them without checks. DeepCopy copies each part separately, Clear empties the seven details,
 * and isEmpty reports whether all seven yields are zero. The setters here store values without
 * raising change notifications.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    public sealed class LVCheckErgebnisseRechnung : ViewModelBase, IDeepCopy<LVCheckErgebnisseRechnung>
    {
        LVCheckErgebnisseDetails _Vertrag;

        /// <summary>
        /// Each details property can be reassigned, including to null, which makes isEmpty, Clear
        /// and DeepCopy throw.
        /// </summary>
        public LVCheckErgebnisseDetails Vertrag
        {
            get
            {
                return _Vertrag;
            }
            set
            {
                _Vertrag = value;
            }
        }

        LVCheckErgebnisseDetails _VertragNachSteuern;

        public LVCheckErgebnisseDetails VertragNachSteuern
        {
            get { return _VertragNachSteuern; }
            set { _VertragNachSteuern = value; }
        }

        LVCheckErgebnisseDetails _VertragNachInflation;

        public LVCheckErgebnisseDetails VertragNachInflation
        {
            get
            {
                return _VertragNachInflation;
            }
            set
            {
                _VertragNachInflation = value;
            }
        }

        LVCheckErgebnisseDetails _Fortfuehrung;

        public LVCheckErgebnisseDetails Fortfuehrung
        {
            get
            {
                return _Fortfuehrung;
            }
            set
            {
                _Fortfuehrung = value;
            }
        }

        LVCheckErgebnisseDetails _Beitragsfreistellung;

        public LVCheckErgebnisseDetails Beitragsfreistellung
        {
            get
            {
                return _Beitragsfreistellung;
            }
            set
            {
                _Beitragsfreistellung = value;
            }
        }

        LVCheckErgebnisseDetails m_BeitragsfreistellungNachSteuern;

        public LVCheckErgebnisseDetails BeitragsfreistellungNachSteuern
        {
            get { return m_BeitragsfreistellungNachSteuern; }
            set { m_BeitragsfreistellungNachSteuern = value; }
        }

        LVCheckErgebnisseDetails _BeitragsfreiStellungBenoetigt;

        public LVCheckErgebnisseDetails BeitragsfreiStellungBenoetigt
        {
            get
            {
                return _BeitragsfreiStellungBenoetigt;
            }
            set
            {
                _BeitragsfreiStellungBenoetigt = value;
            }
        }

        string _Steuervorschrift;

        public string Steuervorschrift
        {
            get
            {
                return _Steuervorschrift;
            }
            set
            {
                _Steuervorschrift = value;
            }
        }

        string _Beschreibung;

        public string Beschreibung
        {
            get
            {
                return _Beschreibung;
            }
            set
            {
                _Beschreibung = value;
            }
        }

        /// <summary>
        /// Public fields, copied by MemberwiseClone in DeepCopy and left untouched by Clear.
        /// </summary>
        public eSteuerart Steuern;

        public int Ertraganteil;

        /// <summary>
        /// Creates all seven details and both AlterErgebnis objects, because isEmpty, Clear and
        /// DeepCopy use them without null checks. The input duration starts collapsed and the
        /// result duration visible.
        /// </summary>
        public LVCheckErgebnisseRechnung()
        {
            Vertrag = new LVCheckErgebnisseDetails();
            VertragNachSteuern = new LVCheckErgebnisseDetails();

            VertragNachInflation = new LVCheckErgebnisseDetails();
            Fortfuehrung = new LVCheckErgebnisseDetails();

            Beitragsfreistellung = new LVCheckErgebnisseDetails();
            BeitragsfreistellungNachSteuern = new LVCheckErgebnisseDetails();
            BeitragsfreiStellungBenoetigt = new LVCheckErgebnisseDetails();

            ZeigeEingabeDauer = eVisibility.Collapsed;
            ZeigeErgebnisDauer = eVisibility.Visible;

            RentenLaufzeit = new AlterErgebnis();
            Ablaufalter = new AlterErgebnis();
        }

        eVisibility _ZeigeAGStEingaben;

        public eVisibility ZeigeAGStEingaben
        {
            get { return _ZeigeAGStEingaben; }
            set { _ZeigeAGStEingaben = value; }
        }

        /// <summary>
        /// Clear sets this to Collapsed; no member here sets it back.
        /// </summary>
        eVisibility _Zeige;

        public eVisibility Zeige
        {
            get { return _Zeige; }
            set { _Zeige = value; }
        }

        eVisibility _ZeigeEingabeDauer;

        public eVisibility ZeigeEingabeDauer
        {
            get { return _ZeigeEingabeDauer; }
            set { _ZeigeEingabeDauer = value; }
        }

        eVisibility _ZeigeErgebnisDauer;

        public eVisibility ZeigeErgebnisDauer
        {
            get { return _ZeigeErgebnisDauer; }
            set { _ZeigeErgebnisDauer = value; }
        }

        AlterErgebnis _RentenLaufzeit;

        public AlterErgebnis RentenLaufzeit
        {
            get { return _RentenLaufzeit; }
            set { _RentenLaufzeit = value; }
        }

        AlterErgebnis _Ablaufalter;

        public AlterErgebnis Ablaufalter
        {
            get { return _Ablaufalter; }
            set { _Ablaufalter = value; }
        }

        /// <summary>
        /// Returns an empty string when Ablaufalter is null; otherwise "bis " followed by
        /// Ablaufalter.ToShortString(false).
        /// </summary>
        public string AblaufalterText
        {
            get
            {
                if (Ablaufalter == null)
                {
                    return string.Empty;
                }

                return "bis " + Ablaufalter.ToShortString(false);
            }
        }

        string _SteuervorschriftAnsparung;

        public string SteuervorschriftAnsparung
        {
            get
            {
                return _SteuervorschriftAnsparung;
            }
            set
            {
                _SteuervorschriftAnsparung = value;
            }
        }

        string _SteuervorschriftVerrentung;

        public string SteuervorschriftVerrentung
        {
            get { return _SteuervorschriftVerrentung; }
            set { _SteuervorschriftVerrentung = value; }
        }

        /// <summary>
        /// True only when the Rendite of every one of the seven details is exactly 0. Sums and list
        /// contents are not checked, so a scenario that has payments but a zero yield still counts
        /// as empty.
        /// </summary>
        public bool isEmpty()
        {
            if (Vertrag.Rendite == 0)
            {
                if (VertragNachSteuern.Rendite == 0)
                {
                    if (VertragNachInflation.Rendite == 0 && Fortfuehrung.Rendite == 0)
                    {
                        if (Beitragsfreistellung.Rendite == 0 && BeitragsfreistellungNachSteuern.Rendite == 0)
                        {
                            if (BeitragsfreiStellungBenoetigt.Rendite == 0)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// MemberwiseClone copies strings, enums, visibility flags and the public fields; every
        /// reference part is then replaced with its own DeepCopy. RentenLaufzeit and Ablaufalter
        /// must be non-null here, even though AblaufalterText tolerates a null Ablaufalter.
        /// </summary>
        public LVCheckErgebnisseRechnung DeepCopy()
        {
            var ne = this.MemberwiseClone() as LVCheckErgebnisseRechnung;
            ne.ClearEventHandlers();

            ne.Vertrag = this.Vertrag.DeepCopy();
            ne.VertragNachSteuern = VertragNachSteuern.DeepCopy();
            ne.VertragNachInflation = VertragNachInflation.DeepCopy();
            ne.Fortfuehrung = Fortfuehrung.DeepCopy();

            ne.Beitragsfreistellung = Beitragsfreistellung.DeepCopy();
            ne.BeitragsfreistellungNachSteuern = BeitragsfreistellungNachSteuern.DeepCopy();

            ne.RentenLaufzeit = RentenLaufzeit.DeepCopy();
            ne.Ablaufalter = Ablaufalter.DeepCopy();

            ne.BeitragsfreiStellungBenoetigt = BeitragsfreiStellungBenoetigt.DeepCopy();

            ne.RemoveEventHandlers();
            return ne;
        }

        /// <summary>
        /// Empties the seven details and collapses Zeige. Steuervorschrift, Beschreibung, Steuern,
        /// Ertraganteil, both ages and the other visibility flags keep their values.
        /// </summary>
        public void Clear()
        {
            Vertrag.Clear();
            VertragNachSteuern.Clear();
            VertragNachInflation.Clear();
            Fortfuehrung.Clear();
            Beitragsfreistellung.Clear();
            BeitragsfreistellungNachSteuern.Clear();

            BeitragsfreiStellungBenoetigt.Clear();

            Zeige = eVisibility.Collapsed;
        }
    }
}
