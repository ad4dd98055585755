using System.Collections.Generic;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner.Common;
using Finanzplaner.ViewModel;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Advice documentation part of the customer screen: the advice documentations of the loaded
    /// case. The documentation page (BeratungsdokumentationView) shows its Ergebnisse, taken from
    /// the case; edits of occasion and need go into the case's latest documentation, which the
    /// first edit creates.
    /// </summary>
    internal sealed class BeratungsdokumentationViewModel : ViewModelBaseGUI
    {
        public BeratungsdokumentationViewModel(ViewModelBaseGUI vm)
        {
            VM = vm;
            Ergebnisse = BeratungsdokumentationErgebnisse.Erstelle(Fall);
            Ergebnisse.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(Ergebnisse.KundenName))
                    return;
                if (Fall.Beratungsdokumentationen.Liste.Count == 0)
                    Fall.Beratungsdokumentationen.Liste.Add(new Beratungsdokumentation());
                Beratungsdokumentation dokumentation = Fall.Beratungsdokumentationen.Liste[Fall.Beratungsdokumentationen.Liste.Count - 1];
                dokumentation.Beratungsanlass = Ergebnisse.Beratungsanlass;
                dokumentation.Kundenbedarf = Ergebnisse.Kundenbedarf;
            };
        }

        public BeratungsdokumentationErgebnisse Ergebnisse { get; private set; }

        /// <summary>
        /// The occasions offered for the Beratungsanlass.
        /// </summary>
        public List<string> Gespraechsanlaesse
        {
            get { return BeratungsdokumentationHelper.Gesprächsanlass(); }
        }

        /// <summary>
        /// The screen that hosts this part.
        /// </summary>
        public ViewModelBaseGUI VM { get; private set; }

        /// <summary>
        /// The loaded case, read on every access like the customer screen does.
        /// </summary>
        public Fall Fall
        {
            get { return XmlDataWPF.Instance.Eingaben.Fall; }
        }
    }
}
