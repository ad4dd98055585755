/*
 * Holds sixteen nullable expense amounts and maps them between this object and a
 * Data.PSD2.PSD2DatenAusgaben core object through Fall_3PHelper.SetGet. Both conversion methods
 * make the same sixteen calls in the same order and differ only in the eDirection value they pass.
 * Each call hands the helper both current values and a setter for each side, so the helper alone
 * decides what is written where. Adding a category needs a property here plus one SetGet line in
 * each of the two methods.
 */
using Finanzplaner.Daten3P.VI.Konverter;

namespace Finanzplaner.Daten3P.VI.PSD2
{
	/// <summary>
	/// Each property matches a like-named property on the core type, and the lambdas in the
	/// conversion methods rely on that pairing. The double? type lets an unset category stay
	/// distinct from an amount of 0.0 on this side.
	/// </summary>
	public class PSD2DatenAusgaben3P_VI : IConvertibleToKern<Data.PSD2.PSD2DatenAusgaben>,
		   IConvertibleToKern<Data.PSD2.PSD2DatenAusgaben, Fall_3PHelper>,
		   IConvertibleFromKern<Data.PSD2.PSD2DatenAusgaben, PSD2DatenAusgaben3P_VI>,
		   IConvertibleFromKern<Data.PSD2.PSD2DatenAusgaben, PSD2DatenAusgaben3P_VI, Fall_3PHelper>
	{
		/// <summary>
		/// All sixteen categories carry the same attribute with UseForComparisonMIRINIA = false. Give a
		/// new category the same attribute so it is treated like the rest.
		/// </summary>
		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public double? Wohnen { get; set; }
		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public double? Nebenkosten { get; set; }
		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public double? LebenshaltungskostenSelbst { get; set; }
		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public double? LebenshaltungskostenKinder { get; set; }
		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public double? Mobilitaet { get; set; }
		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public double? Hobbys { get; set; }
		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public double? Urlaub { get; set; }
		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public double? AnsparratenKurzMittelfristig { get; set; }
		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public double? AnsparratenAltersvorsorge { get; set; }
		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public double? DarlehenVerbindlichkeiten { get; set; }
		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public double? SonstigeAusgaben { get; set; }
		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public double? Krankenversicherungskosten { get; set; }
		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public double? Versicherungen { get; set; }
		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public double? Telekommunikation { get; set; }
		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public double? Rundfunk { get; set; }
		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public double? Haustiere { get; set; }

		/// <summary>
		/// Returns nothing, so a caller cannot tell whether the mapping ran or was skipped by the
		/// guard below.
		/// </summary>
		public void ConvertToKern(Data.PSD2.PSD2DatenAusgaben a, Fall_3PHelper helper)
		{
			// A null core object or a null helper ends the call with no exception, and neither
			// object is touched.
			if (a == null || helper == null)
				return;

			// The first two arguments are snapshots of both values at the moment of the call. The
			// lambdas let the helper write back to either object later, and `_` is just the
			// lambda's parameter name. If a category is added to one method but not the other,
			// that category moves in only one direction.
			helper.SetGet(Wohnen, a.Wohnen, _ => Wohnen = _, _ => a.Wohnen = _, eDirection.toKern);
			helper.SetGet(Nebenkosten, a.Nebenkosten, _ => Nebenkosten = _, _ => a.Nebenkosten = _, eDirection.toKern);
			helper.SetGet(LebenshaltungskostenSelbst, a.LebenshaltungskostenSelbst, _ => LebenshaltungskostenSelbst = _, _ => a.LebenshaltungskostenSelbst = _, eDirection.toKern);
			helper.SetGet(LebenshaltungskostenKinder, a.LebenshaltungskostenKinder, _ => LebenshaltungskostenKinder = _, _ => a.LebenshaltungskostenKinder = _, eDirection.toKern);
			helper.SetGet(Mobilitaet, a.Mobilitaet, _ => Mobilitaet = _, _ => a.Mobilitaet = _, eDirection.toKern);
			helper.SetGet(Hobbys, a.Hobbys, _ => Hobbys = _, _ => a.Hobbys = _, eDirection.toKern);
			helper.SetGet(Urlaub, a.Urlaub, _ => Urlaub = _, _ => a.Urlaub = _, eDirection.toKern);
			helper.SetGet(AnsparratenKurzMittelfristig, a.AnsparratenKurzMittelfristig, _ => AnsparratenKurzMittelfristig = _, _ => a.AnsparratenKurzMittelfristig = _, eDirection.toKern);
			helper.SetGet(AnsparratenAltersvorsorge, a.AnsparratenAltersvorsorge, _ => AnsparratenAltersvorsorge = _, _ => a.AnsparratenAltersvorsorge = _, eDirection.toKern);
			helper.SetGet(DarlehenVerbindlichkeiten, a.DarlehenVerbindlichkeiten, _ => DarlehenVerbindlichkeiten = _, _ => a.DarlehenVerbindlichkeiten = _, eDirection.toKern);
			helper.SetGet(SonstigeAusgaben, a.SonstigeAusgaben, _ => SonstigeAusgaben = _, _ => a.SonstigeAusgaben = _, eDirection.toKern);
			helper.SetGet(Krankenversicherungskosten, a.Krankenversicherungskosten, _ => Krankenversicherungskosten = _, _ => a.Krankenversicherungskosten = _, eDirection.toKern);
			helper.SetGet(Versicherungen, a.Versicherungen, _ => Versicherungen = _, _ => a.Versicherungen = _, eDirection.toKern);
			helper.SetGet(Telekommunikation, a.Telekommunikation, _ => Telekommunikation = _, _ => a.Telekommunikation = _, eDirection.toKern);
			helper.SetGet(Rundfunk, a.Rundfunk, _ => Rundfunk = _, _ => a.Rundfunk = _, eDirection.toKern);
			helper.SetGet(Haustiere, a.Haustiere, _ => Haustiere = _, _ => a.Haustiere = _, eDirection.toKern);
		}

		/// <summary>
		/// Results land on this same instance, which is returned for chaining. No new object is
		/// created, so a caller holding a reference to this instance sees the changes.
		/// </summary>
		public PSD2DatenAusgaben3P_VI ConvertFromKern(Data.PSD2.PSD2DatenAusgaben a, Fall_3PHelper helper)
		{
			// Unlike ConvertToKern, this guard returns null rather than this. A caller that chains
			// on the result has to check for null first.
			if (a == null || helper == null)
				return null;

			// These lines mirror the ConvertToKern list one to one, with eDirection.fromKern in
			// place of toKern. The two lists must stay in step property for property.
			helper.SetGet(Wohnen, a.Wohnen, _ => Wohnen = _, _ => a.Wohnen = _, eDirection.fromKern);
			helper.SetGet(Nebenkosten, a.Nebenkosten, _ => Nebenkosten = _, _ => a.Nebenkosten = _, eDirection.fromKern);
			helper.SetGet(LebenshaltungskostenSelbst, a.LebenshaltungskostenSelbst, _ => LebenshaltungskostenSelbst = _, _ => a.LebenshaltungskostenSelbst = _, eDirection.fromKern);
			helper.SetGet(LebenshaltungskostenKinder, a.LebenshaltungskostenKinder, _ => LebenshaltungskostenKinder = _, _ => a.LebenshaltungskostenKinder = _, eDirection.fromKern);
			helper.SetGet(Mobilitaet, a.Mobilitaet, _ => Mobilitaet = _, _ => a.Mobilitaet = _, eDirection.fromKern);
			helper.SetGet(Hobbys, a.Hobbys, _ => Hobbys = _, _ => a.Hobbys = _, eDirection.fromKern);
			helper.SetGet(Urlaub, a.Urlaub, _ => Urlaub = _, _ => a.Urlaub = _, eDirection.fromKern);
			helper.SetGet(AnsparratenKurzMittelfristig, a.AnsparratenKurzMittelfristig, _ => AnsparratenKurzMittelfristig = _, _ => a.AnsparratenKurzMittelfristig = _, eDirection.fromKern);
			helper.SetGet(AnsparratenAltersvorsorge, a.AnsparratenAltersvorsorge, _ => AnsparratenAltersvorsorge = _, _ => a.AnsparratenAltersvorsorge = _, eDirection.fromKern);
			helper.SetGet(DarlehenVerbindlichkeiten, a.DarlehenVerbindlichkeiten, _ => DarlehenVerbindlichkeiten = _, _ => a.DarlehenVerbindlichkeiten = _, eDirection.fromKern);
			helper.SetGet(SonstigeAusgaben, a.SonstigeAusgaben, _ => SonstigeAusgaben = _, _ => a.SonstigeAusgaben = _, eDirection.fromKern);
			helper.SetGet(Krankenversicherungskosten, a.Krankenversicherungskosten, _ => Krankenversicherungskosten = _, _ => a.Krankenversicherungskosten = _, eDirection.fromKern);
			helper.SetGet(Versicherungen, a.Versicherungen, _ => Versicherungen = _, _ => a.Versicherungen = _, eDirection.fromKern);
			helper.SetGet(Telekommunikation, a.Telekommunikation, _ => Telekommunikation = _, _ => a.Telekommunikation = _, eDirection.fromKern);
			helper.SetGet(Rundfunk, a.Rundfunk, _ => Rundfunk = _, _ => a.Rundfunk = _, eDirection.fromKern);
			helper.SetGet(Haustiere, a.Haustiere, _ => Haustiere = _, _ => a.Haustiere = _, eDirection.fromKern);

			// This is reached only after all sixteen calls have run, so the returned instance
			// reflects whatever the helper wrote for every category.
			return this;
		}
	}
}
