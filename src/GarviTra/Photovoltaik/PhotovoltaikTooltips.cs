/*
 * Supplies German help texts for the photovoltaic form as static string properties, each named
 * after a field plus TT. Several share names with the converters in Photovoltaik.Enums and with
 * the oil tank inputs. Each property is expression-bodied, so every read returns the same literal
 * and none can be assigned. Fields without help text return a single space.
 */
namespace GarviTra.Photovoltaik;

public static class PhotovoltaikTooltips
{
        /// <summary>
        /// Says the premium depends on the mounting location, the field whose choices
        /// montageortConverter lists.
        /// </summary>
        public static string montageortTT => "Nach dem Montageort gestaltet sich die Prämie. ";
        public static string bewohntTT => "Für den Diebstahlschutz sind diese Informationen bei einigen Gesellschaften preisentscheidend. ";
        /// <summary>
        /// Asks for the purchase plus installation cost including VAT; preisnettoTT asks for the
        /// same sum without it.
        /// </summary>
        public static string preisTT => "Tragen Sie die gesamten Kosten der Anschafftung und Montage ein und zwar incl. MwSt. ";
        /// <summary>
        /// Reasons that the net sum suffices because the VAT comes back as input tax: with 11,900
        /// gross and 1,900 VAT, a claim pays at most 10,000.
        /// </summary>
        public static string preisnettoTT => "Tragen Sie die gesamten Kosten der Anschafftung und Montage ein und zwar ohne MwSt. Im Schadenfall erhalten Sie auch nur max. diese Summe zurück, da Sie aber die Vorsteuer vom Finanzamt zurück holen, ist dies so korrekt. ";
        public static string vorsteuerTT => " ";
        public static string hoehe_vorsteuerTT => " ";
        /// <summary>
        /// States the rule that the lower edge must sit at least 3 metres above ground, and asks
        /// for a note in the application when that is unclear.
        /// </summary>
        public static string hoeheTT => "Die Unterkante der Anlage muss mindestens 3 Meter über dem Erdboden installiert sein. Sollte dies nicht eindeutig feststellbar sein, vermerken Sie einen Hinweis im Antrag. ";
        /// <summary>
        /// Notes that most houses are BAK 1 and asks for care with prefab and half-timbered houses.
        /// It also warns that soft roofs such as reed or straw usually cannot be insured.
        /// </summary>
        public static string bauartTT => "Die Einstufung ist sehr wichtig. Die meisten Häuser haben BAK 1. Sollten Sie ein Fertigteil- oder Fachwerkhaus haben, achten Sie bitte genau auf die richtige Einstufung. Unter weiche Dachung fällt zB: Schilf, Reed, Stroh. Gebäude mit weicher Dachnung können i.d.R. nicht versichert werden. ";
        public static string bauart_text_linkTT => " ";
        public static string bauart_linkTT => " ";
        /// <summary>
        /// Defines kWp as output under standardized test conditions, which daily operation mostly
        /// does not reach; the figure is used to compare modules.
        /// </summary>
        public static string kwleistungTT => "kWp ist diese Maßeinheit der elektrischen Leistung einer Solarzelle. Es handelt sich dabei um die abgegebene elektrische Leistung bei standardisierten Testbedingungen, die im Alltagsbetrieb meistens nicht erreicht werden. Die Testbedingungen dienen zur Normierung und zum Vergleich verschiedener Solarmodule. ";
        public static string montagevonTT => "Die Anlage muss zwingend von einem Fachbetrieb abgenommen werden. Die Installation kann von einer Fachfirma oder auch selbst durchgeführt werden. ";
        /// <summary>
        /// Warns that without a mounting system to DIN EN 1991, not every provider offers cover.
        /// </summary>
        public static string montagesystemTT => "Ist die Anlage auf einem Montagesystem nach DIN EN 1991 montiert? Wenn nein, bieten nicht alle Anbieter eine Versicherung an. ";
        public static string diebstahlTT => "Mechanischer Diebstahlschutz erschwert die Demontage der Anlage, elektronischer Schutz informiert bei einem Diebstahlversuch. ";
        public static string blitzschutzTT => "Wenn das Gebäude über einen Blitzschutz verfügt gibt es bei einigen Gesellschaften einen Beitragsnachlass. ";
        public static string aufgestaendertTT => "Aufgeständert heißt, dass die Module auf extra Vorrichtungen montiert sind. Andernfalls handelt sich es um eine dachparallele Montage. ";
        public static string feuergefstoffeTT => "Feuergefährliche Stoffe sind zB. Heu, Stroh, Farben o.ä. ";
        /// <summary>
        /// Describes compensation for lost yield after an insured property damage; the benefit
        /// period can be preselected here.
        /// </summary>
        public static string nutzungsausfallTT => "Kann Ihre Photovoltaikanlage aufgrund eines versicherten Sachschadens keinen Strom produzieren, so erhalten Sie über die Ertragsausfallversicherung eine Ausfallentschädigung. Die Leistungsdauer ist im Leistungsvergleich angegeben und kann hier vorselektiert werden. ";
        public static string dachTT => "Geben Sie hier die Dachform an, auf der die Anlage installiert ist. ";
        public static string baujahrTT => "Der Versicherungsschutz beginnt ab dem Zeitpunkt zu dem Ihre Anlage in Betrieb genommen wird. ";
        public static string wobetriebenTT => " ";
        public static string feuerTT => " ";
        public static string lwTT => " ";
        public static string stTT => " ";
        public static string ebTT => "Erdbebendeckung ist in einigen Tarifen mitversichert. ";
        /// <summary>
        /// This entry and batteriespeicherbaujahrTT say that battery storage costs extra and is
        /// insurable only up to a certain age.
        /// </summary>
        public static string batteriespeicherTT => "Batteriespeicher können gegen Aufpreis gegen Defekt mitversichert werden. ";
        public static string batteriespeicherbaujahrTT => "Batteriespeicher können nur bis zu einem bestimmten Alter mitversichert werden. ";
        /// <summary>
        /// Explains that grid-connected operators who sell power need operator liability cover,
        /// since private liability usually excludes commercial risks.
        /// </summary>
        public static string betreiberhaftpflichtTT => "Jeder der eine netzgekoppelte Photovoltaikanlage betreibt und entgeltlich Strom erzeugt, benötigt eine Betreiber-Haftpflichtversicherung. Die eventl. Deckung Ihrer Privathaftpflicht könnte nicht ausreichen, da Sie als Stromerzeuger ein Gewerbe betreiben. Gewerbliche Risiken sind in der Privathaftpflicht normalerweise ausgeschlossen. ";
        /// <summary>
        /// Sets the trigger at more than 10% below the forecast annual yield; with a forecast of
        /// 8,000 kWh, the insurer pays only when the yield falls below 7,200 kWh.
        /// </summary>
        public static string mindestertragTT => "Wird der gemäß Ertragsgutachten prognostizierte Jahresenergieertrag der versicherten Photovoltaik-Anlage um mehr als 10% unterschritten, so ersetzt der Versicherer den hierdurch entstehenden Minderertrag. ";
        /// <summary>
        /// Asks for the number of claims in the last five years; being claim-free earns a discount
        /// at some insurers.
        /// </summary>
        public static string schaeden5TT => "Teilen Sie mit, ob und wieviele Schäden Sie innerhalb der letzten 5 Jahre verursacht haben. Waren Sie in dieser Zeit schadensfrei, erhalten Sie bei einigen Versicherern einen Beitragsnachlass. ";
        /// <summary>
        /// Makes a valid e-mail address the condition for the paperless discount.
        /// </summary>
        public static string papierlosTT => "Voraussetzung für den Rabatt, ist die Angabe einer gültigen E-Mail-Adresse. Der gesamte Schriftwechsel erfolgt ausschließlich elektronisch. Einige Gesellschaften bieten nur noch diesen Weg an. ";
        public static string telefonberatungTT => " ";
        public static string fehlendeadresseTT => " ";
        public static string subheader_kombirabattTT => " ";
        public static string kombirabatt_infotextTT => " ";
        /// <summary>
        /// More contracts with one company lower the price; the Kr entries below name the
        /// individual options.
        /// </summary>
        public static string kombirabatteTT => "Welche Verträge haben Sie schon oder haben vor, sie zu versichern? Je mehr Verträge Sie bei einer Gesellschaft haben, umso günstiger wird der Preis. ";
        /// <summary>
        /// All ten Kr entries share this text, which asks the user to tick an insurance already
        /// held or newly applied for.
        /// </summary>
        public static string KrPHVTT => "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
        public static string KrTIETT => "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
        public static string KrHUGTT => "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
        public static string KrOELTT => "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
        public static string KrWGTT => "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
        public static string KrWGGLSTT => "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
        public static string KrHRTT => "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
        public static string KrHRGLSTT => "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
        public static string KrUNFTT => "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
        public static string KrRSTT => "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
}
