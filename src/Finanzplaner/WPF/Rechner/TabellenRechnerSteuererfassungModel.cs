/*
 * A view model for a tax entry window holds one SteuerEingaben object, a list of type choices that
 * defaults to SteuerartConverter.EnumsItems5, and a help text object.
 */
using Finanzplaner.Rechner;
using Finanzplaner.Rechner.TabellenRechner;
using Finanzplaner.ViewModel;
using System.Collections.Generic;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed class TabellenRechnerSteuererfassungModel : ViewModelBaseGUI
    {
        internal TabellenRechnerSteuererfassungModel( SteuerEingaben steuern, List<string> auswahl = null)
        {
            SteuerEingaben = steuern;
            // Only null falls back to the default list. An empty list is kept as given.
            if(auswahl == null)
            {
                Auswahl = SteuerartConverter.EnumsItems5;
            }
            else
            {
                Auswahl = auswahl;
            }
            HilfeTexte = new HilfeSteuern();
        }
        public SteuerEingaben SteuerEingaben { get; set; }
        public List<string> Auswahl { get; set; }
        public HilfeSteuern HilfeTexte { get; set; }
    }
}
