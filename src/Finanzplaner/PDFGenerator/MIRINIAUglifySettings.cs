namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// this file contains all ugly workarounds that just exist for the sake of building a byte identical PDF as the VB6 version
    /// once VB6 is gone, these should be deprecated and removed again
    /// </summary>
    public static class MIRINIAUglifySettings
    {
		/// <summary>
        /// these are single pixel lines that are cut too high or low in VB6 while in the .NET version they are spot on consistently
        /// </summary>
        public static readonly bool GesamtWertNichtBuendig = true;
		
		/// <summary>
        /// alignment for "Erstellungszeitpunkt: ...
        /// </summary>
        public static readonly bool PrintAmgabenPruefen = true;
		
		/// <summary>
        /// visible for Financial Planers using NetworkPDF cover (deckblattA4NetworkPDF) see VB6 Line 3511
        /// </summary>
        public static readonly bool DeckblattLogoUeberBeraterbild = true;
		
		/// <summary>
        /// alignement issuse
        /// </summary>
        public static readonly bool DeckblattErgebnisChartNichtBuendig = true;

		/// <summary>
        /// majority of text is altered in some way
        /// </summary>
        public static readonly bool DeckblattAuswertungFuerZeilenumbruch = true;
		
		/// <summary>
        /// VB6 includes a space after finished application title if user uses this funcitonality -.-
        /// </summary>
        public static readonly bool PersoenlicheAnredeInTitel = true;
		
        /// <summary>
        /// Like every switch in this class, this is static readonly and set to true. Changing it
        /// means editing the initialiser, not assigning the field at runtime.
        /// </summary>
        public static readonly bool ZwischenergebnisLastLineBold = true;
		
		/// <summary>
        /// VB6 also uses a randomized pagination algorithm... Line 14534ff
        /// </summary>
        public static readonly bool UnnoetigteSeitenumbrueche = true;
		
		/// <summary>
        /// VB6 uses black text in the beginning(?)
        /// </summary>
        public static readonly bool UseBlackHeadlines = true;

        /// <summary>
        /// the VB6 version uses a few different templates that have no encapsulation in either App or the PDFGenerators -.-
        /// </summary>
        public static readonly bool UseBlueHeadlineBackground = true;

        /// <summary>
        /// some sections use black arial as default font after sections with a differnt default are used...?!
        /// </summary>
        public static readonly bool UseBlackText = true;

        /// <summary>
        /// All switches default to true, so output matches the older generator unless a switch is
        /// edited here.
        /// </summary>
        public static readonly bool EinnahmenAusgabenUndetailiertUndHochformat = true;
    }
}
