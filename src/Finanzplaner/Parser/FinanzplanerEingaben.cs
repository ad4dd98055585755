/*
 * Root object holding version info, a Fall and all single-calculator inputs. The constructor
 * creates all three, so none is null at first, and each property is a plain get/set with the
 * XMLParser(0, 1) attribute.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Parser
{
    /// <summary>
    /// Klasse zur Darstellung der Finanzplanerdaten
    /// </summary>
    public sealed class FinanzplanerEingaben : ViewModelBase
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public FinanzplanerEingaben()
        {
            // Fall is built through its constructor taking true; the other two use parameterless
            // constructors.
            Fall = new Fall(true);
            General = new Versionsinfos();
            Einzelrechner = new EinzelrechnerEingaben();
        }

        private Versionsinfos general;

        [XMLParser(0, 1)]
        public Versionsinfos General { get => general; set => general = value; }

        private Fall fall;

        [XMLParser(0, 1)]
        public Fall Fall { get => fall; set => fall = value; }

        private EinzelrechnerEingaben einzelrechner;

        /// <summary>
        /// Replacing Einzelrechner swaps every calculator's inputs at once, because they all live
        /// in that one object.
        /// </summary>
        [XMLParser(0, 1)]
        public EinzelrechnerEingaben Einzelrechner { get => einzelrechner; set => einzelrechner = value; }
    }
}
