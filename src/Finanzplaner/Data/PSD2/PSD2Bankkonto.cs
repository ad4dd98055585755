namespace Finanzplaner.Data.PSD2
{
    /// <summary>
    /// Ein über die PSD2-Schnittstelle verbundenes Bankkonto des Falls. Die Feldnamen folgen
    /// den Kontodaten der Schnittstelle (bankLoginId, bankName, iban, ...); die IBAN erkennt
    /// ein schon vorhandenes Konto wieder.
    /// </summary>
    public sealed class PSD2Bankkonto
    {
        public PSD2Bankkonto()
        {
        }

        public eKontoinhaber Kontoinhaber { get; set; }

        public string bankLoginId { get; set; }

        public string bankName { get; set; }

        public string iban { get; set; }

        public string icon { get; set; }

        public string name { get; set; }

        public string owner { get; set; }

        public string type { get; set; }
    }
}
