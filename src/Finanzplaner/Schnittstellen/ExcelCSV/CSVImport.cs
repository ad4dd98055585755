/*
 * Imports a delimited spreadsheet export and turns its rows into case objects (Fall), then writes
 * them into the case files under ExportPath. SpaltenEinlesen opens the file through an
 * ExcelCsvWriterReader and maps each header cell to a field kind. LadeFealle then converts every
 * data row with ZeileToFall using that same reader and mapping. erstelle_datei_csv_id_liste groups
 * the existing .fppx files by the CSVID stored in them. update_or_create_files then merges each
 * imported case into every file in its group, or writes a new file when no group matches, so the
 * four calls must run in that order.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Finanzplaner.Schnittstellen.ExcelCSV
{
	public sealed class CSVImport : ViewModelBase
	{
		public string[] Zeilen;
		public string _Data = string.Empty;
		/// <summary>
		/// One entry per header column, in column order. ZeileToFall reads cell j together with
		/// entry j, so this list and the row cells must stay aligned by index.
		/// </summary>
		private FpList<CSVImportSpalteZuordnung> _Zuordnungen;
		/// <summary>
		/// Filled by LadeFealle and consumed by update_or_create_files; it is cleared at the start
		/// of each LadeFealle call.
		/// </summary>
		private List<Fall> _Faelle;
		/// <summary>
		/// Both are reset at the start of update_or_create_files. DateienAktualisiert counts files,
		/// so one case that matches two existing files adds 2.
		/// </summary>
		public int DateienErstellt, DateienAktualisiert;

		#region Eventhandler
		public delegate void ChangedEventHandler(object sender, EventArgs e);
		#endregion

		#region Member
		/// <summary>
		/// Created by SpaltenEinlesen. LadeFealle and ZeileToFall read its Lines, so neither may
		/// run before a file has been opened.
		/// </summary>
		ExcelCsvWriterReader _reader;

		//
		// Constructor
		//
		public CSVImport()
		{
			_Zuordnungen = new FpList<CSVImportSpalteZuordnung>();
			_Faelle = new List<Fall>();
			// With false, each existing file is only overwritten when ask_overwrite_handler
			// returns true for it.
			KeineSicherheitsabfrage = false;
		}

		/// <summary>
		/// Liste der Spaltenzuordnungen
		/// </summary>
		public FpList<CSVImportSpalteZuordnung> Zuordnungen
		{
			get { return _Zuordnungen; }
			set
			{
				// Notification fires only when a different list instance is assigned, not when the
				// items of the current list change.
				if (value != _Zuordnungen)
				{
					_Zuordnungen = value;
					OnPropertyChanged("Zuordnungen");
				}
			}
		}

		/// <summary>
		/// Turns a cell into a date. Dotted text goes through DateTime.TryParse with the current
		/// culture. If that fails, it falls through to the serial-number path. An empty cell, or
		/// one that reads as no number, yields MinValue. Callers treat MinValue as "leave the
		/// field unchanged".
		/// </summary>
		DateTime Wert2DateTime(string wert)
		{
			if (wert.Contains("."))
			{
				try
				{
					DateTime dt = new DateTime();
					if (DateTime.TryParse(wert, out dt))
					{
						return dt;
					}
				}
				catch
				{
					return DateTime.MinValue;
				}
			}
			// The cast truncates any fraction, so a time of day in the cell is dropped. The day
			// count is taken relative to 1900-01-01 minus two days: 2 gives 1900-01-01 and 3 gives
			// 1900-01-02. A result of 0 is returned as MinValue.
			int days = (int)wert.toBetrag();
			return days == 0 ? DateTime.MinValue : new DateTime(1900, 01, 01).AddDays(days - 2);
		}
		/// <summary>
		/// Liste der gefundenen Faelle
		/// </summary>
		public List<Fall> Faelle
		{
			get { return _Faelle; }
			set { _Faelle = value; }
		}

		/// <summary>
		/// Zählt die Zeilen im Quelldokument
		/// </summary>
		public int ZeilenCount { get; set; }

		/// <summary>
		/// Zählt die Spalten im Quelldokument
		/// </summary>
		public int SpaltenCount
		{
			get { return this.Zuordnungen.Count; }
		}

		/// <summary>
		/// Liste der gefundenen Spalten im Quelldokument
		/// </summary>
		public string[] Spalten
		{
			get;
			set;
		}



		/// <summary>
		/// Opens the file and fills Spalten and Zuordnungen from its first line only. The data rows
		/// stay in _reader for LadeFealle, so a new file must be opened through this method before
		/// rows are loaded again.
		/// </summary>
		public void SpaltenEinlesen(string filename)
		{
			_reader = new ExcelCsvWriterReader(filename);
			// The separator is guessed before reading so that the header splits into the same
			// cells as the data rows.
			_reader.GuessAndSetSeparator();
			_reader.Read(0);
			Spalten = _reader.Lines[0].ToArray();
			_Zuordnungen.Clear();
			List<eFeldzuordnung> zuordnungen = new List<eFeldzuordnung>();
			// Only the first column that maps to a given field kind keeps it. A later duplicate is
			// added as keine, so the index still matches the column. For example, headers "Name"
			// and "Nachname" both map to KundeNachname, and only the first one is used.
			foreach (string s in Spalten)
			{
				eFeldzuordnung er = this.FeldToZuordnung(s);
				if (!zuordnungen.Contains(er))
				{
					_Zuordnungen.Add(new CSVImportSpalteZuordnung(s, er));
					zuordnungen.Add(er);
				}
				else
				{
					_Zuordnungen.Add(new CSVImportSpalteZuordnung(s, eFeldzuordnung.keine));
				}
			}
			for (int i = 1; i < _reader.Lines.Count; i++)
			{
				Zeilen = _reader.Lines[i].ToArray();
			}
			int anzahlspalten = Spalten.Length;
		}

		//
		// Events
		//
		public event ChangedEventHandler FallGeneriert;

		/// <summary>
		/// Rebuilds Faelle from every row after the header, which sits at index 0. Each row gets a
		/// fresh Fall(true) that ZeileToFall fills in place.
		/// </summary>
		public void LadeFealle()
		{
			this._Faelle.Clear();
			for (int i = 1; i < _reader.Lines.Count; i++)
			{
				Fall uf = new Fall(true);
				try
				{
					this.ZeileToFall(uf, i);
				}
				catch
				{
					// Any exception thrown while converting a row drops that row entirely, and the
					// case is neither added nor announced. This includes the single-cell check and
					// the conversions that are not wrapped in their own try.
					continue;
				}
				this._Faelle.Add(uf);
				// ZeileToFall always assigns an ID, so an empty ID here means the row
				// conversion was left incomplete.
				if (uf.CSVID == null || uf.CSVID.Length < 1) throw new Exception("Logoc error (Invalid ID)");

				// Raised once per added case, with null sender and null arguments, so handlers can
				// only count or refresh.
				if (FallGeneriert != null) FallGeneriert(null, null);

			}
		}





		/// <summary>
		/// Fills _f from row index, one column at a time in column order. A later column can
		/// therefore overwrite or build on what an earlier one set, for example Titel, Ortsteil,
		/// Familienstand and Steuerklasse. After the loop the CSVID is assigned and two defaults
		/// are derived.
		/// </summary>
		public void ZeileToFall(Fall _f, int index)
		{
			string[] strings = this._reader.Lines[index].ToArray();
			// A row that splits into exactly one cell, such as a blank line, is rejected with an
			// exception, which LadeFealle turns into a skipped row.
			if (strings.GetUpperBound(0) == 0)
			{ throw new Exception("invalid line"); }
			// The loop is bounded by both the row length and the number of mappings. A short row
			// leaves its trailing fields untouched, and cells beyond the header columns are
			// ignored.
			for (int j = 0; j <= strings.GetUpperBound(0) && j < this.Zuordnungen.Count; j++)
				if (this.Zuordnungen[j].Zuordnung != eFeldzuordnung.keine)
				{
					if (j > this.Zuordnungen.Count) throw new Exception("Logic error");
					string wert = strings[j];
					eFeldzuordnung zo = this.Zuordnungen[j].Zuordnung;
					if (zo == eFeldzuordnung.KundeNachname)
					{
						_f.Kunde.Nachname = wert;
					}
					else if (zo == eFeldzuordnung.PartnerNachname)
					{
						_f.Partner.Nachname = wert;
					}
					else if (zo == eFeldzuordnung.KundeAnrede)
					{
						// Like the other converter calls wrapped in an empty catch, a value the
						// converter rejects leaves the field at whatever it held before.
						try
						{
							_f.Kunde.Anrede = AnredeConverter.Convert(wert);
						}
						catch
						{
						}
					}
					else if (zo == eFeldzuordnung.Familienstand)
					{
						try
						{
							// Single-letter codes are checked first. Any other text goes to
							// FamilienstandConverter, and a failure there leaves Familienstand
							// unchanged. A Steuerklasse column or a partner name can still
							// override it later.
							if (wert == "V")
								_f.Familienstand = eFamilienstand.verheiratet;
							else if (wert == "G")
								_f.Familienstand = eFamilienstand.geschieden;
							else if (wert == "L")
								_f.Familienstand = eFamilienstand.ledig;
							else if (wert == "W")
								_f.Familienstand = eFamilienstand.verwitwet;
							else
								_f.Familienstand = FamilienstandConverter.Convert(wert);
						}
						catch
						{

						}
					}
					else if (zo == eFeldzuordnung.PartnerAnrede)
					{
						try
						{
							_f.Partner.Anrede = AnredeConverter.Convert(wert);
						}
						catch
						{
						}
					}
					else if (zo == eFeldzuordnung.KundeVorname)
					{
						_f.Kunde.Vorname = wert;
					}
					else if (zo == eFeldzuordnung.KundePersonalnummer)
					{
						_f.Kunde.Zusatzangaben.Berufsangaben.Personalnummer = wert;
					}
					else if (zo == eFeldzuordnung.KundeArbeitgeber)
					{
						_f.Kunde.Zusatzangaben.Arbeitgeberangaben.Firmenname = wert;
					}
					else if (zo == eFeldzuordnung.KundeArbeitgeberKuerzel)
					{
						_f.Kunde.Zusatzangaben.Arbeitgeberangaben.FirmennameKurz = wert;
					}
					else if (zo == eFeldzuordnung.KundeSteuerfreibetrag)
					{
						_f.Kunde.Gehaltsangaben.FreiHinzurechnungBetrag = wert.toBetrag();
					}
					else if (zo == eFeldzuordnung.Staatsangehoerigkeit)
					{
						_f.Kunde.Zusatzangaben.Staatsangehoerigkeit = wert;
					}
					else if (zo == eFeldzuordnung.PartnerVorname)
					{
						_f.Partner.Vorname = wert;
					}
					else if (zo == eFeldzuordnung.KundePlz)
					{
						_f.Kunde.Kontaktdaten.Anschrift.PLZ = wert;
						try
						{
							// The Bundesland is derived from the numeric postcode. If the PLZ does
							// not convert, the Bundesland stays unchanged. An explicit Bundesland
							// column placed after this one overwrites the derived value.
							_f.Kunde.Bundesland = BundeslandConverter.GetBundeslandFromPlz(IntConverter.Convert(_f.Kunde.Kontaktdaten.Anschrift.PLZ));
						}
						catch { }
					}
					else if (zo == eFeldzuordnung.PartnerPlz)
					{
						_f.Partner.Kontaktdaten.Anschrift.PLZ = wert;
						try
						{
							_f.Partner.Bundesland = BundeslandConverter.GetBundeslandFromPlz(IntConverter.Convert(_f.Partner.Kontaktdaten.Anschrift.PLZ));
						}
						catch { }
					}
					else if (zo == eFeldzuordnung.KundeGeburtsdatum)
					{
						DateTime date = Wert2DateTime(wert);
						// MinValue from Wert2DateTime means empty or unreadable, so the stored
						// date is kept. The same rule applies to every date column below.
						if (date != DateTime.MinValue) _f.Kunde.Geburtsdatum = date;
					}
					else if (zo == eFeldzuordnung.Prognosedatum)
					{
						DateTime date = Wert2DateTime(wert);
						if (date != DateTime.MinValue) _f.Prognosedatum = date;
					}
					else if (zo == eFeldzuordnung.PartnerGeburtsdatum)
					{
						DateTime date = Wert2DateTime(wert);
						if (date != DateTime.MinValue) _f.Partner.Geburtsdatum = date;
					}
					else if (wert != null && wert != string.Empty && zo == eFeldzuordnung.KundeTitel)
					{
						// The title is also put in front of the first name already set. With
						// Vorname "Anna" in an earlier column and Titel "Dr.", Vorname becomes
						// "Dr. Anna". If the Vorname column comes after Titel, it replaces the
						// value without the title.
						_f.Kunde.Titel = wert;
						_f.Kunde.Vorname = wert + " " + _f.Kunde.Vorname;
					}
					else if (zo == eFeldzuordnung.KundeOrt)
					{
						_f.Kunde.Kontaktdaten.Anschrift.Ort = wert;
					}
					else if (zo == eFeldzuordnung.PartnerOrt)
					{
						_f.Partner.Kontaktdaten.Anschrift.Ort = wert;
					}
					else if (zo == eFeldzuordnung.KundeStrasse)
					{
						_f.Kunde.Kontaktdaten.Anschrift.Strasse = wert;
					}
					else if (zo == eFeldzuordnung.KundeHausnummer)
					{
						_f.Kunde.Kontaktdaten.Anschrift.Hausnummer = wert;
					}
					else if (zo == eFeldzuordnung.PartnerStrasse)
					{
						_f.Partner.Kontaktdaten.Anschrift.Strasse = wert;
					}
					else if (zo == eFeldzuordnung.KundeEMailPrivat)
					{
						_f.Kunde.Kontaktdaten.EMail = wert;
					}
					else if (zo == eFeldzuordnung.KundeEMailGeschaeftlich)
					{
						_f.Kunde.Kontaktdaten.EMailGeschaeftlich = wert;
					}
					else if (zo == eFeldzuordnung.KundeTelefonGeschaeftlich)
					{
						_f.Kunde.Kontaktdaten.TelefonGeschaeftlich = wert;
					}
					else if (zo == eFeldzuordnung.KundeTelefonPrivat)
					{
						_f.Kunde.Kontaktdaten.TelefonPrivat = wert;
					}
					else if (zo == eFeldzuordnung.KundeMobil)
					{
						_f.Kunde.Kontaktdaten.Mobil = wert;
					}
					else if (zo == eFeldzuordnung.KundeFax)
					{
						_f.Kunde.Kontaktdaten.Fax = wert;
					}
					else if (zo == eFeldzuordnung.KundeBank)
					{
						_f.Kunde.Zusatzangaben.Bankverbindung.Institut = wert;
					}
					else if (zo == eFeldzuordnung.KundeBLZ)
					{
						_f.Kunde.Zusatzangaben.Bankverbindung.BLZ = wert;
					}
					else if (zo == eFeldzuordnung.KundeIBAN)
					{
						_f.Kunde.Zusatzangaben.Bankverbindung.IBAN = wert;
					}
					else if (zo == eFeldzuordnung.KundeBIC)
					{
						_f.Kunde.Zusatzangaben.Bankverbindung.BIC = wert;
					}
					else if (zo == eFeldzuordnung.KundeKontonummer)
					{
						_f.Kunde.Zusatzangaben.Bankverbindung.Kontonummer = wert;
					}
					else if (zo == eFeldzuordnung.KundeKontoinhaber)
					{
						_f.Kunde.Zusatzangaben.Bankverbindung.Inhaber = wert;
					}
					else if (zo == eFeldzuordnung.KundeLand)
					{
						_f.Kunde.Kontaktdaten.Anschrift.Land = wert;
					}
					else if (zo == eFeldzuordnung.KundeKinderlosAb23)
					{
						var value = false;
						// The comparison is exact and case-sensitive. Any other text, including an
						// empty cell, sets the flag to false instead of leaving it unchanged.
						if (wert == "ja" || wert == "Ja")
						{
							value = true;
						}
						_f.Kunde.Krankenversicherung.GKV_KinderlosAb23 = value;
					}
					else if (zo == eFeldzuordnung.KundeKirchensteuerpflichtig)
					{
						// The listed words are matched exactly as written. Anything else goes to
						// toBoolean, and a failure there leaves the flag unchanged.
						if (wert == "rk" || wert == "ev" ||
							wert == "katholisch" || wert == "evangelisch" || wert == "landesspezifisch")
						{
							_f.Kunde.Kirchensteuerpflichtig = true;
						}
						else if (wert == "ohne")
						{
							_f.Kunde.Kirchensteuerpflichtig = false;
						}
						else
						{
							try
							{
								_f.Kunde.Kirchensteuerpflichtig = wert.toBoolean();
							}
							catch { }
						}
					}
					else if (zo == eFeldzuordnung.KundeOrtsteil)
					{
						// The district is appended only when the place name does not already
						// contain it. With Ort "Berlin" in an earlier column and Ortsteil "Mitte",
						// Ort becomes "Berlin Mitte".
						if (!_f.Kunde.Kontaktdaten.Anschrift.Ort.Contains(wert))
						{
							_f.Kunde.Kontaktdaten.Anschrift.Ort += " " + wert;
						}
					}
					else if (zo == eFeldzuordnung.KundeFirmeneintritt)
					{
						DateTime date = Wert2DateTime(wert);
						if (date != DateTime.MinValue) _f.Kunde.Zusatzangaben.Berufsangaben.Firmeneintritt = date;
					}
					else if (zo == eFeldzuordnung.Entfernungskilometer)
					{
						// The distance is truncated to whole kilometres. A non-zero value stores
						// the distance and switches the travel allowance off. Zero leaves both
						// untouched. toBetrag is not wrapped in a try here, so if it throws, the
						// whole row is dropped.
						int entfernung = (int)wert.toBetrag();
						if (entfernung != 0)
						{
							_f.Kunde.LohnOptimierungen.Fahrtkostenzuschuss.Aktiv = false;
							_f.Kunde.LohnOptimierungen.Fahrtkostenzuschuss.Entfernung = entfernung;
						}
					}
					else if (zo == eFeldzuordnung.KundeBundesland)
					{
						try
						{
							_f.Kunde.Bundesland = BundeslandConverter.Convert(wert);
						}
						catch
						{
						}
					}
					else if (zo == eFeldzuordnung.KundeKrankenversicherung)
					{
						try
						{
							_f.Kunde.Krankenversicherung.Versicherungstyp = KrankenversicherungConverter.Convert(wert);
						}
						catch
						{
						}
					}
					else if (zo == eFeldzuordnung.KundebAV)
					{
						try
						{
							// Each non-zero contribution column adds its own Vorsorge starting on
							// 1 January of the current year. A row with both a bAV amount and an
							// employer share therefore yields two separate entries, one holding
							// Betrag and one holding BetragAG.
							double value = wert.toBetrag();
							if (value != 0)
							{
								// Verwendung von Fall ==> Classname + Vorsorgen ==> List
								Vorsorge vorsorge = new Vorsorge(_f, true); // Standartfelder vorbelegen
								vorsorge.Aktiv = true; // Aktiv
								vorsorge.Vorsorgeart = eVorsorgeart.Undefiniert;
								vorsorge.ZahlungsstromEinzahlungsphase.Betrag = value;
								vorsorge.ZahlungsstromEinzahlungsphase.BeginnZeitpunkt = new DateTime(DateTime.Now.Year, 1, 1);

								// Verwendung von Fall ==> Classname + Vorsorgen ==> List
								_f.Vorsorgen.Liste.Add(vorsorge); // Liste mit Vorsorge erweitern
							}
						}
						catch
						{
						}
					}
					else if (zo == eFeldzuordnung.KundebAVAGZuschuss)
					{

						// Unlike the KundebAV branch, this conversion is not wrapped in a try, so
						// if it throws, LadeFealle drops the whole row.
						double value = wert.toBetrag();
						if (value != 0)
						{
							// Verwendung von Fall ==> Classname + Vorsorgen ==> List
							Vorsorge vorsorge = new Vorsorge(_f, true); // Standartfelder vorbelegen
							vorsorge.Aktiv = true; // Aktiv
							vorsorge.Vorsorgeart = eVorsorgeart.Undefiniert;
							vorsorge.ZahlungsstromEinzahlungsphase.BetragAG = value;
							vorsorge.ZahlungsstromEinzahlungsphase.BeginnZeitpunkt = new DateTime(DateTime.Now.Year, 1, 1);

							// Verwendung von Fall ==> Classname + Vorsorgen ==> List
							_f.Vorsorgen.Liste.Add(vorsorge); // Liste mit Vorsorge erweitern
						}

					}
					else if (zo == eFeldzuordnung.KundeBerufsgruppe)
					{
						try
						{
							_f.Kunde.Berufsgruppe = BerufsgruppeConverter.Convert(wert);
						}
						catch
						{
						}
					}
					else if (zo == eFeldzuordnung.KundeSteuerklasse)
					{
						try
						{
							_f.Kunde.Gehaltsangaben.Steuerklasse = wert.toInt();
							// Tax classes 3, 4 and 5 imply marriage and overwrite any
							// Familienstand set by an earlier column.
							if (_f.Kunde.Gehaltsangaben.Steuerklasse == 3 || _f.Kunde.Gehaltsangaben.Steuerklasse == 4 || _f.Kunde.Gehaltsangaben.Steuerklasse == 5)
							{
								_f.Familienstand = eFamilienstand.verheiratet;
							}
						}
						catch
						{
						}
					}
					else if (zo == eFeldzuordnung.Kinder)
					{
						// Bei mehreren Kindern kann Kinder auf Steuerfaktor (Steuerklasse) aufaddiert eintragen sein
						double value = 0;
						value = wert.toDouble();
						// One child is added per whole unit, and a remaining fraction adds a child
						// with half allowance. For example, 2.5 gives two Ganz and one Halb, then
						// the value drops to -0.5 and the loop stops. Each child copies
						// Prognosedatum as set at this point, so a Datum column further right does
						// not reach the children.
						while (value > 0)
						{
							Kind k = new Kind();
							k.Prognosedatum = _f.Prognosedatum;
							if (value >= 1) k.KinderfreibetragKunde = eKinderfreibetrag.Ganz;
							else k.KinderfreibetragKunde = eKinderfreibetrag.Halb;
							_f.Kinder.Liste.Add(k);
							--value;
						}
					}
					else if (zo == eFeldzuordnung.KundeSteuerklasseFaktor)
					{
						_f.Kunde.Gehaltsangaben.Steuerklasse_IV_Faktor = wert.toDouble();
					}
					else if (zo == eFeldzuordnung.KundeGehalt)
					{
						try
						{
							_f.Kunde.Gehaltsangaben.Bruttogehalt = wert.toDouble();
						}
						catch
						{
						}
					}
					else if (zo == eFeldzuordnung.KundeGeldwerterVorteil)
					{
						try
						{
							_f.Kunde.Gehaltsangaben.GeltwerterVorteil = wert.toDouble();
						}
						catch
						{
						}
					}
					else if (zo == eFeldzuordnung.KundeVWLArbeitgeber)
					{
						try
						{
							_f.Kunde.Gehaltsangaben.VWL_AG = wert.toDouble();
						}
						catch
						{
						}
					}
					else if (zo == eFeldzuordnung.KundeVWLArbeitnehmer)
					{
						try
						{
							_f.Kunde.Gehaltsangaben.VWL_AN = wert.toDouble();
						}
						catch
						{
						}
					}
					else if (zo == eFeldzuordnung.KundeNetto)
					{
						try
						{
							_f.Kunde.Gehaltsangaben.AbweichendesNettogehalt = wert.toDouble();
						}
						catch { }
					}
					else if (zo == eFeldzuordnung.KundeInternet)
					{
					}
					else
					{
						_f.Notizen += "Feldimport von [" + this.Zuordnungen[j].SpaltenName + "] = " + wert + " konnte nicht durchgeführt werden" + "\r\n";
						continue;
					}
				}
			// A row with a personnel number gets its ID from the employer and that number, so a
			// second import of the list finds the case file stored for it; any other row gets a
			// fresh ID.
			_f.CSVID = string.IsNullOrWhiteSpace(_f.Kunde.Zusatzangaben.Berufsangaben.Personalnummer) ? Guid.NewGuid().ToString()
				: _f.Kunde.Zusatzangaben.Arbeitgeberangaben.Firmenname + "/" + _f.Kunde.Zusatzangaben.Arbeitgeberangaben.FirmennameKurz + "/" + _f.Kunde.Zusatzangaben.Berufsangaben.Personalnummer;
			// Any partner name marks the case as married, overriding both the Familienstand and
			// Steuerklasse columns.
			if (_f.Partner.Vorname != string.Empty || _f.Partner.Nachname != string.Empty)
			{
				_f.Familienstand = eFamilienstand.verheiratet;
			}
			// A case with no usable occupation group but a non-zero gross salary defaults to
			// Angestellter.
			if (_f.Kunde.Berufsgruppe == eBerufsgruppe.keineAngabe || _f.Kunde.Berufsgruppe == default(eBerufsgruppe))
			{
				if (_f.Kunde.Gehaltsangaben.Bruttogehalt != 0)
				{
					_f.Kunde.Berufsgruppe = eBerufsgruppe.Angestellter;
				}
			}
		}

		/// <summary>
		/// Matches a header cell to a field kind, and returns keine when nothing matches. The
		/// checks run in order and the first hit wins.
		/// </summary>
		private eFeldzuordnung FeldToZuordnung(string FeldName)
		{
			// Case, outer blanks, inner spaces, hyphens, dots and slashes are removed, and ß
			// becomes ss. Underscores and parentheses stay. For example, "Geb.-Datum" becomes
			// "gebdatum" and "Straße" becomes "strasse".
			FeldName = FeldName.ToLower().Trim();
			if (FeldName.Contains(" ")) FeldName = FeldName.Replace(" ", "");
			if (FeldName.Contains("-")) FeldName = FeldName.Replace("-", "");
			if (FeldName.Contains(".")) FeldName = FeldName.Replace(".", "");
			if (FeldName.Contains("/")) FeldName = FeldName.Replace("/", "");
			if (FeldName.Contains("ß")) FeldName = FeldName.Replace("ß", "ss");
			if (FeldName == "name" || FeldName == "nachname" || FeldName == "familienname")
			{
				return eFeldzuordnung.KundeNachname;
			}
			if (FeldName == "bav" || FeldName == "bavan")
			{
				return eFeldzuordnung.KundebAV;
			}
			if (FeldName == "datum")
			{
				return eFeldzuordnung.Prognosedatum;
			}
			if (FeldName == "bavagzuschuss")
			{
				return eFeldzuordnung.KundebAVAGZuschuss;
			}
			if (FeldName == "familienstand" || FeldName == "famstand")
			{
				return eFeldzuordnung.Familienstand;
			}
			if (FeldName == "berufsgruppe")
			{
				return eFeldzuordnung.KundeBerufsgruppe;
			}
			if (FeldName == "staatsangehoerigkeit")
			{
				return eFeldzuordnung.Staatsangehoerigkeit;
			}
			if (FeldName == "part_name")
			{
				return eFeldzuordnung.PartnerNachname;
			}
			if (FeldName == "anrede" || FeldName == "geschlecht")
			{
				return eFeldzuordnung.KundeAnrede;
			}
			if (FeldName == "part_anrede")
			{
				return eFeldzuordnung.PartnerAnrede;
			}
			if (FeldName == "vorname")
			{
				return eFeldzuordnung.KundeVorname;
			}
			if (FeldName == "part_vorname" || FeldName == "namepartner")
			{
				return eFeldzuordnung.PartnerVorname;
			}
			if (FeldName == "titel")
			{
				return eFeldzuordnung.KundeTitel;
			}
			if (FeldName == "diensteintritt" || FeldName == "eintrittsdatum")
			{
				return eFeldzuordnung.KundeFirmeneintritt;
			}
			if (FeldName == "geburtstag" || FeldName == "geburtsdatum" || FeldName == "gebdatum")
			{
				return eFeldzuordnung.KundeGeburtsdatum;
			}
			if (FeldName == "unternehmensbezeichnung")
			{
				return eFeldzuordnung.KundeArbeitgeber;
			}
			if (FeldName == "personalnummer" || FeldName == "persnr")
			{
				return eFeldzuordnung.KundePersonalnummer;
			}
			if (FeldName == "mandant")
			{
				return eFeldzuordnung.KundeArbeitgeberKuerzel;
			}
			if (FeldName == "freibetrag" || FeldName == "stfreibetrjahr")
			{
				return eFeldzuordnung.KundeSteuerfreibetrag;
			}
			if (FeldName == "part_geburtsdatum" || FeldName == "gebdatumpartner")
			{
				return eFeldzuordnung.PartnerGeburtsdatum;
			}
			if (FeldName == "ort")
			{
				return eFeldzuordnung.KundeOrt;
			}
			if (FeldName == "ortsteil")
			{
				return eFeldzuordnung.KundeOrtsteil;
			}
			if (FeldName == "plz" || FeldName == "postleitzahl")
			{
				return eFeldzuordnung.KundePlz;
			}
			// Any header containing "strasse" counts as the customer's street, for example
			// "strassehausnummer", except exactly "part_strasse", which falls through to the
			// partner check below.
			if (FeldName == "strasse" || FeldName.Contains("strasse") && FeldName != "part_strasse")
			{
				return eFeldzuordnung.KundeStrasse;
			}
			if (FeldName == "hausnummer")
			{
				return eFeldzuordnung.KundeHausnummer;
			}
			if (FeldName == "part_strasse")
			{
				return eFeldzuordnung.PartnerStrasse;
			}
			if (FeldName == "part_plz")
			{
				return eFeldzuordnung.PartnerPlz;
			}
			if (FeldName == "part_ort")
			{
				return eFeldzuordnung.PartnerOrt;
			}
			if (FeldName == "tel1" || FeldName == "telefon1" || FeldName == "telefon" || FeldName == "telges" ||
				FeldName == "telefon(hh)" || FeldName == "telefongeschäftlich" || FeldName == "telefongesch")
			{
				return eFeldzuordnung.KundeTelefonGeschaeftlich;
			}
			if (FeldName == "tel2" || FeldName == "telefon(privat)" || FeldName == "telefon2" || FeldName == "telpriv"
				|| FeldName == "telefon2" || FeldName == "telefonprivat")
			{
				return eFeldzuordnung.KundeTelefonPrivat;
			}
			if (FeldName == "fax1" || FeldName == "fax" || FeldName == "faxprivat")
			{
				return eFeldzuordnung.KundeFax;
			}
			if (FeldName == "internet")
			{
				return eFeldzuordnung.KundeInternet;
			}
			if (FeldName == "email" || FeldName == "e-mail" || FeldName == "emailprivat" || FeldName == "emailpriv")
			{
				return eFeldzuordnung.KundeEMailPrivat;
			}
			if (FeldName == "emailgesch" || FeldName == "emailges")
			{
				return eFeldzuordnung.KundeEMailGeschaeftlich;
			}
			// Besides the fixed names, any header containing both "mobil" and "telefon" matches,
			// for example "telefonmobil".
			if (FeldName == "mobil" || FeldName == "handy" || FeldName == "mobiltelefon" || FeldName == "tel3" || FeldName.Contains("mobil") && FeldName.Contains("telefon"))
			{
				return eFeldzuordnung.KundeMobil;
			}
			if (FeldName == "bank" || FeldName == "bankname")
			{
				return eFeldzuordnung.KundeBank;
			}
			if (FeldName == "blz" || FeldName == "bankleitzahl")
			{
				return eFeldzuordnung.KundeBLZ;
			}
			if (FeldName == "iban")
			{
				return eFeldzuordnung.KundeIBAN;
			}
			if (FeldName == "bic")
			{
				return eFeldzuordnung.KundeBIC;
			}
			if (FeldName == "kontoinhaber")
			{
				return eFeldzuordnung.KundeKontoinhaber;
			}
			if (FeldName == "kontonummer" || FeldName == "kontonr")
			{
				return eFeldzuordnung.KundeKontonummer;
			}
			if (FeldName == "land" || FeldName == "lkz")
			{
				return eFeldzuordnung.KundeLand;
			}
			if (FeldName == "bundesland")
			{
				return eFeldzuordnung.KundeBundesland;
			}
			if (FeldName == "entfernungskilometer")
			{
				return eFeldzuordnung.Entfernungskilometer;
			}
			if (FeldName == "steuerklasse" || FeldName == "stkl")
			{
				return eFeldzuordnung.KundeSteuerklasse;
			}
			if (FeldName == "kinderlosab23")
			{
				return eFeldzuordnung.KundeKinderlosAb23;
			}
			if (FeldName == "steuerfaktor")
			{
				return eFeldzuordnung.KundeSteuerklasseFaktor;
			}
			if (FeldName == "gehalt" || FeldName == "brutto" || FeldName == "lohnart" || FeldName == "bruttogehalt" || FeldName == "monatlichesbruttogehalt" || FeldName == "grundlohn")
			{
				return eFeldzuordnung.KundeGehalt;
			}
			if (FeldName == "kinder" || FeldName == "kinderfreibetrag")
			{
				return eFeldzuordnung.Kinder;
			}
			if (FeldName == "kirchensteuerpflichtig" || FeldName == "kirchensteuer" || FeldName == "konfession" || FeldName == "kistpflichtan_2")
			{
				return eFeldzuordnung.KundeKirchensteuerpflichtig;
			}
			if (FeldName == "krankenversicherung")
			{
				return eFeldzuordnung.KundeKrankenversicherung;
			}
			if (FeldName == "vlarbeitgeber" || FeldName == "vwlarbeitgeber")
			{
				return eFeldzuordnung.KundeVWLArbeitgeber;
			}
			if (FeldName == "vwl" || FeldName == "vwlarbeitnehmer")
			{
				return eFeldzuordnung.KundeVWLArbeitnehmer;
			}
			if (FeldName == "geldwertvorteil")
			{
				return eFeldzuordnung.KundeGeldwerterVorteil;
			}
			if (FeldName == "netto" || FeldName == "nettogehalt" || FeldName == "monatlichenettogehalt" || FeldName == "monatlichesnettogehalt")
			{
				return eFeldzuordnung.KundeNetto;
			}
			return eFeldzuordnung.keine;
		}

		private bool _KeineSicherheitsabfrage;

		/// <summary>
		/// Setting true skips the overwrite question, so every file found for a matching CSVID is
		/// updated. Notification is raised on every set, even when the value does not change.
		/// </summary>
		public bool KeineSicherheitsabfrage
		{
			get { return _KeineSicherheitsabfrage; }
			set { _KeineSicherheitsabfrage = value;OnPropertyChanged("KeineSicherheitsabfrage"); }
		}
		//file management

		public Del progress_handler;
		/// <summary>
		/// Called with the path of each existing file before it is updated, and a false result
		/// leaves that file untouched. It must be set unless KeineSicherheitsabfrage is true.
		/// </summary>
		public BoolDel ask_overwrite_handler;
		/// <summary>
		/// Root folder that is searched recursively for .fppx files. New files are written directly
		/// into it, not into a subfolder.
		/// </summary>
		public string ExportPath;
		/// <summary>
		/// One entry per distinct CSVID found on disk, each holding every file that carries that
		/// ID.
		/// </summary>
		List<import_helper_class> fenmelia_helper_list; // temp helper list for launch

		/// <summary>
		/// Indexes every existing case file under ExportPath by its CSVID. Several files can share
		/// one ID, and all of them are collected. This must run before update_or_create_files,
		/// which relies on fenmelia_helper_list. The progress_handler delegate must be set
		/// beforehand.
		/// </summary>
		public void erstelle_datei_csv_id_liste()
		{
			fenmelia_helper_list = new List<import_helper_class>(); // temp helper list for launch


			// The scan step reports a fixed 50 percent, and the following step restarts from 0.
			progress_handler(50, "Schritt 1/3: Durchsuche Standartverzeichnis nach Kundendateien.");

			scan_existing_files();

			int total = _file_list.Count;
			int old = 0;

			Finanzplaner.Data.XmlData d = new Finanzplaner.Data.XmlData();

			foreach (string file in _file_list)
			{
				// The percentage is files done over files found. For example, the 4th of 12 files
				// reports 3 done and 25 percent.
				double p = (old * 100) / (double)total;
				progress_handler(p, "Schritt 2/3: Scanne gefundene Dateien im Standardverzeichnis (" + old.ToString() + " / " + total.ToString() + ")");
				// The single XmlData instance is reused, and the ID is read from whichever file
				// was loaded last.
				d.fall_laden(null, null, file);
				string id = d.Eingaben.Fall.CSVID;
				bool in_list = false;
				foreach (import_helper_class p_class in fenmelia_helper_list)
				{
					if (id == p_class.id)
					{
						in_list = true;
						p_class.filenames.Add(file);
						break;
					}
				}
				// Files with a null or empty CSVID are grouped as well. update_or_create_files
				// throws for such IDs before any lookup, so those groups are never matched.
				if (!in_list)
				{
					import_helper_class new_class = new import_helper_class();
					new_class.id = id;
					new_class.filenames.Add(file);
					fenmelia_helper_list.Add(new_class);
				}

				old++;
			}
		}
		/// <summary>
		/// Filled by scan_existing_files and read once by erstelle_datei_csv_id_liste.
		/// </summary>
		List<string> _file_list;

		private void scan_existing_files()
		{
			_file_list = new List<string>();
			// Files in the root itself are listed here, and DirSearchRec only adds files from
			// subfolders, so no path appears twice. Unlike the subfolder scan, this call has no
			// try, so a missing ExportPath throws out of erstelle_datei_csv_id_liste.
			foreach (string file in Directory.GetFiles(ExportPath, "*.fppx"))
			{
				_file_list.Add(file);
			}
			DirSearchRec(ExportPath, "*.fppx");
		}

		/// <summary>
		/// Depth-first walk that adds the matching files of each subfolder and then descends into
		/// it.
		/// </summary>
		private void DirSearchRec(string dir, string ext)
		{
			// An error in listing one subfolder's files is caught at this level, which also skips
			// that subfolder's remaining siblings. An error listing a deeper level only stops the
			// walk below that folder.
			try
			{
				foreach (string d in Directory.GetDirectories(dir))
				{
					foreach (string f in Directory.GetFiles(d, ext))
					{
						_file_list.Add(f);
					}
					DirSearchRec(d, ext);
				}
			}
			catch (System.Exception) { }
		}

		private bool is_in_list(string id)
		{
			foreach (import_helper_class p_class in fenmelia_helper_list)
			{
				if (id == p_class.id) return true;
			}
			return false;
		}

		/// <summary>
		/// Returns null when the ID has no group. update_or_create_files only calls it after
		/// is_in_list has returned true.
		/// </summary>
		private import_helper_class get_from_list(string id)
		{
			foreach (import_helper_class p_class in fenmelia_helper_list)
			{
				if (id == p_class.id) return p_class;
			}
			return null;
		}

		/// <summary>
		/// Processes each imported case in turn. A CSVID already found on disk updates every file
		/// in that group, subject to the overwrite question. Any other ID creates one new file.
		/// erstelle_datei_csv_id_liste must have run first.
		/// </summary>
		public void update_or_create_files()
		{
			int total = fenmelia_helper_list.Count;
			int old = 0;
			DateienErstellt = 0; DateienAktualisiert = 0;
			foreach (Fall f in this.Faelle)
			{
				// LadeFealle already rejects empty IDs, so this only fires when Faelle has been
				// replaced or changed from outside.
				if (f.CSVID == null || f.CSVID.Length < 1) throw new Exception("Invalid ID in function update_or_create_files");
				double p = (old * 100) / (double)total;
				progress_handler(p, "Schritt 3/3: Erstellen und aktualisieren (Aktualiert: " + DateienAktualisiert.ToString() + " / Erstellt: " + DateienErstellt.ToString() + ")");
				old++;
				// Files created in this run are not added to fenmelia_helper_list. A second case
				// with the same CSVID in one import therefore creates another file, with a
				// numbered name, instead of updating the first.
				if (is_in_list(f.CSVID))
				{
					foreach (string filename in get_from_list(f.CSVID).filenames)
					{
						if (KeineSicherheitsabfrage || ask_overwrite_handler(filename))
						{
							// The log is reset for each file, so every updated file receives only
							// its own entry in its notes.
							_log = string.Empty;
							_log += "Starte Aktualisierung für CSVID " + f.CSVID + " (" + f.Kunde.Nachname + ", " + f.Kunde.Vorname + ")\r\n";
							person_to_existing_file(f, filename);
							_complete_log += _log;
							DateienAktualisiert++;
						}
					}
					continue;
				}
				else
				{
					// Each created file raises the progress denominator by one, on top of the
					// number of existing ID groups it started with.
					++total;
					_log = string.Empty;
					_log += "Starte Erstverarbeitung für CSVID " + f.CSVID + " (" + f.Kunde.Nachname + ", " + f.Kunde.Vorname + ")\r\n";
					// The name is built from surname, first name and CSVID, and
					// FilenameCleaner.Clean is applied before the folder and extension are added.
					string filename_start = f.Kunde.Nachname + "_" + f.Kunde.Vorname + "_" + f.CSVID;
					filename_start = Finanzplaner.Allgemein.FilenameCleaner.Clean(filename_start);
					string filename = ExportPath + "\\" + filename_start;
					int anz = 2;
					// A taken name gets a counter. If "X.fppx" exists, the name becomes "X(2)". If
					// that exists too, the "(2)" is cut off and "(3)" appended, and so on until
					// the name is free.
					while (File.Exists(filename + ".fppx"))
					{
						if (anz == 2)
						{
							filename += "(" + anz.ToString() + ")";
						}
						else
						{
							filename = filename.Substring(0, filename.Length - (anz.ToString().Length + 2));
							filename += "(" + anz.ToString() + ")";
						}
						anz++;
					}
					person_to_new_file(f, filename + ".fppx");
					DateienErstellt++;
					_complete_log += _log + System.Environment.NewLine;
				}
			}
		}

		/// <summary>
		/// Only CSVID, surname and date of birth are copied onto the stored case. Every other
		/// imported value is dropped when an existing file is updated, and the file keeps its own
		/// data.
		/// </summary>
		private Fall update_fall(Fall alt, Fall neu)
		{
			alt.CSVID = neu.CSVID;
			alt.Kunde.Nachname = neu.Kunde.Nachname;
			alt.Kunde.Geburtsdatum = neu.Kunde.Geburtsdatum;
			return alt;
		}

		/// <summary>
		/// Log of the case or file being handled right now, written into that case's notes.
		/// </summary>
		string _log;
		/// <summary>
		/// Collects the logs of all files handled in one update_or_create_files run.
		/// </summary>
		string _complete_log;

		/// <summary>
		/// Builds a new case document with a General section and the whole Fall serialized under
		/// /Finanzplaner/Fall. The result goes through RemoveOldAnzahlStuff before it is written to
		/// filename.
		/// </summary>
		private void person_to_new_file(Fall f, string filename)
		{
			// Notes on a new case are replaced by the log, so any notes gathered during the row
			// import, such as failed field entries, are lost here.
			f.Notizen = _log;
			XMlWriterReader writer = new XMlWriterReader(); // writes the values
			Finanzplaner.Data.MyXmlWriter doc = new Finanzplaner.Data.MyXmlWriter("Finanzplaner");
			Finanzplaner.Data.General g = new Finanzplaner.Data.General();
			g.Version = "2018.1.1081.0";
			writer.WriteProperties(doc, g, "/Finanzplaner/General");
			writer.WriteProperties(doc, f, "/Finanzplaner/Fall");
			doc.write();
			Finanzplaner.Data.MyXmlReader.string_to_file(writer.RemoveOldAnzahlStuff(doc.xml_string), filename);
		}

		/// <summary>
		/// Loads the stored case, merges it through update_fall, appends a dated separator and the
		/// current log to its notes, and writes it back to the same path.
		/// </summary>
		private void person_to_existing_file(Fall f_neu, string filename)
		{
			Finanzplaner.Data.XmlData d = new Finanzplaner.Data.XmlData();
			d.fall_laden(null, null, filename);

			Fall updated = update_fall(d.Eingaben.Fall, f_neu);
			updated.Notizen += "--------------------------------------------\r\n Log aktualisierung vom " + DateTime.Now.ToShortDateString() + System.Environment.NewLine;
			updated.Notizen += "--------------------------------------------\r\n" + _log;
			d.WriteFpkxFile(filename);
		}

		#endregion
	}



}
