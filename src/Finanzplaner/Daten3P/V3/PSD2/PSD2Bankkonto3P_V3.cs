/*
 * Maps a third-party PSD2 bank account record onto the core PSD2Bankkonto and back, one field at a
 * time. Both conversion methods pass the seven string fields to Fall_3PHelper.SetGet with the same
 * pair of setters, so only the eDirection argument decides which side is written. Kontoinhaber
 * goes through its own enum converter instead. IsUpdate lets a caller decide by IBAN whether a
 * core account belongs to this record.
 */
using Finanzplaner.Daten3P.V3.Enums;
using Finanzplaner.Daten3P.V3.Konverter;
using Finanzplaner.Data.PSD2;

namespace Finanzplaner.Daten3P.V3.PSD2
{
    public class PSD2Bankkonto3P_V3 :
        ISimpleConvertibleToKern<PSD2Bankkonto>,
        ISimpleConvertibleFromKern<PSD2Bankkonto,PSD2Bankkonto3P_V3>
    {
        public eKontoinhaber3P_V3? Kontoinhaber { get; set; }
        
        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public string bankLoginId { get; set; }
        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public string bankName { get; set; }
        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public string iban { get; set; }
        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public string icon { get; set; }
        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public string name { get; set; }
        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public string owner { get; set; }
        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public string type { get; set; }
        

        /// <summary>
        /// Matching uses the IBAN alone. A null account gives false, and under ordinary string
        /// equality two null IBANs count as a match.
        /// </summary>
        public bool IsUpdate(PSD2Bankkonto bankkonto)
        {
            if (bankkonto == null)
                return false;

            return bankkonto.iban== this.iban;
        }
        public void ConvertToKern(PSD2Bankkonto k)
        {
            // A null target is ignored rather than created, so nothing is written.
            if (k == null) return;

            // The current core value is handed to the converter together with this value, so the
            // converter receives both.
            k.Kontoinhaber = Kontoinhaber3pConverter.ToKontoinhaber(this.Kontoinhaber, k.Kontoinhaber);
            Fall_3PHelper.SetGet(this.bankLoginId, k.bankLoginId, v => this.bankLoginId = v, v => k.bankLoginId = v, eDirection.toKern);
            Fall_3PHelper.SetGet(this.bankName, k.bankName, v => this.bankName = v, v => k.bankName = v, eDirection.toKern);
            Fall_3PHelper.SetGet(this.iban, k.iban, v => this.iban = v, v => k.iban = v, eDirection.toKern);
            Fall_3PHelper.SetGet(this.icon, k.icon, v => this.icon = v, v => k.icon = v, eDirection.toKern);
            Fall_3PHelper.SetGet(this.name, k.name, v => this.name = v, v => k.name = v, eDirection.toKern);
            Fall_3PHelper.SetGet(this.owner, k.owner, v => this.owner = v, v => k.owner = v, eDirection.toKern);
            Fall_3PHelper.SetGet(this.type, k.type, v => this.type = v, v => k.type = v, eDirection.toKern);
        }

        /// <summary>
        /// Fills this instance in place and returns it, which allows new
        /// PSD2Bankkonto3P_V3().ConvertFromKern(k) in a single expression. For a null k it returns
        /// null and leaves this instance untouched.
        /// </summary>
        public PSD2Bankkonto3P_V3 ConvertFromKern(PSD2Bankkonto k)
        {
            if (k == null) return null;

            this.Kontoinhaber = Kontoinhaber3pConverter.FromKontoinhaber(k.Kontoinhaber);
            Fall_3PHelper.SetGet(this.bankLoginId, k.bankLoginId, v => this.bankLoginId = v, v => k.bankLoginId = v, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.bankName, k.bankName, v => this.bankName = v, v => k.bankName = v, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.iban, k.iban, v => this.iban = v, v => k.iban = v, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.icon, k.icon, v => this.icon = v, v => k.icon = v, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.name, k.name, v => this.name = v, v => k.name = v, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.owner, k.owner, v => this.owner = v, v => k.owner = v, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.type, k.type, v => this.type = v, v => k.type = v, eDirection.fromKern);
            return this;
        }

    }
}
