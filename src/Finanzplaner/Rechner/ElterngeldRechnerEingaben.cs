/*
 * Holds the user's inputs for a parental-allowance calculation as bindable properties: the
 * expected number of children, whether a sibling bonus applies, the average net income before the
 * birth and the net income after it. Each setter stores the value and raises OnPropertyChanged
 * with the property name only when the value differs from the stored one, so assigning the same
 * value again raises nothing. No setter checks ranges, so negative or zero values are kept as
 * given.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;


namespace Finanzplaner.Rechner
{
	public sealed class ElterngeldRechnerEingaben : ViewModelBase
	{
		#region Konstruktor

		public ElterngeldRechnerEingaben() : base()
		{
		}

		#endregion // Konstruktor

		#region Properties

		[XMLParser(0, 1, "")]
		public int AnzahlKinderErwartet
		{
			get
			{
				return anzahlKinderErwartet;
			}
			set
			{
				if (value != anzahlKinderErwartet)
				{
					anzahlKinderErwartet = value;
					OnPropertyChanged("AnzahlKinderErwartet");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public bool Geschwisterbonus
		{
			get
			{
				return geschwisterbonus;
			}
			set
			{
				if (value != geschwisterbonus)
				{
					geschwisterbonus = value;
					OnPropertyChanged("Geschwisterbonus");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public double DurchschnittlichesNettoeinkommen
		{
			get
			{
				return durchschnittlichesNettoeinkommen;
			}
			set
			{
				if (value != durchschnittlichesNettoeinkommen)
				{
					durchschnittlichesNettoeinkommen = value;
					OnPropertyChanged("DurchschnittlichesNettoeinkommen");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public double NettoNachGeburt
		{
			get
			{
				return nettoNachGeburt;
			}
			set
			{
				if (value != nettoNachGeburt)
				{
					nettoNachGeburt = value;
					OnPropertyChanged("NettoNachGeburt");
				}
			}
		}

		#endregion // Properties

		#region Felder

		/// <summary>
		/// Starts at 1, so a fresh input set means a single child; the other fields start at 0 or
		/// false.
		/// </summary>
		private int anzahlKinderErwartet = 1;

		private bool geschwisterbonus;

		private double durchschnittlichesNettoeinkommen;

		private double nettoNachGeburt;

		#endregion // Felder
	}
}
