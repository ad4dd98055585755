/*
 * Holds the values that Arbeitgebersicht.GetViewModel copies in once and then serves as its
 * DataContext. Because it raises no change notifications, the control replaces it rather than
 * updating it. It derives column visibility from whether the third and fourth results are null.
 */
using Finanzplaner.Rechner;
using System.Windows;

namespace Finanzplaner.WPF.Controls
{
	public sealed class ArbeitgebersichtViewModel
	{
		#region Constructor
		public ArbeitgebersichtViewModel()
		{
			
		}
		#endregion

		#region Properties
		public double InternWidth { get; set; }
		public ArbeitgebersichtViewRow Row { get; set; }
        public GehaltsrechnerErgebnis Ergebnis1 { get; set; }
        public GehaltsrechnerErgebnis Ergebnis2 { get; set; }
        public GehaltsrechnerErgebnis Ergebnis3 { get; set; }
        public GehaltsrechnerErgebnis Ergebnis4 { get; set; }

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
