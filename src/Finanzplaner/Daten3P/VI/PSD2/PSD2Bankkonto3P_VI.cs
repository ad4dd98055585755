/*
 * Maps a bank account record between this flat object and the Kern entity PSD2Bankkonto, field by
 * field in either direction. ConvertToKern writes into an entity the caller supplies.
 * ConvertFromKern fills this instance from an entity and returns it. IsUpdate tells whether an
 * entity carries the same IBAN as this object. The seven string fields go through
 * Fall_3PHelper.SetGet, and the account holder goes through its own converter.
 */
using Finanzplaner.Data.PSD2;
using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Daten3P.VI.Konverter;
namespace Finanzplaner.Daten3P.VI.PSD2
{
    /// <summary>
    /// Besitzt die Eigenschaft, eine PSD2Bankkonto-Entity in Kern zu hinterlegen bzw. aus Kern zu laden.
    /// </summary>
    public class PSD2Bankkonto3P_VI : ISimpleConvertibleToKern<PSD2Bankkonto>, ISimpleConvertibleFromKern<PSD2Bankkonto, PSD2Bankkonto3P_VI>
    {
        #region Constructors
        public PSD2Bankkonto3P_VI() { }
        #endregion

        #region Attribute
        #endregion

        #region Properties
        /// <summary>
        /// The holder is nullable, so an unset value can be told apart from a chosen one. It is the
        /// only property handled by Kontoinhaber3pConverter instead of SetGet.
        /// </summary>
        public eKontoinhaber3P_VI? Kontoinhaber { get; set; }
        [Fall3PProp(UseForComparisonMIRINIA = false)] public string bankLoginId { get; set; }
        [Fall3PProp(UseForComparisonMIRINIA = false)] public string bankName { get; set; }
        [Fall3PProp(UseForComparisonMIRINIA = false)] public string iban { get; set; }
        [Fall3PProp(UseForComparisonMIRINIA = false)] public string icon { get; set; }
        [Fall3PProp(UseForComparisonMIRINIA = false)] public string name { get; set; }
        [Fall3PProp(UseForComparisonMIRINIA = false)] public string owner { get; set; }
        [Fall3PProp(UseForComparisonMIRINIA = false)] public string type { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Matching uses the IBAN alone. A null entity gives false. Because string == treats two
        /// nulls as equal, an entity and an object that both lack an IBAN count as a match.
        /// </summary>
        public bool IsUpdate(PSD2Bankkonto bankkonto)
        {
            if (bankkonto == null)
                return false;

            return bankkonto.iban == this.iban;
        }

        /// <summary>
        /// A null target is ignored: nothing is written and no error is raised.
        /// </summary>
        public void ConvertToKern(PSD2Bankkonto k)
        {
            #region Variablenfestlegung
            if (k == null)
                return;
            #endregion

            // Unlike the reverse direction, the entity's current holder is passed to the converter
            // together with this object's value.
            k.Kontoinhaber = Kontoinhaber3pConverter.ToKontoinhaber(this.Kontoinhaber, k.Kontoinhaber);
            Fall_3PHelper.SetGet(this.bankLoginId, k.bankLoginId, (val) => this.bankLoginId = val, (val) => k.bankLoginId = val, eDirection.toKern);
            Fall_3PHelper.SetGet(this.bankName, k.bankName, (val) => this.bankName = val, (val) => k.bankName = val, eDirection.toKern);
            Fall_3PHelper.SetGet(this.iban, k.iban, (val) => this.iban = val, (val) => k.iban = val, eDirection.toKern);
            Fall_3PHelper.SetGet(this.icon, k.icon, (val) => this.icon = val, (val) => k.icon = val, eDirection.toKern);
            Fall_3PHelper.SetGet(this.name, k.name, (val) => this.name = val, (val) => k.name = val, eDirection.toKern);
            Fall_3PHelper.SetGet(this.owner, k.owner, (val) => this.owner = val, (val) => k.owner = val, eDirection.toKern);
            Fall_3PHelper.SetGet(this.type, k.type, (val) => this.type = val, (val) => k.type = val, eDirection.toKern);
        }

        /// <summary>
        /// Returns this instance, so a caller can create and fill an object in one expression. A
        /// null entity yields null and leaves the properties as they were.
        /// </summary>
        public PSD2Bankkonto3P_VI ConvertFromKern(PSD2Bankkonto k)
        {
            #region Variablenfestlegung
            if (k == null)
                return null;
            #endregion

            this.Kontoinhaber = Kontoinhaber3pConverter.FromKontoinhaber(k.Kontoinhaber);
            // These are the same calls as in ConvertToKern, with both setters passed, and only the
            // eDirection value differs. The field lists of both methods therefore have to be kept
            // in step.
            Fall_3PHelper.SetGet(this.bankLoginId, k.bankLoginId, (val) => this.bankLoginId = val, (val) => k.bankLoginId = val, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.bankName, k.bankName, (val) => this.bankName = val, (val) => k.bankName = val, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.iban, k.iban, (val) => this.iban = val, (val) => k.iban = val, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.icon, k.icon, (val) => this.icon = val, (val) => k.icon = val, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.name, k.name, (val) => this.name = val, (val) => k.name = val, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.owner, k.owner, (val) => this.owner = val, (val) => k.owner = val, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.type, k.type, (val) => this.type = val, (val) => k.type = val, eDirection.fromKern);

            return this;
        }
        #endregion
    }
}
