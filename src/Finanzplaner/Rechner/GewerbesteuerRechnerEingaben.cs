/*
 * Bindable input set that GewerbesteuerRechner.Berechnen reads. Setters raise OnPropertyChanged
 * only on a real change, except Notizen, which raises on every assignment. Hinzurechnungsbetrag,
 * Kuerzungsbetrag and Hebesatz first pass the incoming value by reference to
 * MinMaxHelper.CheckMinMax, so the stored value is whatever that call leaves. Gewerbeertrag and
 * Aenderungsbetrag accept any value, including negatives.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
	public sealed class GewerbesteuerRechnerEingaben : ViewModelBase
	{
		#region Felder

		private double gewerbeertrag;

		private double hinzurechnungsbetrag;

		private double kuerzungsbetrag;

		private double aenderungsbetrag;

		private string notizen = "";

		private eRechtsform rechtsform;

		/// <summary>
		/// Starts at 400, the same value that Clear in GewerbesteuerRechner restores.
		/// </summary>
		private double hebesatz = 400;
		#endregion


		#region Konstruktor

		public GewerbesteuerRechnerEingaben() : base()
		{
		}
		#endregion // Konstruktor

		#region Properties

		/// <summary>
		/// MemberwiseClone copies every field, and all of them are value types or a string.
		/// ClearEventHandlers and RemoveEventHandlers are then called on the copy, not on this
		/// instance.
		/// </summary>
		public GewerbesteuerRechnerEingaben DeepCopy()
		{
			GewerbesteuerRechnerEingaben _GWS = (GewerbesteuerRechnerEingaben)this.MemberwiseClone();
			_GWS.ClearEventHandlers();
			_GWS.RemoveEventHandlers();
			return _GWS;
		}

		/// <summary>
		/// Hebesatz is not part of the test, so an input set that differs from the empty case only
		/// in its rate still counts as empty.
		/// </summary>
		public override bool IsEmpty()
		{
			return (gewerbeertrag == 0 && hinzurechnungsbetrag == 0 && kuerzungsbetrag == 0 && aenderungsbetrag == 0 && notizen.Length == 0 && rechtsform == eRechtsform.Einzelunternehmen);

		}

		[XMLParser(0, 1, "", WriteIfDefaultValue = false)]
		public double Gewerbeertrag
		{
			get
			{
				return this.gewerbeertrag;
			}
			set
			{
				if (value != this.gewerbeertrag)
				{
					this.gewerbeertrag = value;
					OnPropertyChanged("Gewerbeertrag");
				}
			}
		}

		[XMLParser(0, 1, "", WriteIfDefaultValue = false)]
		public double Hinzurechnungsbetrag
		{
			get
			{
				return this.hinzurechnungsbetrag;
			}
			set
			{
				MinMaxHelper.CheckMinMax(ref value, 1000000, 0);
				if (value != this.hinzurechnungsbetrag)
				{
					this.hinzurechnungsbetrag = value;
					OnPropertyChanged("Hinzurechnungsbetrag");
				}
			}
		}

		[XMLParser(0, 1, "", WriteIfDefaultValue = false)]
		public double Kuerzungsbetrag
		{
			get
			{
				return this.kuerzungsbetrag;
			}
			set
			{
				MinMaxHelper.CheckMinMax(ref value, 1000000, 0);
				if (this.kuerzungsbetrag != value)
				{
					this.kuerzungsbetrag = value;
					OnPropertyChanged("Kuerzungsbetrag");
				}
			}
		}

		[XMLParser(0, 1, "", WriteIfDefaultValue = false)]
		public double Aenderungsbetrag
		{
			get
			{
				return this.aenderungsbetrag;
			}
			set
			{
				if (this.aenderungsbetrag != value)
				{
					this.aenderungsbetrag = value;
					OnPropertyChanged("Aenderungsbetrag");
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
				notizen = value;
				OnPropertyChanged("Notizen");
			}
		}

		[XMLParser(0, 1, "")]
		public eRechtsform Rechtsform
		{
			get
			{
				return rechtsform;
			}
			set
			{
				if (value != rechtsform)
				{
					rechtsform = value;
					OnPropertyChanged("Rechtsform");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public double Hebesatz
		{
			get
			{
				return hebesatz;
			}
			set
			{
				// The lower bound of 200 matches the minimum stated in HinweisHebesatz.
				MinMaxHelper.CheckMinMax(ref value, 2000, 200);
				if (value != hebesatz)
				{
					hebesatz = value;
					OnPropertyChanged("Hebesatz");
				}
			}
		}

		#endregion Properties
	}
}
