/*
 * A user control for loan input whose optional parts are switched from outside: the constructor
 * hides the Objekt element, and three bool properties each set one named element to Visible or
 * Collapsed when assigned.
 */
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Anzeige der Eingaben für Darlehen
    /// </summary>
    internal sealed partial class DarlehenEingaben : UserControl
    {
        public DarlehenEingaben()
        {
            // Must run first, because it creates the named elements Objekt, Zuordnung and
            // SteuerlichAnsetzbar that the constructor and the setters use.
            this.InitializeComponent();
            //-Default-
            Objekt.Visibility = Visibility.Collapsed;
        }

        #region -Properties-

        /// <summary>
        /// Die Steuerelemente für die Zuordnung des Darlehens anzeigen.
        /// </summary>
        public bool ZeigeZuordnung
        {
            get
            {
                return false;
            }
            set
            {
                // True shows Zuordnung and any other value collapses it, which, unlike Hidden,
                // also frees its layout space.
                if (value == true)
                {
                    Zuordnung.Visibility = Visibility.Visible;
                }
                else
                {
                    Zuordnung.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Das Steuereröement für die Objektnummer anzeigen.
        /// </summary>
        public bool ZeigeObjektNummer
        {
            get
            {
                return false;
            }
            set
            {
                // Because the constructor collapses Objekt, the object number stays hidden until
                // this is set to true.
                if (value == true)
                {
                    Objekt.Visibility = Visibility.Visible;
                }
                else
                {
                    Objekt.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Das Steuereröement für die Angabe ob steuerlich ansetzbar anzeigen.
        /// </summary>
        public bool ZeigeSteuerlichAnsetzbar
        {
            get
            {
                return false;
            }
            set
            {
                // The mapping is the same as in the other setters: true makes SteuerlichAnsetzbar
                // Visible and false makes it Collapsed.
                if (value == true)
                {
                    SteuerlichAnsetzbar.Visibility = Visibility.Visible;
                }
                else
                {
                    SteuerlichAnsetzbar.Visibility = Visibility.Collapsed;
                }
            }
        }

        #endregion
    }
}
