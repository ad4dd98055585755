/*
 * Product codes with fixed numbers, each tagged with a StringValue text; two names share 344, and
 * the older one is marked Obsolete.
 */
using Finanzplaner.Allgemein;
using System;

namespace Finanzplaner.SharedEnums.Enums.Evtatia
{
	public enum eProdukt
	{
		[StringValue("Sachmodul")]
		SUH = 7,
		[StringValue("AkquiseCenter")]
		AkquiseCenter = 31,
		[StringValue("LV")]
		LV = 43,
		[StringValue("PKV")]
		PKV = 52,

		/// <summary>
		/// This has the same value as VersicherungsLotse, so Enum.ToString on 344 may return either
		/// name.
		/// </summary>
		[Obsolete("Verwenden Sie bitte stattdessen Produkt.VersicherungsLotse.")]
		[StringValue("VersicherungsLotse")]
		FinanzLotse_3 = 344,

		[StringValue("VersicherungsLotse")]
		VersicherungsLotse = 344
	}
}
