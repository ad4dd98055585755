using Finanzplaner;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Finanzplaner.SharedEnums;
using System.Runtime.CompilerServices;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Rechner.Sidebar;
using Newtonsoft.Json;

namespace Finanzplaner.InvestitionsRechner
{
	/// <summary>
	/// Ergebnis-Daten für die Darstellung des AEG-Verlaufs in den einzelnen jahren
	/// </summary>
	public sealed class BasisRenteErgebnisJahr
	{
		#region variables
		/// <summary>
		/// The same type serves as one year's row and also, in BasisRenteErgebnisse, as Summe and
		/// Durchschnitt. None of the setters validate their input, so negative amounts and NaN are
		/// stored as given.
		/// </summary>
		private int jahr;
		private double maxBeitragNeueBasisRente;
		private double beitragBasisRente;
		private double steuerVorteilBasisRente;
		private double nettoaufwandBasisRente;
		private double foerderquote;
		private double vorsorgeaufwendungen_altesRecht;
		private double vorsorgeaufwendunegn_neuesRecht;
		private double steuervorteilbestehendeVorsorgeaufwendungen;
		private double steuervorteilBEG;
		private double steuervorteilSoli;
		private double steuervorteilGesamt;
		private double netoaufwand_nach_steuern;
		private double abzugsfaehigerHoechstbetrag;
		#endregion variables

		#region constructor
		/// <summary>
		/// Konstruktor
		/// </summary>
		public BasisRenteErgebnisJahr() { }
		#endregion constructor

		#region properties
		/// <summary>
		/// das Jahr
		/// </summary>
		public int Jahr
		{
			get => jahr;
			set => jahr = value;
		}

		public double MaxBeitragNeueBasisRente
		{
			get => maxBeitragNeueBasisRente;
			set => maxBeitragNeueBasisRente = value;
		}

		/// <summary>
		/// Beitrag (bzw. Versicherungsprämie) für die Basis Rente
		/// </summary>
		public double BeitragBasisRente
		{
			get => beitragBasisRente;
			set => beitragBasisRente = value;
		}

		/// <summary>
		/// eher von theoretischer Bedeutung
		/// normalerweise bekommt manen weniger zurück, als der eingezahlte Betrag tatsächlich war (wenn es kleiner 10.000 € ist)
		/// </summary>
		public double SteuerVorteilBasisRente
		{
			get => steuerVorteilBasisRente;
			set => steuerVorteilBasisRente = value;
		}

		/// <summary>
		/// der tatsächliche für den Steuerpflichten als Kosten zu tragende Betrag (Versicherungsbeitrag abzüglich nbegatativer Steuersatz)
		/// </summary>
		public double NettoAufwandBasisRente
		{
			get => nettoaufwandBasisRente;
			set => nettoaufwandBasisRente = value;
		}

		/// <summary>
		/// Die Förderquote im Beitragsjahr (meist in den ersten Jahren bei 11,165)
		/// </summary>
		public double Foerderquote
		{
			get => foerderquote;
			set => foerderquote = value;
		}

		/// <summary>
		/// Steuerersparnis aus Sonderausgaben nach altem Recht gem. Alterseinkünftegesetz und Bürgerentlastungsgesetz
		/// </summary>
		public double Vorsorgeaufwendungen_altesRecht
		{
			get => vorsorgeaufwendungen_altesRecht;
			set => vorsorgeaufwendungen_altesRecht = value;
		}

		/// <summary>
		/// Steuerersparnis aus Sonderausgaben nach neuemRecht gem. Alterseinkünftegesetz und Bürgerentlastungsgesetz
		/// </summary>
		public double Vorsorgeaufwendunegn_neuesRecht
		{
			get => vorsorgeaufwendunegn_neuesRecht;
			set => vorsorgeaufwendunegn_neuesRecht = value;
		}

		public double SteuervorteilbestehendeVorsorgeaufwendungen
		{
			get => steuervorteilbestehendeVorsorgeaufwendungen;
			set => steuervorteilbestehendeVorsorgeaufwendungen = value;
		}

		public double SteuervorteilBEG
		{
			get => steuervorteilBEG;
			set => steuervorteilBEG = value;
		}

		public double SteuervorteilSoli
		{
			get => steuervorteilSoli;
			set => steuervorteilSoli = value;
		}

		/// <summary>
		/// SteuervorteileOhneBR is derived from this value on each read. For example, 3000 here
		/// minus 1200 in SteuerVorteilBasisRente gives 1800, so both values must already hold the
		/// same year's or total's figures.
		/// </summary>
		public double SteuervorteilGesamt
		{
			get => steuervorteilGesamt;
			set => steuervorteilGesamt = value;
		}

		/// <summary>
		/// alle Steuervorteile abzüglich der Steuervorteile aus der BasisRente
		/// </summary>
		public double SteuervorteileOhneBR => (SteuervorteilGesamt - SteuerVorteilBasisRente);

		/// <summary>
		/// Nettoaufwand nach Steuern
		/// </summary>
		public double Nettoaufwand_nach_Steuern
		{
			get => netoaufwand_nach_steuern;
			set => netoaufwand_nach_steuern = value;
		}

		/// <summary>
		/// Abzugsfähiger Höchstbetrag
		/// </summary>
		public double AbzugsfaehigerHoechstbetrag
		{
			get => abzugsfaehigerHoechstbetrag;
			set => abzugsfaehigerHoechstbetrag = value;
		}
		#endregion properties

		#region functions
		/// <summary>
		/// Werte auf 0 setzen
		/// </summary>
		public void Clear()
		{
			// Jahr and AbzugsfaehigerHoechstbetrag are not reset here and keep their previous
			// values. Every other stored field goes back to 0, so a cleared object can be reused
			// as a fresh accumulator for Add.
			MaxBeitragNeueBasisRente = 0;
			BeitragBasisRente = 0;
			SteuerVorteilBasisRente = 0;
			NettoAufwandBasisRente = 0;
			Foerderquote = 0;
			Vorsorgeaufwendunegn_neuesRecht = 0;
			Vorsorgeaufwendungen_altesRecht = 0;
			SteuervorteilSoli = 0;
			SteuervorteilbestehendeVorsorgeaufwendungen = 0;
			SteuervorteilBEG = 0;
			Nettoaufwand_nach_Steuern = 0;
			SteuervorteilGesamt = 0;
		}

		/// <summary>
		/// addieren
		/// </summary>
		/// <param name="add"></param>
		public void Add (BasisRenteErgebnisJahr add)
		{
			// Only the money amounts are added up. Jahr, MaxBeitragNeueBasisRente, Foerderquote,
			// both Vorsorgeaufwendungen fields and AbzugsfaehigerHoechstbetrag keep the target's
			// own values. For example, adding a year with BeitragBasisRente 1200 to a Summe
			// holding 1000 gives 2200, while Foerderquote stays whatever Summe already had. A null
			// argument throws on the first access.
			BeitragBasisRente += add.BeitragBasisRente;
			SteuerVorteilBasisRente += add.SteuerVorteilBasisRente;
			NettoAufwandBasisRente += add.NettoAufwandBasisRente;
			SteuervorteilBEG += add.SteuervorteilBEG;
			SteuervorteilSoli += add.SteuervorteilSoli;
			SteuervorteilbestehendeVorsorgeaufwendungen += add.SteuervorteilbestehendeVorsorgeaufwendungen;
			SteuervorteilGesamt += add.SteuervorteilGesamt;
			Nettoaufwand_nach_Steuern += add.Nettoaufwand_nach_Steuern;
		}
		#endregion functions
	}

	/// <summary>
	/// Ergebnisse für die BasisRente
	/// </summary>
	public sealed class BasisRenteErgebnisse : ViewModelBase
	{
		#region variables
		/// <summary>
		/// Until they are set, the eVisibility fields hold the enum's zero value.
		/// </summary>
		private eVisibility zeigeBreakEven;
		private DateTime breakEvenZeitpunkt;
		private string breakEvenHinweis;
		private eVisibility zeigeEingabeWegfallSoli;
		private eVisibility zeigeEingabeBEG;
		private eVisibility zeigeFazitSteuerersparnisse;
		private List<string> auswahlBeitragsvorgaben;
		private ErgebnisSpaltenBeschriftung spalteSteuervorteilAEG;
		private ErgebnisSpaltenBeschriftung spalteSteuervorteilBEG;
		private ErgebnisSpaltenBeschriftung spalteSteuervorteilSoli;
		private ErgebnisSpaltenBeschriftung spalteSteuervorteilGesamt;
		private List<SidebarItemFehler> fehlerListe;
		/// <summary>
		/// These lists are left out of JSON. After deserialization they are the empty lists from
		/// the initializers, not the saved results.
		/// </summary>
		[JsonIgnore]
		public List<GuenstigerpruefungErgebnisse> ErgebnisGP_ohne_BR = new List<GuenstigerpruefungErgebnisse>();
		[JsonIgnore]
		public List<GuenstigerpruefungErgebnisse> ErgebnisGP_mit_BR = new List<GuenstigerpruefungErgebnisse>();
		private int erstesJahr;
		private BarChartDescription chartVerlauf;
		private double durchschnittsBeitragMtl;
		private BarChartDescription chartVorsorgeaufwendungen;
		private BarChartDescription chartBestehendeSteuervorteile;
		private BarChartDescription chartVergleich;
		private BasisRenteTexte texte;
		private FpList<BasisRenteErgebnisJahr> jahre;
		private BasisRenteErgebnisJahr summe;
		private BasisRenteErgebnisJahr durchschnitt;
		private int bisEingegeben;
		private int bisJahrBerechnet;
		private ICommand openGP;
		private GuenstigerpruefungErgebnisse gP;
		private GuenstigerpruefungErgebnisse gPAktuellesJahr;
		private string hochgerechneteSteuervorteileBeschriftung;
		private double hochgerechneteSteuervorteile;
		private string beschriftungSummeNettoAufwand;
		private string beschriftungSummeNettoAufwand2;
		private string beschriftungSummeNettoAufwand3;
		private double besteuerungsanteil;
		private string beschreibungBeitragsvorgabe;
		private string annahmeVergleich;
		private string fazitVergleich;
		private string hinweiszVE;
		private string beschriftungVergleichVerrentungskapital;
		private string beschriftungVergleichRente;
		private BasisRenteErgebnisVergleich ergebnisVergleichLeibrente;
		private BasisRenteErgebnisVergleich ergebnisVergleichBasisRente;
		/// <summary>
		/// This is a separate public field, not the backing field of zuVersteuerndesEinkommen.
		/// Writing one does not change the other.
		/// </summary>
		public double zvE = 0;
		private double zuVersteuerndesEinkommenWert;
		private double maximaler_Beitrag_fuer_neue_Basis_Rente;
		private double abzugsfaehigerHoechstbetrag_altesRecht;
		private double abzugsfaehigerHoechstbetrag_neuesRecht;
		private double abzugsfaehigerHoechstbetrag_BEG;
		private double steuerersparnisErstesJahrBR;
		private string beschriftungSteuerersparnisseAusBasisRente;
		private string fazitBestehendeVorsorgeaufwendungen;
		private string fazitBestehendeVorsorgeaufwendungen2;
		private string fazitSteuervorteile;
		private string fazitSteuervorteile2;
		private double foerderquote;
		private eVisibility zeigeHinweisGGFmitKuerzung;
		private eVisibility zeigeBeitrag;
		private eVisibility zeigeDynamik;
		private eVisibility zeigeBEG;
		private eVisibility zeigeAEG;
		private eVisibility zeigeSoli;
		private eVisibility zeigeErgebnisMoeglicheRente;
		private eVisibility zeigeEingabeMoeglicheRente;
		private BasisRenteErgebnisseSteuerersparnisse steuerersparnisse;
		private string vorsorgeaufwendungen5;
		#endregion variables

		#region constructor
		/// <summary>
		/// constructor
		/// </summary>
		public BasisRenteErgebnisse ()
		{
			// Every object that Clear and the derived texts use is created here, so a new instance
			// can be cleared and read without null checks. AuswahlBeitragsvorgaben, the charts and
			// OpenGP are not created and stay null until assigned. Assigning null to any property
			// that Clear uses makes Clear throw.
			Texte = new BasisRenteTexte ();
			Steuerersparnisse = new BasisRenteErgebnisseSteuerersparnisse ();
			GP = new GuenstigerpruefungErgebnisse ();
			GPAktuellesJahr = new GuenstigerpruefungErgebnisse ();
			ErgebnisVergleichLeibrente = new BasisRenteErgebnisVergleich ();
			ErgebnisVergleichBasisRente = new BasisRenteErgebnisVergleich ();
			Jahre = new FpList<BasisRenteErgebnisJahr> ();
			Summe = new BasisRenteErgebnisJahr ();
			Durchschnitt = new BasisRenteErgebnisJahr ();
			FehlerListe = new List<SidebarItemFehler> ();
			SpalteSteuervorteilAEG = new ErgebnisSpaltenBeschriftung ();
			SpalteSteuervorteilBEG = new ErgebnisSpaltenBeschriftung ();
			SpalteSteuervorteilSoli = new ErgebnisSpaltenBeschriftung ();
			SpalteSteuervorteilGesamt = new ErgebnisSpaltenBeschriftung ();
		}
		#endregion constructor

		#region properties
		/// <summary>
		/// sichtbarkeit Break-Even
		/// </summary>
		public eVisibility ZeigeBreakEven
		{
			// None of the setters in this class raise a change notification themselves; they only
			// store the value.
			get => zeigeBreakEven;
			set => zeigeBreakEven = value;
		}

		/// <summary>
		/// breakeven Zeitpunkt
		/// </summary>
		public DateTime BreakEvenZeitpunkt
		{
			// This stays DateTime.MinValue until it is assigned.
			get => breakEvenZeitpunkt;
			set => breakEvenZeitpunkt = value;
		}

		/// <summary>
		/// kein Break-Even
		/// </summary>
		public string BreakEvenHinweis
		{
			get => breakEvenHinweis;
			set => breakEvenHinweis = value;
		}

		/// <summary>
		/// soll Wegfall Soli abzgl. gezeigt werden?
		/// </summary>
		public eVisibility ZeigeEingabeWegfallSoli
		{
			get => zeigeEingabeWegfallSoli;
			set => zeigeEingabeWegfallSoli = value;
		}

		/// <summary>
		/// soll berechnung BEG gezeigt werden?
		/// </summary>
		public eVisibility ZeigeEingabeBEG
		{
			get => zeigeEingabeBEG;
			set => zeigeEingabeBEG = value;
		}

		/// <summary>
		/// soll Fazit der Ersparnisse angezeigt werden?
		/// </summary>
		public eVisibility ZeigeFazitSteuerersparnisse
		{
			get => zeigeFazitSteuerersparnisse;
			set => zeigeFazitSteuerersparnisse = value;
		}

		/// <summary>
		/// Array für die Auswahl des Beitrags
		/// </summary>
		public List<string> AuswahlBeitragsvorgaben
		{
			get => auswahlBeitragsvorgaben;
			set => auswahlBeitragsvorgaben = value;
		}

		/// <summary>
		/// Spaltenbeschriftunng AEG
		/// </summary>
		public ErgebnisSpaltenBeschriftung SpalteSteuervorteilAEG
		{
			get => spalteSteuervorteilAEG;
			set => spalteSteuervorteilAEG = value;
		}

		/// <summary>
		/// Spaltenbeschriftunng BEG
		/// </summary>
		public ErgebnisSpaltenBeschriftung SpalteSteuervorteilBEG
		{
			get => spalteSteuervorteilBEG;
			set => spalteSteuervorteilBEG = value;
		}

		/// <summary>
		/// Spaltenbeschriftunng Soli
		/// </summary>
		public ErgebnisSpaltenBeschriftung SpalteSteuervorteilSoli
		{
			get => spalteSteuervorteilSoli;
			set => spalteSteuervorteilSoli = value;
		}

		/// <summary>
		/// Spaltenbeschriftunng Gesamt
		/// </summary>
		public ErgebnisSpaltenBeschriftung SpalteSteuervorteilGesamt
		{
			get => spalteSteuervorteilGesamt;
			set => spalteSteuervorteilGesamt = value;
		}

		/// <summary>
		/// wenn vorhanden, Fehler der einzelnen Seiten
		/// </summary>
		public List<SidebarItemFehler> FehlerListe
		{
			get => fehlerListe;
			set => fehlerListe = value;
		}

		/// <summary>
		/// das erste Jahr der Ergebnisse
		/// </summary>
		public int ErstesJahr
		{
			get => erstesJahr;
			set => erstesJahr = value;
		}

		/// <summary>
		/// das Chart für den Verlauf
		/// </summary>
		public BarChartDescription ChartVerlauf
		{
			get => chartVerlauf;
			set => chartVerlauf = value;
		}

		/// <summary>
		/// der Durchschnittliche Beitrag pro Monat im Betrachtungszeitraum
		/// dehr hilfreich um hinsichtlich eines Vergleichs getzgeigter Single-Work-Produkte
		/// </summary>
		public double DurchschnittsBeitragMtl
		{
			get => durchschnittsBeitragMtl;
			set => durchschnittsBeitragMtl = value;
		}

		/// <summary>
		/// Chart für die darstellung der Steuervorteile
		/// </summary>
		public BarChartDescription ChartVorsorgeaufwendungen
		{
			get => chartVorsorgeaufwendungen;
			set => chartVorsorgeaufwendungen = value;
		}

		/// <summary>
		/// Chart für die darstellung der Steuervorteile bestehender Versorgeaufwendungen
		/// </summary>
		public BarChartDescription ChartBestehendeSteuervorteile
		{
			get => chartBestehendeSteuervorteile;
			set => chartBestehendeSteuervorteile = value;
		}

		/// <summary>
		/// Chart für die Vergleich der Sonderformen
		/// </summary>
		public BarChartDescription ChartVergleich
		{
			get => chartVergleich;
			set => chartVergleich = value;
		}

		/// <summary>
		/// Textobjekt für die ziemlich zahlreichen Texte
		/// </summary>
		public BasisRenteTexte Texte
		{
			get => texte;
			set => texte = value;
		}

		/// <summary>
		/// Ergebnisliste für die Jahre
		/// </summary>
		public FpList<BasisRenteErgebnisJahr> Jahre
		{
			get => jahre;
			set => jahre = value;
		}

		/// <summary>
		/// Summe aller Spalten
		/// </summary>
		public BasisRenteErgebnisJahr Summe
		{
			get => summe;
			set => summe = value;
		}

		/// <summary>
		/// Durchschnitt aller Spalten
		/// </summary>
		public BasisRenteErgebnisJahr Durchschnitt
		{
			get => durchschnitt;
			set => durchschnitt = value;
		}

		/// <summary>
		/// eingegeben bis zu diesem Jahr
		/// </summary>
		public int bis
		{
			// This property is backed by bisEingegeben, while bisBerechnet is backed by
			// bisJahrBerechnet. The two years are stored independently.
			get => bisEingegeben;
			set => bisEingegeben = value;
		}

		/// <summary>
		/// bis zu diesem Zeitpunkt wurde die Rendite berechnet
		/// </summary>
		public int bisBerechnet
		{
			get => bisJahrBerechnet;
			set => bisJahrBerechnet = value;
		}

		/// <summary>
		/// Zeitpunkt bis zu wlechem die Rendite berechnet wurde
		/// </summary>
		public string bisBerechnetText
		{
			// The text is built from bisBerechnet on each read. For example, 2045 gives
			// "(Ruhestandsbeginn in: 2045)", and an unset value gives "(Ruhestandsbeginn in: 0)".
			get => "(Ruhestandsbeginn in: " + bisBerechnet.ToString () + ")";
		}

		/// <summary>
		/// Befehl, um aktuelle Ergebnisse in der Eingabe zu setzen
		/// </summary>
		public ICommand OpenGP
		{
			get => openGP;
			set => openGP = value;
		}

		/// <summary>
		/// die GP für den Betrachtungszeitraum (als Prozentzahl)
		/// </summary>
		[JsonIgnore]
		public GuenstigerpruefungErgebnisse GP
		{
			// GP is not written to JSON. After deserialization it holds the empty instance created
			// in the constructor, while GPAktuellesJahr is serialized.
			get => gP;
			set => gP = value;
		}

		/// <summary>
		/// die GP für den Betrachtungszeitraum (inkl. der Einschätzung)
		/// </summary>
		public GuenstigerpruefungErgebnisse GPAktuellesJahr
		{
			get => gPAktuellesJahr;
			set => gPAktuellesJahr = value;
		}

		/// <summary>
		/// Beschriftung mit dem = und -
		/// </summary>
		public string HochgerechneteSteuervorteileBeschriftung
		{
			get => hochgerechneteSteuervorteileBeschriftung;
			set => hochgerechneteSteuervorteileBeschriftung = value;
		}

		/// <summary>
		/// bereits erhaltene Steuervorteile aus KV/PV
		/// </summary>
		public double HochgerechneteSteuervorteile
		{
			get => hochgerechneteSteuervorteile;
			set => hochgerechneteSteuervorteile = value;
		}

		public string BeschriftungSummeNettoAufwand
		{
			get => beschriftungSummeNettoAufwand;
			set => beschriftungSummeNettoAufwand = value;
		}

		public string BeschriftungSummeNettoAufwand2
		{
			get => beschriftungSummeNettoAufwand2;
			set => beschriftungSummeNettoAufwand2 = value;
		}

		/// <summary>
		/// Summer der AEG-Steruervorteile
		/// </summary>
		public string BeschriftungSummeNettoAufwand3
		{
			get => beschriftungSummeNettoAufwand3;
			set => beschriftungSummeNettoAufwand3 = value;
		}

		/// <summary>
		/// Besteuerungsanteil (erhöht sich mit jedem Jahr)
		/// </summary>
		public double Besteuerungsanteil
		{
			get => besteuerungsanteil;
			set => besteuerungsanteil = value;
		}


		/// <summary>
		/// Beschreibung für die Beitragsuvorgabe
		/// </summary>
		public string BeschreibungBeitragsvorgabe
		{
			get => beschreibungBeitragsvorgabe;
			set => beschreibungBeitragsvorgabe = value;
		}

		/// <summary>
		/// Annahmen zum Vergleich
		/// </summary>
		public string AnnahmeVergleich
		{
			get => annahmeVergleich;
			set => annahmeVergleich = value;
		}

		/// <summary>
		/// Fazit des Vergleichs
		/// </summary>
		public string FazitVergleich
		{
			get => fazitVergleich;
			set => fazitVergleich = value;
		}

		/// <summary>
		/// Hinweis, das nach VE Aufwendungen unbegrenzt abziehbar sind und Beiträge nicht vollständig berücksichtigt werden
		/// </summary>
		public string HinweiszVE
		{
			get => hinweiszVE;
			set => hinweiszVE = value;
		}

		public string BeschriftungVergleichVerrentungskapital
		{
			get => beschriftungVergleichVerrentungskapital;
			set => beschriftungVergleichVerrentungskapital = value;
		}

		public string BeschriftungVergleichRente
		{
			get => beschriftungVergleichRente;
			set => beschriftungVergleichRente = value;
		}

		/// <summary>
		/// Ergebnis des Vergleichs Leibrente
		/// </summary>
		public BasisRenteErgebnisVergleich ErgebnisVergleichLeibrente
		{
			get => ergebnisVergleichLeibrente;
			set => ergebnisVergleichLeibrente = value;
		}

		/// <summary>
		/// Ergebnise Vergleich BasisRente
		/// </summary>
		public BasisRenteErgebnisVergleich ErgebnisVergleichBasisRente
		{
			get => ergebnisVergleichBasisRente;
			set => ergebnisVergleichBasisRente = value;
		}

		public double zuVersteuerndesEinkommen
		{
			get => zuVersteuerndesEinkommenWert;
			set => zuVersteuerndesEinkommenWert = value;
		}
		/// <summary>
		/// maximaler BEitrag für neue Basisrente 
		/// </summary>
		public double Maximaler_Beitrag_fuer_neue_Basis_Rente
		{
			get => maximaler_Beitrag_fuer_neue_Basis_Rente;
			set => maximaler_Beitrag_fuer_neue_Basis_Rente = value;
		}

		public double AbzugsfaehigerHoechstbetrag_altesRecht
		{
			get => abzugsfaehigerHoechstbetrag_altesRecht;
			set => abzugsfaehigerHoechstbetrag_altesRecht = value;
		}

		public double AbzugsfaehigerHoechstbetrag_neuesRecht
		{
			get => abzugsfaehigerHoechstbetrag_neuesRecht;
			set => abzugsfaehigerHoechstbetrag_neuesRecht = value;
		}

		public double AbzugsfaehigerHoechstbetrag_BEG
		{
			get => abzugsfaehigerHoechstbetrag_BEG;
			set => abzugsfaehigerHoechstbetrag_BEG = value;
		}

		/// <summary>
		/// Steuersparnis im ersten Jahr
		/// </summary>
		public double SteuerersparnisErstesJahrBR
		{
			get => steuerersparnisErstesJahrBR;
			set => steuerersparnisErstesJahrBR = value;
		}

		/// <summary>
		/// Beschriftung für die getrennte Darstellung von bestehenden Vorsorgeaufwendungen und freiwilligen Beiträgen (BR)
		/// </summary>
		public string BeschriftungSteuerersparnisseAusBasisRente
		{
			get => beschriftungSteuerersparnisseAusBasisRente;
			set => beschriftungSteuerersparnisseAusBasisRente = value;
		}

		/// <summary>
		/// textliches Fazit aus Steuersparnisen aus BR und aus bestehenden Vorsorgeaufwendungen
		/// </summary>
		public string FazitBestehendeVorsorgeaufwendungen
		{
			get => fazitBestehendeVorsorgeaufwendungen;
			set => fazitBestehendeVorsorgeaufwendungen = value;
		}


		public string FazitBestehendeVorsorgeaufwendungen2
		{
			get => fazitBestehendeVorsorgeaufwendungen2;
			set => fazitBestehendeVorsorgeaufwendungen2 = value;
		}

		public string FazitSteuervorteile
		{
			get => fazitSteuervorteile;
			set => fazitSteuervorteile = value;
		}

		public string FazitSteuervorteile2
		{
			get => fazitSteuervorteile2;
			set => fazitSteuervorteile2 = value;
		}

		public double Foerderquote
		{
			get => foerderquote;
			set => foerderquote = value;
		}

		public eVisibility ZeigeHinweisGGFmitKuerzung
		{
			get => zeigeHinweisGGFmitKuerzung;
			set => zeigeHinweisGGFmitKuerzung = value;
		}

		public eVisibility ZeigeBeitrag
		{
			get => zeigeBeitrag;
			set => zeigeBeitrag = value;
		}

		public eVisibility ZeigeDynamik
		{
			get => zeigeDynamik;
			set => zeigeDynamik = value;
		}

		public eVisibility ZeigeBEG
		{
			get => zeigeBEG;
			set => zeigeBEG = value;
		}

		public eVisibility ZeigeAEG
		{
			get => zeigeAEG;
			set => zeigeAEG = value;
		}

		public eVisibility ZeigeSoli
		{
			get => zeigeSoli;
			set => zeigeSoli = value;
		}

		public eVisibility ZeigeErgebnisMoeglicheRente
		{
			get => zeigeErgebnisMoeglicheRente;
			set => zeigeErgebnisMoeglicheRente = value;
		}

		public eVisibility ZeigeEingabeMoeglicheRente
		{
			get => zeigeEingabeMoeglicheRente;
			set => zeigeEingabeMoeglicheRente = value;
		}

		public BasisRenteErgebnisseSteuerersparnisse Steuerersparnisse
		{
			get => steuerersparnisse;
			set => steuerersparnisse = value;
		}

		public string Vorsorgeaufwendungen5
		{
			get => vorsorgeaufwendungen5;
			set => vorsorgeaufwendungen5 = value;
		}

		public string BeschriftungNettoaufwand
		{
			get
			{
				// Only a strictly positive total gives "= Überschuss"; zero and negative totals
				// both give "= Nettoaufwand". For example, 1500 gives "= Überschuss", while 0 and
				// -1200 both give "= Nettoaufwand". The text is computed on every read from Summe,
				// so it is only meaningful after Summe has been filled.
				if (Summe.Nettoaufwand_nach_Steuern > 0)
				{
					// bei einem positiven Nettoaufwand
					return "= Überschuss";
				}
				else
				{
					// bei einem negativen Nettoaufwand
					return "= Nettoaufwand";
				}
			}
		}

		public string BeschriftungChartVorsogeaufwendungen
		{
			get
				=> "generelle Steuervorteile aus den bestehenden Altersvorsorgeaufwendungen gem. Alterseinkünftegesetz (AltEinkG) und Bürgerentlastungsgesetz (BürgEntlG)";
		}

		/// <summary>
		/// Erläuterung gem. FMP
		/// </summary>
		public string ErlaeuterungBEG
		{
			// The text carries HTML paragraph tags. Shown in a plain text element, the tags appear
			// literally.
			get => "<p>Die Steuervorteile aus dem Bürgerentlastungsgesetz resultieren aus der vollen steuerlichen Berücksichtigung der selbst getragenen Anteile zur Kranken- und Pflegeversicherung. Wobei bei der Krankenversicherung nur der Anteil zu Basisvorsorge berücksichtigt wird. (ohne Krankengeld, und weitere Zusatzversicherungen wie 2-Bett-Zimmer, Chefarztbehandlung, etc…)</p>";
		}
		#endregion properties

		#region functions
		/// <summary>
		/// Ergebnisse zurücksetzen
		/// </summary>
		public void Clear()
		{
			// Summe and Durchschnitt are cleared in place rather than replaced, so anything still
			// holding these instances keeps the same objects. Texts, charts, visibility switches,
			// GP results and the comparison results apart from moeglichesVerrentungskapital are
			// left as they are. Jahre, Summe, Durchschnitt and both comparison objects must be
			// non-null, or this throws.
			Jahre.Clear();
			Summe.Clear();
			Durchschnitt.Clear();
			HochgerechneteSteuervorteile = 0;
			BeschreibungBeitragsvorgabe = string.Empty;
			// Only the capital is reset on the comparison objects; their other members keep their
			// values.
			ErgebnisVergleichBasisRente.moeglichesVerrentungskapital= 0;
			ErgebnisVergleichLeibrente.moeglichesVerrentungskapital = 0;
		}
		#endregion functions
	}
}
