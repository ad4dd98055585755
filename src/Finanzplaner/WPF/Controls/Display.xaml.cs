/*
 * Code-behind that reveals the retirement-planning input sections one step at a time. With cbModus
 * unchecked every section is shown; otherwise each section in a chain appears only when the
 * section before it is visible and its own input no longer shows its zero or empty default text.
 * The whole pass is rerun when the control loads, the birth date text changes, cbModus is checked
 * or the family-status button gets a mouse-down, and it reads its state from the named controls
 * each time.
 */
using Finanzplaner.ViewModel;
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Interaction logic for Display.xaml
    /// </summary>
    internal sealed partial class Display : UserControl
    {
        #region LifeCycle
        internal Display()
        {
            InitializeComponent();

            // The focus call and the first visibility pass wait for Loaded, so they run once the
            // control is in the visual tree.
            Loaded += (sender, e) =>
            {
                KundeGeburtsdatum.Focus();
                SetzteVisibilities();
            };
        }

        private void KundeGeburtsdatum_TextChanged(object sender, TextChangedEventArgs e)
        {
            SetzteVisibilities();
        }

        /// <summary>
        /// Recomputes every section's visibility from scratch, so it can be called repeatedly from
        /// any event in any order.
        /// </summary>
        private void SetzteVisibilities()
        {
            // Only an explicit false shows everything at once; a null (indeterminate) check state
            // takes the step-by-step path below.
            if (cbModus.IsChecked == false)
            {
                spRentenbeginn.Visibility = Visibility.Visible;
                spKaufkrafteingaben.Visibility = Visibility.Visible;
                spTeuerungsrateHeute.Visibility = Visibility.Visible;
                spRentenbeginnEingaben.Visibility = Visibility.Visible;
                spRenditeKapitalkonto.Visibility = Visibility.Visible;
                spTeuerungsrateRuhestand.Visibility = Visibility.Visible;
                spRestkapital.Visibility = Visibility.Visible;
                bGelberKasten.Visibility = Visibility.Visible;
                lbRuhestand.Visibility = Visibility.Visible;
                btnFrueher.Visibility = Visibility.Visible;
                spWunschsparrate.Visibility = Visibility.Visible;
                return;
            }

            eFamilienstand familienstand = btnFamilienstand.ValueFamilienstand;

            // For two-person family states, each step also needs the partner's field, and an empty
            // or default partner field blocks it.
            int AnzahlPersonen = 1;
            if (FamilienstandConverter.is2Personen(familienstand))
            {
                AnzahlPersonen = 2;
            }

            // Hidden rather than Collapsed keeps the section's layout space, so later sections do
            // not shift when it appears.
            if (String.IsNullOrEmpty(KundeGeburtsdatum.Text) || (AnzahlPersonen == 2 && String.IsNullOrEmpty(PartnerGeburtsdatum.Text)))
            {
                spRentenbeginn.Visibility = Visibility.Hidden;
            }
            else
            {
                spRentenbeginn.Visibility = Visibility.Visible;
            }

            // A section is shown only when its predecessor is visible, so one default value hides
            // everything after it; for example, with one person, a filled birth date and
            // KundeRentenbeginn at "0J, 0M", spRentenbeginn is visible but every later step stays
            // hidden.
            if (spRentenbeginn.Visibility == System.Windows.Visibility.Visible)
            {
                if (KundeRentenbeginn.Text == "0J, 0M" || (AnzahlPersonen == 2 && PartnerRentenbeginn.Text == "0J, 0M"))
                {
                    spKaufkrafteingaben.Visibility = Visibility.Hidden;
                }
                else
                {
                    spKaufkrafteingaben.Visibility = Visibility.Visible;
                }
            }
            else
            {
                spKaufkrafteingaben.Visibility = Visibility.Hidden;
            }

            if (spKaufkrafteingaben.Visibility == System.Windows.Visibility.Visible)
            {
                if (tbGewuenschteKaufkraft.Text == "0,00 €" || (AnzahlPersonen == 2 && tbKaufkraftPartner.Text == "0,00 %"))
                {
                    spTeuerungsrateHeute.Visibility = Visibility.Hidden;
                }
                else
                {
                    spTeuerungsrateHeute.Visibility = Visibility.Visible;
                }
            }
            else
            {
                spTeuerungsrateHeute.Visibility = Visibility.Hidden;
            }

            if (spTeuerungsrateHeute.Visibility == System.Windows.Visibility.Visible)
            {
                if (tbTeuerungsrateHeute.Text == "0,00 %")
                {
                    spRentenbeginnEingaben.Visibility = Visibility.Hidden;
                }
                else
                {
                    spRentenbeginnEingaben.Visibility = Visibility.Visible;
                }
            }
            else
            {
                spRentenbeginnEingaben.Visibility = Visibility.Hidden;
            }

            // The yellow box and the retirement label follow the retirement-start inputs exactly.
            bGelberKasten.Visibility = spRentenbeginnEingaben.Visibility;
            lbRuhestand.Visibility = spRentenbeginnEingaben.Visibility;

            if (spRentenbeginnEingaben.Visibility == System.Windows.Visibility.Visible)
            {
                // The single-person case needs only the customer's life expectancy; the two-person
                // case fails if either value is still "0J, 0M".
                if ((AnzahlPersonen == 1 && tbKundeLebenserwartung.Text == "0J, 0M")
                    || (AnzahlPersonen == 2 && (tbKundeLebenserwartung.Text == "0J, 0M" || tbPartnerLebenserwartung.Text == "0J, 0M")))
                {
                    spRenditeKapitalkonto.Visibility = Visibility.Hidden;
                }
                else
                {
                    spRenditeKapitalkonto.Visibility = Visibility.Visible;
                }
            }
            else
            {
                spRenditeKapitalkonto.Visibility = Visibility.Hidden;
            }

            if (spRenditeKapitalkonto.Visibility == System.Windows.Visibility.Visible)
            {
                if (tbRenditeKapitalkonto.Text == "0,00 %")
                {
                    spTeuerungsrateRuhestand.Visibility = Visibility.Hidden;
                }
                else
                {
                    spTeuerungsrateRuhestand.Visibility = Visibility.Visible;
                }
            }
            else
            {
                spTeuerungsrateRuhestand.Visibility = Visibility.Hidden;
            }

            if (spTeuerungsrateRuhestand.Visibility == System.Windows.Visibility.Visible)
            {
                if (tbTeuuerungsrateRuhestand.Text == "0,00 %")
                {
                    spRestkapital.Visibility = Visibility.Hidden;
                }
                else
                {
                    spRestkapital.Visibility = Visibility.Visible;
                }
            }
            else
            {
                spRestkapital.Visibility = Visibility.Hidden;
            }

            // Outside the chain: btnFrueher and spWunschsparrate depend only on the
            // accumulation-phase return, so they can show while earlier steps are hidden.
            if (tbRenditeAnsparphase.Text != "0,00 %")
            {
                btnFrueher.Visibility = Visibility.Visible;
            }
            else
            {
                btnFrueher.Visibility = Visibility.Hidden;
            }

            spWunschsparrate.Visibility = btnFrueher.Visibility;
        }
        #endregion
        #region Ereignisse
        private void cbModus_Checked(object sender, RoutedEventArgs e)
        {
            SetzteVisibilities();
        }


        private void btnFamilienstand_MouseDown(object sender, MouseButtonEventArgs e)
        {
            SetzteVisibilities();
        }

        /// <summary>
        /// Focusing the euro box sets isZeigeDisplayErgebnisse.Value to true, and this handler
        /// never resets it.
        /// </summary>
        private void fpDoubleEuroBox_GotFocus(object sender, RoutedEventArgs e)
        {
            isZeigeDisplayErgebnisse.Value = true;
        }
        #endregion
    }
}
