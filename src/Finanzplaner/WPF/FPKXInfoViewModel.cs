/*
 * Exposes a dialog view model that turns off navigation and the GOC display and maps
 * DialogVerstecken directly onto the FPKXInfoVerstecken option of the shared settings.
 */
using System;
using Evtatia;
using System.Linq.Expressions;
using System.Windows;
using Finanzplaner.ViewModel;

namespace Finanzplaner.WPF
{
    public sealed class FPKXInfoViewModel : ViewModelBaseGUI
    {
        public FPKXInfoViewModel()
        {
            ShowNavigation = false;
            ShowGOC = false;
        }

        public Boolean DialogVerstecken
        {
            get
            {
                // No backing field and no change notification here; the settings object is the
                // only store for this value.
                return XmlDataWPF.Instance.Einstellungen.Optionen.FPKXInfoVerstecken;
            }
            set
            {
                XmlDataWPF.Instance.Einstellungen.Optionen.FPKXInfoVerstecken = value;
            }
        }
    }
}
