/*
 * Voucher type text, identical to eRechnungPercentFixed.percent_product in the invoice enums.
 */
namespace Finanzplaner.SharedEnums.Enums.Gutschein
{
	public static class eGutscheinTyp
	{
		public const string percent_product = "percent_product";
	}
}
