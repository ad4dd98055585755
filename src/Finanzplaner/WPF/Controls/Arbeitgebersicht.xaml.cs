/*
 * Shows up to four salary-calculation results side by side for a chosen row, and collapses the
 * third and fourth columns when their result is empty. Callers set the Ergebnis and Row dependency
 * properties, then change UpdateAbrechnung. Its callback copies the current values into a fresh
 * ArbeitgebersichtViewModel and makes that model the DataContext of the element named Stack. Until
 * that first change, Stack is bound to the control itself once it has loaded.
 */
using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Interaktionslogik für Arbeitgebersicht.xaml
    /// </summary>
    internal sealed partial class Arbeitgebersicht : UserControl
	{
		#region Constructor
		public Arbeitgebersicht()
		{
			InitializeComponent();

			// Loaded can fire again when the element is re-attached to the visual tree, which sets
			// the context back to this control and replaces any model set by GetViewModel until
			// UpdateAbrechnung changes again.
			Stack.Loaded += (sender, e) =>
			{
				Stack.DataContext = this;
			};
		}
		#endregion

		#region Properties
		/// <summary>
		/// Zum Triggern des getViewModels
		/// </summary>
		public static readonly DependencyProperty UpdateAbrechnungProperty = DependencyProperty.Register
							(
								"UpdateAbrechnung",
								typeof(bool),
								typeof(Arbeitgebersicht),
								new PropertyMetadata(false, new PropertyChangedCallback(UpdateAbrechnungChanged))
							);

		/// <summary>
		/// Innerpadding der Grid's
		/// </summary>
		public static readonly DependencyProperty InternWidthProperty = DependencyProperty.Register
							(
								"InternWidth",
								typeof(double),
								typeof(Arbeitgebersicht),
								new PropertyMetadata(120.0)
							);

		/// <summary>
		/// Ergebnis Option 1
		/// </summary>
		public static readonly DependencyProperty Ergebnis1Property = DependencyProperty.Register
							(
								"Ergebnis1",
								typeof(Finanzplaner.Rechner.GehaltsrechnerErgebnis),
								typeof(Arbeitgebersicht),
								new PropertyMetadata(null)
							);

		/// <summary>
		/// Ergebnis Option 2
		/// </summary>
		public static readonly DependencyProperty Ergebnis2Property = DependencyProperty.Register
							(
								"Ergebnis2",
								typeof(Finanzplaner.Rechner.GehaltsrechnerErgebnis),
								typeof(Arbeitgebersicht),
								new PropertyMetadata(null)
							);

		/// <summary>
		/// Auswahlreihe des Benutzers
		/// </summary>
		public static readonly DependencyProperty RowProperty = DependencyProperty.Register
							(
								"Row",
								typeof(Finanzplaner.Rechner.ArbeitgebersichtViewRow),
								typeof(Arbeitgebersicht),
								new PropertyMetadata(null)
							);

		/// <summary>
		/// Ergebnis Option 3
		/// </summary>
		public static readonly DependencyProperty Ergebnis3Property = DependencyProperty.Register
							(
								"Ergebnis3",
								typeof(Finanzplaner.Rechner.GehaltsrechnerErgebnis),
								typeof(Arbeitgebersicht),
								new PropertyMetadata(null)
							);

		/// <summary>
		/// Ergebnis Option 4
		/// </summary>
		public static readonly DependencyProperty Ergebnis4Property = DependencyProperty.Register
							(
								"Ergebnis4",
								typeof(Finanzplaner.Rechner.GehaltsrechnerErgebnis),
								typeof(Arbeitgebersicht),
								new PropertyMetadata(null)
							);
		#endregion

		#region Methods
		/// <summary>
		/// The model takes the values present at the moment of the call, so later changes to
		/// Ergebnis1 to Ergebnis4, Row or InternWidth stay invisible under Stack until
		/// UpdateAbrechnung changes once more.
		/// </summary>
		private void GetViewModel()
		{
			var model = new ArbeitgebersichtViewModel();

			model.Ergebnis1 = this.Ergebnis1;
			model.Ergebnis2 = this.Ergebnis2;
			model.Ergebnis3 = this.Ergebnis3;
			model.Ergebnis4 = this.Ergebnis4;
			model.Row = this.Row;
			model.InternWidth = InternWidth;

			// The model raises no change notifications, so replacing the DataContext is what makes
			// bindings under Stack read the new values, including the two column visibilities the
			// model computes.
			Stack.DataContext = model;
		}
		#endregion

		#region EventHandler
		/// <summary>
		/// WPF calls this only when the effective value of UpdateAbrechnung changes, so callers
		/// toggle it: setting true twice in a row rebuilds the model once, and setting false while
		/// it still holds its default false triggers nothing.
		/// </summary>
		static private void UpdateAbrechnungChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			(sender as Arbeitgebersicht).GetViewModel();
		}
		#endregion

		#region Converter Properties
		/// <summary>
		/// Only a change of this flag matters; GetViewModel never reads its value.
		/// </summary>
		public bool UpdateAbrechnung
		{
			get
			{
				return (bool)GetValue(UpdateAbrechnungProperty);
			}
			set
			{
				SetValue(UpdateAbrechnungProperty, value);
			}
		}

		/// <summary>
		/// Passed on to the model; it is 120 when never set.
		/// </summary>
		public double InternWidth
		{
			get
			{
				return (double)GetValue(InternWidthProperty);
			}
			set
			{
				SetValue(InternWidthProperty, value);
			}
		}

		public Finanzplaner.Rechner.GehaltsrechnerErgebnis Ergebnis1
		{
			get
			{
				return (Finanzplaner.Rechner.GehaltsrechnerErgebnis)GetValue(Ergebnis1Property);
			}
			set
			{
				SetValue(Ergebnis1Property, value);
			}
		}

		public Finanzplaner.Rechner.GehaltsrechnerErgebnis Ergebnis2
		{
			get
			{
				return (Finanzplaner.Rechner.GehaltsrechnerErgebnis)GetValue(Ergebnis2Property);
			}
			set
			{
				SetValue(Ergebnis2Property, value);
			}
		}

		public Finanzplaner.Rechner.ArbeitgebersichtViewRow Row
		{
			get
			{
				return (Finanzplaner.Rechner.ArbeitgebersichtViewRow)GetValue(RowProperty);
			}
			set
			{
				SetValue(RowProperty, value);
			}
		}

		public Finanzplaner.Rechner.GehaltsrechnerErgebnis Ergebnis3
		{
			get
			{
				return (Finanzplaner.Rechner.GehaltsrechnerErgebnis)GetValue(Ergebnis3Property);
			}
			set
			{
				SetValue(Ergebnis3Property, value);
			}
		}

		public Finanzplaner.Rechner.GehaltsrechnerErgebnis Ergebnis4
		{
			get
			{
				return (Finanzplaner.Rechner.GehaltsrechnerErgebnis)GetValue(Ergebnis4Property);
			}
			set
			{
				SetValue(Ergebnis4Property, value);
			}
		}

		/// <summary>
		/// Read while Stack is bound to the control itself; with Ergebnis3 null, for example when
		/// only two options are compared, the third column is Collapsed and takes no layout space.
		/// </summary>
		public Visibility Column3Visibility
		{
			get
			{
				if (Ergebnis3 == null)
					return Visibility.Collapsed;
				else 
					return Visibility.Visible;
			}
		}

		public Visibility Column4Visibility
		{
			get
			{
				if (Ergebnis4 == null)
					return Visibility.Collapsed;
				else
					return Visibility.Visible;
			}
		}
		#endregion
	}
}
