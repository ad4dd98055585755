/*
 * Input model for the bonus savings calculation, bound to the form through ViewModelBase. Each
 * setter stores the value and raises OnPropertyChanged with the property name only when the value
 * differs, so assigning an equal value triggers no notification. Every property carries the same
 * XMLParser attribute. The constructor creates both Alter durations and both Praemien tables, so
 * PraemienSparen.Clear and Berechen can use them without null checks.
 */
using Finanzplaner;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.ViewModel;
using System;

namespace Finanzplaner.Rechner
{
	public sealed class PraemienSparenEingaben : ViewModelBase
	{
		#region Felder
		private double eingabe_Einmalanlage;
		private double eingabe_Sparrate;
		private double eingabe_SparrateDynamik;
		private Int32 eingabe_SparrateDynamikIntervall;
		private Alter eingabe_DauerEinzahlung;
		private Alter eingabe_DauerBerechnung;
		private Praemien eingabe_Praemien;
		private double eingabe_PraemieZumLaufzeitende;
		private Boolean eingabe_VariablerZinssatz;
		/// <summary>
		/// The fixed rate, used when VariablerZinssatz is false.
		/// </summary>
		private double _Rendite1;
		/// <summary>
		/// The per-year interest table read through GetWert when VariablerZinssatz is true. It
		/// shares the Praemien type with the bonus table.
		/// </summary>
		private Praemien _ZinsenVariabel;
		private Boolean eingabe_Kirchensteuerpflichtig;
		private eSteuerart eingabe_Steuerart;
		private double eingabe_Sparerfreibetrag;
		/// <summary>
		/// Defaults that apply until a value is assigned. PraemienSparen.Clear resets Zahlungsweise
		/// to Monat but leaves Bundesland as it is.
		/// </summary>
		private eZahlungsweise _eingabe_Zahlungsweise = eZahlungsweise.Monat;
		private eBundesland eingabe_Bundesland = eBundesland.NordrheinWestfalen;
		private String _Notizen = String.Empty;
		#endregion

		#region Konstruktoren
		public PraemienSparenEingaben()
		{
			// DauerBerechnung must exist before DauerEinzahlung is assigned, because that setter
			// reads DauerBerechnung.MonateGesamt and would otherwise dereference null.
			DauerBerechnung = new Alter();
			DauerEinzahlung = new Alter();
			Praemien = new Praemien();
			Zinsen = new Praemien();
		}
		#endregion

		#region Eigenschaften
		
		[XMLParser(0,1, "")]
		public double Einmalanlage
		{
			get { return eingabe_Einmalanlage; }
			set
			{
				if (value != eingabe_Einmalanlage)
				{
					eingabe_Einmalanlage = value;
					OnPropertyChanged("Einmalanlage");
				}
			}
		}

		
		[XMLParser(0, 1, "")]
		public double Sparrate
		{
			get { return eingabe_Sparrate; }
			set
			{
				if (value != eingabe_Sparrate)
				{
					eingabe_Sparrate = value;
					OnPropertyChanged("Sparrate");
				}
			}
		}

		
		[XMLParser(0, 1, "")]
		public double SparrateDynamik //% je Eingabe
		{
			get { return eingabe_SparrateDynamik; }
			set
			{
				if (value != eingabe_SparrateDynamik)
				{
					eingabe_SparrateDynamik = value;
					OnPropertyChanged("SparrateDynamik");
				}
			}
		}

		[XMLParser(0, 1, "")]
		
		public Int32 SparrateDynamikIntervall //Jahre je eingabe
		{
			get { return eingabe_SparrateDynamikIntervall; }
			set
			{
				if (value != eingabe_SparrateDynamikIntervall)
				{
					eingabe_SparrateDynamikIntervall = value;
					OnPropertyChanged("SparrateDynamikIntervall");
				}
			}
		}
		
		[XMLParser(0, 1, "")]
		public eZahlungsweise Zahlungsweise
		{
			get { return _eingabe_Zahlungsweise; }
			set
			{
				if (_eingabe_Zahlungsweise != value)
				{
					_eingabe_Zahlungsweise = value;
					OnPropertyChanged("Zahlungsweise");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public Alter DauerEinzahlung                       // Anzahl der zu zahlenden Beitraege
		{
			get { return eingabe_DauerEinzahlung; }
			set
			{
				if (eingabe_DauerEinzahlung != value)
				{
					eingabe_DauerEinzahlung = value;
					// When no calculation duration is set yet (zero months), the payment duration
					// is copied into it, so entering only the payment period gives an equal
					// calculation period. DeepCopy keeps the two properties from sharing one Alter
					// instance.
					if (eingabe_DauerBerechnung.MonateGesamt == 0)
					{
						DauerBerechnung = value.DeepCopy();
					}
					OnPropertyChanged("DauerEinzahlung");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public Alter DauerBerechnung                       // Anzahl der Jahre für die Berechnung
		{
			get { return eingabe_DauerBerechnung; }
			set
			{
				if (eingabe_DauerBerechnung != value)
				{
					eingabe_DauerBerechnung = value;
					OnPropertyChanged("DauerBerechnung");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public Praemien Praemien
		{
			get { return eingabe_Praemien; }
			set
			{
				if (value != eingabe_Praemien)
				{
					eingabe_Praemien = value;
					OnPropertyChanged("Praemien");
				}
			}
		}

		/// <summary>
		/// Percentage of all deposits credited once in the last month of the calculation, e.g. 20
		/// means 20 percent.
		/// </summary>
		[XMLParser(0, 1, "")]
		public double PraemieZumLaufzeitende
		{
			get { return eingabe_PraemieZumLaufzeitende; }
			set
			{
				if (value != eingabe_PraemieZumLaufzeitende)
				{
					eingabe_PraemieZumLaufzeitende = value;
					OnPropertyChanged("PraemieZumLaufzeitende");
				}
			}
		}


		[XMLParser(0, 1, "")]
		public Boolean VariablerZinssatz
		{
			get { return eingabe_VariablerZinssatz; }
			set
			{
				if (value != eingabe_VariablerZinssatz)
				{
					eingabe_VariablerZinssatz = value;
					OnPropertyChanged("VariablerZinssatz");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public double Rendite
		{
			get { return _Rendite1; }
			set
			{
				if (value != _Rendite1)
				{
					_Rendite1 = value;
					OnPropertyChanged("Rendite");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public Praemien Zinsen
		{
			get { return _ZinsenVariabel; }
			set
			{
				if (value != _ZinsenVariabel)
				{
					_ZinsenVariabel = value;
					OnPropertyChanged("Zinsen");
				}
			}
		}

		/// <summary>
		/// Passed together with Bundesland into Rechengroessen.AbgeltungSteuerSatz, both for the
		/// displayed rate and for the yearly tax.
		/// </summary>
		[XMLParser(0, 1, "")]
		public Boolean Kirchensteuerpfichtig
		{
			get { return eingabe_Kirchensteuerpflichtig; }
			set
			{
				if (value != eingabe_Kirchensteuerpflichtig)
				{
					eingabe_Kirchensteuerpflichtig = value;
					OnPropertyChanged("Kirchensteuerpfichtig");

				}
			}
		}

		[XMLParser(0, 1, "")]
		public eBundesland Bundesland
		{
			get { return eingabe_Bundesland; }
			set
			{
				if (value != eingabe_Bundesland)
				{
					eingabe_Bundesland = value;
					OnPropertyChanged("Bundesland");
				}
			}
		}

		/// <summary>
		/// Only Abgeltungssteuer makes Berechen deduct tax and show the tax inputs. Any other value
		/// leaves Steuern at zero.
		/// </summary>
		[XMLParser(0, 1, "")]
		public eSteuerart Steuerart
		{
			get { return eingabe_Steuerart; }
			set
			{
				if (value != eingabe_Steuerart)
				{
					eingabe_Steuerart = value;
					OnPropertyChanged("Steuerart");
				}
			}
		}

		/// <summary>
		/// A yearly allowance subtracted from the credited interest before the tax rate is applied,
		/// so years with interest at or below it pay no tax.
		/// </summary>
		[XMLParser(0, 1, "")]
		public double Sparerfreibetrag

		{
			get { return eingabe_Sparerfreibetrag; }
			set
			{
				if (value != eingabe_Sparerfreibetrag)
				{
					eingabe_Sparerfreibetrag = value;
					OnPropertyChanged("Sparerfreibetrag");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public String Notizen
		{
			get { return _Notizen; }
			set
			{
				if (value != _Notizen)
				{
					_Notizen = value;
					OnPropertyChanged("Notizen");
				}
			}
		}
		#endregion
	}
}
