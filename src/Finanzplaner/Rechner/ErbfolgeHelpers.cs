/*
 * Holds the input for an inheritance-order calculation: a family tree made of persons, directed
 * relation rows and the ID of the Erblasser. Relations are kept in two forms. The first is
 * StammbaumPersonBeziehung rows in Beziehungen, each with an ID1, an ID2 and a kind. The second is
 * the ID lists on each StammbaumPerson, which AddStammbaumPerson and its wrappers fill. FromFall
 * and SetzeBeispiel() write rows, SetzeBeispiel(Fall) writes ID lists, and AddPerson writes both.
 * Person 1 is the centre: it cannot be removed, reachability is measured from it, and the
 * Erblasser falls back to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{

	public sealed class ErbfolgeEingaben : ViewModelBase
	{
		/// <summary>
		/// The backing fields are public; assigning them directly skips the OnPropertyChanged calls
		/// that the property setters make.
		/// </summary>
		public FpList<StammbaumPerson> _Personen;
		public FpList<StammbaumPersonBeziehung> _Beziehungen;
		/// <summary>
		/// Defaults to 1, the central person that RemoveBeziehung and RemovePerson fall back to.
		/// </summary>
		public int _ErblasserID = 1;

		public ErbfolgeEingaben()
		{
			// Assigned through the properties, so PropertyChanged for both lists is already raised
			// during construction.
			Personen = new FpList<StammbaumPerson>();
			Beziehungen = new FpList<StammbaumPersonBeziehung>();
		}
		public ErbfolgeEingaben DeepCopy()
		{
			// MemberwiseClone copies references only, so until the two list assignments below run,
			// the clone and this instance share the same Personen and Beziehungen objects.
			ErbfolgeEingaben c = (ErbfolgeEingaben) this.MemberwiseClone();

			// Handlers are stripped before the setters below run, so their OnPropertyChanged calls
			// happen on the stripped clone.
			c.ClearEventHandlers();
			c.RemoveEventHandlers();

			// Scalar members such as ErblasserID, Notizen and the colour flag keep the values
			// copied by MemberwiseClone; only the two lists are replaced.
			c.Personen = this.Personen.DeepCopy();
			c.Beziehungen = this.Beziehungen.DeepCopy();
			return c;
		}
		[XMLParser(0, 1, "")]
		public int ErblasserID
		{
			get
			{
				return this._ErblasserID;
			}
			set
			{
				// Setting the same ID again raises nothing.
				if (value != this._ErblasserID)
				{
					this._ErblasserID = value;
					this.OnPropertyChanged("ErblasserID");
					// ErblasserName is computed from ErblasserID, so its change is raised as well.
					this.OnPropertyChanged("ErblasserName");
				}
			}
		}
		public String ErblasserName
		{
			// Resolves ErblasserID through getPersonByID, which throws when no person carries that
			// ID, for example while Personen is empty.
			get { return this.getPersonByID(ErblasserID).Ergebnis.VollerName; }

			set
			{
				if (value != this._ErblasserName)
				{
					this._ErblasserName = value;
					this.OnPropertyChanged("ErblasserName");
				}
			}
		}
		private string _ErblasserName = "";
		[XMLParser(0, 1, "")]
		public String Notizen
		{
			get { return this._Notizen; }
			set
			{
				if (value != this._Notizen)
				{
					this._Notizen = value;
					this.OnPropertyChanged("Notizen");
				}
			}
		}
		private string _Notizen = "";
		[XMLParser(0, 1, "")]
		public Boolean ChooseColorBasedOnErbordnung
		{
			get { return this._ChooseColorBasedOnErbordnung; }
			set
			{
				if (value != this._ChooseColorBasedOnErbordnung)
				{
					this._ChooseColorBasedOnErbordnung = value;
					this.OnPropertyChanged("ChooseColorBasedOnErbordnung");
				}
			}
		}
		/// <summary>
		/// New instances start with this option switched on.
		/// </summary>
		private bool _ChooseColorBasedOnErbordnung = true;
		[XMLParser(0, 1, "")]
		public FpList<StammbaumPerson> Personen
		{
			get
			{
				return this._Personen;
			}
			set
			{
				if (value != this._Personen)
				{
					this._Personen = value;
					this.OnPropertyChanged("Personen");
				}
			}
		}
		[XMLParser(0, 1, "")]
		public FpList<StammbaumPersonBeziehung> Beziehungen
		{
			get
			{
				return this._Beziehungen;
			}
			set
			{
				if (value != this._Beziehungen)
				{
					this._Beziehungen = value;
					this.OnPropertyChanged("Beziehungen");
				}
			}
		}
		/// <summary>
		/// Replaces the tree with a fixed sample. Customer 1 is married to 2 and they have children
		/// 3 to 5. The grandchildren are 6, 11 and 14. Both sets of parents are 7 to 10, and
		/// brother 12 has a child 13. Only Beziehungen rows are written; the ID lists on the
		/// persons stay as constructed.
		/// </summary>
		public void SetzeBeispiel()
		{
			this.ErblasserID = 1;
			this.Personen.Clear();
			this.Beziehungen.Clear();
			this.Personen.Add(new StammbaumPerson(1, "Kunde", "", eGeschlecht.Maennlich));
			this.Personen.Add(new StammbaumPerson(2, "Partner", "", eGeschlecht.Weiblich));
			// Marriages are stored as two rows, one per direction. A Kind row points from parent
			// to child, and an Elternteil row points from child to parent.
			this.Beziehungen.Add(new StammbaumPersonBeziehung(1, 2, eStammbaumHelper.Ehepartner));
			this.Beziehungen.Add(new StammbaumPersonBeziehung(2, 1, eStammbaumHelper.Ehepartner));
			this.Personen.Add(new StammbaumPerson(3, "Kind 1", "", eGeschlecht.Weiblich));
			// Count - 1 addresses the person just added, so child 3 is marked deceased here, and
			// child 5 is marked further down as having refused the inheritance.
			this.Personen[this.Personen.Count - 1].Verstorben = true;
			this.Beziehungen.Add(new StammbaumPersonBeziehung(1, 3, eStammbaumHelper.Kind));
			this.Beziehungen.Add(new StammbaumPersonBeziehung(2, 3, eStammbaumHelper.Kind));
			this.Personen.Add(new StammbaumPerson(4, "Kind 2", "", eGeschlecht.Weiblich));
			this.Beziehungen.Add(new StammbaumPersonBeziehung(1, 4, eStammbaumHelper.Kind));
			this.Beziehungen.Add(new StammbaumPersonBeziehung(2, 4, eStammbaumHelper.Kind));
			this.Personen.Add(new StammbaumPerson(5, "Kind 3", "", eGeschlecht.Weiblich));
			this.Personen[this.Personen.Count - 1].ErbeAusgeschlagen = true;
			this.Beziehungen.Add(new StammbaumPersonBeziehung(1, 5, eStammbaumHelper.Kind));
			this.Beziehungen.Add(new StammbaumPersonBeziehung(2, 5, eStammbaumHelper.Kind));
			this.Personen.Add(new StammbaumPerson(6, "Enkelsohn 1", "", eGeschlecht.Weiblich));
			this.Beziehungen.Add(new StammbaumPersonBeziehung(3, 6, eStammbaumHelper.Kind));
			// IDs need not follow list order: 11 is added before 7, and getPersonByID looks up by
			// value. AddStammbaumPerson numbers new persons from the last list entry, which after
			// this method is 14, so the next one gets 15.
			this.Personen.Add(new StammbaumPerson(11, "Enkelsohn 2", "", eGeschlecht.Weiblich));
			this.Beziehungen.Add(new StammbaumPersonBeziehung(3, 11, eStammbaumHelper.Kind));
			this.Personen.Add(new StammbaumPerson(7, "V Kunde", "", eGeschlecht.Maennlich));
			this.Beziehungen.Add(new StammbaumPersonBeziehung(7, 1, eStammbaumHelper.Kind));
			this.Personen.Add(new StammbaumPerson(8, "M Kunde", "", eGeschlecht.Weiblich));
			this.Beziehungen.Add(new StammbaumPersonBeziehung(8, 1, eStammbaumHelper.Kind));
			this.Beziehungen.Add(new StammbaumPersonBeziehung(7, 8, eStammbaumHelper.Ehepartner));
			this.Beziehungen.Add(new StammbaumPersonBeziehung(8, 7, eStammbaumHelper.Ehepartner));
			this.Personen.Add(new StammbaumPerson(9, "V Partner", "", eGeschlecht.Maennlich));
			this.Beziehungen.Add(new StammbaumPersonBeziehung(9, 2, eStammbaumHelper.Kind));
			this.Personen.Add(new StammbaumPerson(10, "M Partner", "", eGeschlecht.Weiblich));
			this.Beziehungen.Add(new StammbaumPersonBeziehung(10, 2, eStammbaumHelper.Kind));
			this.Beziehungen.Add(new StammbaumPersonBeziehung(9, 10, eStammbaumHelper.Ehepartner));
			this.Beziehungen.Add(new StammbaumPersonBeziehung(10, 9, eStammbaumHelper.Ehepartner));
			this.Personen.Add(new StammbaumPerson(12, "Bruder von Kunde", "", eGeschlecht.Maennlich));
			this.Beziehungen.Add(new StammbaumPersonBeziehung(12, 7, eStammbaumHelper.Elternteil));
			this.Beziehungen.Add(new StammbaumPersonBeziehung(12, 8, eStammbaumHelper.Elternteil));
			this.Personen.Add(new StammbaumPerson(13, "Kind Bruder von Kunde", "", eGeschlecht.Maennlich));
			this.Beziehungen.Add(new StammbaumPersonBeziehung(13, 12, eStammbaumHelper.Elternteil));
			this.Personen.Add(new StammbaumPerson(14, "Enkeltocher", "", eGeschlecht.Weiblich));
			this.Beziehungen.Add(new StammbaumPersonBeziehung(14, 5, eStammbaumHelper.Elternteil));
		}
		/// <summary>
		/// Builds a larger demo tree from a case through the Add helpers, so only the ID lists on
		/// the persons are filled and Beziehungen gets no rows. Personen is not cleared first, and
		/// AddKunde always uses ID 1.
		/// </summary>
		public void SetzeBeispiel(Fall f)
		{
			// Requires a married or marriage-like couple and at least two entries in the children
			// list; the Aktiv flag is not considered for this count.
			if (f.Familienstand != eFamilienstand.verheiratet && f.Familienstand != eFamilienstand.eheaehnlicheGemeinschaft)
				throw new Exception("Beispiel benötigt Fall mit Ehepaar");
			if (f.Kinder.Liste.Count < 2)
				throw new Exception("Beispiel benötigt min 2 Kinder (Vorzugsweise Sohn und Tocher an Position 1 und 2)");
			// Kunde gets ID 1. Every person added afterwards with ID 0 gets the last list entry's
			// ID plus one inside AddStammbaumPerson.
			StammbaumPerson spKunde = this.AddKunde(f.Kunde);
			StammbaumPerson spPartner =
					this.AddEhepartner(spKunde, new StammbaumPerson() { Vorname = f.Partner.Vorname, Nachname = f.Partner.Nachname, Geburtsdatum = f.Partner.Geburtsdatum, Geschlecht = f.Partner.Ergebnisse.Geschlecht });
			StammbaumPerson spKundeOderPartnerMitPartner = spPartner;// kunde und partner sind immer verheiratet
			this.AddGeschwister(spKundeOderPartnerMitPartner, spKunde);

			// The first active child. The later children and the daughter-in-law attach to it.
			StammbaumPerson spKind1Kunde = null;
			// Each active child is linked to both Kunde and partner; inactive entries are skipped
			// and get no ID.
			for (int i = 0; i < f.Kinder.Liste.Count; i++)
			{
				if (f.Kinder.Liste[i].Aktiv)
				{
					StammbaumPerson spKindKB =
								this.AddKind(spKunde, new StammbaumPerson() { Vorname = f.Kinder.Liste[i].Vorname, Nachname = f.Kinder.Liste[i].Nachname, Geburtsdatum = f.Kinder.Liste[i].Geburtsdatum, Geschlecht = f.Kinder.Liste[i].Geschlecht }, spKundeOderPartnerMitPartner);
					// The first active child becomes the anchor, and every later active child is
					// linked to it as a full sibling in both directions.
					if (spKind1Kunde == null)
						spKind1Kunde = spKindKB;
					else
						this.AddGeschwister(spKind1Kunde, spKindKB);
				}
			}

			// spKind1Kunde is dereferenced here, so at least one child in the list must be active;
			// otherwise this throws a NullReferenceException.
			StammbaumPerson spSchwiegertochter =
					this.AddEhepartner(spKind1Kunde,
										 new StammbaumPerson() { Vorname = "Schwiegertochter", Nachname = spKind1Kunde.Nachname, Geschlecht = eGeschlecht.Weiblich });
			// The grandson's second parent is the daughter-in-law created just above.
			this.AddKind(spKind1Kunde, new StammbaumPerson() { Vorname = "Enkelsohn", Nachname = spKind1Kunde.Nachname, Geschlecht = eGeschlecht.Maennlich }, spSchwiegertochter);

			this.AddGeschwister(spKunde, new StammbaumPerson() { Vorname = "bruder1", Nachname = "AAA", Geschlecht = eGeschlecht.Maennlich });
			StammbaumPerson spMutterKunde = new StammbaumPerson() { Vorname = "Mutter", Nachname = "Mustermann", Geschlecht = eGeschlecht.Maennlich };
			StammbaumPerson spVaterKunde = new StammbaumPerson() { Vorname = "Vater", Nachname = "Mustermann", Geschlecht = eGeschlecht.Maennlich };
			// AddEltern gives both new parents IDs as it links them, so AddEhepartner on the next
			// line only adds the mutual spouse links between two persons already in the tree.
			this.AddEltern(spKunde, spMutterKunde, spVaterKunde);
			StammbaumPerson spMutterText = this.AddEhepartner(spMutterKunde, spVaterKunde);
			StammbaumPerson spMutterPartner = new StammbaumPerson() { Vorname = "Mutter EP", Nachname = "XXXX", Geschlecht = eGeschlecht.Maennlich };
			StammbaumPerson spVaterPartner = new StammbaumPerson() { Vorname = "Vater EP", Nachname = "XXXX", Geschlecht = eGeschlecht.Maennlich };
			// The same pattern for the partner's parents, then one generation further up on the
			// partner's mother's side.
			this.AddEltern(spPartner, spMutterPartner, spVaterPartner);
			this.AddEhepartner(spMutterPartner, spVaterPartner);

			StammbaumPerson spGrossmutterPartner = new StammbaumPerson() { Vorname = "Großmutter EP", Nachname = "XXXX", Geschlecht = eGeschlecht.Maennlich };
			StammbaumPerson spGrossvaterPartner = new StammbaumPerson() { Vorname = "Großvater EP", Nachname = "XXXX", Geschlecht = eGeschlecht.Maennlich };
			this.AddEltern(spMutterPartner, spGrossmutterPartner, spGrossvaterPartner);
			this.AddEhepartner(spGrossmutterPartner, spGrossvaterPartner);
			return;
		}
		/// <summary>
		/// Fügt Kinder inkl Eltern zu einer bestehenden Beziehung hinzu
		/// </summary>
		public void AddKinder(List<StammbaumPerson> personen, List<StammbaumPersonBeziehung> beziehungen, int elterteil1, int elternteil2, int anzahlSoehne, int anzahlToechter)
		{
			// Both IDs must already be in Personen; getPersonByID throws otherwise.
			StammbaumPerson spET1 = this.getPersonByID(elterteil1);
			StammbaumPerson spET2 = this.getPersonByID(elternteil2);
			// Sons are created first, then daughters: with anzahlSoehne 2 and anzahlToechter 1, i
			// = 1 and 2 give male and i = 3 gives female. Each child is linked in both parents' ID
			// lists. It is also recorded as two parent-to-child Kind rows in the beziehungen list
			// passed in, which is this.Beziehungen only if the caller passes that list.
			for (Int32 i = 1; i <= anzahlSoehne + anzahlToechter; i++)
			{
				StammbaumPerson sp = this.AddKind(spET1, new StammbaumPerson() { Vorname = "Kind", Nachname = spET1.Nachname, Geschlecht = i <= anzahlSoehne ? eGeschlecht.Maennlich : eGeschlecht.Weiblich }, spET2);
				beziehungen.Add(new StammbaumPersonBeziehung() { ID1 = spET1.ID, ID2 = sp.ID, Beziehungverhaeltnis = eStammbaumHelper.Kind });
				beziehungen.Add(new StammbaumPersonBeziehung() { ID1 = spET2.ID, ID2 = sp.ID, Beziehungverhaeltnis = eStammbaumHelper.Kind });
			}
		}
		/// <summary>
		/// Fügt ein Paar oben hinzu
		/// </summary>
		public void AddEltern(List<StammbaumPerson> personen, List<StammbaumPersonBeziehung> beziehungen, int KindId)
		{
			// Both new parents take the child's surname. AddEltern gives them IDs, and the two
			// child-to-parent Elternteil rows go into the beziehungen list passed in.
			StammbaumPerson Kind = this.getPersonByID(KindId);
			StammbaumPerson spMutter = new StammbaumPerson() { Vorname = "Mutter", Nachname = Kind.Nachname, Geschlecht = eGeschlecht.Maennlich };
			StammbaumPerson spVater = new StammbaumPerson() { Vorname = "Vater", Nachname = Kind.Nachname, Geschlecht = eGeschlecht.Maennlich };
			this.AddEltern(Kind, spMutter, spVater);
			beziehungen.Add(new StammbaumPersonBeziehung() { ID1 = Kind.ID, ID2 = spMutter.ID, Beziehungverhaeltnis = eStammbaumHelper.Elternteil });
			beziehungen.Add(new StammbaumPersonBeziehung() { ID1 = Kind.ID, ID2 = spVater.ID, Beziehungverhaeltnis = eStammbaumHelper.Elternteil });
		}
		/// <summary>
		/// Baut den Stammbaum aus den Stammdaten des Falls neu auf
		/// </summary>
		public void FromFall(Fall f)
		{
			// Rebuilds from scratch, so IDs can be computed as Personen.Count + 1: while this
			// method runs, the list holds IDs 1 to Count without gaps.
			this.Personen.Clear();
			this.Beziehungen.Clear();
			// Only Personen and Beziehungen rows are filled; the ID lists on the new
			// StammbaumPerson objects are not touched.
			StammbaumPerson spKunde = new StammbaumPerson() { ID = 1, Vorname = f.Kunde.Vorname, Nachname = f.Kunde.Nachname, Geschlecht = f.Kunde.Ergebnisse.Geschlecht, Geburtsdatum = f.Kunde.Geburtsdatum };
			this.Personen.Add(spKunde);
			StammbaumPerson spPartner = new StammbaumPerson();
			// A partner exists only for cases with more than one person and always gets ID 2.
			if (f.AnzahlPersonen > 1)
			{
				spPartner.ID = 2;
				spPartner.Vorname = f.Partner.Vorname;
				spPartner.Nachname = f.Partner.Nachname;
				spPartner.Geschlecht = f.Partner.Ergebnisse.Geschlecht;
				spPartner.Geburtsdatum = f.Partner.Geburtsdatum;
				this.Personen.Add(spPartner);
				// A separated couple (getrenntLebend) is still recorded as Ehepartner. Family
				// states other than the three handled here add no couple row. The couple row is
				// written once, from Kunde to partner.
				if (f.Familienstand == eFamilienstand.verheiratet || f.Familienstand == eFamilienstand.getrenntLebend)
					this.Beziehungen.Add(new StammbaumPersonBeziehung() { ID1 = spKunde.ID, ID2 = spPartner.ID, Beziehungverhaeltnis = eStammbaumHelper.Ehepartner });
				else if (f.Familienstand == eFamilienstand.eingetrageneLebenspartnerschaft)
					this.Beziehungen.Add(new StammbaumPersonBeziehung() { ID1 = spKunde.ID, ID2 = spPartner.ID, Beziehungverhaeltnis = eStammbaumHelper.EingetragenerLebenspartner });
				else if (f.Familienstand == eFamilienstand.eheaehnlicheGemeinschaft)
					this.Beziehungen.Add(new StammbaumPersonBeziehung() { ID1 = spKunde.ID, ID2 = spPartner.ID, Beziehungverhaeltnis = eStammbaumHelper.NichtEingetragenerLebenspartner });
			}

			for (int i = 0; i < f.Kinder.Liste.Count; i++)
			{
				if (f.Kinder.Liste[i].Aktiv)
				{
					// Example: with a partner, the first active child gets ID 3 and the second
					// gets 4; without a partner they get 2 and 3.
					StammbaumPerson spKind = new StammbaumPerson() { ID = this.Personen.Count + 1, Vorname = f.Kinder.Liste[i].Vorname, Nachname = f.Kinder.Liste[i].Nachname, Geschlecht = f.Kinder.Liste[i].Geschlecht, Geburtsdatum = f.Kinder.Liste[i].Geburtsdatum };
					this.Personen.Add(spKind);
					this.Beziehungen.Add(new StammbaumPersonBeziehung() { ID1 = spKunde.ID, ID2 = spKind.ID, Beziehungverhaeltnis = eStammbaumHelper.Kind });
					// The partner becomes a second parent only when is2Personen holds for the
					// family state, which is checked separately from the AnzahlPersonen test
					// above.
					if (FamilienstandConverter.is2Personen(f.Familienstand))
						this.Beziehungen.Add(new StammbaumPersonBeziehung() { ID1 = spPartner.ID, ID2 = spKind.ID, Beziehungverhaeltnis = eStammbaumHelper.Kind });
				}
			}

			// Kunde's parents come after the children: with a partner and two active children,
			// Count is 4, so the father gets 5 and the mother 6. They carry only a surname.
			StammbaumPerson spVaterKunde = new StammbaumPerson() { ID = this.Personen.Count + 1, Nachname = spKunde.Nachname, Geschlecht = eGeschlecht.Maennlich };
			this.Personen.Add(spVaterKunde);
			StammbaumPerson spMutterKunde = new StammbaumPerson() { ID = this.Personen.Count + 1, Nachname = spKunde.Nachname, Geschlecht = eGeschlecht.Weiblich };
			this.Personen.Add(spMutterKunde);
			// Parent rows point from child to parent (Elternteil), while the parents' marriage is
			// a single father-to-mother Ehepartner row.
			this.Beziehungen.Add(new StammbaumPersonBeziehung() { ID1 = spKunde.ID, ID2 = spVaterKunde.ID, Beziehungverhaeltnis = eStammbaumHelper.Elternteil });
			this.Beziehungen.Add(new StammbaumPersonBeziehung() { ID1 = spKunde.ID, ID2 = spMutterKunde.ID, Beziehungverhaeltnis = eStammbaumHelper.Elternteil });
			this.Beziehungen.Add(new StammbaumPersonBeziehung() { ID1 = spVaterKunde.ID, ID2 = spMutterKunde.ID, Beziehungverhaeltnis = eStammbaumHelper.Ehepartner });

			if (f.AnzahlPersonen > 1)
			{
				// The partner's parents take the next two IDs, 7 and 8 in the example above, and
				// they also carry Kunde's surname.
				StammbaumPerson spVaterPartner = new StammbaumPerson() { ID = this.Personen.Count + 1, Nachname = spKunde.Nachname, Geschlecht = eGeschlecht.Maennlich };
				this.Personen.Add(spVaterPartner);
				StammbaumPerson spMutterPartner = new StammbaumPerson() { ID = this.Personen.Count + 1, Nachname = spKunde.Nachname, Geschlecht = eGeschlecht.Weiblich };
				this.Personen.Add(spMutterPartner);
				this.Beziehungen.Add(new StammbaumPersonBeziehung() { ID1 = spPartner.ID, ID2 = spVaterPartner.ID, Beziehungverhaeltnis = eStammbaumHelper.Elternteil });
				this.Beziehungen.Add(new StammbaumPersonBeziehung() { ID1 = spPartner.ID, ID2 = spMutterPartner.ID, Beziehungverhaeltnis = eStammbaumHelper.Elternteil });
				this.Beziehungen.Add(new StammbaumPersonBeziehung() { ID1 = spVaterPartner.ID, ID2 = spMutterPartner.ID, Beziehungverhaeltnis = eStammbaumHelper.Ehepartner });
			}
		}
		/// <summary>
		/// Erstellt den Kunden im Stammbaum mit den Stammdaten aus dem Fall
		/// </summary>
		/// <returns>Der Kunde wie er im Stammbaum angelegt wurde</returns>
		public StammbaumPerson AddKunde(Erwachsener kunde)
		{
			// Uses fixed ID 1 without checking Personen; if an ID 1 is already present,
			// getPersonByID returns whichever entry comes first.
			StammbaumPerson thePerson = new StammbaumPerson() { Vorname = kunde.Vorname, Nachname = kunde.Nachname, Geschlecht = kunde.Ergebnisse.Geschlecht, Geburtsdatum = kunde.Geburtsdatum, ID = 1 };
			this.Personen.Add(thePerson);
			return thePerson;
		}
		/// <param name="id"> get the first occurence of a person with id</param>
		public StammbaumPerson getPersonByID(int id)
		{
			// A linear scan that returns the first match. Callers rely on the exception below for
			// unknown IDs; RemoveBeziehung, for example, checks both IDs this way before it
			// removes anything.
			foreach (StammbaumPerson p in this.Personen)
			{
				if (p.ID == id) { return p; }
			}
			throw new Exception("Person mit ID " + id.ToString() + " nicht in Liste");
		}
		/// <summary>
		/// Erstellt einen StammbaumPerson und fügt diesen auf der Seite des KindesXXX oder des FamilienmitgliedesXXX hinzu
		/// </summary>
		/// <returns>Die hinzugefügte Person</returns>
		public StammbaumPerson AddStammbaumPerson(StammbaumPerson referenz, StammbaumPerson person, eStammbaumHelper typ)
		{
			// Both helpers skip IDs already present, so repeating a link adds no duplicate. They
			// read referenz.ID and person.ID when invoked, that is, after the numbering below.
			Action<List<Int32>> AddReferenz = delegate(List<Int32> l) { if (!l.Contains(referenz.ID)) { l.Add(referenz.ID); } };
			Action<List<Int32>> Add = delegate(List<Int32> l) { if (!l.Contains(person.ID)) { l.Add(person.ID); } };

			// An ID of 0 marks a person not yet in the tree: it gets the last list entry's ID plus
			// one and is appended. Example: if the last entry has ID 14, person becomes 15, and a
			// new referenz then becomes 16. This needs at least one entry in Personen and takes
			// the last entry's ID as the highest.
			if (person.ID == 0)
			{
				person.ID = this.Personen[this.Personen.Count - 1].ID + 1;
				this.Personen.Add(person);
			}
			if (referenz.ID == 0)
			{
				referenz.ID = this.Personen[this.Personen.Count - 1].ID + 1;
				this.Personen.Add(referenz);
			}
			// Direction: with Elternteil, person becomes a parent of referenz; with Kind, person
			// becomes a child of referenz. Ehepartner, both Lebenspartner kinds and Geschwister
			// link both ways.
			if (typ == eStammbaumHelper.Elternteil)
			{
				Add(referenz.Eltern);
				AddReferenz(person.Kinder);
			}
			else if (typ == eStammbaumHelper.Ehepartner)
			{
				Add(referenz.Ehepartner);
				AddReferenz(person.Ehepartner);
			}
			else if (typ == eStammbaumHelper.EingetragenerLebenspartner)
			{
				Add(referenz.EingetrageneLebenspartner);
				AddReferenz(person.EingetrageneLebenspartner);
			}
			else if (typ == eStammbaumHelper.NichtEingetragenerLebenspartner)
			{
				Add(referenz.NichtEingetrageneLebenspartner);
				AddReferenz(person.NichtEingetrageneLebenspartner);
			}
			else if (typ == eStammbaumHelper.Geschwister)
			{
				Add(referenz.VollGeschwister);
				AddReferenz(person.VollGeschwister);

				foreach (int gz in referenz.VollGeschwister)
				{
					Add(referenz.VollGeschwister);
					AddReferenz(person.VollGeschwister);
				}
			}
			else if (typ == eStammbaumHelper.Kind)
			{
				Add(referenz.Kinder);
				AddReferenz(person.Eltern);
			}
			// Only the ID lists on the two objects change, and nothing is written to Beziehungen;
			// person is returned with its final ID.
			return person;
		}
		/// <summary>
		/// Fügt ein Elternteil einem Kind im Stammbaum hinzu
		/// </summary>
		/// <param name="referenz">das Kind</param>
		/// <param name="AnderesElternteilDesKindes">Ein KB hat immer Vater und Mutter, Dieser Parameter wird mit einem NULL Objekt angelegt falls das ander Elternteil nicht existiert</param>
		public void AddEltern(StammbaumPerson referenz, StammbaumPerson sbp, StammbaumPerson AnderesElternteilDesKindes)
		{
			// Links sbp and then AnderesElternteilDesKindes as parents of referenz. Each gets an
			// ID if it still has 0, so two new parents receive last+1 and last+2 in that order.
			var a = this.AddStammbaumPerson(referenz, sbp, eStammbaumHelper.Elternteil);

			var b = this.AddStammbaumPerson(referenz, AnderesElternteilDesKindes, eStammbaumHelper.Elternteil);
		}
		/// <summary>
		/// Fügt ein Elternteil einem Kind im Stammbaum hinzu
		/// </summary>
		/// <param name="referenz">das Kind</param>
		public StammbaumPerson AddElternteil(StammbaumPerson referenz, StammbaumPerson sbp, bool mirIstBewusstDassIchHierEinKindMitNurEinemElternteilErzeuge)
		{
			// Links a single parent; no second parent is created.
			return this.AddStammbaumPerson(referenz, sbp, eStammbaumHelper.Elternteil);
		}
		/// <summary>
		///  Fügt einen Ehepartner hinzu
		/// </summary>
		public StammbaumPerson AddEhepartner(StammbaumPerson referenz, StammbaumPerson sbp)
		{
			return this.AddStammbaumPerson(referenz, sbp, eStammbaumHelper.Ehepartner);
		}
		/// <summary>
		///  Fügt einen Eingetragenen Lebenspartner
		/// </summary>
		public StammbaumPerson AddEingetragenenlebenspartner(StammbaumPerson referenz, StammbaumPerson sbp)
		{
			return this.AddStammbaumPerson(referenz, sbp, eStammbaumHelper.EingetragenerLebenspartner);
		}
		/// <summary>
		///  Fügt einen Nicht Eingetragenen Lebenspartner
		/// </summary>
		public StammbaumPerson AddNichtEingetragenenlebenspartner(StammbaumPerson referenz, StammbaumPerson sbp)
		{
			return this.AddStammbaumPerson(referenz, sbp, eStammbaumHelper.NichtEingetragenerLebenspartner);
		}

		/// <summary>
		/// Fügt ein Kind im Stammbaum hinzu
		/// </summary>
		/// <param name="sbp">KD das kind</param>
		/// <param name="AnderesElternteilDesKindes">Ein KB hat immer Vater und Mutter, Dieser Parameter wird mit einem NULL Objekt angelegt falls das ander Elternteil nicht existiert</param>

		public StammbaumPerson AddKind(StammbaumPerson referenz, StammbaumPerson sbp, StammbaumPerson AnderesElternteilDesKindes)
		{
			// sbp is numbered on the first call if it is new. The second call links it to the
			// other parent, which is itself numbered if its ID is 0.
			this.AddStammbaumPerson(referenz, sbp, eStammbaumHelper.Kind);
			this.AddStammbaumPerson(AnderesElternteilDesKindes, sbp, eStammbaumHelper.Kind);
			return sbp;
		}
		/// <summary>
		///  Fügt ein Kind im Stammbaum hinzu
		/// </summary>
		/// <param name="mirIstBewusstDassIchHierEinKindMitNurEinemElternteilErzeuge">Ein KB hat immer Vater und Mutter, Dieser Parameter wird mit einem NULL Objekt angelegt falls das ander Elternteil nicht existiert</param>
		public StammbaumPerson AddKind(StammbaumPerson referenz, StammbaumPerson sbp, bool mirIstBewusstDassIchHierEinKindMitNurEinemElternteilErzeuge)
		{
			// Links sbp as a child of referenz alone.
			return this.AddStammbaumPerson(referenz, sbp, eStammbaumHelper.Kind);
		}
		/// <summary>
		/// Fügt eine Geschwisterbeziehung von 2 vorhandenen Personen hinzu
		/// </summary>
		public StammbaumPerson AddGeschwister(StammbaumPerson referenz, StammbaumPerson sbp)
		{
			return this.AddStammbaumPerson(referenz, sbp, eStammbaumHelper.Geschwister);
		}
		/// <summary>
		/// Bezieht eine neue Person in den Stummbaum ein die als Tante / Onkel im Stammbaun geführt wird
		/// </summary>
		/// <param name="GeschwisterVonTanteOnkel">wie bei Sammbaum hinzufügen bei Bsp bei StoppTC Großvater KB</param>
		public StammbaumPerson AddTanteOnkel(StammbaumPerson referenz, StammbaumPerson sbp, StammbaumPerson GeschwisterVonTanteOnkel)
		{
			// The link is made from GeschwisterVonTanteOnkel: sbp becomes its full sibling.
			return this.AddStammbaumPerson(GeschwisterVonTanteOnkel, sbp, eStammbaumHelper.Geschwister);
		}
		/// <summary>
		/// Bezieht eine neue Person in den Stummbaum ein die als Omas/Opas im Stammbaun geführt wird
		/// </summary>
		public StammbaumPerson AddGroßelternteil(StammbaumPerson referenz, StammbaumPerson sbp, StammbaumPerson KindVonGrosselternteil)
		{
			// sbp becomes a parent of KindVonGrosselternteil, so it sits two generations above
			// that person's children.
			return this.AddStammbaumPerson(KindVonGrosselternteil, sbp, eStammbaumHelper.Elternteil);
		}
		/// <summary>
		/// Bezieht eine neue Person in den Stummbaum ein die als Uroma / Uropa im Stammbaun geführt wird
		/// </summary>
		/// <param name="KindVonUrGrosselternteil">wie bei Sammbaum hinzufügen bei Bsp bei StoppTC Opa KB</param>
		public StammbaumPerson AddUrGroßelternteil(StammbaumPerson referenz, StammbaumPerson sbp, StammbaumPerson KindVonUrGrosselternteil)
		{
			// sbp becomes a parent of KindVonUrGrosselternteil, one generation above that person.
			return this.AddStammbaumPerson(KindVonUrGrosselternteil, sbp, eStammbaumHelper.Elternteil);
		}
		/// <summary>
		/// Bezieht eine neue Person in den Stummbaum ein die als Enkel im Stammbaun geführt wird
		/// </summary>
		public StammbaumPerson AddEnkel(StammbaumPerson referenz, StammbaumPerson sbp, StammbaumPerson KindWelchesKindHat, StammbaumPerson MutterDesKindes)
		{
			// sbp becomes a child of both KindWelchesKindHat and MutterDesKindes; sbp itself is
			// returned.
			StammbaumPerson thePerson = this.AddStammbaumPerson(KindWelchesKindHat, sbp, eStammbaumHelper.Kind);
			this.AddStammbaumPerson(MutterDesKindes, sbp, eStammbaumHelper.Kind);
			return sbp;
		}
		public StammbaumPerson AddEnkel(StammbaumPerson referenz, StammbaumPerson sbp, StammbaumPerson KindWelchesKindHat, bool mirIstBewusstDassIchHierEinKindMitNurEinemElternteilErzeuge)
		{
			// sbp becomes a child of KindWelchesKindHat alone.
			this.AddStammbaumPerson(KindWelchesKindHat, sbp, eStammbaumHelper.Kind);
			return sbp;
		}

		/// <summary>
		/// A depth-first walk that collects every ID connected to ID through Beziehungen rows,
		/// following rows in both directions and of any kind. ctr serves as both the visited set
		/// and the result. Example: with rows 1-2 and 2-3, starting from 1 adds 2, whose expansion
		/// finds 1 and 3. The start ID lands in ctr only if it has at least one row. Links held
		/// only in the persons' ID lists are not followed.
		/// </summary>
		void recursiveDetection(int ID, ref List<int> ctr)
		{
			// Throws if ID is not in Personen, so every ID reached through a row must exist as a
			// person.
			StammbaumPerson sp = this.getPersonByID(ID);

			List<int> RecursiveSearch = new List<int>();
			List<StammbaumPersonBeziehung> Related = new List<StammbaumPersonBeziehung>();
			foreach (StammbaumPersonBeziehung b in this.Beziehungen.Where(b => b.ID1 == ID).ToList())
			{
				StammbaumPersonBeziehung spb = b;
				RecursiveSearch.Add(spb.ID2);
			}

			foreach (StammbaumPersonBeziehung b in this.Beziehungen.Where(b => b.ID2 == ID).ToList())
			{
				StammbaumPersonBeziehung spb = b;
				RecursiveSearch.Add(spb.ID1);
			}


			foreach (int rS in RecursiveSearch)
			{
				int spbid = rS;
				// Marking before recursing stops cycles, such as two-row marriages, from recursing
				// without end.
				if (!ctr.Contains(spbid))
				{
					ctr.Add(spbid);
					recursiveDetection(spbid, ref ctr);
				}
			}
		}
		public void RemoveBeziehung(int id1, int id2)
		{
			// Both IDs must exist; getPersonByID throws before anything is removed.
			StammbaumPerson sp1 = this.getPersonByID(id1);
			StammbaumPerson sp2 = this.getPersonByID(id2);
			// Only rows in the direction id1 to id2 are removed; a reverse row stays.
			this.Beziehungen.RemoveAll(b => (b.ID1 == id1 && b.ID2 == id2));

			// Every person no longer connected to person 1 through rows loses all its rows, but
			// stays in Personen. Example: with rows 1→2 and 2→3 only, removing 1→2 leaves person 1
			// without rows. all is then empty, so row 2→3 is removed too.
			List<int> all = new List<int>();
			this.recursiveDetection(1, ref all);

			List<int> ctr = new List<int>();
			foreach (StammbaumPerson sp in this.Personen)
			{
				if (!all.Contains(sp.ID))
				{
					ctr.Add(sp.ID);

				}
			}
			this.Beziehungen.RemoveAll(b => (ctr.Contains(b.ID1) || ctr.Contains(b.ID2)));

			// An Erblasser cut off from person 1 falls back to person 1.
			if (!all.Contains(this.ErblasserID))
			{
				ErblasserID = 1;
			}
		}
		public eRemovePersonError RemovePerson(StammbaumPerson p)
		{
			// A null argument reports NotFound.
			if (p != null)
			{
				// Person 1 and the current Erblasser are never removed; the returned code says
				// which rule applied.
				if (p.ID == 1)
				{
					return eRemovePersonError.ZentralePerson;
				}
				else if (p.ID == ErblasserID)
				{
					return eRemovePersonError.Erblasser;
				}
				else
				{
					Boolean Admin = Registrierung.IsDranevelCalmeTiaDebug("jan.beispiel");
					// StopCalculation is static on ViewModelBase, so it applies to all view models
					// until it is reset below.
					ViewModelBase.StopCalculation = true;

					// Rows in both directions that involve p are removed before p leaves Personen.
					var x = this.Beziehungen.RemoveAll(b => (b.ID1 == p.ID));
					var y = this.Beziehungen.RemoveAll(b => (b.ID2 == p.ID));


					var res = this.Personen.Remove(p);
					Boolean isErblasserStillInBeziehungen = false;
					// If no remaining row mentions the Erblasser, it is reset to person 1.
					foreach (StammbaumPersonBeziehung spb in this.Beziehungen)
					{
						if (spb.ID1 == ErblasserID || spb.ID2 == ErblasserID)
						{ isErblasserStillInBeziehungen = true; }
					}

					if (!isErblasserStillInBeziehungen)
					{
						ErblasserID = 1;
					}


					ViewModelBase.StopCalculation = false;
					return eRemovePersonError.None;
				}
			}
			else
				return eRemovePersonError.NotFound;
		}
		/// <summary>
		/// The shared exit for AddPerson's rejections resets both static flags, so a refused edit
		/// does not leave notifications and calculation switched off.
		/// </summary>
		eErbfolgeAddPersonError RETURN_AddPersonFunction_INVALIDERROR()
		{
			ViewModelBase.DisablePropertyChanged = false;
			ViewModelBase.StopCalculation = false;
			return eErbfolgeAddPersonError.InvalidOperation;

		}
		public eErbfolgeAddPersonError AddPerson(StammbaumPerson p, eVerwandschaftsverhaeltnisDetail v, Boolean gemeinsam, Boolean isRecursiceCall)
		{
			// Both flags stay set until the end; in a recursive call the outer call resets them.
			ViewModelBase.DisablePropertyChanged = true;
			ViewModelBase.StopCalculation = true;
			// The generation distance of a person from person 1: Generation 2 against 0 gives 2.
			// Parent additions are refused at exactly -3 and child additions at exactly 3.
			Func<StammbaumPerson, int> ToRoot = A => A.Ergebnis.Generation - this.getPersonByID(1).Ergebnis.Generation;
			StammbaumPerson spNeu;
			switch (v)
			{
				case eVerwandschaftsverhaeltnisDetail.Sonstige:
					#region
					// Sonstige adds both parents at once. It needs p to have no parents and, if
					// gemeinsam, at least one Ehepartner.
					if (ToRoot(p) == -3)
						return RETURN_AddPersonFunction_INVALIDERROR();
					if (p.Eltern.Count != 0)
						return RETURN_AddPersonFunction_INVALIDERROR();
					if (gemeinsam)
					{
						if (p.Ehepartner.Count == 0)
							return RETURN_AddPersonFunction_INVALIDERROR();
					}

					// Each new parent is linked twice, in the ID lists through AddElternteil and
					// as a child-to-parent Elternteil row. The couple gets a single
					// father-to-mother row.
					var spV = this.AddElternteil(p, new StammbaumPerson() { Geschlecht = eGeschlecht.Maennlich, Vorname = "Vater von " + p.Ergebnis.VollerName }, true);
					this.Beziehungen.Add(new StammbaumPersonBeziehung(p.ID, spV.ID, eStammbaumHelper.Elternteil));
					var spM = this.AddElternteil(p, new StammbaumPerson() { Geschlecht = eGeschlecht.Weiblich, Vorname = "Mutter von " + p.Ergebnis.VollerName }, true);
					this.Beziehungen.Add(new StammbaumPersonBeziehung(p.ID, spM.ID, eStammbaumHelper.Elternteil));
					this.Beziehungen.Add(new StammbaumPersonBeziehung(spV.ID, spM.ID, eStammbaumHelper.Ehepartner));

					// The mother's placeholder name is replaced here; the father's is replaced in
					// the common block below as spNeu.
					spM.Vorname = "";
					spM.Nachname = p.Nachname;
					spNeu = spV;

					break;
				#endregion
				case eVerwandschaftsverhaeltnisDetail.Vater:
					#region
					if (ToRoot(p) == -3)
						return RETURN_AddPersonFunction_INVALIDERROR();
					// Allowed when p has no parent, or exactly one parent who is not male.
					if (p.Eltern.Count > 1 || (p.Eltern.Count == 1 && getPersonByID(p.Eltern[0]).Geschlecht == eGeschlecht.Maennlich))
						return RETURN_AddPersonFunction_INVALIDERROR();
					var spVater = this.AddElternteil(p, new StammbaumPerson() { Geschlecht = eGeschlecht.Maennlich, Vorname = "Vater von " + p.Ergebnis.VollerName }, true);
					this.Beziehungen.Add(new StammbaumPersonBeziehung(p.ID, spVater.ID, eStammbaumHelper.Elternteil));
					// p.Eltern already holds the new father, so a count of 2 means another parent
					// existed. Eltern[0] is that parent, and the two get a couple row. Example:
					// Eltern [7] becomes [7, 15], giving row 7→15 Ehepartner.
					if (p.Eltern.Count == 2)
						this.Beziehungen.Add(new StammbaumPersonBeziehung(getPersonByID(p.Eltern[0]).ID, spVater.ID, eStammbaumHelper.Ehepartner));
					spNeu = spVater;
					#endregion
					break;
				case eVerwandschaftsverhaeltnisDetail.Mutter:
					#region
					if (ToRoot(p) == -3)
						return RETURN_AddPersonFunction_INVALIDERROR();
					// Mirrors the father case: allowed when there is no parent, or one parent who
					// is not female.
					if (p.Eltern.Count > 1 || (p.Eltern.Count == 1 && getPersonByID(p.Eltern[0]).Geschlecht == eGeschlecht.Weiblich))
						return RETURN_AddPersonFunction_INVALIDERROR();


					StammbaumPerson spMutter = this.AddElternteil(p, new StammbaumPerson() { Geschlecht = eGeschlecht.Weiblich, Vorname = "Mutter von " + p.Ergebnis.VollerName }, true);

					this.Beziehungen.Add(new StammbaumPersonBeziehung(p.ID, spMutter.ID, eStammbaumHelper.Elternteil));

					if (p.Eltern.Count == 2) { this.Beziehungen.Add(new StammbaumPersonBeziehung(getPersonByID(p.Eltern[0]).ID, spMutter.ID, eStammbaumHelper.Ehepartner)); }
					spNeu = spMutter;

					#endregion
					break;
				case eVerwandschaftsverhaeltnisDetail.Sohn:
					#region
					StammbaumPerson spSonE;
					// Children are refused for a person exactly three generations below person 1.
					if (ToRoot(p) == 3)
						return RETURN_AddPersonFunction_INVALIDERROR();
					// A joint child needs p to have a partner of any of the three kinds.
					if (gemeinsam)
						if (p.Ehepartner.Count == 0 && p.EingetrageneLebenspartner.Count == 0 && p.NichtEingetrageneLebenspartner.Count == 0)
							return RETURN_AddPersonFunction_INVALIDERROR();
					spSonE = new StammbaumPerson();
					// The co-parent comes from the first kind with exactly one entry, checked in
					// the order Ehepartner, eingetragene, then nicht eingetragene Lebenspartner.
					// It is used only when gemeinsam.
					if (p.Ehepartner.Count == 1)
						spSonE = this.getPersonByID(p.Ehepartner[0]);
					else if (p.EingetrageneLebenspartner.Count == 1)
						spSonE = this.getPersonByID(p.EingetrageneLebenspartner[0]);
					else if (p.NichtEingetrageneLebenspartner.Count == 1)
						spSonE = this.getPersonByID(p.NichtEingetrageneLebenspartner[0]);
					// spVater is the variable declared in the Vater section, since switch sections
					// share one scope. The child is linked to p in the ID lists, while the
					// co-parent gets only the Beziehungen row below.
					spVater = this.AddKind(p, new StammbaumPerson() { Geschlecht = eGeschlecht.Maennlich, Vorname = "Sohn von " + (gemeinsam ? p.Ergebnis.VollerName + " und " + spSonE.Ergebnis.VollerName : p.Ergebnis.VollerName) }, true);
					this.Beziehungen.Add(new StammbaumPersonBeziehung(p.ID, spVater.ID, eStammbaumHelper.Kind));
					if (gemeinsam)
						this.Beziehungen.Add(new StammbaumPersonBeziehung(spSonE.ID, spVater.ID, eStammbaumHelper.Kind));
					spNeu = spVater;
					#endregion
					break;
				case eVerwandschaftsverhaeltnisDetail.Tochter:
					#region
					StammbaumPerson spTochterE;
					if (ToRoot(p) == 3)
						return RETURN_AddPersonFunction_INVALIDERROR();
					if (gemeinsam)
						if (p.Ehepartner.Count == 0 && p.EingetrageneLebenspartner.Count == 0 && p.NichtEingetrageneLebenspartner.Count == 0)
							return RETURN_AddPersonFunction_INVALIDERROR();
					spTochterE = new StammbaumPerson();
					if (p.Ehepartner.Count == 1)
						spTochterE = this.getPersonByID(p.Ehepartner[0]);
					else if (p.EingetrageneLebenspartner.Count == 1)
						spTochterE = this.getPersonByID(p.EingetrageneLebenspartner[0]);
					else if (p.NichtEingetrageneLebenspartner.Count == 1)
						spTochterE = this.getPersonByID(p.NichtEingetrageneLebenspartner[0]);
					// Same steps as Sohn, with a female child.
					StammbaumPerson spTochter = this.AddKind(p, new StammbaumPerson() { Geschlecht = eGeschlecht.Weiblich, Vorname = "Tochter von " + (!gemeinsam ? p.Ergebnis.VollerName : p.Ergebnis.VollerName + " und " + spTochterE.Ergebnis.VollerName) }, true);
					this.Beziehungen.Add(new StammbaumPersonBeziehung(p.ID, spTochter.ID, eStammbaumHelper.Kind));
					if (gemeinsam)
						this.Beziehungen.Add(new StammbaumPersonBeziehung(spTochterE.ID, spTochter.ID, eStammbaumHelper.Kind));
					spNeu = spTochter;

					#endregion
					break;
				case eVerwandschaftsverhaeltnisDetail.Ehemann:
					#region
					// Any partner kind with exactly one entry blocks a new partner of any kind.
					if (p.Ehepartner.Count == 1 || p.EingetrageneLebenspartner.Count == 1 || p.NichtEingetrageneLebenspartner.Count == 1)
						return RETURN_AddPersonFunction_INVALIDERROR();
					StammbaumPerson spM2 = this.AddEhepartner(p, new StammbaumPerson() { Geschlecht = eGeschlecht.Maennlich, Vorname = "Ehemann von " + p.Ergebnis.VollerName });
					this.Beziehungen.Add(new StammbaumPersonBeziehung(p.ID, spM2.ID, eStammbaumHelper.Ehepartner));
					// For person 1, the new spouse also gets both parents through a recursive
					// Sonstige call. isRecursiceCall keeps the static flags set until this outer
					// call ends, and the recursive call's result is not checked.
					if (p.ID == 1)
						this.AddPerson(spM2, eVerwandschaftsverhaeltnisDetail.Sonstige, false, true);
					// Each existing child of p gets the new partner as second parent through a
					// Kind row.
					foreach (int i in p.Kinder)
						this.Beziehungen.Add(new StammbaumPersonBeziehung(spM2.ID, i, eStammbaumHelper.Kind));
					spNeu = spM2;

					#endregion
					break;
				case eVerwandschaftsverhaeltnisDetail.Ehefrau:
					#region
					if (p.Ehepartner.Count == 1 || p.EingetrageneLebenspartner.Count == 1 || p.NichtEingetrageneLebenspartner.Count == 1)
						return RETURN_AddPersonFunction_INVALIDERROR();
					StammbaumPerson spF2 = this.AddEhepartner(p, new StammbaumPerson() { Geschlecht = eGeschlecht.Weiblich, Vorname = "Ehefrau von " + p.Ergebnis.VollerName });
					this.Beziehungen.Add(new StammbaumPersonBeziehung(p.ID, spF2.ID, eStammbaumHelper.Ehepartner));
					if (p.ID == 1)
						this.AddPerson(spF2, eVerwandschaftsverhaeltnisDetail.Sonstige, false, true);
					foreach (int i in p.Kinder)
						this.Beziehungen.Add(new StammbaumPersonBeziehung(spF2.ID, i, eStammbaumHelper.Kind));
					spNeu = spF2;

					#endregion
					break;
				case eVerwandschaftsverhaeltnisDetail.Eingetragener_Lebenspartner:
					#region
					if (p.Ehepartner.Count == 1 || p.EingetrageneLebenspartner.Count == 1 || p.NichtEingetrageneLebenspartner.Count == 1)
						return RETURN_AddPersonFunction_INVALIDERROR();
					// Same steps as Ehemann, recorded as an EingetragenerLebenspartner link and
					// row.
					StammbaumPerson spM22 = this.AddEingetragenenlebenspartner(p, new StammbaumPerson() { Geschlecht = eGeschlecht.Maennlich, Vorname = "Partner von " + p.Ergebnis.VollerName });
					this.Beziehungen.Add(new StammbaumPersonBeziehung(p.ID, spM22.ID, eStammbaumHelper.EingetragenerLebenspartner));
					if (p.ID == 1)
						this.AddPerson(spM22, eVerwandschaftsverhaeltnisDetail.Sonstige, false, true);
					foreach (int i in p.Kinder)
						this.Beziehungen.Add(new StammbaumPersonBeziehung(spM22.ID, i, eStammbaumHelper.Kind));
					spNeu = spM22;
					#endregion
					break;
				case eVerwandschaftsverhaeltnisDetail.Eingetragene_Lebenspartnerin:
					#region
					if (p.Ehepartner.Count == 1 || p.EingetrageneLebenspartner.Count == 1 || p.NichtEingetrageneLebenspartner.Count == 1)
						return RETURN_AddPersonFunction_INVALIDERROR();
					StammbaumPerson spF22 = this.AddEingetragenenlebenspartner(p, new StammbaumPerson() { Geschlecht = eGeschlecht.Weiblich, Vorname = "Partnerin von " + p.Ergebnis.VollerName });
					this.Beziehungen.Add(new StammbaumPersonBeziehung(p.ID, spF22.ID, eStammbaumHelper.EingetragenerLebenspartner));
					if (p.ID == 1)
						this.AddPerson(spF22, eVerwandschaftsverhaeltnisDetail.Sonstige, false, true);
					foreach (int i in p.Kinder)
						this.Beziehungen.Add(new StammbaumPersonBeziehung(spF22.ID, i, eStammbaumHelper.Kind));
					spNeu = spF22;

					#endregion
					break;
				case eVerwandschaftsverhaeltnisDetail.Nicht_Eingetragener_Lebenspartner:
					#region
					if (p.Ehepartner.Count == 1 || p.EingetrageneLebenspartner.Count == 1 || p.NichtEingetrageneLebenspartner.Count == 1)
						return RETURN_AddPersonFunction_INVALIDERROR();
					// Same steps as Ehemann, recorded as a NichtEingetragenerLebenspartner link
					// and row.
					StammbaumPerson spM223 = this.AddNichtEingetragenenlebenspartner(p, new StammbaumPerson() { Geschlecht = eGeschlecht.Maennlich, Vorname = "Partner von " + p.Ergebnis.VollerName });
					this.Beziehungen.Add(new StammbaumPersonBeziehung(p.ID, spM223.ID, eStammbaumHelper.NichtEingetragenerLebenspartner));
					if (p.ID == 1)
						this.AddPerson(spM223, eVerwandschaftsverhaeltnisDetail.Sonstige, false, true);
					foreach (int i in p.Kinder)
						this.Beziehungen.Add(new StammbaumPersonBeziehung(spM223.ID, i, eStammbaumHelper.Kind));
					spNeu = spM223;
					#endregion
					break;
				case eVerwandschaftsverhaeltnisDetail.Nicht_Eingetragene_Lebenspartnerin:
					if (p.Ehepartner.Count == 1 || p.EingetrageneLebenspartner.Count == 1 || p.NichtEingetrageneLebenspartner.Count == 1)
						return RETURN_AddPersonFunction_INVALIDERROR();
					StammbaumPerson spF223 = this.AddNichtEingetragenenlebenspartner(p, new StammbaumPerson() { Geschlecht = eGeschlecht.Weiblich, Vorname = "Partnerin von " + p.Ergebnis.VollerName });
					this.Beziehungen.Add(new StammbaumPersonBeziehung(p.ID, spF223.ID, eStammbaumHelper.NichtEingetragenerLebenspartner));
					if (p.ID == 1)
						this.AddPerson(spF223, eVerwandschaftsverhaeltnisDetail.Sonstige, false, true);
					foreach (int i in p.Kinder)
						this.Beziehungen.Add(new StammbaumPersonBeziehung(spF223.ID, i, eStammbaumHelper.Kind));
					spNeu = spF223;
					break;
				default:
					#region
					// Flags are reset and Calculate runs before the throw, so an unsupported
					// relation does not leave calculation stopped.
					ViewModelBase.DisablePropertyChanged = false;
					ViewModelBase.StopCalculation = false;
					Calculate();
					throw new Exception(v.ToString() + " kann nicht geaddet werden, nicht implementiert");
			}
			#endregion
			#region fixcommon
			// Every new person ends with an empty first name and p's surname, so the "von" first
			// names set above are not kept.
			spNeu.Vorname = "";
			spNeu.Nachname = p.Nachname;


			// Nested calls leave the flags to the outer call; AddPerson itself does not call
			// Calculate on success.
			if (!isRecursiceCall)
			{
				ViewModelBase.DisablePropertyChanged = false;
				ViewModelBase.StopCalculation = false;
			}

			return eErbfolgeAddPersonError.None;
			#endregion
		}


	}
}
