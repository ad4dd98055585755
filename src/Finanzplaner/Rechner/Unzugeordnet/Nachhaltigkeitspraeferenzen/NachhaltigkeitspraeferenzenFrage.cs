/*
 * Models one step of a sustainability-preference questionnaire: a question of a given type with
 * its text, up to three groups of selectable answers, a remarks field, a title and a hint.
 * SetAntwortenFromFragetyp builds the answer groups for the current type, creating each group only
 * when it is missing or empty, and otherwise keeps its entries and selections while rewriting
 * their labels. IsFrageBeantwortetByFragetyp then reads the Aktiv flags of those groups to decide
 * whether the step is complete. Clear unchecks every answer, and DeepCopy clones a question
 * together with its groups and answers.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System;
using System.Linq;

namespace Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen
{
	/// <summary>
	/// One questionnaire step: Fragetyp selects the question text, the answer labels and the
	/// completion rule.
	/// </summary>
	public class NachhaltigkeitspraeferenzenFrage: ViewModelBase
	{
		private string _FragetextField;

		private eNachhaltigkeitspraeferenzenFrage _FragetypField;

		private NachhaltigkeitspraeferenzenFrageAnworten _Antworten1Field;

		private NachhaltigkeitspraeferenzenFrageAnworten _Antworten2Field;

		private NachhaltigkeitspraeferenzenFrageAnworten _Antworten3Field;

		private string _BemerkungenField;

		private string _TitleField;

		private string _FrageHinweisField;

		/// <summary>
		/// Leaves Fragetyp at its enum default and creates three empty groups without running
		/// SetAntwortenFromFragetyp, so the groups hold no entries until that method or UpdateTexte
		/// is called.
		/// </summary>
		public NachhaltigkeitspraeferenzenFrage()
		{
			Antworten1 = new NachhaltigkeitspraeferenzenFrageAnworten();
			Antworten2 = new NachhaltigkeitspraeferenzenFrageAnworten();
			Antworten3 = new NachhaltigkeitspraeferenzenFrageAnworten();
			// GetFragetextFromFragetyp throws ArgumentException for a type it has no text for, so
			// whether this constructor succeeds depends on the default value of Fragetyp.
			Fragetext = GetFragetextFromFragetyp();
			Title = SetTitleFromFragetyp();
		}

		/// <summary>
		/// Builds a fully labelled question. Both GetFragetextFromFragetyp and
		/// SetAntwortenFromFragetyp throw for types they do not handle, Finish included, so this
		/// constructor only succeeds for Frage0 through Frage7.
		/// </summary>
		public NachhaltigkeitspraeferenzenFrage(eNachhaltigkeitspraeferenzenFrage fragetyp)
		{
			Fragetyp = fragetyp;
			Fragetext = GetFragetextFromFragetyp();
			// The groups are still null at this point, so SetAntwortenFromFragetyp creates every
			// group that this type uses; groups the type does not use stay null.
			SetAntwortenFromFragetyp();
			Title = SetTitleFromFragetyp();
		}

		public string Fragetext
		{
			get { return this._FragetextField; }
			set { this._FragetextField = value; }
		}

		public eNachhaltigkeitspraeferenzenFrage Fragetyp
		{
			get { return this._FragetypField; }
			set { this._FragetypField = value; }
		}

		/// <summary>
		/// First answer group, used by every question type; the null checks elsewhere are made only
		/// for groups 2 and 3.
		/// </summary>
		[XMLParser(0, 1)]
		public NachhaltigkeitspraeferenzenFrageAnworten Antworten1
		{
			get { return this._Antworten1Field; }
			set { this._Antworten1Field = value; }
		}

		[XMLParser(0, 1)]
		public NachhaltigkeitspraeferenzenFrageAnworten Antworten2
		{
			get { return this._Antworten2Field; }
			set { this._Antworten2Field = value; }
		}

		[XMLParser(0, 1)]
		public NachhaltigkeitspraeferenzenFrageAnworten Antworten3
		{
			get { return this._Antworten3Field; }
			set { this._Antworten3Field = value; }
		}

		[XMLParser(0, 1)]
		public string Bemerkungen
		{
			get { return this._BemerkungenField; }
			set { this._BemerkungenField = value; }
		}

		public string Title
		{
			get { return _TitleField; }
			set { _TitleField = value; }
		}

		/// <summary>
		/// Assigned only by SetAntwortenFromFragetyp for Frage4 and Frage6, and nothing in this
		/// class resets it afterwards.
		/// </summary>
		public string FrageHinweis
		{
			get { return _FrageHinweisField; }
			set { _FrageHinweisField = value; }
		}

		/// <summary>
		/// Throws NullReferenceException if Antworten1 or its list is null, so callers rely on the
		/// group having been built.
		/// </summary>
		private bool Antwort1IsAktiv()
		{
			return Antworten1.Antworten.Any(A => A.Aktiv);
		}

		#region Funktionen
		/// <summary>
		/// Prüft anhand des Frage-Typs, ob die Frage beantwortet wurde.
		/// </summary>
		public bool IsFrageBeantwortetByFragetyp()
		{
			switch (Fragetyp)
			{
				// For single-group questions, any checked option in Antworten1 counts as answered.
				case eNachhaltigkeitspraeferenzenFrage.Frage0Einstieg:
				case eNachhaltigkeitspraeferenzenFrage.Frage1NachhaltigkeitBeruecksichtigen:
				case eNachhaltigkeitspraeferenzenFrage.Frage2Schwerpunkte:
				case eNachhaltigkeitspraeferenzenFrage.Frage5Anteile:
					{
						return Antwort1IsAktiv();
					}

				// These questions have two parallel groups (environmental and social), and a
				// checked option in either one is enough. Example: nothing in group 1 and "einen
				// Beitrag leisten?" checked in group 2 gives true.
				case eNachhaltigkeitspraeferenzenFrage.Frage3EinzelthemenFavorisieren:
				case eNachhaltigkeitspraeferenzenFrage.Frage4Intensivitaet:
					{
						if (Antwort1IsAktiv() == false)
						{
							return Antworten2 != null && Antworten2.Antworten.Any(A => A.Aktiv);
						}
						else
						{
							return true;
						}
					}

				// Answered when some Antworten1 option is checked and either "Nein" (index 0) is
				// checked, or "Ja" (index 1) is checked together with at least one topic from the
				// environmental group or the social group. Example: "Ja" with no topic selected
				// gives false.
				case eNachhaltigkeitspraeferenzenFrage.Frage6Unternehmenauswahl:
					{
						// Direct indexing requires Antworten1 to hold at least two entries, which
						// SetAntwortenFromFragetyp ensures when it creates the group for this
						// type.
						bool _Antwort1IsAktiv = Antworten1.Antworten[0].Aktiv;

						bool _Antwort2IsAktiv;
						if (Antworten1.Antworten[1].Aktiv == true)
						{
							if (Antworten2 != null && Antworten2.Antworten.Any(A => A.Aktiv))
							{
								_Antwort2IsAktiv = true;
							}
							else
							{
								_Antwort2IsAktiv = Antworten3 != null && Antworten3.Antworten.Any(A => A.Aktiv);
							}
						}
						else
						{
							_Antwort2IsAktiv = false;
						}

						// The conditional operator binds more loosely than ||, so the expression
						// is just the disjunction of the two flags, combined with the overall
						// Antwort1IsAktiv check.
						return Antwort1IsAktiv() && (_Antwort1IsAktiv || _Antwort2IsAktiv? true : false);
					}

				// Same rule as Frage6, except that with "Ja" only the exclusion list in Antworten2
				// is considered, because this type has no third group.
				case eNachhaltigkeitspraeferenzenFrage.Frage7Ausschluss:
					{
						bool _Antwort1IsAktiv = Antworten1.Antworten[0].Aktiv;
						// The whole && chain is evaluated before the ?:, so the flag is true only
						// when "Ja" is checked, Antworten2 exists and one of its options is
						// checked.
						bool _Antwort2IsAktiv = Antworten1.Antworten[1].Aktiv == true && Antworten2 != null && Antworten2.Antworten.Any(A => A.Aktiv) ? true : false;
						return Antwort1IsAktiv() && (_Antwort1IsAktiv || _Antwort2IsAktiv ? true : false);
					}

				// The final step has no answers and always counts as complete.
				case eNachhaltigkeitspraeferenzenFrage.Finish:
					{
						return true;
					}
			}

			// Reached for any type not listed above.
			return false;
		}

		/// <summary>
		/// Returns a heading for the two-group questions 3 and 4 and null for every other type;
		/// callers assign the result to Title.
		/// </summary>
		private string SetTitleFromFragetyp()
		{
			switch (Fragetyp)
			{
				case eNachhaltigkeitspraeferenzenFrage.Frage3EinzelthemenFavorisieren:
					return "... und / oder ... \r\n Die Produktlösung soll...";

				case eNachhaltigkeitspraeferenzenFrage.Frage4Intensivitaet:
					return "... und / oder";

				default:
					return null;
			}
		}

		/// <summary>
		/// Unchecks all answers and blanks the remarks, but keeps the groups, their entries and
		/// their labels, so the question can be answered again without being rebuilt.
		/// </summary>
		public void Clear()
		{
			Bemerkungen = "";
			// Unlike groups 2 and 3, Antworten1 is not null-checked, so it must exist.
			Antworten1.Clear();
			if (Antworten2 != null)
				Antworten2.Clear();
			if (Antworten3 != null)
				Antworten3.Clear();
		}

		/// <summary>
		/// Copies type, text, remarks and all existing groups; a null group 2 or 3 stays null.
		/// Title and FrageHinweis are not taken from the source.
		/// </summary>
		public NachhaltigkeitspraeferenzenFrage DeepCopy()
		{
			// The parameterless constructor runs first, including its text lookup for the default
			// type, and the initializer then overwrites those values.
			return new NachhaltigkeitspraeferenzenFrage
			{
				Fragetext = this.Fragetext,
				Fragetyp = this.Fragetyp,
				Bemerkungen = this.Bemerkungen,
				Antworten1 = this.Antworten1.DeepCopy(),
				Antworten2 = this.Antworten2 != null ? this.Antworten2.DeepCopy() : null,
				Antworten3 = this.Antworten3 != null ? this.Antworten3.DeepCopy() : null
			};
		}

		/// <summary>
		/// Gibt den Fragetext der aktuellen Frage zurück
		/// </summary>
		public string GetFragetextFromFragetyp()
		{
			switch (Fragetyp)
			{
				case eNachhaltigkeitspraeferenzenFrage.Frage0Einstieg:
					return "Benötigen Sie grundsätzliche Informationen über die Nachhaltigkeitsziele der Europäischen Union bei der Geld- und Kapitalanlage sowie über die Möglichkeit, Nachhaltigkeitspräferenzen zu formulieren?";

				case eNachhaltigkeitspraeferenzenFrage.Frage1NachhaltigkeitBeruecksichtigen:
					return "Soll das Thema Nachhaltigkeit bei Ihren Anlagen oder anderen Finanzthemen berücksichtigt werden?";

				case eNachhaltigkeitspraeferenzenFrage.Frage2Schwerpunkte:
					return "Wollen Sie bei der Verfolgung von Nachhaltigkeitszielen inhaltlich Schwerpunkte in den Bereichen „Umwelt“ (E) und „Soziales“ (S) setzen?";

				case eNachhaltigkeitspraeferenzenFrage.Frage3EinzelthemenFavorisieren:
					return "Wie stark soll Ihre Produktlösung Umweltziele und soziale Ziele verfolgen?";

				case eNachhaltigkeitspraeferenzenFrage.Frage4Intensivitaet:
					return "Mit welchem Mindestanteil Ihres Geldeinsatzes sollen Umweltziele und/oder soziale Ziele angestrebt werden?";

				case eNachhaltigkeitspraeferenzenFrage.Frage5Anteile:
					return "Soll nur in Unternehmen investiert werden die nachhaltig arbeiten oder auch in solche auf dem Wege der Transformation?";

				case eNachhaltigkeitspraeferenzenFrage.Frage6Unternehmenauswahl:
					return "Wünschen Sie die besondere Berücksichtigung von Einzelthemen innerhalb der Umweltziele und / oder der sozialen und gesellschaftlichen Ziele?";

				case eNachhaltigkeitspraeferenzenFrage.Frage7Ausschluss:
					return "Gibt es Themen, die Sie im Rahmen Ihrer Anlagen unbedingt ausschließen wollen?";

				// Finish and any unknown value end here, so only Frage0 through Frage7 have a
				// question text.
				default:
					throw new ArgumentException("Enum out of range.");
			}
		}

		/// <summary>
		/// Switches an existing question to another type and rebuilds its labels. Title is not
		/// recomputed here, and a FrageHinweis from an earlier type remains unless the new type
		/// sets its own.
		/// </summary>
		public void UpdateTexte(eNachhaltigkeitspraeferenzenFrage fragetyp)
		{
			Fragetyp = fragetyp;
			// Groups that already have entries are kept, so their Aktiv flags carry over to the
			// new type and only the labels are replaced.
			SetAntwortenFromFragetyp();
			Fragetext = GetFragetextFromFragetyp();
		}

		/// <summary>
		/// Setzt die Antworten anhand des Fragetyps und aktualisiert die Texte anhand der Fragen
		/// </summary>
		public void SetAntwortenFromFragetyp()
		{
			switch (Fragetyp)
			{
				case eNachhaltigkeitspraeferenzenFrage.Frage0Einstieg:
					{
						// A group that already has entries is reused as is, so the indexed
						// assignments below require it to have at least as many entries as this
						// type needs.
						if (IsAntworten1Empty())
						{
							Antworten1 = new NachhaltigkeitspraeferenzenFrageAnworten
							{
								Antworten = new FpList<NachhaltigkeitspraeferenzenFrageAnwort>
								{
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort()
								}
							};
						}
						// For this question index 0 is "Nein" and index 1 is "Ja", the reverse of
						// Frage1; code that reads selections by index must follow this order.
						Antworten1.Antworten[0].Text = "Nein";
						Antworten1.Antworten[1].Text = "Ja";
					}
					break;

				case eNachhaltigkeitspraeferenzenFrage.Frage1NachhaltigkeitBeruecksichtigen:
					{
						if (IsAntworten1Empty())
						{
							Antworten1 = new NachhaltigkeitspraeferenzenFrageAnworten
							{
								Antworten = new FpList<NachhaltigkeitspraeferenzenFrageAnwort>
								{
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort()
								}
							};
						}
						// Here index 0 is "Ja", unlike Frage0, Frage6 and Frage7, where index 0 is
						// "Nein".
						Antworten1.Antworten[0].Text = "Ja";
						Antworten1.Antworten[1].Text = "Nein";
					}
					break;

				case eNachhaltigkeitspraeferenzenFrage.Frage2Schwerpunkte:
					{
						if (IsAntworten1Empty())
						{
							Antworten1 = new NachhaltigkeitspraeferenzenFrageAnworten
							{
								Antworten = new FpList<NachhaltigkeitspraeferenzenFrageAnwort>
								{
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort()
								}
							};
						}
						Antworten1.Antworten[0].Text = "Nein, ich wünsche eine grundlegende und unspezifische Berücksichtigung von Nachhaltigkeit in meinen Anlagen";
						Antworten1.Antworten[1].Text = "Ja, ich möchte eine Schwerpunktsetzung von Umweltthemen und sozialen Themen vornehmen.";
					}
					break;

				// Two groups of three identical options, one for environmental goals in Antworten1
				// and one for social goals in Antworten2; completion needs a choice in either
				// group.
				case eNachhaltigkeitspraeferenzenFrage.Frage3EinzelthemenFavorisieren:
					{
						if (IsAntworten1Empty())
						{
							Antworten1 = new NachhaltigkeitspraeferenzenFrageAnworten
							{
								Antworten = new FpList<NachhaltigkeitspraeferenzenFrageAnwort>
								{
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort()
								}
							};
						}

						Antworten1.Antworten[0].Text = "einen wesentlichen Beitrag leisten?";
						Antworten1.Antworten[1].Text = "einen Beitrag leisten?";
						Antworten1.Antworten[2].Text = "die wichtigsten nachteiligen Auswirkungen auf Nachhaltigkeitsfaktoren berücksichtigen?";
						Antworten1.Title = "Umweltziele";


						// Antwort2
						if (Antworten2 == null || Antworten2.Antworten == null || Antworten2.Antworten.Count == 0)
						{
							Antworten2 = new NachhaltigkeitspraeferenzenFrageAnworten
							{
								Antworten = new FpList<NachhaltigkeitspraeferenzenFrageAnwort>
								{
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort()
								}
							};
						}

						// Antworten2 goes through the same create-if-missing-or-empty test as
						// Antworten1, so an existing selection in it survives the rebuild.
						Antworten2.Antworten[0].Text = "einen wesentlichen Beitrag leisten?";
						Antworten2.Antworten[1].Text = "einen Beitrag leisten?";
						Antworten2.Antworten[2].Text = "die wichtigsten nachteiligen Auswirkungen auf Nachhaltigkeitsfaktoren berücksichtigen?";
						Antworten2.Title = "Soziale Ziele";
					}
					break;

				case eNachhaltigkeitspraeferenzenFrage.Frage4Intensivitaet:
					{
						if (IsAntworten1Empty())
						{
							Antworten1 = new NachhaltigkeitspraeferenzenFrageAnworten
							{
								Antworten = new FpList<NachhaltigkeitspraeferenzenFrageAnwort>
								{
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort()
								}
							};
						}
						// Five minimum-share levels ordered from highest to lowest; the same order
						// is repeated in Antworten2.
						Antworten1.Antworten[0].Text = "mindestens ca. 80%";
						Antworten1.Antworten[1].Text = "mindestens ca. 60%";
						Antworten1.Antworten[2].Text = "mindestens ca. 40%";
						Antworten1.Antworten[3].Text = "mindestens ca. 20%";
						Antworten1.Antworten[4].Text = "> 0%";
						Antworten1.Title = "Umweltziele";


						// Antwort2
						if (Antworten2 == null || Antworten2.Antworten == null || Antworten2.Antworten.Count == 0)
						{
							Antworten2 = new NachhaltigkeitspraeferenzenFrageAnworten
							{
								Antworten = new FpList<NachhaltigkeitspraeferenzenFrageAnwort>
								{
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort()
								}
							};
						}

						Antworten2.Antworten[0].Text = "mindestens ca. 80%";
						Antworten2.Antworten[1].Text = "mindestens ca. 60%";
						Antworten2.Antworten[2].Text = "mindestens ca. 40%";
						Antworten2.Antworten[3].Text = "mindestens ca. 20%";
						Antworten2.Antworten[4].Text = "> 0%";
						Antworten2.Title = "Soziale Ziele";
						// Of the question types, only this one and Frage6 set a hint.
						FrageHinweis = "Anlageprodukte, die zu 10 % einen „wesentlichen Beitrag“ zur Nachhaltigkeit leisten, sind derzeit nicht verfügbar. Wenn der von Ihnen gewünschte Mindestanteil den höchstmöglichen Anteil übersteigt, wird die Lücke mit Investments geschlossen, die einen „Beitrag“ leisten.";
					}
					break;

				case eNachhaltigkeitspraeferenzenFrage.Frage5Anteile:
					{
						if (IsAntworten1Empty())
						{
							Antworten1 = new NachhaltigkeitspraeferenzenFrageAnworten
							{
								Antworten = new FpList<NachhaltigkeitspraeferenzenFrageAnwort>
								{
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort()
								}
							};
						}
						Antworten1.Antworten[0].Text = "Es sollen Investments ausschließlich in Unternehmen und Institutionen vorgenommen werden, die bereits nachhaltig arbeiten oder Nachhaltigkeitsziele verfolgen.";
						Antworten1.Antworten[1].Text = "Es sollen Investments auch in Unternehmen und Institutionen vorgenommen werden, die sich verbindlich und bei Wahrung der gebotenen Transparenz zur Erreichung von Nachhaltigkeitsfaktoren verpflichtet haben.";
					}
					break;

				// The yes/no choice in Antworten1 is followed by two topic lists: seven
				// environmental topics in Antworten2 and five social topics in Antworten3.
				case eNachhaltigkeitspraeferenzenFrage.Frage6Unternehmenauswahl:
					{
						if (IsAntworten1Empty())
						{
							Antworten1 = new NachhaltigkeitspraeferenzenFrageAnworten
							{
								Antworten = new FpList<NachhaltigkeitspraeferenzenFrageAnwort>()
								{
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort()
								}
							};
						}
						// IsFrageBeantwortetByFragetyp reads index 1 as the "Ja" choice that opens
						// the topic lists, so this order must match it.
						Antworten1.Antworten[0].Text = "Nein";
						Antworten1.Antworten[1].Text = "Ja, und zwar folgende Aspekte*:";


						// Antworten2
						if (Antworten2 == null || Antworten2.Antworten == null || Antworten2.Antworten.Count == 0)
						{
							Antworten2 = new NachhaltigkeitspraeferenzenFrageAnworten
							{
								Antworten = new FpList<NachhaltigkeitspraeferenzenFrageAnwort>
								{
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort()
								}
							};
						}
						Antworten2.Antworten[0].Text = "Klimaschutz";
						Antworten2.Antworten[1].Text = "Anpassung an den Klimawandel";
						Antworten2.Antworten[2].Text = "Nachhaltige Nutzung und Schutz von Wasser- und Meeresressourcen";
						Antworten2.Antworten[3].Text = "Übergang zu einer Kreislaufwirtschaft";
						Antworten2.Antworten[4].Text = "Vermeidung und Verminderung von Umweltverschmutzung";
						Antworten2.Antworten[5].Text = "Schutz und Wiederherstellung der Bio-diversität und der Ökosysteme";
						Antworten2.Antworten[6].Text = "Ressourceneffizienz";
						// Only the topic groups of Frage6 and Frage7 are flagged as multiple
						// choice; every other group keeps the default false.
						Antworten2.AntwortenAreMultipleChoice = true;
						Antworten2.Title = "Umweltthemen";


						// Antworten3
						if (Antworten3 == null || Antworten3.Antworten == null || Antworten3.Antworten.Count == 0)
						{
							Antworten3 = new NachhaltigkeitspraeferenzenFrageAnworten
							{
								Antworten = new FpList<NachhaltigkeitspraeferenzenFrageAnwort>
								{
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort()
								}
							};
						}
						Antworten3.Antworten[0].Text = "Einhaltung von Menschen- und Arbeitsrechten";
						Antworten3.Antworten[1].Text = "Förderung von sozialer Integration und sozialem Zusammenhalt";
						Antworten3.Antworten[2].Text = "Bekämpfung von Ungleichheiten";
						Antworten3.Antworten[3].Text = "Förderung von Arbeitsbeziehungen";
						Antworten3.Antworten[4].Text = "Investitionen in Humankapital";
						Antworten3.AntwortenAreMultipleChoice = true;
						Antworten3.Title = "Soziale Themen";
						// The asterisk links this hint to the "Ja, und zwar folgende Aspekte*:"
						// option above.
						FrageHinweis = "*Die angekreuzten Themen sollen bei der Auswahl des geeigneten Produktes, soweit möglich, Berücksichtigung erfahren.";
					}
					break;

				// Yes/no in Antworten1 plus a six-item exclusion list in Antworten2; this type has
				// no third group and none of its groups get a Title.
				case eNachhaltigkeitspraeferenzenFrage.Frage7Ausschluss:
					{
						if (IsAntworten1Empty())
						{
							Antworten1 = new NachhaltigkeitspraeferenzenFrageAnworten
							{
								Antworten = new FpList<NachhaltigkeitspraeferenzenFrageAnwort>
								{
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort()
								}
							};
						}

						Antworten1.Antworten[0].Text = "Nein";
						Antworten1.Antworten[1].Text = "Ja, und zwar:";


						// Antworten2
						if (Antworten2 == null || Antworten2.Antworten == null || Antworten2.Antworten.Count == 0)
						{
							Antworten2 = new NachhaltigkeitspraeferenzenFrageAnworten
							{
								Antworten = new FpList<NachhaltigkeitspraeferenzenFrageAnwort>
								{
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort(),
									new NachhaltigkeitspraeferenzenFrageAnwort()
								}
							};
						}
						Antworten2.Antworten[0].Text = "Kern- und Gasenergie";
						Antworten2.Antworten[1].Text = "Atomwaffen";
						Antworten2.Antworten[2].Text = "Kinderarbeit";
						Antworten2.Antworten[3].Text = "Zwangsarbeit";
						Antworten2.Antworten[4].Text = "Drogenhandel";
						Antworten2.Antworten[5].Text = "Sonstige Themen";
						Antworten2.AntwortenAreMultipleChoice = true;
					}
					break;

				// Finish has no answers to build, so it also lands here and throws.
				default:
					{
						throw new ArgumentException("Enum out of range.");
					}
			}
		}

		/// <summary>
		/// Prüft, ob Antworten1 nicht gefüllt ist. Gibt true wenn nichts vorhanden ist, ansonsten false.
		/// </summary>
		/// <returns>Prüft, ob Antworten1 nicht gefüllt ist. Gibt true wenn nichts vorhanden ist, ansonsten false.</returns>
		private bool IsAntworten1Empty()
		{
			// Treats a missing group, a missing list and an empty list alike, which is what lets
			// SetAntwortenFromFragetyp replace groups created by the parameterless constructor.
			if (Antworten1 == null || Antworten1.Antworten == null || Antworten1.Antworten.Count == 0)
			{
				return true;
			}
			return false;
		}
		#endregion
	}

	/// <summary>
	/// A single selectable option: Aktiv records whether it is checked, and Text holds the label
	/// assigned by SetAntwortenFromFragetyp.
	/// </summary>
	public class NachhaltigkeitspraeferenzenFrageAnwort: ViewModelBaseFpList
	{
		private bool _AktivField;

		private string _TextField;

		public NachhaltigkeitspraeferenzenFrageAnwort()
		{
		}

		/// <summary>
		/// Only this flag, not Text, is read by the completion checks and reset by Clear.
		/// </summary>
		[XMLParser(0, 1)]
		public bool Aktiv
		{
			get { return this._AktivField; }
			set { this._AktivField = value; }
		}

		public string Text
		{
			get { return this._TextField; }
			set { this._TextField = value; }
		}

		/// <summary>
		/// Shallow fields only, so the copy shares no state with the original.
		/// </summary>
		public NachhaltigkeitspraeferenzenFrageAnwort DeepCopy()
		{
			return new NachhaltigkeitspraeferenzenFrageAnwort
			{
				Aktiv = this.Aktiv,
				Text = this.Text
			};
		}
	}

	/// <summary>
	/// An ordered group of options with an optional heading and a multiple-choice flag.
	/// </summary>
	public class NachhaltigkeitspraeferenzenFrageAnworten : ViewModelBase
	{
		private FpList<NachhaltigkeitspraeferenzenFrageAnwort> _AntwortenField;

		private bool _AntwortenAreMultipleChoiceField;

		private string _TitleField;

		public NachhaltigkeitspraeferenzenFrageAnworten()
		{
			// The list is created up front so that DeepCopy can Add to it and a new group counts
			// as empty rather than null.
			Antworten = new FpList<NachhaltigkeitspraeferenzenFrageAnwort>();
		}

		[XMLParser(0, 1)]
		public FpList<NachhaltigkeitspraeferenzenFrageAnwort> Antworten
		{
			get { return this._AntwortenField; }
			set { this._AntwortenField = value; }
		}

		public bool AntwortenAreMultipleChoice
		{
			get { return _AntwortenAreMultipleChoiceField; }
			set { _AntwortenAreMultipleChoiceField = value; }
		}

		public string Title
		{
			get { return _TitleField; }
			set { _TitleField = value; }
		}

		/// <summary>
		/// Unchecks every option but keeps the options and their texts; a null list is ignored.
		/// </summary>
		public void Clear()
		{
			if (Antworten == null)
			{
				return;
			}
			foreach (var A in Antworten)
			{
				A.Aktiv = false;
			}
		}

		public NachhaltigkeitspraeferenzenFrageAnworten DeepCopy()
		{
			// The new group brings its own empty list, and each source option is cloned into it in
			// order; the Title is not carried over.
			var result = new NachhaltigkeitspraeferenzenFrageAnworten
			{
				AntwortenAreMultipleChoice = this.AntwortenAreMultipleChoice
			};
			if (Antworten != null)
			{
				foreach (var A in Antworten)
				{
					// Each option is copied through its own DeepCopy, so checking an option in the
					// copy leaves the original unchanged.
					result.Antworten.Add(A.DeepCopy());
				}
			}
			return result;
		}
	}

}
