/*
 * Holds the inflation calculator's inputs as a view model that raises change notifications. Each
 * bounded setter first passes the new value through MinMaxHelper.CheckMinMax with an upper limit,
 * and it stores and notifies only when the value actually changes. Three loss-side setters also
 * push their value to the matching preservation property, so changing a loss input resets the
 * corresponding preservation input. Setting a preservation input never changes the loss side.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
	public sealed class InflationsrechnerEingabe : ViewModelBase
	{
		/// <summary>
		/// Selects month-exact durations in Berechnen instead of whole years; on by default.
		/// </summary>
		private bool unterjaehrigRechnen = true;

		private string notizen = string.Empty;

		private double kaufkraftverlustInflationsrate = 2.5;

		private Alter kaufkraftverlustJahre;

		private double kaufkrafterhaltGewuenschteKaufkraft = 1000.0;

		private double kaufkrafterhaltInflationsrate = 2.5;

		private double kaufkraftverlustStartkapital = 1000.0;

		private Alter kaufkrafterhaltJahre;

		private Alter kaufkraftverlustZusaetzlicheJahre;

		public bool UnterjaehrigRechnen
		{
			get
			{
				return unterjaehrigRechnen;
			}
			set
			{
				if (value != unterjaehrigRechnen)
				{
					unterjaehrigRechnen = value;
					OnPropertyChanged("UnterjaehrigRechnen");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public string Notizen
		{
			get
			{
				return notizen;
			}
			set
			{
				if (value != notizen)
				{
					notizen = value;
					OnPropertyChanged("Notizen");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public double KaufkraftverlustInflationsrate
		{
			get
			{
				return kaufkraftverlustInflationsrate;
			}
			set
			{
				// The value is passed by ref, so whatever CheckMinMax leaves in it is what gets
				// compared and stored; 20.0 is the upper limit for a rate.
				MinMaxHelper.CheckMinMax(ref value, 20.0);
				if (value != kaufkraftverlustInflationsrate)
				{
					kaufkraftverlustInflationsrate = value;
					OnPropertyChanged("KaufkraftverlustInflationsrate");
					// Because this overwrites KaufkrafterhaltInflationsrate, a different
					// preservation rate has to be set after this property, or it is lost.
					KaufkrafterhaltInflationsrate = value;
				}
			}
		}

		[XMLParser(0, 1, "")]
		public Alter KaufkraftverlustJahre
		{
			get
			{
				return kaufkraftverlustJahre;
			}
			set
			{
				MinMaxHelper.CheckMinMax(ref value, new Alter(100));
				if (!(value == kaufkraftverlustJahre))
				{
					kaufkraftverlustJahre = value;
					OnPropertyChanged("KaufkraftverlustJahre");
					// The preservation side gets a DeepCopy, so the two properties do not hold the
					// same Alter instance.
					KaufkrafterhaltJahre = value.DeepCopy();
				}
			}
		}

		[XMLParser(0, 1, "")]
		public Alter KaufkraftverlustZusaetzlicheJahre
		{
			get
			{
				return kaufkraftverlustZusaetzlicheJahre;
			}
			set
			{
				MinMaxHelper.CheckMinMax(ref value, new Alter(100));
				if (!(value == kaufkraftverlustZusaetzlicheJahre))
				{
					kaufkraftverlustZusaetzlicheJahre = value;
					OnPropertyChanged("KaufkraftverlustZusaetzlicheJahre");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public double KaufkrafterhaltGewuenschteKaufkraft
		{
			get
			{
				return kaufkrafterhaltGewuenschteKaufkraft;
			}
			set
			{
				MinMaxHelper.CheckMinMax(ref value, 1.0E+07);
				if (value != kaufkrafterhaltGewuenschteKaufkraft)
				{
					kaufkrafterhaltGewuenschteKaufkraft = value;
					OnPropertyChanged("KaufkrafterhaltGewuenschteKaufkraft");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public double KaufkrafterhaltInflationsrate
		{
			get
			{
				return kaufkrafterhaltInflationsrate;
			}
			set
			{
				MinMaxHelper.CheckMinMax(ref value, 20.0);
				if (value != kaufkrafterhaltInflationsrate)
				{
					kaufkrafterhaltInflationsrate = value;
					OnPropertyChanged("KaufkrafterhaltInflationsrate");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public Alter KaufkrafterhaltJahre
		{
			get
			{
				return kaufkrafterhaltJahre;
			}
			set
			{
				MinMaxHelper.CheckMinMax(ref value, new Alter(100));
				if (!(value == kaufkrafterhaltJahre))
				{
					kaufkrafterhaltJahre = value;
					OnPropertyChanged("KaufkrafterhaltJahre");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public double KaufkraftverlustStartkapital
		{
			get
			{
				return kaufkraftverlustStartkapital;
			}
			set
			{
				MinMaxHelper.CheckMinMax(ref value, 1.0E+07);
				if (value != kaufkraftverlustStartkapital)
				{
					kaufkraftverlustStartkapital = value;
					OnPropertyChanged("KaufkraftverlustStartkapital");
					// Also sets the desired preservation amount, but only when the start capital
					// actually changes.
					KaufkrafterhaltGewuenschteKaufkraft = value;
				}
			}
		}

		/// <summary>
		/// Writes the fields directly and bypasses the setters, so these 20- and 10-year defaults
		/// are not bounded, synced or announced.
		/// </summary>
		public InflationsrechnerEingabe()
		{
			kaufkrafterhaltJahre = new Alter(20);
			kaufkraftverlustJahre = new Alter(20);
			kaufkraftverlustZusaetzlicheJahre = new Alter(10);
		}

		/// <summary>
		/// MemberwiseClone copies every field as it is, so the clone refers to the same Alter
		/// instances as the original. It also copies event delegate fields, which is why the
		/// clone's handlers are cleared before it is returned.
		/// </summary>
		public InflationsrechnerEingabe DeepCopy()
		{
			InflationsrechnerEingabe inflationsrechnerEingabe = (InflationsrechnerEingabe)MemberwiseClone();
			inflationsrechnerEingabe.ClearEventHandlers();
			inflationsrechnerEingabe.RemoveEventHandlers();
			return inflationsrechnerEingabe;
		}
	}
}
