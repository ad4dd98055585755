/*
 * Holds the derived values shown for one ZahlungsstromDetail: the formatted amount text, whether
 * the end and growth inputs are enabled, the grown last value, the month-normalized dates and
 * three AlterErgebnis objects for begin, end and duration. The owner writes these plain properties
 * directly, which raise no change notification themselves. CopyValues fills an existing target,
 * delegating the nested AlterErgebnis objects to their own CopyValues, while DeepCopy clones this
 * object and replaces those three objects so the copy shares none of them.
 */
using System;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    #region ZahlungsstromDetailErgebnisse
    public sealed class ZahlungsstromDetailErgebnisse : ViewModelBase
    {
        public ZahlungsstromDetailErgebnisse()
        {
            BetragText = "";
            BeginnAlter = new AlterErgebnis();
            EndAlter = new AlterErgebnis();
            Dauer = new AlterErgebnis();
        }

        #region prop
        public string BetragText { get; set; }

        public bool IsDynamikEnabled { get; set; }

        public bool IsEndeEnabled { get; set; }

        public Double letzterWert { get; set; }

        public DateTime BeginnZeitpunktErrechnet { get; set; }

        public DateTime EndZeitpunktErrechnet { get; set; }

        public AlterErgebnis EndAlter { get; set; }

        public AlterErgebnis BeginnAlter { get; set; }

        public AlterErgebnis Dauer { get; set; }

        #endregion

        public void CopyValues(ZahlungsstromDetailErgebnisse retval)
        {
            retval.BetragText = BetragText;
            retval.IsDynamikEnabled = IsDynamikEnabled;
            retval.IsEndeEnabled = IsEndeEnabled;
            retval.letzterWert = letzterWert;
            retval.BeginnZeitpunktErrechnet = BeginnZeitpunktErrechnet;
            retval.EndZeitpunktErrechnet = EndZeitpunktErrechnet;

            // The target's nested objects must already exist, as the constructor ensures; their
            // contents are overwritten, not replaced.
            EndAlter.CopyValues(retval.EndAlter);
            BeginnAlter.CopyValues(retval.BeginnAlter);
            Dauer.CopyValues(retval.Dauer);
        }
        public ZahlungsstromDetailErgebnisse DeepCopy()
        {
            var retval = this.MemberwiseClone() as ZahlungsstromDetailErgebnisse;

            retval.BeginnAlter = BeginnAlter.DeepCopy();
            retval.EndAlter = EndAlter.DeepCopy();
            retval.Dauer = Dauer.DeepCopy();

            return retval;
        }
    }
    #endregion
}
