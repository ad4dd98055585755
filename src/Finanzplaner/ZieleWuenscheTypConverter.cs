using System;

namespace Finanzplaner
{
    /// <summary>
    /// Converts the goal types of the goals and wishes (eZieleWuenscheTyp) to the symbol that the
    /// reports print in the "Font Awesome" font (PdfConstants.GetFontAwesomeFont).
    /// </summary>
    public static class ZieleWuenscheTypConverter
    {
        /// <summary>
        /// The Font Awesome glyph of one goal type. A combination of several types, or no type at
        /// all, gets the glyph of the general goal (a flag).
        /// </summary>
        public static string GetFontAwesomeIconFromZieleWuenscheTyp(eZieleWuenscheTyp typ)
        {
            switch (typ)
            {
                case eZieleWuenscheTyp.LebensstandardRuhestand: return "\uf185";            // sun
                case eZieleWuenscheTyp.EinkommenssicherungKrankheitUnfall: return "\uf21e"; // heartbeat
                case eZieleWuenscheTyp.EinkommenssicherungPflege: return "\uf193";          // wheelchair
                case eZieleWuenscheTyp.VorzeitigerRentenbeginn: return "\uf017";            // clock
                case eZieleWuenscheTyp.AusnutzungSteuerlicherVorteile: return "\uf295";     // percent
                case eZieleWuenscheTyp.AbsicherungFamilieImTodesfall: return "\uf0c0";      // users
                case eZieleWuenscheTyp.VorausschauendePlanungErbfolge: return "\uf24e";     // balance scale
                case eZieleWuenscheTyp.VorsorgeKinderAusbildung: return "\uf19d";           // graduation cap
                case eZieleWuenscheTyp.Kapitalanlage: return "\uf201";                      // line chart
                case eZieleWuenscheTyp.EntschuldungEigengenutzeImmobilie: return "\uf015";  // home
                case eZieleWuenscheTyp.AbsicherungSachVermoegenswerte: return "\uf132";     // shield
                case eZieleWuenscheTyp.WohnenimEigenheim: return "\uf015";                  // home
                case eZieleWuenscheTyp.StaaatlicheFoerderungen: return "\uf19c";            // university
                case eZieleWuenscheTyp.InflationsschutzKapital: return "\uf153";            // euro sign
                case eZieleWuenscheTyp.VersorgungslueckeImAlterSchliessen: return "\uf0e9"; // umbrella
                case eZieleWuenscheTyp.ImmobilieAlsAltersvorsorge: return "\uf1ad";         // building
                case eZieleWuenscheTyp.BetrieblicheAltersvorsorge: return "\uf0b1";         // briefcase
                case eZieleWuenscheTyp.VermoegenAufbauen: return "\uf0d6";                  // money
                case eZieleWuenscheTyp.VermoegenStrukturieren: return "\uf200";             // pie chart
                case eZieleWuenscheTyp.FinanzielleUnabhaengigkeit: return "\uf09c";         // unlock
                case eZieleWuenscheTyp.EinkommenssicherungBUEM: return "\uf0f0";            // user doctor
                default: return "\uf024";                                                   // flag
            }
        }
    }
}
