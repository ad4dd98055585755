/*
 * Backs the inheritance calculator screen: it wraps an Erbfolge calculator that shares its case
 * and inputs with the global XmlDataWPF instance, and exposes people, relationships, results and a
 * family-tree control model to bindings. Commands and tree callbacks edit the inputs, and most of
 * them set StopCalculation and DisablePropertyChanged while editing, then clear them and
 * recalculate or raise OnPropertyChanged(""). Calculate reruns the calculator and notifies every
 * dependent property, so it must run after any edit that should show up in results.
 */
#region Usings
using System;
using System.Collections.Generic;
using System.Linq;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Controls;
using System.Windows.Input;
#endregion

namespace Finanzplaner.WPF.Rechner
{
	/// <summary>
	/// View model that pairs the shared calculator state with the commands and callbacks of the
	/// inheritance tree screen.
	/// </summary>
	internal sealed class ErbfolgeViewModel : ViewModelBaseGUIRechentool
	{

		#region Private-Member
		public Erbfolge _rechner;
		/// <summary>
		/// Bound lazily in Calculate to OnGueterstandChanged, which copies a marital property
		/// regime onto the partner and their relationships.
		/// </summary>
		private Action<StammbaumPerson, eGueterstand> GueterstandChanged;
		#endregion Private-Member


		#region InitialLoad
		/// <summary>
		/// Konstruktor
		/// </summary>
		internal ErbfolgeViewModel()
		{
			Name = "Erbfolge-Rechner";
			ShowSOS = true;
			InitSidebarAndFaq();

			// The calculator is built on the same case and then given the shared inputs object, so
			// edits here change the global data directly.
			Fall = XmlDataWPF.Instance.Eingaben.Fall;

			_rechner = new Erbfolge(XmlDataWPF.Instance.Eingaben.Fall);
			_rechner.Eingaben = XmlDataWPF.Instance.Eingaben.ErbfolgeEingaben;
			AddEventHandler(Fall);
			AddEventHandler(Eingaben);
			ObserveCollection(Personen);
			ObserveCollection(Beziehungen);


			//Wenn keine Personen angelegt sind, anlegen.
			if (Eingaben.Personen.Count == 0)
				ResetActionInternal();

			Calculate();


			Drucker = new DelegateCommand(DruckerAction);
			Reset = new DelegateCommand(ResetAction);
			Example = new DelegateCommand(BeispielCommandAction);
			FromFall = new DelegateCommand(FromFallAction);

			AddPerson = new DelegateCommand(AddPersonAction);
			AddBeziehung = new DelegateCommand(AddBeziehungAction);
			KinderAnlegen = new DelegateCommand(KinderAnlegenAction);
			ElternAnlegen = new DelegateCommand(ElternAnlegenAction);

			ShowZuordnung = false;
			ShowPrognosedatum = true;
		}

		#endregion InitialLoad

		#region Public-Members

		#region Ergebnissliste
		public Erbfolgergebnisse Ergebnisse
		{
			get { return _rechner.Ergebnisse; }
		}

		/// <summary>
		/// True for every version other than Pro; IsFPLight below uses the same test.
		/// </summary>
		public bool IsProLocked { get { return !(Registrierung.FPVersionStatic == eFPVersion.Pro); } }
		#endregion Ergebnissliste

		#region Commands

		/// <summary>
		/// Comman für den Button Reset
		/// </summary>
		public ICommand Reset { get; private set; }

		/// <summary>
		/// Aktion für Command für den Button Reset
		/// </summary>
		/// <param name="parameter">Übergabeparameter für die Aktion (nicht verwendet)</param>
		public void ResetAction(object parameter)
		{
			// Unless the registration check on the fixed string passes, the user must confirm the
			// reset and can cancel it.
			if (!Registrierung.IsDranevelCalmeTiaDebug("jan.beispiel"))
			{
				if (!MessageBoxHelper.ResetEingaben()) return;
			}
			ResetActionInternal();
		}

		/// <summary>
		/// Clears and recomputes while notifications and calculation are suspended, then raises
		/// OnPropertyChanged with an empty name so every binding refreshes at once.
		/// </summary>
		private void ResetActionInternal()
		{
			DisablePropertyChanged = true;
			StopCalculation = true;
			_rechner.Clear();
			_rechner.Berechnen(false);
			DisablePropertyChanged = false;
			StopCalculation = false;
			OnPropertyChanged("");
		}

		public bool IsFPLight => !(Registrierung.FPVersionStatic == eFPVersion.Pro);

		#endregion

		#region Ergebnisliste (vom Rechner)
		/// <summary>
		/// Builds a new list on each read from the calculator's result list, dropping persons whose
		/// share is shown as "--", who are deceased or who declined the inheritance.
		/// </summary>
		public List<StammbaumPerson> ErgebnisListe
		{
			get
			{
				List<StammbaumPerson> al = _rechner.ErgebnisListe.ToList();
				al.RemoveAll(x => x.Ergebnis.AnteilString == "--");
				al.RemoveAll(x => x.Verstorben);
				al.RemoveAll(x => x.ErbeAusgeschlagen);

				// Negating the fraction sorts by descending share: 1/2 becomes -0.5 and 1/4
				// becomes -0.25, so the half share comes first.
				return al.OrderBy(x => ((double)x.Ergebnis.AnteilZaehler / (double)x.Ergebnis.AnteilNenner) * -1.0).ToList();
			}
		}
		#endregion Ergebnisliste (vom Rechner)

		#region Eingaben

		public ErbfolgeEingaben Eingaben
		{
			get
			{
				return _rechner.Eingaben;
			}
		}

		public FpList<StammbaumPerson> Personen
		{
			get
			{
				return _rechner.Eingaben.Personen;
			}
		}
		public FpList<StammbaumPersonBeziehung> Beziehungen
		{
			get
			{
				return _rechner.Eingaben.Beziehungen;
			}
		}

		#endregion Eingaben

		#region Fall
		/// <summary>
		/// Schlüssel für die Daten des Falles
		/// </summary>
		public Fall Fall { get; set; }
		#endregion Fall

		public Erbfolge Rechner
		{
			get { return _rechner; }
		}
		#region Calculate
		/// <summary>
		/// Skips all work while an example is being set; the sidebar check and its notification
		/// still run when StopCalculation is set, but the computation does not.
		/// </summary>
		protected override void Calculate()
		{
			if (XmlDataWPF.setzeBeispielLaeuft)
				return;
			Sidebar.CheckFall(Fall);

			OnPropertyChanged("Sidebar");

			if (GueterstandChanged == null)
				GueterstandChanged = OnGueterstandChanged;

			if (StopCalculation)
				return;
			DisablePropertyChanged = false;
			try
			{
				_rechner.Berechnen(false);
			}

			//Keine Chance die genaue Exception zu finden durch fehlende Stacktrace
			catch { }


			OnPropertyChanged("Personen");
			OnPropertyChanged("Beziehungen");
			OnPropertyChanged("Ergebnisse");
			OnPropertyChanged("ErgebnisListe");
			OnPropertyChanged("ChartModel");
			OnPropertyChanged("Model");

			OnPropertyChanged("ErblasserName");

		}

		/// <summary>
		/// Takes the partner from the first entry of the person's Ehepartner list, sets the
		/// partner's regime and updates every relationship between the two, whichever side holds
		/// which ID.
		/// </summary>
		private void OnGueterstandChanged(StammbaumPerson p, eGueterstand g)
		{
			StammbaumPerson partner = Eingaben.getPersonByID(p.Ehepartner[0]);
			partner.Gueterstand = g;

			foreach (var val in Eingaben.Beziehungen)
			{
				if ((val.ID1 == p.ID && val.ID2 == partner.ID) || (val.ID2 == p.ID && val.ID1 == partner.ID))
					val.Gueterstand = g;
			}
		}
		#endregion Calculate

		#region Print
		/// <summary>
		/// This method execute printing.
		/// </summary>
		/// <param name="parameter">Parameter for the action (not used)</param>
		private void DruckerAction(object parameter)
		{
			// Printing is reserved for Pro; other versions only see a warning.
			if (Registrierung.FPVersionStatic != eFPVersion.Pro)
			{
				MessageBoxHelper.FPProWarning();
				return;
			}
			ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetErbfolgePO(), eZuordnung.Kunde, true, false), this, "Erbschaftsteuer drucken", false, true, true);
		}
		#endregion Print

		public int KindFuerElternAnlegen { get; set; }
		public int ElternTeil1 { get; set; }
		public int ElternTeil2 { get; set; }
		public int AnzahlSoehne { get; set; }
		public int AnzahlToechter { get; set; }

		public ICommand KinderAnlegen { get; set; }
		/// <summary>
		/// AddKinder fills fresh lists, and the relationship list it builds replaces the inputs'
		/// relationships before the full refresh and recalculation.
		/// </summary>
		private void KinderAnlegenAction(object parameters)
		{
			StopCalculation = true;
			DisablePropertyChanged = true;
			var p = new FpList<StammbaumPerson>();
			var b = new FpList<StammbaumPersonBeziehung>();
			Eingaben.AddKinder(p, b, ElternTeil1, ElternTeil2, AnzahlSoehne, AnzahlToechter);
			Eingaben.Beziehungen = b;

			StopCalculation = false;
			DisablePropertyChanged = false;
			OnPropertyChanged("");
			Calculate();
		}

		public ICommand ElternAnlegen { get; set; }
		/// <summary>
		/// Same pattern as KinderAnlegenAction, adding parents for the person whose ID is in
		/// KindFuerElternAnlegen.
		/// </summary>
		private void ElternAnlegenAction(object parameters)
		{
			StopCalculation = true;
			DisablePropertyChanged = true;
			var p = new FpList<StammbaumPerson>();
			var b = new FpList<StammbaumPersonBeziehung>();
			Eingaben.AddEltern(p, b, KindFuerElternAnlegen);
			Eingaben.Beziehungen = b;

			StopCalculation = false;
			DisablePropertyChanged = false;
			OnPropertyChanged("");
			Calculate();
		}

		public ICommand AddPerson { get; set; }
		private void AddPersonAction(object parameters)
		{
			StammbaumPerson p = new StammbaumPerson();
			// The new ID is the highest existing ID + 1, so it never repeats an existing ID.
			p.ID = Personen.Select(x => x.ID).DefaultIfEmpty(0).Max() + 1;
			Personen.Add(p);
		}

		public ICommand AddBeziehung { get; set; }
		private void AddBeziehungAction(object parameter)
		{
			StammbaumPersonBeziehung b = new StammbaumPersonBeziehung();
			// Adds a relationship with default values; the collection observer set up in the
			// constructor is what reacts to the change.
			Beziehungen.Add(b);
		}

		public ICommand FromFall { get; set; }
		public void FromFallAction(object parameter)
		{
			if (MessageBoxHelper.Question("Möchten Sie die Daten aus dem aktuellen Fall setzen?", "Daten setzen?") == false) return;

			// The reset runs first, then the lists are cleared and refilled from the case, with a
			// direct recompute while both flags are set.
			ResetActionInternal();
			DisablePropertyChanged = true;
			StopCalculation = true;
			Personen.Clear();
			Beziehungen.Clear();
			_rechner.Eingaben.FromFall(Fall);
			_rechner.Berechnen(false);
			StopCalculation = false;
			DisablePropertyChanged = false;
			OnPropertyChanged("");
		}

		public ICommand Example { get; set; }
		private void BeispielCommandAction(object parameter)
		{
			// Needs the same confirmation as a reset unless the registration check passes;
			// existing people and relationships are then replaced by the example.
			if (!Registrierung.IsDranevelCalmeTiaDebug("jan.beispiel"))
			{
				if (!MessageBoxHelper.SetExample()) return;
			}
			DisablePropertyChanged = true;
			StopCalculation = true;
			Personen.Clear();
			Beziehungen.Clear();
			_rechner.Eingaben.SetzeBeispiel();
			_rechner.Berechnen(false);
			StopCalculation = false;
			DisablePropertyChanged = false;
			OnPropertyChanged("");
		}

		/// <summary>
		/// Gibt das Chartmodel zurück
		/// </summary>
		public ErbfolgeModel ChartModel
		{
			get
			{
				return _rechner.Chartmodel;
			}
		}

		/// <summary>
		/// Builds a new control model on each read; its callbacks close over this view model, so
		/// tree actions change the shared inputs and trigger recalculation here.
		/// </summary>
		public ErbfolgeControlModel Model
		{
			get
			{
				ErbfolgeControlModel model = new ErbfolgeControlModel()
				{
					Personen = Eingaben.Personen,
					Beziehungen = Eingaben.Beziehungen,
					ErblasserID = Eingaben.ErblasserID,

					SetIsDeadAction = (p) => { p.Verstorben = true; },
					SetIsNotDeadAction = (p) => { p.Verstorben = false; },
					SetIsAusschlagendAction = (p) => { p.ErbeAusgeschlagen = true; },
					SetIsNotAusschlagendAction = (p) => { p.ErbeAusgeschlagen = false; },

					DeleteBeziehnungAction = (id1, id2) =>
					{
						StammbaumPerson p1 = Eingaben.getPersonByID(id1);
						StammbaumPerson p2 = Eingaben.getPersonByID(id2);

						if (MessageBoxHelper.Question("Soll der Beziehnung zwischen " + p1.Ergebnis.VollerName + " und " + p2.Ergebnis.VollerName + " gelöscht werden", "Sicherheitsabfrage") == false)
							return;

						StopCalculation = true;


						// Removes only relationships stored with id1 as ID1 and id2 as ID2, not
						// the reversed pair.
						Beziehungen.RemoveAll(x => x.ID1 == id1 && x.ID2 == id2);

						List<int> nochDa = new List<int>();

						Action<int> besucheNachbarn = null;

						// Depth-first walk over relationships in both directions, collecting every
						// ID reached into nochDa; an ID is visited once, which stops cycles.
						besucheNachbarn = (id) =>
						{
							StammbaumPerson p = Eingaben.getPersonByID(id);

							List<int> nachbarn = new List<int>();
							foreach (var val in Beziehungen.Where(x => x.ID1 == id).ToList())
							{
								nachbarn.Add(val.ID2);
							}

							foreach (var val in Beziehungen.Where(x => x.ID2 == id).ToList())
							{
								nachbarn.Add(val.ID1);
							}


							foreach (var val in nachbarn)
							{
								var i = val;
								if (!nochDa.Contains(i))
								{
									nochDa.Add(i);
									besucheNachbarn(i);
								}
							}
						};

						// The walk starts at ID 1; ID 1 itself enters nochDa only when reached
						// back from a neighbour. Example: with links 1-2 and 2-3, deleting 2-3
						// reaches 2 and 1 but not 3.
						besucheNachbarn(1);


						//Sammle alle Personen, die nicht mehr vorkommen
						List<int> nemmerDa = new List<int>();

						foreach (var val in Eingaben.Personen)
						{
							if (!nochDa.Contains(val.ID))
							{
								nemmerDa.Add(val.ID);
							}
						}
						//Wenn zu viele Beziehungen vorhanden, alle Beziehnungen löschen, bei denen ein Element nicht mehr vorkommt
						Eingaben.Beziehungen.RemoveAll(x => nemmerDa.Contains(x.ID1) || nemmerDa.Contains(x.ID2));

						// If the testator is no longer reachable, the testator role falls back to
						// ID 1.
						if (!nochDa.Contains(Eingaben.ErblasserID))
							Eingaben.ErblasserID = 1;

						StopCalculation = false;
						Calculate();
					},
					DeletePersonAction = (p) =>
					{
						// RemovePerson reports why a person cannot be removed; the testator and
						// the central person are refused with a message and no recalculation.
						eRemovePersonError error = Eingaben.RemovePerson(p);
						if (error == eRemovePersonError.ErblasserBlockiert)
						{
							MessageBoxHelper.Error("Der Erblasser kann nicht entfernt werden. Wechseln Sie zuerst den Erblasser", "Fehler");
							return;
						}
						if (error == eRemovePersonError.ZentralePerson)
						{
							MessageBoxHelper.Error("Die zentrale Person kann nicht gelöscht werden", "Fehler");
							return;
						}
						StopCalculation = false;
						Calculate();
					},
					ErblasserFestlegenAction = (p) =>
					{
						// The new testator is applied and recomputed directly while both flags are
						// set, followed by a full binding refresh.
						StopCalculation = true;
						DisablePropertyChanged = true;
						Eingaben.ErblasserID = p.ID;
						_rechner.Berechnen(false);
						DisablePropertyChanged = false;
						StopCalculation = false;
						OnPropertyChanged("");
					},
					AddPersonAction = (p, v, gemeinsam, isRecursiceCall) =>
					{
						DisablePropertyChanged = true;
						StopCalculation = true;
						// The inputs do the adding; the returned code picks which message, if any,
						// is shown.
						var e = Eingaben.AddPerson(p, v, gemeinsam, isRecursiceCall);
						DisablePropertyChanged = false;
						StopCalculation = false;

						// Both flags are cleared before these error returns, so calculation and
						// notifications resume afterwards.
						if (e == eErbfolgeAddPersonError.Exists)
						{
							MessageBoxHelper.Information("Nicht möglich, Person oder Personen schon vorhanden oder Ehepartner nötig aber nicht vorhanden oder Generationsabstand zu Kunden zu hoch", "Anlegen nicht möglich");
							return;
						}
						if (e == eErbfolgeAddPersonError.NotImplemented)
						{
							MessageBoxHelper.Information(v.ToString() + " kann nicht geaddet werden, nicht implementiert", "Anlegen nicht möglich");
							return;
						}

						// StopCalculation is already cleared here, so Calculate runs the full
						// computation.
						Calculate();
					}
				};

				return model;
			}
		}
		#endregion Public-Members

	}
}
