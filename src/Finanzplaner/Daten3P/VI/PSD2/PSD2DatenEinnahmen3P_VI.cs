/*
 * Holds a person's monthly net income per kind, taken from PSD2 account data, and copies the seven
 * amounts to and from the core PSD2DatenEinnahmen. Both conversions make one helper.SetGet call
 * per amount, in the same order, and differ only in the eDirection value. ConvertFromKern fills
 * this instance and returns it.
 */
using Finanzplaner.Daten3P.VI.Konverter;

namespace Finanzplaner.Daten3P.VI.PSD2
{
	/// <summary>
	/// Monatliche Nettoeinnahmen einer Person je Art aus den Kontodaten (PSD2), Gegenstück zu
	/// PSD2DatenEinnahmen des Kerns. Ein nicht gesetzter Wert ist null.
	/// </summary>
	public class PSD2DatenEinnahmen3P_VI : IConvertibleToKern<Data.PSD2.PSD2DatenEinnahmen>,
		   IConvertibleToKern<Data.PSD2.PSD2DatenEinnahmen, Fall_3PHelper>,
		   IConvertibleFromKern<Data.PSD2.PSD2DatenEinnahmen, PSD2DatenEinnahmen3P_VI>,
		   IConvertibleFromKern<Data.PSD2.PSD2DatenEinnahmen, PSD2DatenEinnahmen3P_VI, Fall_3PHelper>
	{
		/// <summary>
		/// All seven amounts carry UseForComparisonMIRINIA = false, so none of them takes part in
		/// comparison. Each one maps to the core property of the same name.
		/// </summary>
		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public double? Nettoerwerbseinkommen { get; set; }

		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public double? Nettorenteneinkommen { get; set; }

		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public double? NettovermoegenseinkommenBetrieb { get; set; }

		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public double? Nettovermoegenseinkommen { get; set; }

		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public double? NettovermoegenseinkommenSonstige { get; set; }

		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public double? SonstigeNettoeinkommen { get; set; }

		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public double? NettoeinkommenVermietungVerpachtung { get; set; }

		public void ConvertToKern(Data.PSD2.PSD2DatenEinnahmen e, Fall_3PHelper helper)
		{
			// A missing target or helper ends the call with neither side changed.
			if (e == null || helper == null)
				return;

			// Each call pairs a 3P amount with its core counterpart and supplies a setter for each
			// side. The lambda parameter _ is the value to assign.
			helper.SetGet(Nettoerwerbseinkommen, e.Nettoerwerbseinkommen, _ => Nettoerwerbseinkommen = _, _ => e.Nettoerwerbseinkommen = _, eDirection.toKern);
			helper.SetGet(Nettorenteneinkommen, e.Nettorenteneinkommen, _ => Nettorenteneinkommen = _, _ => e.Nettorenteneinkommen = _, eDirection.toKern);
			helper.SetGet(NettovermoegenseinkommenBetrieb, e.NettovermoegenseinkommenBetrieb, _ => NettovermoegenseinkommenBetrieb = _, _ => e.NettovermoegenseinkommenBetrieb = _, eDirection.toKern);
			helper.SetGet(Nettovermoegenseinkommen, e.Nettovermoegenseinkommen, _ => Nettovermoegenseinkommen = _, _ => e.Nettovermoegenseinkommen = _, eDirection.toKern);
			helper.SetGet(NettovermoegenseinkommenSonstige, e.NettovermoegenseinkommenSonstige, _ => NettovermoegenseinkommenSonstige = _, _ => e.NettovermoegenseinkommenSonstige = _, eDirection.toKern);
			helper.SetGet(SonstigeNettoeinkommen, e.SonstigeNettoeinkommen, _ => SonstigeNettoeinkommen = _, _ => e.SonstigeNettoeinkommen = _, eDirection.toKern);
			helper.SetGet(NettoeinkommenVermietungVerpachtung, e.NettoeinkommenVermietungVerpachtung, _ => NettoeinkommenVermietungVerpachtung = _, _ => e.NettoeinkommenVermietungVerpachtung = _, eDirection.toKern);
		}

		public PSD2DatenEinnahmen3P_VI ConvertFromKern(Data.PSD2.PSD2DatenEinnahmen e, Fall_3PHelper helper)
		{
			// Returns null rather than a partly filled instance when an input is missing.
			if (e == null || helper == null)
				return null;

			// Uses the same pairs as ConvertToKern, marked fromKern, so a new amount must be added
			// to both lists to travel both ways.
			helper.SetGet(Nettoerwerbseinkommen, e.Nettoerwerbseinkommen, _ => Nettoerwerbseinkommen = _, _ => e.Nettoerwerbseinkommen = _, eDirection.fromKern);
			helper.SetGet(Nettorenteneinkommen, e.Nettorenteneinkommen, _ => Nettorenteneinkommen = _, _ => e.Nettorenteneinkommen = _, eDirection.fromKern);
			helper.SetGet(NettovermoegenseinkommenBetrieb, e.NettovermoegenseinkommenBetrieb, _ => NettovermoegenseinkommenBetrieb = _, _ => e.NettovermoegenseinkommenBetrieb = _, eDirection.fromKern);
			helper.SetGet(Nettovermoegenseinkommen, e.Nettovermoegenseinkommen, _ => Nettovermoegenseinkommen = _, _ => e.Nettovermoegenseinkommen = _, eDirection.fromKern);
			helper.SetGet(NettovermoegenseinkommenSonstige, e.NettovermoegenseinkommenSonstige, _ => NettovermoegenseinkommenSonstige = _, _ => e.NettovermoegenseinkommenSonstige = _, eDirection.fromKern);
			helper.SetGet(SonstigeNettoeinkommen, e.SonstigeNettoeinkommen, _ => SonstigeNettoeinkommen = _, _ => e.SonstigeNettoeinkommen = _, eDirection.fromKern);
			helper.SetGet(NettoeinkommenVermietungVerpachtung, e.NettoeinkommenVermietungVerpachtung, _ => NettoeinkommenVermietungVerpachtung = _, _ => e.NettoeinkommenVermietungVerpachtung = _, eDirection.fromKern);
			// Returning this allows new PSD2DatenEinnahmen3P_VI().ConvertFromKern(e, helper) in
			// one expression.
			return this;
		}
	}
}
