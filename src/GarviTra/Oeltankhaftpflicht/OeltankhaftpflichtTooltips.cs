/*
 * Hint texts for input fields, one read-only static string per field. The names follow the input
 * property names plus TT, such as laufzeit and laufzeitTT or KrPHV and KrPHVTT. Each getter
 * returns the same German literal on every call, and each literal ends with a space. Four of them
 * (telefonberatung, fehlendeadresse, subheader_kombirabatt and kombirabatt_infotext) are a single
 * space rather than an empty string, and all ten Kr* hints share one identical text. A field
 * without a matching property here has no hint in this class.
 */
namespace GarviTra.Oeltankhaftpflicht
{
    public static class OeltankhaftpflichtTooltips
    {

        /// <summary>
        /// The hint asks for the total capacity of all tanks, not a single tank's volume.
        /// </summary>
        public static string literTT { get { return "Angegeben werden muß die Summe aller Tanks. "; } }
        public static string standortTT { get { return "Bitte geben Sie den Ort an, wo der Tank steht. "; } }
        /// <summary>
        /// The hint states that terms longer than one year give 5% to 10% discounts with many
        /// providers. These numbers are text only and are not used in any calculation here.
        /// </summary>
        public static string laufzeitTT { get { return "Laufzeiten von mehr als einem Jahr führen bei vielen Anbietern zu Beitragsnachlässen zwischen 5% und 10%. "; } }
        public static string schaeden5TT { get { return "Bei Schadenfreiheit gibt es für bei einigen Tarifen einen Nachlass. "; } }
        public static string telefonberatungTT { get { return " "; } }
        public static string fehlendeadresseTT { get { return " "; } }
        public static string subheader_kombirabattTT { get { return " "; } }
        public static string kombirabatt_infotextTT { get { return " "; } }
        /// <summary>
        /// The hint says that more contracts with one company lower the price; the individual Kr*
        /// entries below all share one generic text.
        /// </summary>
        public static string kombirabatteTT { get { return "Welche Verträge haben Sie schon oder haben vor, sie zu versichern? Je mehr Verträge Sie bei einer Gesellschaft haben, umso günstiger wird der Preis. "; } }
        public static string KrPHVTT { get { return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }
        public static string KrTIETT { get { return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }
        public static string KrHUGTT { get { return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }
        public static string KrOELTT { get { return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }
        public static string KrWGTT { get { return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }
        public static string KrWGGLSTT { get { return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }
        public static string KrHRTT { get { return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }
        public static string KrHRGLSTT { get { return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }
        public static string KrUNFTT { get { return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }
        public static string KrRSTT { get { return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }
    }
}
