/*
 * Represents a contract recognised from PSD2 account data and copies it to and from the core
 * PSD2DatenVertrag. IsUpdate finds the matching core contract, ConvertToKern writes this object
 * into it, and ConvertFromKern fills this instance and returns it. Amounts go through
 * helper.SetGet in both directions. On the way back, the identifiers and the Aktiv flag are copied
 * by plain assignment.
 */
using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Daten3P.VI.Konverter;

namespace Finanzplaner.Daten3P.VI.PSD2
{
	/// <summary>
	/// Ein aus den Kontodaten (PSD2) erkannter Vertrag, Gegenstück zu PSD2DatenVertrag des Kerns.
	/// </summary>
	public class PSD2DatenVertrag3P_VI : IConvertibleToKern<Data.PSD2.PSD2DatenVertrag>,
		   IConvertibleToKern<Data.PSD2.PSD2DatenVertrag, Fall_3PHelper>,
		   IConvertibleFromKern<Data.PSD2.PSD2DatenVertrag, PSD2DatenVertrag3P_VI>,
		   IConvertibleFromKern<Data.PSD2.PSD2DatenVertrag, PSD2DatenVertrag3P_VI, Fall_3PHelper>
	{
		/// <summary>
		/// None of the properties takes part in comparison, as each carries UseForComparisonMIRINIA
		/// = false.
		/// </summary>
		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public bool? Aktiv { get; set; }

		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public ePSD2Vertragsart3P_VI? Vertragsart { get; set; }

		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public string Vertragspartner { get; set; }

		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public string Vertragsnummer { get; set; }

		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public double? Beitrag { get; set; }

		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public eZahlweise3P_VI? Zahlweise { get; set; }

		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public double? Beitragsdynamik { get; set; }

		[Fall3PProp(UseForComparisonMIRINIA = false)]
		public string PaymentPartner { get; set; }

		/// <summary>
		/// Derselbe Vertrag: gleiche Vertragsnummer bei gleichem Vertragspartner, ohne Nummer
		/// gleicher Zahlungsempfänger bei gleicher Vertragsart.
		/// </summary>
		public bool IsUpdate(Data.PSD2.PSD2DatenVertrag v)
		{
			if (v == null)
				return false;
			// With a contract number on both sides, this branch is final. Numbers "7" and "7" with
			// Vertragspartner "X" and "Y" give false without trying PaymentPartner.
			// Vertragspartner is compared with ==, so two null partners count as equal.
			if (!string.IsNullOrEmpty(Vertragsnummer) && !string.IsNullOrEmpty(v.Vertragsnummer))
				return Vertragsnummer == v.Vertragsnummer && Vertragspartner == v.Vertragspartner;
			// Without numbers, only a non-empty PaymentPartner on this side can match. Vertragsart
			// must also convert to the core's current value, the same expression ConvertToKern
			// assigns.
			return !string.IsNullOrEmpty(PaymentPartner) && PaymentPartner == v.PaymentPartner
				&& PSD2Vertragsart3pConverter.ToPSD2Vertragsart(Vertragsart, v.Vertragsart) == v.Vertragsart;
		}

		public void ConvertToKern(Data.PSD2.PSD2DatenVertrag v, Fall_3PHelper helper)
		{
			if (v == null || helper == null)
				return;

			Fall_3PHelper.SetGet(Aktiv, v.Aktiv, _ => Aktiv = _, _ => v.Aktiv = _, eDirection.toKern);
			// The converter receives the core's existing Vertragsart as well as this object's
			// value.
			v.Vertragsart = PSD2Vertragsart3pConverter.ToPSD2Vertragsart(Vertragsart, v.Vertragsart);
			Fall_3PHelper.SetGet(Vertragspartner, v.Vertragspartner, _ => Vertragspartner = _, _ => v.Vertragspartner = _, eDirection.toKern);
			Fall_3PHelper.SetGet(Vertragsnummer, v.Vertragsnummer, _ => Vertragsnummer = _, _ => v.Vertragsnummer = _, eDirection.toKern);
			helper.SetGet(Beitrag, v.Beitrag, _ => Beitrag = _, _ => v.Beitrag = _, eDirection.toKern);
			// The Zahlweise converter likewise gets the core's current value alongside this one.
			v.Zahlweise = Zahlweise3pConverter.ToZahlweise(Zahlweise, v.Zahlweise);
			helper.SetGet(Beitragsdynamik, v.Beitragsdynamik, _ => Beitragsdynamik = _, _ => v.Beitragsdynamik = _, eDirection.toKern);
			Fall_3PHelper.SetGet(PaymentPartner, v.PaymentPartner, _ => PaymentPartner = _, _ => v.PaymentPartner = _, eDirection.toKern);
		}

		public PSD2DatenVertrag3P_VI ConvertFromKern(Data.PSD2.PSD2DatenVertrag v, Fall_3PHelper helper)
		{
			if (v == null || helper == null)
				return null;

			// These plain assignments overwrite the 3P values even when the core field is null,
			// unlike the SetGet calls in ConvertToKern.
			Aktiv = v.Aktiv;
			Vertragsart = PSD2Vertragsart3pConverter.FromPSD2Vertragsart(v.Vertragsart);
			Vertragspartner = v.Vertragspartner;
			Vertragsnummer = v.Vertragsnummer;
			// The amounts still pass through the helper.
			helper.SetGet(Beitrag, v.Beitrag, _ => Beitrag = _, _ => v.Beitrag = _, eDirection.fromKern);
			Zahlweise = Zahlweise3pConverter.FromZahlweise(v.Zahlweise);
			helper.SetGet(Beitragsdynamik, v.Beitragsdynamik, _ => Beitragsdynamik = _, _ => v.Beitragsdynamik = _, eDirection.fromKern);
			PaymentPartner = v.PaymentPartner;
			return this;
		}
	}
}
