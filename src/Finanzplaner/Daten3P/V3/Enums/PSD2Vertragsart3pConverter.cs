/*
 * Translates contract-type values between the internal PSD2 enum and the versioned third-party
 * enum, in both directions, using one explicit switch case per member name. The class derives from
 * EnumConverter3PBase, bound to the third-party enum, and its two static helpers need no instance.
 * Inbound conversion falls back to a caller-supplied current value when the third-party value is
 * absent, and throws on a value without a case. Outbound conversion returns null for any internal
 * value without a case. Adding a member to either enum therefore needs a matching case in both
 * switches, or values stop surviving a trip out and back.
 */
using Finanzplaner.Data.PSD2;

namespace Finanzplaner.Daten3P.V3.Enums
{
	/// <summary>
	/// Holds no state of its own. The generic argument ties the base class to the third-party enum,
	/// and all mapping is done by the static methods below.
	/// </summary>
	public class PSD2Vertragsart3pConverter : EnumConverter3PBase<ePSD2Vertragsart3P_V3>
	{
		#region Ctors
		/// <summary>
		/// Only forwards to the parameterless base constructor and adds no setup.
		/// </summary>
		public PSD2Vertragsart3pConverter() : base()
		{
		}
		#endregion Ctors

		/// <summary>
		/// Maps an optional third-party value to the internal enum. A null input returns istWert
		/// unchanged, so a missing field keeps the value the caller already holds instead of
		/// resetting it to unbekannt. For example, null with istWert = KFZVersicherung yields
		/// KFZVersicherung, while Kredit yields Kredit whatever istWert is.
		/// </summary>
		public static ePSD2Vertragsart ToPSD2Vertragsart(ePSD2Vertragsart3P_V3? PSD2Vertragsart3p, ePSD2Vertragsart istWert)
		{
			// This check must come before reading Value, because reading Value on an empty
			// nullable throws InvalidOperationException.
			if (!PSD2Vertragsart3p.HasValue)
			{
				return istWert;
			}
			// Each case pairs members by name, not by numeric value. The two enums may therefore
			// order or number their members differently without changing the result.
			switch (PSD2Vertragsart3p.Value)
			{
				// An explicit unbekannt maps to unbekannt. Only a missing value falls back to
				// istWert.
				case ePSD2Vertragsart3P_V3.unbekannt:
					return ePSD2Vertragsart.unbekannt;
				case ePSD2Vertragsart3P_V3.Unfallversicherung:
					return ePSD2Vertragsart.Unfallversicherung;
				case ePSD2Vertragsart3P_V3.Gebaeudeversicherung:
					return ePSD2Vertragsart.Gebaeudeversicherung;
				case ePSD2Vertragsart3P_V3.Betriebshaftpflichtversicherung:
					return ePSD2Vertragsart.Betriebshaftpflichtversicherung;
				case ePSD2Vertragsart3P_V3.KFZVersicherung:
					return ePSD2Vertragsart.KFZVersicherung;
				case ePSD2Vertragsart3P_V3.Pflegepflichtversicherung:
					return ePSD2Vertragsart.Pflegepflichtversicherung;
				case ePSD2Vertragsart3P_V3.Pflegeversicherung:
					return ePSD2Vertragsart.Pflegeversicherung;
				case ePSD2Vertragsart3P_V3.Warenkreditversicherung:
					return ePSD2Vertragsart.Warenkreditversicherung;
				case ePSD2Vertragsart3P_V3.Hausratversicherung:
					return ePSD2Vertragsart.Hausratversicherung;
				case ePSD2Vertragsart3P_V3.Vermoegensschadenhaftpflichtversicherung:
					return ePSD2Vertragsart.Vermoegensschadenhaftpflichtversicherung;
				case ePSD2Vertragsart3P_V3.Sterbegeldversicherung:
					return ePSD2Vertragsart.Sterbegeldversicherung;
				case ePSD2Vertragsart3P_V3.Geraeteversicherung:
					return ePSD2Vertragsart.Geraeteversicherung;
				case ePSD2Vertragsart3P_V3.Schadensregulierung:
					return ePSD2Vertragsart.Schadensregulierung;
				// RueckerstattungPKV and PKV further down are separate members on both sides and
				// are never merged into one.
				case ePSD2Vertragsart3P_V3.RueckerstattungPKV:
					return ePSD2Vertragsart.RueckerstattungPKV;
				case ePSD2Vertragsart3P_V3.ZahlungVonVersicherung:
					return ePSD2Vertragsart.ZahlungVonVersicherung;
				case ePSD2Vertragsart3P_V3.Kinderkrankengeld:
					return ePSD2Vertragsart.Kinderkrankengeld;
				case ePSD2Vertragsart3P_V3.Rechtsschutzversicherung:
					return ePSD2Vertragsart.Rechtsschutzversicherung;
				case ePSD2Vertragsart3P_V3.Privathaftpflicht:
					return ePSD2Vertragsart.Privathaftpflicht;
				case ePSD2Vertragsart3P_V3.Kapitallebensversicherung:
					return ePSD2Vertragsart.Kapitallebensversicherung;
				case ePSD2Vertragsart3P_V3.Lebensversicherung:
					return ePSD2Vertragsart.Lebensversicherung;
				case ePSD2Vertragsart3P_V3.Risikolebensversicherung:
					return ePSD2Vertragsart.Risikolebensversicherung;
				case ePSD2Vertragsart3P_V3.Berufsunfaehigkeitsversicherung:
					return ePSD2Vertragsart.Berufsunfaehigkeitsversicherung;
				case ePSD2Vertragsart3P_V3.VersicherungszahlungBuendelpaket:
					return ePSD2Vertragsart.VersicherungszahlungBuendelpaket;
				case ePSD2Vertragsart3P_V3.Versorgungswerk:
					return ePSD2Vertragsart.Versorgungswerk;
				case ePSD2Vertragsart3P_V3.Pensionskasse:
					return ePSD2Vertragsart.Pensionskasse;
				case ePSD2Vertragsart3P_V3.PKV:
					return ePSD2Vertragsart.PKV;
				case ePSD2Vertragsart3P_V3.Sachversicherung:
					return ePSD2Vertragsart.Sachversicherung;
				case ePSD2Vertragsart3P_V3.AusgabeSelbstbeteiligung:
					return ePSD2Vertragsart.AusgabeSelbstbeteiligung;
				// The combined category maps to the single combined member of the same name; it is
				// not split into life or disability insurance.
				case ePSD2Vertragsart3P_V3.RisikoUndKapitallebensversicherungOderBerufsunfaehigkeitsversicherung:
					return ePSD2Vertragsart.RisikoUndKapitallebensversicherungOderBerufsunfaehigkeitsversicherung;
				case ePSD2Vertragsart3P_V3.Riesterrente:
					return ePSD2Vertragsart.Riesterrente;
				case ePSD2Vertragsart3P_V3.Zusatzversicherung:
					return ePSD2Vertragsart.Zusatzversicherung;
				case ePSD2Vertragsart3P_V3.Reiseversicherung:
					return ePSD2Vertragsart.Reiseversicherung;
				case ePSD2Vertragsart3P_V3.Brillenversicherung:
					return ePSD2Vertragsart.Brillenversicherung;
				case ePSD2Vertragsart3P_V3.GesetzlicheUnfallversicherung:
					return ePSD2Vertragsart.GesetzlicheUnfallversicherung;
				case ePSD2Vertragsart3P_V3.KrankenkasseKrankengeld:
					return ePSD2Vertragsart.KrankenkasseKrankengeld;
				case ePSD2Vertragsart3P_V3.BetrieblicheAltersvorsorge:
					return ePSD2Vertragsart.BetrieblicheAltersvorsorge;
				case ePSD2Vertragsart3P_V3.Berufshalftpflichtversicherung:
					return ePSD2Vertragsart.Berufshalftpflichtversicherung;
				case ePSD2Vertragsart3P_V3.GesetzlicheKrankenversicherung:
					return ePSD2Vertragsart.GesetzlicheKrankenversicherung;
				case ePSD2Vertragsart3P_V3.Tierkrankenversicherung:
					return ePSD2Vertragsart.Tierkrankenversicherung;
				case ePSD2Vertragsart3P_V3.Tierhalterhaftpflicht:
					return ePSD2Vertragsart.Tierhalterhaftpflicht;
				// Like the combined life category, this either-or category keeps its own member
				// rather than being reduced to Tierkrankenversicherung or Tierhalterhaftpflicht.
				case ePSD2Vertragsart3P_V3.TierkrankenversicherungUndOderTierhalterhaftpflicht:
					return ePSD2Vertragsart.TierkrankenversicherungUndOderTierhalterhaftpflicht;
				// Konsumentenkredit and Kredit stay distinct, so a consumer loan is not reported
				// as a general loan.
				case ePSD2Vertragsart3P_V3.Konsumentenkredit:
					return ePSD2Vertragsart.Konsumentenkredit;
				case ePSD2Vertragsart3P_V3.Kredit:
					return ePSD2Vertragsart.Kredit;
				// Reached by any value without a case above, such as an integer cast to the enum
				// or a member added to the third-party enum but not listed here.
				default:
					// Throws a plain System.Exception rather than returning istWert, so a caller
					// must catch it to survive unmapped input. string.Format puts the raw value
					// into the message, which shows the number for values that have no member
					// name.
					throw new System.Exception(string.Format("failed to convert Nullable<ePSD2Vertragsart3P_V3>: {0}", PSD2Vertragsart3p));
			}
		}
		/// <summary>
		/// Maps an internal value to the third-party enum. It returns a nullable so that values
		/// without a case yield null instead of throwing, the reverse of how ToPSD2Vertragsart
		/// treats unknown input. Passing a mapped result back into ToPSD2Vertragsart returns the
		/// starting member. For example, Riesterrente goes out as Riesterrente and comes back as
		/// Riesterrente.
		/// </summary>
		public static ePSD2Vertragsart3P_V3? FromPSD2Vertragsart(ePSD2Vertragsart objektArt)
		{
			// The switch matches on member names through the fully qualified enum, which is the
			// same type the first method reaches through the using directive.
			switch(objektArt)
			{
				// unbekannt is sent as an explicit member, not as null. The receiving side can
				// therefore tell "known to be unknown" apart from "no mapping".
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.unbekannt:
					return ePSD2Vertragsart3P_V3.unbekannt;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Unfallversicherung:
					return ePSD2Vertragsart3P_V3.Unfallversicherung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Gebaeudeversicherung:
					return ePSD2Vertragsart3P_V3.Gebaeudeversicherung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Betriebshaftpflichtversicherung:
					return ePSD2Vertragsart3P_V3.Betriebshaftpflichtversicherung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.KFZVersicherung:
					return ePSD2Vertragsart3P_V3.KFZVersicherung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Pflegepflichtversicherung:
					return ePSD2Vertragsart3P_V3.Pflegepflichtversicherung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Pflegeversicherung:
					return ePSD2Vertragsart3P_V3.Pflegeversicherung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Warenkreditversicherung:
					return ePSD2Vertragsart3P_V3.Warenkreditversicherung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Hausratversicherung:
					return ePSD2Vertragsart3P_V3.Hausratversicherung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Vermoegensschadenhaftpflichtversicherung:
					return ePSD2Vertragsart3P_V3.Vermoegensschadenhaftpflichtversicherung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Sterbegeldversicherung:
					return ePSD2Vertragsart3P_V3.Sterbegeldversicherung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Geraeteversicherung:
					return ePSD2Vertragsart3P_V3.Geraeteversicherung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Schadensregulierung:
					return ePSD2Vertragsart3P_V3.Schadensregulierung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.RueckerstattungPKV:
					return ePSD2Vertragsart3P_V3.RueckerstattungPKV;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.ZahlungVonVersicherung:
					return ePSD2Vertragsart3P_V3.ZahlungVonVersicherung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Kinderkrankengeld:
					return ePSD2Vertragsart3P_V3.Kinderkrankengeld;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Rechtsschutzversicherung:
					return ePSD2Vertragsart3P_V3.Rechtsschutzversicherung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Privathaftpflicht:
					return ePSD2Vertragsart3P_V3.Privathaftpflicht;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Kapitallebensversicherung:
					return ePSD2Vertragsart3P_V3.Kapitallebensversicherung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Lebensversicherung:
					return ePSD2Vertragsart3P_V3.Lebensversicherung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Risikolebensversicherung:
					return ePSD2Vertragsart3P_V3.Risikolebensversicherung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Berufsunfaehigkeitsversicherung:
					return ePSD2Vertragsart3P_V3.Berufsunfaehigkeitsversicherung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.VersicherungszahlungBuendelpaket:
					return ePSD2Vertragsart3P_V3.VersicherungszahlungBuendelpaket;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Versorgungswerk:
					return ePSD2Vertragsart3P_V3.Versorgungswerk;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Pensionskasse:
					return ePSD2Vertragsart3P_V3.Pensionskasse;
				// PKV goes out under its own member, separate from RueckerstattungPKV further up.
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.PKV:
					return ePSD2Vertragsart3P_V3.PKV;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Sachversicherung:
					return ePSD2Vertragsart3P_V3.Sachversicherung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.AusgabeSelbstbeteiligung:
					return ePSD2Vertragsart3P_V3.AusgabeSelbstbeteiligung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.RisikoUndKapitallebensversicherungOderBerufsunfaehigkeitsversicherung:
					return ePSD2Vertragsart3P_V3.RisikoUndKapitallebensversicherungOderBerufsunfaehigkeitsversicherung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Riesterrente:
					return ePSD2Vertragsart3P_V3.Riesterrente;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Zusatzversicherung:
					return ePSD2Vertragsart3P_V3.Zusatzversicherung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Reiseversicherung:
					return ePSD2Vertragsart3P_V3.Reiseversicherung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Brillenversicherung:
					return ePSD2Vertragsart3P_V3.Brillenversicherung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.GesetzlicheUnfallversicherung:
					return ePSD2Vertragsart3P_V3.GesetzlicheUnfallversicherung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.KrankenkasseKrankengeld:
					return ePSD2Vertragsart3P_V3.KrankenkasseKrankengeld;
				// BetrieblicheAltersvorsorge stays separate from Pensionskasse and Versorgungswerk
				// further up, even though all three are pension-related.
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.BetrieblicheAltersvorsorge:
					return ePSD2Vertragsart3P_V3.BetrieblicheAltersvorsorge;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Berufshalftpflichtversicherung:
					return ePSD2Vertragsart3P_V3.Berufshalftpflichtversicherung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.GesetzlicheKrankenversicherung:
					return ePSD2Vertragsart3P_V3.GesetzlicheKrankenversicherung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Tierkrankenversicherung:
					return ePSD2Vertragsart3P_V3.Tierkrankenversicherung;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Tierhalterhaftpflicht:
					return ePSD2Vertragsart3P_V3.Tierhalterhaftpflicht;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.TierkrankenversicherungUndOderTierhalterhaftpflicht:
					return ePSD2Vertragsart3P_V3.TierkrankenversicherungUndOderTierhalterhaftpflicht;
				// The two loan kinds keep their own members here too, matching the inbound switch.
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Konsumentenkredit:
					return ePSD2Vertragsart3P_V3.Konsumentenkredit;
				case Finanzplaner.Data.PSD2.ePSD2Vertragsart.Kredit:
					return ePSD2Vertragsart3P_V3.Kredit;
				// Any value without a case ends here instead of throwing.
				default:
					// Callers must treat null as "no mapping". If this null is later fed into
					// ToPSD2Vertragsart, that method returns its istWert argument. An unmapped
					// value therefore comes back as whatever current value the caller supplies,
					// not as the value it started from.
					return null;
			}
		}
	}
}
