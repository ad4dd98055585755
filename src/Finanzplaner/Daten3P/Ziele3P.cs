/*
 * Collects the client's financial goals for import. Ziele3P has one ZielDetails3P per goal
 * category plus a monthly amount set aside for the goals. ZielDetails3P records whether a goal is
 * active, its rank, a target date, a purchase price and free-text remarks. Both classes hold data
 * only, without logic or Fall3PProp metadata, and every value is nullable, so an empty import
 * stays distinguishable from an explicit zero or false.
 */
using Finanzplaner.Daten3P.Comparer;

using System;

namespace Finanzplaner.Daten3P
{
    /// <summary>
    /// Holds the settings of a single goal; several goal categories of Ziele3P use the same shape.
    /// </summary>
    public sealed class ZielDetails3P
    {

		/// <summary>
		/// A nullable Boolean keeps a missing answer apart from an explicit "not active".
		/// </summary>
		public Boolean? Aktiv { get; set; }


		/// <summary>
		/// The rank orders the goals among each other; no range is enforced here.
		/// </summary>
		public Int32? Rang { get; set; }


		public DateTime? Zeitpunkt { get; set; }


		/// <summary>
		/// A nullable Double, so a missing price stays apart from a price of zero.
		/// </summary>
		public Double? Kaufpreis { get; set; }


		public String Bemerkungen { get; set; }

	}

    /// <summary>
    /// No constructor or initializer exists, so every goal property stays null until an importer
    /// assigns a ZielDetails3P.
    /// </summary>
    public sealed class Ziele3P
    {
		#region Gruppe Ziele
		#region LebensstandardRuhestand
		public ZielDetails3P LebensstandardRuhestand { get; set; }
		#endregion

		#region EinkommenssicherungKrankheitUnfall
		public ZielDetails3P EinkommenssicherungKrankheitUnfall { get; set; }
		#endregion

		#region EinkommenssicherungPflege
		public ZielDetails3P EinkommenssicherungPflege { get; set; }
		#endregion

		#region VorzeitigerRentenbeginn
		public ZielDetails3P VorzeitigerRentenbeginn { get; set; }
		#endregion

		#region AusnutzungSteuerlicherVorteile
		public ZielDetails3P AusnutzungSteuerlicherVorteile { get; set; }
		#endregion

		#region AbsicherungFamilieImTodesfall
		public ZielDetails3P AbsicherungFamilieImTodesfall { get; set; }
		#endregion

		#region VorausschauendePlanungErbfolge
		public ZielDetails3P VorausschauendePlanungErbfolge { get; set; }
		#endregion

		#region VorsorgeKinderAusbildung
		public ZielDetails3P VorsorgeKinderAusbildung { get; set; }
		#endregion

		#region Kapitalanlage
		public ZielDetails3P Kapitalanlage { get; set; }
		#endregion

		#region EntschuldungEigengenutzeImmobilie
		public ZielDetails3P EntschuldungEigengenutzeImmobilie { get; set; }
		#endregion

		#region AbsicherungSachVermoegenswerte
		public ZielDetails3P AbsicherungSachVermoegenswerte { get; set; }
		#endregion

		#region WohnenimEigenheim
		public ZielDetails3P WohnenimEigenheim { get; set; }
		#endregion

		#region StaaatlicheFoerderungen
		public ZielDetails3P StaaatlicheFoerderungen { get; set; }
		#endregion

		#region InflationsschutzKapital
		public ZielDetails3P InflationsschutzKapital { get; set; }
		#endregion

		#region VersorgungslueckeImAlterSchliessen
		public ZielDetails3P VersorgungslueckeImAlterSchliessen { get; set; }
		#endregion

		#region ImmobilieAlsAltersvorsorge
		public ZielDetails3P ImmobilieAlsAltersvorsorge { get; set; }
		#endregion

		#region BetrieblicheAltersvorsorge
		public ZielDetails3P BetrieblicheAltersvorsorge { get; set; }
		#endregion

		#region VermoegenAufbauen
		public ZielDetails3P VermoegenAufbauen { get; set; }
		#endregion

		#region VermoegenStrukturieren
		public ZielDetails3P VermoegenStrukturieren { get; set; }
		#endregion

		#region FinanzielleUnabhaengigkeit
		public ZielDetails3P FinanzielleUnabhaengigkeit { get; set; }
		#endregion

		#region SonstigesZiel
		public ZielDetails3P SonstigesZiel { get; set; }
		#endregion

		#region MonatlicheRateFuerZiele
		/// <summary>
		/// A single monthly amount for all goals together, not one per goal.
		/// </summary>
		public Double? MonatlicheRateFuerZiele { get; set; }
		#endregion

		#endregion

	}
}
