/*
 * Code-behind for an income input control that shows paired input elements for a customer (Kunde)
 * and a partner. Each Zeige… property, when set, switches both elements of its pair between
 * Visible and Collapsed in one step, so Kunde and Partner fields always appear together.
 * ZeigeDurchschnittlichesNetto switches four elements instead of two. The getters never read the
 * controls back: all but one return a constant true. The elements come from InitializeComponent,
 * so the setters work only after construction.
 */
using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
	/// <summary>
	/// Interaction logic for EinkommenView.xaml
	/// </summary>
	internal partial class EinkommenView : UserControl
	{
		public EinkommenView()
		{
			// Creates the named XAML elements that every property setter below writes to; before
			// this call they are null.
			InitializeComponent();
		}
		#region Propertys

		/// <summary>
		/// Collapsed, unlike Hidden, also takes the elements out of layout, so the surrounding rows
		/// close up when BerufsgruppeKunde and BerufsgruppePartner are off.
		/// </summary>
		public bool ZeigeBerufsauswahl
		{
			// Returns true whatever was last assigned; the actual state lives only in the two
			// elements' Visibility.
			get { return true; }
			set
			{
				if (value)
				{
					this.BerufsgruppeKunde.Visibility = System.Windows.Visibility.Visible;
					this.BerufsgruppePartner.Visibility = System.Windows.Visibility.Visible;
				}
				else
				{
					this.BerufsgruppeKunde.Visibility = System.Windows.Visibility.Collapsed;
					this.BerufsgruppePartner.Visibility = System.Windows.Visibility.Collapsed;
				}
			}
		}
		public bool ZeigeKVEingaben
		{
			get { return true; }
			set
			{
				if (value)
				{
					this.KrankenversicherungKunde.Visibility = System.Windows.Visibility.Visible;
					this.KrankenversicherungPartner.Visibility = System.Windows.Visibility.Visible;
				}
				else
				{
					this.KrankenversicherungKunde.Visibility = System.Windows.Visibility.Collapsed;
					this.KrankenversicherungPartner.Visibility = System.Windows.Visibility.Collapsed;
				}
			}
		}
		public bool ZeigeRVBrutto
		{
			get { return true; }
			set
			{
				if (value)
				{
					this.RVBruttoKunde.Visibility = System.Windows.Visibility.Visible;
					this.RVBruttoPartner.Visibility = System.Windows.Visibility.Visible;
				}
				else
				{
					this.RVBruttoKunde.Visibility = System.Windows.Visibility.Collapsed;
					this.RVBruttoPartner.Visibility = System.Windows.Visibility.Collapsed;
				}
			}
		}
		/// <summary>
		/// The getter always returns false and the setter ignores its value, so assigning this
		/// property changes nothing on screen.
		/// </summary>
		public bool ZeigeSchnellEingabeBruttogehalt
		{
			get { return false; }
			set
			{
			}
		}
		public bool ZeigeSteuerklasse
		{
			get { return true; }
			set
			{
				// Same pairwise toggle as above with the branches swapped: false collapses, true
				// shows.
				if (value == false)
				{
					this.SteuerklasseKunde.Visibility = System.Windows.Visibility.Collapsed;
					this.SteuerklassePartner.Visibility = System.Windows.Visibility.Collapsed;
				}
				else
				{
					this.SteuerklasseKunde.Visibility = System.Windows.Visibility.Visible;
					this.SteuerklassePartner.Visibility = System.Windows.Visibility.Visible;
				}
			}
		}
		public bool ZeigeKinderFreibetrag
		{
			get { return true; }
			set
			{
				if (value == false)
				{
					this.KinderfreibetragKunde.Visibility = System.Windows.Visibility.Collapsed;
					this.KinderfreibetragPartner.Visibility = System.Windows.Visibility.Collapsed;
				}
				else
				{
					this.KinderfreibetragKunde.Visibility = System.Windows.Visibility.Visible;
					this.KinderfreibetragPartner.Visibility = System.Windows.Visibility.Visible;
				}
			}
		}
		/// <summary>
		/// Besides the DurchschnittlichesNetto pair this also shows or collapses the
		/// FreiberuflerNetto pair, so both kinds of net input are always visible or hidden
		/// together.
		/// </summary>
		public bool ZeigeDurchschnittlichesNetto
		{
			get { return true; }
			set
			{
				if (value == false)
				{
					this.DurchschnittlichesNettoKunde.Visibility = System.Windows.Visibility.Collapsed;
					this.DurchschnittlichesNettoPartner.Visibility = System.Windows.Visibility.Collapsed;
					this.FreiberuflerNettoKunde.Visibility = System.Windows.Visibility.Collapsed;
					this.FreiberuflerNettoPartner.Visibility = System.Windows.Visibility.Collapsed;
				}
				else
				{
					this.DurchschnittlichesNettoKunde.Visibility = System.Windows.Visibility.Visible;
					this.DurchschnittlichesNettoPartner.Visibility = System.Windows.Visibility.Visible;
					this.FreiberuflerNettoKunde.Visibility = System.Windows.Visibility.Visible;
					this.FreiberuflerNettoPartner.Visibility = System.Windows.Visibility.Visible;
				}
			}
		}
		public bool ZeigeAbweichendesNetto
		{
			get { return true; }
			set
			{
				if (value == false)
				{
					this.AbweichendesNettoKunde.Visibility = System.Windows.Visibility.Collapsed;
					this.AbweichendesNettoPartner.Visibility = System.Windows.Visibility.Collapsed;
				}
				else
				{
					this.AbweichendesNettoKunde.Visibility = System.Windows.Visibility.Visible;
					this.AbweichendesNettoPartner.Visibility = System.Windows.Visibility.Visible;
				}
			}
		}
		#endregion
	}
}
