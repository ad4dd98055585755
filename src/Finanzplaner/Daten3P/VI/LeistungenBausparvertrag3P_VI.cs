/*
 * Carries a building-savings contract's data on the 3P side and moves it between this object and
 * two kern objects. The amount goes to LeistungenBausparvertrag through a Fall_3PHelper instance,
 * and the remarks go to Vorsorge through the static SetGet. The two method pairs are independent,
 * so a caller has to invoke both to transfer every field.
 */
namespace Finanzplaner.Daten3P.VI
{
    using System;
    using Finanzplaner.Kundenverwaltung;
    using Finanzplaner.Daten3P.VI.Konverter;

    public sealed class LeistungenBausparvertrag3P_VI : IConvertibleToKern<LeistungenBausparvertrag>, IConvertibleToKern<LeistungenBausparvertrag, Fall_3PHelper>, IConvertibleFromKern<LeistungenBausparvertrag, LeistungenBausparvertrag3P_VI>, IConvertibleFromKern<LeistungenBausparvertrag, LeistungenBausparvertrag3P_VI, Fall_3PHelper>
    , ISimpleConvertibleToKern<Vorsorge>, ISimpleConvertibleFromKern<Vorsorge, LeistungenBausparvertrag3P_VI>
    {
        public LeistungenBausparvertrag3P_VI() { }
        
		
		/// <summary>
		/// The attribute sets a minimum of 0 and no maximum, and the setter enforces neither.
		/// </summary>
		private double? bausparsumme;
		
		[Fall3PProp(NameGUI="Bausparsumme", PfadGUI="Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant | Weitere Angaben - Bausparvertrag", Kommentar="Die Bausparsumme (in €).", DatenTyp="Double (nullbar)", MinValue="0")]
		public double? Bausparsumme
		{
			get { return bausparsumme; }
			set { bausparsumme = value; }
		} 
		
		private string beschreibung;
		
		[Fall3PProp(NameGUI="Bemerkungen", PfadGUI="Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Erweitert | Algemein | Algemein", Kommentar="Bemerkungen zum Bausparvertrag.", DatenTyp="String", UseForComparisonMIRINIA=false)]
		public string Beschreibung
		{
			get { return beschreibung; }
			set { beschreibung = value; }
		} 
		
        /// <summary>
        /// Skips everything when bausparvertrag or helper is null; Beschreibung is not handled here
        /// but by the Vorsorge overload.
        /// </summary>
        public void ConvertToKern(LeistungenBausparvertrag bausparvertrag, Fall_3PHelper helper)
        {
			if (bausparvertrag != null && helper != null)
			{
				helper.SetGet(this.Bausparsumme, bausparvertrag.Bausparsumme, f => this.Bausparsumme = f, f => bausparvertrag.Bausparsumme = f);
			}
        }
		
        /// <summary>
        /// Returns this after copying, or null when either argument is null.
        /// </summary>
        public LeistungenBausparvertrag3P_VI ConvertFromKern(LeistungenBausparvertrag bausparvertrag, Fall_3PHelper helper)
        {
			if (bausparvertrag != null && helper != null)
			{
				helper.SetGet(this.Bausparsumme, bausparvertrag.Bausparsumme, f => this.Bausparsumme = f, f => bausparvertrag.Bausparsumme = f, eDirection.fromKern);
				return this;
			}
			return null;
        }
        /// <summary>
        /// Has no null check: vorsorge.Beschreibung is read directly, so vorsorge must not be null.
        /// </summary>
        public void ConvertToKern(Vorsorge vorsorge)
        {
		        Fall_3PHelper.SetGet(this.Beschreibung, vorsorge.Beschreibung, f => this.Beschreibung = f, f => vorsorge.Beschreibung = f);
        }
		
        /// <summary>
        /// Always returns this; eDirection.fromKern is passed explicitly, as in the other
        /// ConvertFromKern methods.
        /// </summary>
        public LeistungenBausparvertrag3P_VI ConvertFromKern(Vorsorge vorsorge)
        {
		        Fall_3PHelper.SetGet(this.Beschreibung, vorsorge.Beschreibung, f => this.Beschreibung = f, f => vorsorge.Beschreibung = f, eDirection.fromKern);
			return this;
        }
    } // LeistungenBausparvertrag3P_VI
} // Finanzplaner.Daten3P.VI
