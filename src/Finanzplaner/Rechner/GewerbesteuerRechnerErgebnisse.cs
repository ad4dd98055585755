/*
 * Holds the trade-tax results written by GewerbesteuerRechner.Berechnen, raises PropertyChanged
 * for each of them and supplies fixed hint texts for display. Every setter notifies on each
 * assignment without comparing to the old value, so one Berechnen run raises an event per
 * assignment, repeats included. GewerbeertragNachFreibetrag can be set twice in a run and
 * GewerbeertragNachAenderungGerundet up to three times. A handler reading them between those
 * assignments sees the unclamped or unrounded intermediate value.
 */
using Finanzplaner.Allgemein;
using System;
using System.ComponentModel;

namespace Finanzplaner.Rechner
{
	public sealed class GewerbesteuerRechnerErgebnisse : INotifyPropertyChanged
	{
		#region Felder

		private double freibetrag;
		private double gewerbeertragNachFreibetrag;
		private double gewerbeertragGerundet;
		private double steuermessbetrag;
		private double gewerbesteuer;
		private double nettoNachSteuer;
		private double gewerbeertragNachAenderungGerundet;
		private double gewerbesteuernachAenderung;
		private double gewerbesteuerDifferenz;

		#endregion Felder

		#region PropertyChanged

		public event PropertyChangedEventHandler PropertyChanged;

		private void NotifyPropertyChanged(String info)
		{
			// Copying the delegate to a local before the null check means a handler removed
			// between the check and the call cannot cause a null invocation.
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(info));
			}
		}
		#endregion PropertyChanged

		#region Konstruktor

		public GewerbesteuerRechnerErgebnisse() : base()
		{

		}

		#endregion // Konstruktor

		#region Properties

		public double Freibetrag
		{
			get
			{
				return freibetrag;
			}
			set
			{
				freibetrag = value;
				NotifyPropertyChanged("Freibetrag");
			}
		}
		public double GewerbeertragNachFreibetrag
		{
			get
			{
				return gewerbeertragNachFreibetrag;
			}
			set
			{
				gewerbeertragNachFreibetrag = value;
				NotifyPropertyChanged("GewerbeertragNachFreibetrag");
			}
		}
		public double GewerbeertragGerundet
		{
			get
			{
				return gewerbeertragGerundet;
			}
			set
			{
				gewerbeertragGerundet = value;
				NotifyPropertyChanged("GewerbeertragGerundet");
			}
		}
		public double Steuermessbetrag
		{
			get
			{
				return steuermessbetrag;
			}
			set
			{
				steuermessbetrag = value;
				NotifyPropertyChanged("Steuermessbetrag");
			}
		}
		public double Gewerbesteuer
		{
			get
			{
				return gewerbesteuer;
			}
			set
			{
				gewerbesteuer = value;
				NotifyPropertyChanged("Gewerbesteuer");
			}
		}
		public double NettoNachSteuer
		{
			get
			{
				return nettoNachSteuer;
			}
			set
			{
				nettoNachSteuer = value;
				NotifyPropertyChanged("NettoNachSteuer");
			}
		}
		public double GewerbeertragNachAenderungGerundet
		{
			get
			{
				return gewerbeertragNachAenderungGerundet;
			}
			set
			{
				gewerbeertragNachAenderungGerundet = value;
				NotifyPropertyChanged("GewerbeertragNachAenderungGerundet");
			}
		}
		public double GewerbesteuernachAenderung
		{
			get
			{
				return gewerbesteuernachAenderung;
			}
			set
			{
				gewerbesteuernachAenderung = value;
				NotifyPropertyChanged("GewerbesteuernachAenderung");
			}
		}
		/// <summary>
		/// Tax after the change minus tax before it: positive when the change raises the tax,
		/// negative when it lowers it.
		/// </summary>
		public double GewerbesteuerDifferenz
		{
			get
			{
				return gewerbesteuerDifferenz;
			}
			set
			{
				gewerbesteuerDifferenz = value;
				NotifyPropertyChanged("GewerbesteuerDifferenz");
			}
		}

		/// <summary>
		/// Constant disclaimer text; it is getter-only and never changes, so no notification is
		/// raised for it.
		/// </summary>
		public string WichtigerHinweis
		{
			get
			{
				return "Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen. Sämtliche Erträge und Renditen, alle steuerlichen Informationen sowie Investitions-, Ertrags- und Wirtschaftlichkeitsberechnungen sind lediglich als Beispiel anzusehen und werden ausdrücklich nicht zugesichert. Es erfolgt keine steuerliche Beratung. Für steuerliche Beratung wenden Sie sich bitte an Ihren Steuerberater.";
			}
		}

		public string HinweisHebesatz
		{
			get
			{
				return "Tragen Sie hier den Hebesatz Ihrer Gemeinde ein. Der Hebesatz beträgt gem.\r\n§ 16 Abs. 4 Satz 2 GewStG mindestens 200%.";
			}
		}

		/// <summary>
		/// The 24,500 and 5,000 allowances in this text are written separately from the constants
		/// in Berechnen, so changing one means editing the other as well.
		/// </summary>
		public string HinweisRechtsform
		{
			get
			{
				return "In Abhängigkeit der Rechtsform ergeben sich unterschiedliche Freibeträge (§ 11 GewStG)\r\n\r\n- 24.500 Euro für Einzelunternehmen, Personengesellschaften\r\n- 5.000 Euro für Unternehmen juristischer Personen des öffentlichen Rechts";
			}
		}
		#endregion // Properties

	}

}
